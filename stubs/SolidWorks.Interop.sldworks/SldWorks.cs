// Stand-in for SolidWorks (a CAD system, not rebuilt here): only the types and members that
// SwMakroNest calls. The active document is a small text file named by the environment variable
// SW_AKTIVES_DOKUMENT; its extension gives the type (.SLDPRT 1, .SLDASM 2, .SLDDRW 3). The README
// shows the format.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.sldworks
{
    public interface ISldWorks
    {
        bool Visible { get; set; }
        object ActiveDoc { get; }
        bool CommandInProgress { get; set; }
        void CloseDoc(string Name);
        object ActivateDoc(string Name);
        object OpenDoc6(string FileName, int Type, int Options, string Configuration, ref int Errors, ref int Warnings);
    }

    /// <summary>
    /// The running application: every object GetObject gives sees the same open documents. When the
    /// environment variable names another file, the session starts anew.
    /// </summary>
    [ProgId("SldWorks.Application")]
    public class SldWorks : ISldWorks
    {
        private static readonly List<Dokument> offene = new List<Dokument>();
        private static Dokument aktiv;
        private static string geladen;

        public SldWorks()
        {
            string pfad = Environment.GetEnvironmentVariable("SW_AKTIVES_DOKUMENT") ?? "";
            if (pfad == geladen)
                return;
            geladen = pfad;
            offene.Clear();
            aktiv = pfad == "" ? null : Dokument.Lesen(pfad);
            if (aktiv != null)
                offene.Add(aktiv);
        }

        public bool Visible { get; set; }

        public bool CommandInProgress { get; set; }

        public object ActiveDoc => aktiv;

        public void CloseDoc(string Name)
        {
            offene.Remove(Finden(Name));
            if (!offene.Contains(aktiv))
                aktiv = offene.Count > 0 ? offene[offene.Count - 1] : null;
        }

        public object ActivateDoc(string Name)
        {
            Dokument dok = Finden(Name);
            if (dok != null)
                aktiv = dok;
            return dok;
        }

        public object OpenDoc6(string FileName, int Type, int Options, string Configuration, ref int Errors, ref int Warnings)
        {
            Dokument dok = Dokument.Lesen(FileName);
            if (dok == null || ((IModelDoc2)dok).GetType() != Type)
            {
                Errors = 2;
                return null;
            }
            offene.Add(dok);
            aktiv = dok;
            return dok;
        }

        private static Dokument Finden(string Name) => offene.Find(d => d.Titel == Name);
    }
}
