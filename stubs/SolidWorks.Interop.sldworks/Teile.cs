// Stand-in for SolidWorks: features (with hole-wizard data and colour), drawing views, BOMs and
// the selection of a document.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public interface IFeature
    {
        string Name { get; }
        string GetTypeName2();
        object GetDefinition();
        object GetMaterialPropertyValues2(int Config_opt, object Config_names);
        bool RemoveMaterialProperty2(int Config_opt, object Config_names);
        bool SetMaterialPropertyValues2(object Material_property_values, int Config_opt, object Config_names);
        object GetNextFeature();
    }

    public interface IWizardHoleFeatureData2
    {
        int Type { get; }
    }

    public interface IView
    {
        string Name { get; }
        string GetName2();
        bool GetVisible();
        bool SetKeepLinkedToBOM(bool Linked, string BomName);
    }

    public interface IBomFeature
    {
        string Name { get; }
    }

    public interface IBomTableAnnotation
    {
        IBomFeature BomFeature { get; }
    }

    public interface ISelectionMgr
    {
        int GetSelectedObjectCount2(int Mark);
        int GetSelectedObjectType3(int Index, int Mark);
        object GetSelectedObject(int Index);
    }

    /// <summary>
    /// A feature; without a colour GetMaterialPropertyValues2 gives -1 for red, green and blue. The
    /// file holds the colour as R.G.B from 0 to 255, the members as values from 0 to 1.
    /// </summary>
    public class Feature : IFeature, IWizardHoleFeatureData2
    {
        private readonly string typName;
        private readonly int bohrungstyp;
        private double[] farbe;
        internal Feature Naechstes;

        internal Feature(string name, string TypName, string Bohrungstyp, string Farbe)
        {
            Name = name;
            typName = TypName;
            int.TryParse(Bohrungstyp, out bohrungstyp);
            if (!string.IsNullOrEmpty(Farbe))
                farbe = Farbe.Split('.').Select(w => int.Parse(w, CultureInfo.InvariantCulture) / 255d).ToArray();
        }

        public string Name { get; }

        public int Type => bohrungstyp;

        public string GetTypeName2() => typName;

        /// <summary>
        /// Null for every type but HoleWzd in this stub; SolidWorks returns a definition object for
        /// most feature types.
        /// </summary>
        public object GetDefinition() => typName == "HoleWzd" ? this : null;

        /// <summary>
        /// Only red, green and blue, with the configuration arguments ignored; SolidWorks returns
        /// nine values, the colour followed by lighting and transparency values.
        /// </summary>
        public object GetMaterialPropertyValues2(int Config_opt, object Config_names) => farbe == null ? new double[] { -1, -1, -1 } : (double[])farbe.Clone();

        public bool RemoveMaterialProperty2(int Config_opt, object Config_names)
        {
            farbe = null;
            return true;
        }

        public bool SetMaterialPropertyValues2(object Material_property_values, int Config_opt, object Config_names)
        {
            // Only the first three values are kept in this stub; SolidWorks reads all nine
            // material values.
            farbe = ((Array)Material_property_values).Cast<object>().Take(3).Select(Convert.ToDouble).ToArray();
            return true;
        }

        public object GetNextFeature() => Naechstes;

        internal string Zeile() => Name + ";" + typName + (typName == "HoleWzd" ? ";" + bohrungstyp + ";" + (farbe == null ? "" : string.Join(".", farbe.Select(w => Math.Round(w * 255)))) : "");
    }

    public class Ansicht : IView
    {
        private readonly Dokument dokument;

        internal Ansicht(Dokument Dok, string name, bool sichtbar, string stueckliste)
        {
            dokument = Dok;
            Name = name;
            Sichtbar = sichtbar;
            Stueckliste = stueckliste;
        }

        public string Name { get; }

        internal bool Sichtbar { get; }

        internal string Stueckliste { get; private set; }

        public string GetName2() => Name;

        public bool GetVisible() => Sichtbar;

        /// <summary>Links the view to the BOM of that name, when the document has it.</summary>
        public bool SetKeepLinkedToBOM(bool Linked, string BomName)
        {
            if (Linked && !dokument.Stuecklisten.Exists(s => s.Name == BomName))
                return false;
            Stueckliste = Linked ? BomName : null;
            return true;
        }
    }

    public class Stueckliste : IBomFeature, IBomTableAnnotation
    {
        internal Stueckliste(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public IBomFeature BomFeature => this;
    }

    /// <summary>The selection; a selected BOM is a table (type 98).</summary>
    public class SelectionMgr : ISelectionMgr
    {
        internal readonly List<object> Objekte = new List<object>();

        public int GetSelectedObjectCount2(int Mark) => Objekte.Count;

        public int GetSelectedObjectType3(int Index, int Mark) => Objekte[Index - 1] is IBomTableAnnotation ? 98 : 0;

        public object GetSelectedObject(int Index) => Objekte[Index - 1];
    }
}
