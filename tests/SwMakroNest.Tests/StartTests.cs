/*
 * Checks what the window sets up on startup, either with no document or with a simulated active
 * document given as a string. It covers the menu, the database file in the test folder, the button
 * groups filled from stored chains, and the log and title lines that describe the active document.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SwMakroNest.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_OeffnetFensterMitMenueHinweisUndKettenAusDerDatenbank()
        {
            using (var f = new Fenster())
            {
                // Startup builds ten top-level menu items.
                Assert.Equal(10, f.Feld<MenuStrip>("MenuStripMakroKette").Items.Count);
                // The expiry notice appears exactly when Fenster.Abgelaufen is set, and its text
                // is matched literally.
                Assert.Equal(Fenster.Abgelaufen, f.Meldungen.Any(m => m.StartsWith("Expiry date: 01.08.2024.")));
                Assert.True(File.Exists(Path.Combine(f.Ordner, "MelroVanData.db")));
                // Seven button groups exist even before any chain is stored.
                Assert.Equal(7, f.Buttons.Count);

                f.Kette("Kette Teile und Zeichnungen", "Yes", "No", "Yes");
                f.Neustart();
                // After the restart, the chain saved with these flags is the only button in group
                // 5, so chains are read back from the database.
                Assert.Equal("Kette Teile und Zeichnungen", f.Buttons[5].Single().Text);
            }
        }

        [Fact]
        public void Start_MitTeil_ZeigtDokumentImLogUndTitel()
        {
            using (var f = new Fenster("Teil1.SLDPRT|Feature=Bohrung1;HoleWzd;2;"))
            {
                // The log lists name, full path, folder, index, type and extension in this order,
                // then an empty line. The part gives type 1.
                Assert.Equal(new[] { " ActDocName     = Teil1", " ActDocPath     = " + f.Ordner + "\\Teil1.SLDPRT", " ActDocOrdner     = " + f.Ordner,
                    " intActDocPath  = 0", " ActDocTyp      = 1", " ActDocExt      = SLDPRT", "" }, f.Log);
                Assert.EndsWith("Actives Document ist:  Teil1     SLDPRT", f.Form.Text);
                // Am Ende des Starts ist SolidWorks wieder freigegeben.
                Assert.Equal(Color.DeepSkyBlue, f.Panel.BackColor);
                // The menu strip gets the same colour as the panel.
                Assert.Equal(Color.DeepSkyBlue, f.Feld<MenuStrip>("MenuStripMakroKette").BackColor);
            }
        }

        [Theory]
        [InlineData("Zeichnung1.SLDDRW|Blatt=Blatt1", 3, "Zeichnung1     SLDDRW")]
        // Ein neues, nie gespeichertes Dokument hat keinen Pfad und so keinen Namen.
        [InlineData("Teil2.SLDPRT|Gespeichert=Nein", 1, "     ")]
        public void Start_MitDokument_ZeigtTypUndName(string dokument, int typ, string titel)
        {
            using (var f = new Fenster(dokument))
            {
                Assert.Contains(" ActDocTyp      = " + typ, f.Log);
                // The title ends with name and extension separated by five spaces; the drawing row
                // gives type 3.
                Assert.EndsWith("Actives Document ist:  " + titel, f.Form.Text);
            }
        }

        [Fact]
        public void Start_OhneDokument_ZeigtKeinesUndKeinenFehler()
        {
            using (var f = new Fenster())
            {
                // Without a document nothing is logged, both title parts show -x-, and only the
                // expiry notice may appear.
                Assert.Empty(f.Log);
                Assert.EndsWith("Actives Document ist:  -x-     -x-", f.Form.Text);
                Assert.Equal(Fenster.Abgelaufen ? 1 : 0, f.Meldungen.Count);
            }
        }
    }
}
