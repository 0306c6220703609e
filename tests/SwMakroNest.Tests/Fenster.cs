using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SwMakroNest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SwMakroNest.Tests
{
    /// <summary>
    /// Ein MakroBox01 wie Program es erzeugt, in einem eigenen Arbeitsordner, mit zurückgesetzten
    /// Einstellungen; Dialoge beantwortet ein Timer und merkt sich ihren Text.
    /// </summary>
    public sealed class Fenster : IDisposable
    {
        /// <summary>
        /// The N format gives 32 hex digits without dashes, so every instance gets its own folder.
        /// </summary>
        public readonly string Ordner = Path.Combine(Path.GetTempPath(), "SwMakroNest-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// One entry per modal form closed by the timer. It is null when the form has no
        /// msgbox_text field.
        /// </summary>
        public readonly List<string> Meldungen = new List<string>();
        /// <summary>
        /// The result given to every dialog. Tests set it before a menu click whose dialog asks Yes
        /// or No.
        /// </summary>
        public DialogResult Antwort = DialogResult.OK;
        public MakroBox01 Form;
        private readonly Timer timer = new Timer { Interval = 50 };

        public Fenster(string dokument = null, bool zeigen = true)
        {
            Directory.CreateDirectory(Ordner);
            Directory.SetCurrentDirectory(Ordner);
            // Ohne die user.config des Testlaufs gelten wieder die Vorgaben der Einstellungen.
            string daten = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // The guard covers a missing LocalApplicationData folder. Only folders whose names
            // start with SwMakroNest.Tests are deleted, one level below each company folder.
            foreach (string firma in Directory.Exists(daten) ? Directory.GetDirectories(daten) : new string[0])
                foreach (string ordner in Directory.GetDirectories(firma, "SwMakroNest.Tests*"))
                    Directory.Delete(ordner, true);
            // Null removes the variable, so a Fenster without a document starts with no active
            // document.
            Environment.SetEnvironmentVariable("SW_AKTIVES_DOKUMENT", dokument == null ? null : Datei(dokument));
            timer.Tick += (s, e) =>
            {
                // ToArray copies the list first, because setting DialogResult closes a modal form
                // and changes Application.OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    Meldungen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                    f.DialogResult = Antwort;
                }
            };
            // The timer is started before the form is created and shown, so dialogs raised while
            // the form starts up are answered as well.
            timer.Start();
            Form = new MakroBox01();
            if (zeigen)
                Form.Show();
        }

        /// <summary>Beendet das Programm und startet es im selben Ordner mit denselben Einstellungen neu.</summary>
        public void Neustart()
        {
            // Unlike the constructor, this keeps the folder, the environment variable and the user
            // settings written so far.
            Form.Dispose();
            Form = new MakroBox01();
            Form.Show();
        }

        /// <summary>Legt eine Makrokette mit den Befehlen und ihren Vorgaben an, wie ErweiterteMakrosErstellen; gibt ihren Namen.</summary>
        public string Kette(string text, string sldPrt, string sldAsm, string sldDrw, params string[] befehle)
        {
            Aufruf("MakroKetteSave", 0L, text, sldPrt, sldAsm, sldDrw, "0");
            // The name is read from MakroKetteNamePub right after MakroKetteSave.
            string name = Feld<string>("MakroKetteNamePub");
            foreach (string befehl in befehle)
            {
                // The array is passed as the whole argument list, not as one argument. Reflection
                // writes values of by-reference parameters back into it, which is why slots 2 to 4
                // are read afterwards and handed to BefehlInsert.
                var arrays = new object[] { befehl, 0, null, null, null };
                Aufruf("ArrEnumWertDefault", arrays);
                Aufruf("BefehlInsert", name, befehl, arrays[2], arrays[3], arrays[4]);
            }
            return name;
        }

        /// <summary>Die Buttons der Makroketten in den Panels von flpMelroVan, je Panel eine Liste.</summary>
        public List<List<Button>> Buttons => Panel.Controls.OfType<FlowLayoutPanel>().Select(p => p.Controls.OfType<Button>().ToList()).ToList();

        /// <summary>
        /// Text of the form's ToolTip1 for that button. Multi-line tooltips are joined with \r\n.
        /// </summary>
        public string Tooltip(Button button) => Feld<ToolTip>("ToolTip1").GetToolTip(button);

        /// <summary>Was ein Klick auf einen Makroketten-Button nach der Ablaufprüfung tut.</summary>
        public void Ausfuehren(string name)
        {
            // ActivatedDoc runs first with the log list box, and only then does the chain run by
            // name.
            Aufruf("ActivatedDoc", Feld<ListBox>("lstMelroVan"));
            Aufruf("MakroKetteAusfuehren", name);
        }

        /// <summary>
        /// Calls a protected On… method such as OnMouseDown directly, so no real mouse or keyboard
        /// input is needed.
        /// </summary>
        public static void Ereignis(Control control, string methode, EventArgs e) => control.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        public static bool Abgelaufen => DateTime.Now.Month > 7 & DateTime.Now.Year > 2023;

        /// <summary>Schreibt ein Dokument des SolidWorks-Stand-ins: "Name.SLDPRT|Zeile|Zeile".</summary>
        public string Datei(string dokument)
        {
            string[] teile = dokument.Split('|');
            File.WriteAllLines(Path.Combine(Ordner, teile[0]), teile.Skip(1));
            return Ordner + "\\" + teile[0];
        }

        /// <summary>
        /// Public and non-public instance fields are both searched. An unknown name makes GetField
        /// return null, so the call throws.
        /// </summary>
        public T Feld<T>(string name) => (T)typeof(MakroBox01).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(Form);

        /// <summary>
        /// Only non-public instance methods are found. Reflection wraps an exception from the
        /// method in a TargetInvocationException.
        /// </summary>
        public object Aufruf(string name, params object[] argumente) => typeof(MakroBox01).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, argumente);

        public List<string> Log => Feld<ListBox>("lstMelroVan").Items.Cast<object>().Select(o => o.ToString()).ToList();

        public FlowLayoutPanel Panel => Feld<FlowLayoutPanel>("flpMelroVan");

        /// <summary>Klickt einen Eintrag eines Menüs der Menüleiste, etwa ("TsmEinstellungen", "TsddBlattFormate").</summary>
        public void Menue(string oben, string eintrag = null)
        {
            var menue = Feld<MenuStrip>("MenuStripMakroKette");
            // Menu items are looked up by their Name. Without an entry, ItemClicked is raised on
            // the strip itself; with one, the drop-down entry is clicked.
            var item = (ToolStripMenuItem)menue.Items[oben];
            if (eintrag == null)
                Ereignis(menue, "OnItemClicked", new ToolStripItemClickedEventArgs(item));
            else
                item.DropDownItems[eintrag].PerformClick();
            // Lets messages queued by the click run before the test goes on.
            Application.DoEvents();
        }

        public void Dispose()
        {
            timer.Stop();
            Form.Dispose();
            Environment.SetEnvironmentVariable("SW_AKTIVES_DOKUMENT", null);
            // The temporary folder stops being the current directory before it is deleted, because
            // Windows does not delete a directory that is in use as one.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(Ordner, true);
        }
    }
}
