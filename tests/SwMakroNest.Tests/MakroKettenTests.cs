/*
 * Tests how macro chains are created, listed and deleted through the menus and the form's private
 * methods. They check which buttons MakroKetteEin places for each document-type menu, and that a
 * tooltip lists only its own chain's commands. They also check that the basic and extended sets
 * replace chains only after a Yes, and that DeleteFromTable removes just the matching rows. Every
 * tooltip line has the form "command  -  entry  -  value  -   .", and dialogs are answered by
 * Fenster with Antwort.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SwMakroNest.Tests
{
    public class MakroKettenTests
    {
        /// <summary>
        /// Kept in the same order as the flags string array of
        /// MakroKetteEin_ZeigtDieKettenDesDokumenttypsSortiert.
        /// </summary>
        private static readonly string[] GrundMakros =
        {
            "Makros für Teile", "Makros für Teile und Baugruppe", "Makros für Baugruppe", "Makros für Baugruppe und Zeichnungen",
            "Makros für Zeichnungen", "Makros für Teile und Zeichnungen", "Makros für Teile, Baugruppe und Zeichnungen",
        };

        [Fact]
        public void GrundMakros_JaErsetztAlleKetten_NeinAendertNichts()
        {
            using (var f = new Fenster())
            {
                f.Kette("Alt", "Yes", "No", "No", "Ansicht bereinigen");
                // A No to the replace question must leave the existing chain Alt as the only one.
                f.Antwort = DialogResult.No;
                f.Menue("TsmBasicMakros", "TsdGrundMakros");
                f.Aufruf("MakroKetteEin", "TsmMakro");
                Assert.Equal("Alt", f.Buttons[0].Single().Text);

                f.Antwort = DialogResult.Yes;
                f.Menue("TsmBasicMakros", "TsdGrundMakros");
                // After Yes, each of the seven chains sits alone in its own panel. They have no
                // commands, so every tooltip reports that there are none.
                Assert.Equal(GrundMakros, f.Buttons.Select(p => p.Single().Text));
                Assert.All(f.Buttons, p => Assert.Equal("Keine MakroKette-Command Enumeration!!!", f.Tooltip(p.Single())));
            }
        }

        [Fact]
        public void ErweiterteMakros_SpeichertAlleKettenMitBefehlenUndEintraegen()
        {
            using (var f = new Fenster())
            {
                f.Antwort = DialogResult.Yes;
                f.Menue("TsmBasicMakros", "TsdErweiterteMakros");
                // One message is expected, plus one more when Fenster.Abgelaufen is true.
                Assert.Equal(Fenster.Abgelaufen ? 2 : 1, f.Meldungen.Count);
                var buttons = f.Buttons.SelectMany(p => p).ToList();
                Assert.Equal(38, buttons.Count);
                Assert.DoesNotContain(buttons, b => f.Tooltip(b) == "Keine MakroKette-Command Enumeration!!!");

                var toleranz = f.Tooltip(buttons.Single(b => b.Text == "Bemassung Toleranz +0.5 -0.8")).Split('\n').Select(z => z.TrimEnd('\r')).ToList();
                Assert.Equal("Bemassung Toleranz  -  Toleranz Typ  -  2  -   .", toleranz[0]);
                Assert.Equal("Bemassung Toleranz  -  Min Wert  -  0.5  -   .", toleranz[3]);
                Assert.Equal("Bemassung Toleranz  -  Max Wert  -  0.8  -   .", toleranz[4]);
                var meine = f.Tooltip(buttons.Single(b => b.Text == "Zeichnung meine Einstellungen")).Split('\n');
                // Cutting each line before its first "  -  " leaves the command name, and Distinct
                // reduces the lines to the five commands in their order.
                Assert.Equal(new[] { "Ansicht bereinigen", "Ansicht Tangentiale Kante", "Bemassung Pfeilseite", "Bemassung Text zentrieren", "Dokument Zeichnung Struktur" },
                    meine.Select(z => z.Substring(0, z.IndexOf("  -  "))).Distinct());
            }
        }

        [Fact]
        public void Tooltip_ZeigtNurDieBefehleDerEigenenKette()
        {
            using (var f = new Fenster())
            {
                // "Kette 10" starts with "Kette 1", so this checks that the tooltip of Kette 1
                // does not pick up the commands of Kette 10.
                for (int i = 1; i <= 9; i++)
                    f.Kette("Kette " + i, "Yes", "No", "No");
                f.Kette("Kette 10", "Yes", "No", "No", "Speichern Schliessen Öffnen");
                f.Aufruf("MakroKetteEin", "TsmMakro");
                var buttons = f.Buttons[0];
                Assert.Equal("Keine MakroKette-Command Enumeration!!!", f.Tooltip(buttons.Single(b => b.Text == "Kette 1")));
                // The one command gives three entries, one line each, joined with \r\n and without
                // a trailing line break.
                Assert.Equal("Speichern Schliessen Öffnen  -  Speichern  -  True  -   .\r\nSpeichern Schliessen Öffnen  -  Schliessen  -  True  -   .\r\nSpeichern Schliessen Öffnen  -  Öffnen  -  True  -   .",
                    f.Tooltip(buttons.Single(b => b.Text == "Kette 10")));
            }
        }

        [Theory]
        [InlineData("TsmSldPrt", "SldPrt", 0)]
        [InlineData("TsmSldAsm", "SldAsm", 1)]
        [InlineData("TsmSldDrw", "SldDrw", 2)]
        public void MakroKetteEin_ZeigtDieKettenDesDokumenttypsSortiert(string menue, string name, int flag)
        {
            using (var f = new Fenster())
            {
                f.Antwort = DialogResult.Yes;
                f.Menue("TsmBasicMakros", "TsdGrundMakros");
                f.Aufruf("MakroKetteEin", menue);
                // The panel's AccessibleName is set to the document type chosen.
                Assert.Equal(name, f.Panel.AccessibleName);
                // The letter at position flag marks a chain for that type. For SldAsm (flag 1),
                // YYN, NYN, NYY and YYY are chosen. Ordinal order then puts "…Baugruppe" before
                // "…Baugruppe und Zeichnungen", and "…Teile und…" before "…Teile,…", since a space
                // sorts before a comma.
                string[] flags = { "YNN", "YYN", "NYN", "NYY", "NNY", "YNY", "YYY" };
                Assert.Equal(GrundMakros.Where((t, i) => flags[i][flag] == 'Y').OrderBy(t => t, System.StringComparer.Ordinal), f.Buttons.Single().Select(b => b.Text));
            }
        }

        [Fact]
        public void DeleteFromTable_MitFeldUndWert_LoeschtNurDieseZeilen()
        {
            using (var f = new Fenster())
            {
                string a = f.Kette("A", "Yes", "No", "No", "Bohrungsassistent Farbe Löschen");
                f.Kette("B", "Yes", "No", "No", "Bohrungsassistent Farbe Löschen");
                // The value joins the chain name and the command with ÷. So only chain A's row for
                // this command is deleted, although chain B holds the same command.
                f.Aufruf("DeleteFromTable", "tblMakroKetteCommandEnum", "MaccComm", a + "÷Bohrungsassistent Farbe Löschen", f.Feld<string>("ConnString"));
                f.Aufruf("MakroKetteEin", "TsmMakro");
                // The buttons come in the order A, B. A now lists no commands, while B still shows
                // its one entry.
                Assert.Equal(new[] { "Keine MakroKette-Command Enumeration!!!", "Bohrungsassistent Farbe Löschen  -  Bereich  -  Alle  -   ." }, f.Buttons[0].Select(f.Tooltip));
            }
        }
    }
}
