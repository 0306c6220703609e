// Stand-in for SolidWorks: the documents with their features, sheets, views and BOMs, read from
// a text file and written back to it by Save3.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public interface IModelDoc2
    {
        string GetPathName();
        int GetType();
        bool IsOpenedReadOnly();
        bool Save3(int Options, ref int Errors, ref int Warnings);
        object SelectionManager { get; }
        object Extension { get; }
        IFeature IFirstFeature();
        object GetConfigurationNames();
        void GraphicsRedraw2();
        bool EditRebuild3();
        void EditDelete();
    }

    public interface IDrawingDoc
    {
        bool ActivateSheet(string Name);
        bool ActivateView(string ViewName);
        object ActiveDrawingView { get; }
        object GetCurrentSheet();
        object GetViews();
    }

    public interface IAssemblyDoc { }

    public interface IModelDocExtension { }

    public interface ISheet
    {
        string GetName();
    }

    /// <summary>
    /// A document file, one entry a line: NurLesen=Ja, Gespeichert=Nein, Feature=Name;Typ[;Bohrungstyp;R.G.B],
    /// Blatt=Name, Ansicht=Name;Ja|Nein[;Stückliste] (of the sheet above), AktivesBlatt=Name,
    /// Stückliste=Name[;Ausgewählt]. Lines starting with # are comments.
    /// </summary>
    public class Dokument : IModelDoc2, IDrawingDoc, IModelDocExtension
    {
        private readonly string pfad;
        private readonly int typ;
        private bool nurLesen;
        private bool gespeichert = true;
        private readonly List<Feature> features = new List<Feature>();
        private readonly List<Blatt> blaetter = new List<Blatt>();
        internal readonly List<Stueckliste> Stuecklisten = new List<Stueckliste>();
        private readonly SelectionMgr auswahl = new SelectionMgr();
        private Blatt aktivesBlatt;
        private Ansicht aktiveAnsicht;

        internal string Titel { get; }

        private Dokument(string Pfad)
        {
            pfad = Pfad;
            string datei = Pfad.Substring(Pfad.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            Titel = Path.GetFileNameWithoutExtension(datei);
            typ = Array.IndexOf(new[] { ".SLDPRT", ".SLDASM", ".SLDDRW" }, Path.GetExtension(datei).ToUpperInvariant()) + 1;
        }

        internal static Dokument Lesen(string Pfad)
        {
            string[] zeilen;
            try
            {
                // File.Exists does not follow MONO_IOMAP, reading does.
                zeilen = File.ReadAllLines(Pfad);
            }
            catch (IOException)
            {
                return null;
            }
            var dok = new Dokument(Pfad);
            string aktiv = null;
            foreach (string zeile in zeilen)
            {
                int gleich = zeile.IndexOf('=');
                if (zeile.StartsWith("#") || gleich < 0)
                    continue;
                string[] teil = zeile.Substring(gleich + 1).Split(';').Select(t => t.Trim()).ToArray();
                switch (zeile.Substring(0, gleich).Trim())
                {
                    case "NurLesen":
                        dok.nurLesen = teil[0] == "Ja";
                        break;
                    case "Gespeichert":
                        dok.gespeichert = teil[0] != "Nein";
                        break;
                    case "Feature":
                        var feat = new Feature(teil[0], teil.ElementAtOrDefault(1) ?? "", teil.ElementAtOrDefault(2), teil.ElementAtOrDefault(3));
                        if (dok.features.Count > 0)
                            dok.features[dok.features.Count - 1].Naechstes = feat;
                        dok.features.Add(feat);
                        break;
                    case "Blatt":
                        dok.blaetter.Add(new Blatt(dok, teil[0]));
                        break;
                    case "Ansicht":
                        dok.blaetter[dok.blaetter.Count - 1].Ansichten.Add(new Ansicht(dok, teil[0], teil.ElementAtOrDefault(1) != "Nein", teil.ElementAtOrDefault(2)));
                        break;
                    case "AktivesBlatt":
                        aktiv = teil[0];
                        break;
                    case "Stückliste":
                        var stl = new Stueckliste(teil[0]);
                        dok.Stuecklisten.Add(stl);
                        if (teil.ElementAtOrDefault(1) == "Ausgewählt")
                            dok.auswahl.Objekte.Add(stl);
                        break;
                }
            }
            dok.aktivesBlatt = dok.blaetter.Find(b => b.Name == aktiv) ?? dok.blaetter.FirstOrDefault();
            return dok;
        }

        /// <summary>A document never saved has no path.</summary>
        public string GetPathName() => gespeichert ? pfad : "";

        int IModelDoc2.GetType() => typ;

        public bool IsOpenedReadOnly() => nurLesen;

        /// <summary>
        /// Options and Warnings are ignored in this stub, and the write only happens when the
        /// document is not read-only; SolidWorks uses the options to choose how the save runs.
        /// </summary>
        public bool Save3(int Options, ref int Errors, ref int Warnings)
        {
            if (nurLesen)
            {
                Errors = 1;
                return false;
            }
            var zeilen = new List<string> { "NurLesen=Nein" };
            zeilen.AddRange(features.Select(f => "Feature=" + f.Zeile()));
            foreach (Blatt blatt in blaetter)
            {
                zeilen.Add("Blatt=" + blatt.Name);
                zeilen.AddRange(blatt.Ansichten.Skip(1).Select(a => "Ansicht=" + a.Name + ";" + (a.Sichtbar ? "Ja" : "Nein") + (a.Stueckliste == null ? "" : ";" + a.Stueckliste)));
            }
            if (aktivesBlatt != null)
                zeilen.Add("AktivesBlatt=" + aktivesBlatt.Name);
            zeilen.AddRange(Stuecklisten.Select(s => "Stückliste=" + s.Name + (auswahl.Objekte.Contains(s) ? ";Ausgewählt" : "")));
            File.WriteAllLines(pfad, zeilen);
            return true;
        }

        public object SelectionManager => auswahl;

        public object Extension => this;

        public IFeature IFirstFeature() => features.FirstOrDefault();

        /// <summary>
        /// Always the one name Standard in this stub, whatever the document holds; SolidWorks
        /// returns the names of the document's own configurations.
        /// </summary>
        public object GetConfigurationNames() => new[] { "Standard" };

        /// <summary>
        /// Does nothing in this stub; SolidWorks redraws the graphics window.
        /// </summary>
        public void GraphicsRedraw2() { }

        // Public, since SwMakroNest also calls it late-bound (NewLateBinding).
        public bool EditRebuild3() => true;

        /// <summary>Deletes the selected BOMs.</summary>
        public void EditDelete()
        {
            // Only BOMs are removed here, and any other selected object is just deselected;
            // SolidWorks deletes whatever is selected.
            Stuecklisten.RemoveAll(s => auswahl.Objekte.Contains(s));
            auswahl.Objekte.Clear();
        }

        /// <summary>Activating a sheet clears the selection.</summary>
        public bool ActivateSheet(string Name)
        {
            Blatt blatt = blaetter.Find(b => b.Name == Name);
            if (blatt == null)
                return false;
            aktivesBlatt = blatt;
            aktiveAnsicht = null;
            auswahl.Objekte.Clear();
            return true;
        }

        public bool ActivateView(string ViewName)
        {
            aktiveAnsicht = aktivesBlatt?.Ansichten.Skip(1).FirstOrDefault(a => a.Name == ViewName);
            return aktiveAnsicht != null;
        }

        public object ActiveDrawingView => aktiveAnsicht;

        public object GetCurrentSheet() => aktivesBlatt;

        /// <summary>An array per sheet: first the view of the sheet itself, then its drawing views.</summary>
        public object GetViews() => blaetter.Select(b => (object)b.Ansichten.ToArray<object>()).ToArray();
    }

    public class Blatt : ISheet
    {
        internal readonly List<Ansicht> Ansichten = new List<Ansicht>();

        internal Blatt(Dokument Dok, string name)
        {
            Name = name;
            Ansichten.Add(new Ansicht(Dok, name, true, null));
        }

        internal string Name { get; }

        public string GetName() => Name;
    }
}
