using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace SwMakroNest.Tests
{
    public class AusfuehrenTests
    {
        /// <summary>
        /// Parts are split at '|', and the first part is the file name (see Fenster.Datei).
        /// Bohrung1 has an empty colour field and so starts without a colour. Gewinde1 starts as
        /// 10.20.30 and Langloch1 as 40.50.60, with hole types 2, 4 and 7.
        /// </summary>
        private const string Teil = "Teil1.SLDPRT|Feature=Extrusion1;Extrusion|Feature=Bohrung1;HoleWzd;2;|Feature=Gewinde1;HoleWzd;4;10.20.30|Feature=Langloch1;HoleWzd;7;40.50.60";
        /// <summary>
        /// Blatt1 has one visible and one hidden view, Blatt2 has one visible view, and Blatt2 is
        /// the active sheet.
        /// </summary>
        private const string Zeichnung = "Zeichnung1.SLDDRW|Blatt=Blatt1|Ansicht=Zeichenansicht1;Ja|Ansicht=Zeichenansicht2;Nein|Blatt=Blatt2|Ansicht=Zeichenansicht3;Ja|AktivesBlatt=Blatt2";

        /// <summary>
        /// A feature without a colour gives -1 three times, which shows as "-255.-255.-255". A
        /// stored 10/255 comes back as Math.Round(10/255*255) = 10.
        /// </summary>
        private static Dictionary<string, string> Farben(Fenster f)
        {
            var farben = new Dictionary<string, string>();
            for (var feat = f.Feld<IModelDoc2>("IswModel").IFirstFeature(); feat != null; feat = (IFeature)feat.GetNextFeature())
                farben[feat.Name] = string.Join(".", ((double[])feat.GetMaterialPropertyValues2(1, null)).Select(w => Math.Round(w * 255)));
            return farben;
        }

        /// <summary>
        /// A chain name with no row makes ExecuteScalar give null, and the unboxing cast then
        /// throws.
        /// </summary>
        private static long Nutzung(Fenster f, string name)
        {
            using (var cn = new SqliteConnection(f.Feld<string>("ConnString")))
            {
                cn.Open();
                var cmd = cn.CreateCommand();
                cmd.CommandText = "SELECT Nutzung FROM tblMakroKette WHERE MakroKetteName = :Name";
                cmd.Parameters.AddWithValue("Name", name);
                return (long)cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void BohrungsassistentFarbe_FaerbtDieBohrungstypenDerKette()
        {
            using (var f = new Fenster(Teil))
            {
                // The chain is for parts only (Yes, No, No). Hole type 2 gets 0.0.255 and type 4
                // gets 255.255.0, while type 7 and the non-wizard extrusion keep what they had.
                f.Ausfuehren(f.Kette("Farbe", "Yes", "No", "No", "Bohrungsassistent Farbe"));
                Assert.Equal(new Dictionary<string, string> { ["Extrusion1"] = "-255.-255.-255", ["Bohrung1"] = "0.0.255", ["Gewinde1"] = "255.255.0", ["Langloch1"] = "40.50.60" }, Farben(f));
                // From log index 7 on, each of the two recoloured holes writes Alt, Soll and Neu
                // lines and then a dotted separator. So index 9 is the Neu line of the first hole,
                // Bohrung1.
                Assert.Equal(new[] { "Alt", "Soll", "Neu", "...............", "Alt", "Soll", "Neu", "..............." }, f.Log.Skip(7).Take(8).Select(z => z.Split(':')[0]));
                Assert.EndsWith("dblR: 0   dblG: 0 dblB:  255", f.Log[9]);
            }
        }

        [Fact]
        public void BohrungsassistentFarbeLoeschen_NimmtJederBohrungDieFarbe()
        {
            using (var f = new Fenster(Teil))
            {
                f.Ausfuehren(f.Kette("Löschen", "Yes", "No", "No", "Bohrungsassistent Farbe Löschen"));
                // Every feature ends up without a colour, but only the three hole-wizard features
                // are logged with Alt and Neu; the extrusion is not touched.
                Assert.All(Farben(f).Values, farbe => Assert.Equal("-255.-255.-255", farbe));
                Assert.Equal(3, f.Log.Count(z => z.StartsWith("Alt: ")));
                Assert.Equal(3, f.Log.Count(z => z.StartsWith("Neu: ")));
            }
        }

        [Fact]
        public void SpeichernSchliessenOeffnen_SchreibtDateiUndOeffnetNeu()
        {
            using (var f = new Fenster(Teil))
            {
                // Save3 writes the blue of Bohrung1 back as 0.0.255 through Feature.Zeile before
                // the document is reopened.
                f.Ausfuehren(f.Kette("Farbe und Speichern", "Yes", "No", "No", "Bohrungsassistent Farbe", "Speichern Schliessen Öffnen"));
                Assert.Contains("Feature=Bohrung1;HoleWzd;2;0.0.255", File.ReadAllLines(Path.Combine(f.Ordner, "Teil1.SLDPRT")));
                var alt = f.Feld<IModelDoc2>("IswModel");
                f.Ausfuehren(f.Kette("Speichern", "Yes", "No", "No", "Speichern Schliessen Öffnen"));
                // Reopening reads the file into a new Dokument, and the form's IswModel must be
                // the same object as the application's ActiveDoc. The colour survives the round
                // trip through the file.
                Assert.NotSame(alt, f.Feld<IModelDoc2>("IswModel"));
                Assert.Same(f.Feld<SldWorks>("swApp").ActiveDoc, f.Feld<IModelDoc2>("IswModel"));
                Assert.Equal("0.0.255", Farben(f)["Bohrung1"]);
            }
        }

        [Fact]
        public void SpeichernSchliessenOeffnen_NurLesen_BrichtAb()
        {
            using (var f = new Fenster("Teil1.SLDPRT|NurLesen=Ja|Feature=Bohrung1;HoleWzd;2;"))
            {
                f.Ausfuehren(f.Kette("Speichern", "Yes", "No", "No", "Speichern Schliessen Öffnen"));
                Assert.Contains("  **********************   Abgebrochen !!!   *****************************  ", f.Log);
                Assert.Equal(new[] { "NurLesen=Ja", "Feature=Bohrung1;HoleWzd;2;" }, File.ReadAllLines(Path.Combine(f.Ordner, "Teil1.SLDPRT")));
            }
        }

        [Fact]
        public void StuecklisteMitAnsichtenVerbinden_VerbindetSichtbareAnsichtenAllerBlaetter()
        {
            using (var f = new Fenster(Zeichnung + "|Stückliste=Stückliste1;Ausgewählt"))
            {
                // The chain is for drawings only (No, No, Yes). The hidden Zeichenansicht2 is
                // skipped, and each sheet's own view, the first in its GetViews array, is not
                // linked.
                f.Ausfuehren(f.Kette("Stückliste", "No", "No", "Yes", "Stückliste mit Ansichten verbinden"));
                Assert.Equal(new[] { " BomTableAnnotation:   Stückliste1", "Zeichenansicht1 verbinden mit:  Stückliste1 = True Soll sein True", "Zeichenansicht3 verbinden mit:  Stückliste1 = True Soll sein True" },
                    f.Log.Skip(7).Take(3));
                // The sheets are switched while linking, yet the sheet that was active before,
                // Blatt2, must be active again afterwards.
                Assert.Equal("Blatt2", ((ISheet)f.Feld<IDrawingDoc>("IswDrawing").GetCurrentSheet()).GetName());
            }
        }

        [Fact]
        public void StuecklisteMitAnsichtenVerbinden_OhneAuswahl_MeldetEs()
        {
            using (var f = new Fenster(Zeichnung + "|Stückliste=Stückliste1;Ausgewählt"))
            {
                string name = f.Kette("Stückliste", "No", "No", "Yes", "Stückliste mit Ansichten verbinden");
                f.Ausfuehren(name);
                // Der Blattwechsel des ersten Laufs hat die Auswahl aufgehoben.
                f.Ausfuehren(name);
                // The second run finds no selected BOM, so it shows this message and links no
                // view.
                Assert.Equal("Keine Stückliste gewählt!!!", f.Meldungen.Last());
                Assert.DoesNotContain(f.Log, z => z.Contains("verbinden mit"));
            }
        }

        [Fact]
        public void BefehleOhneRumpf_WerdenGenanntUndNutzungGezaehlt()
        {
            using (var f = new Fenster(Teil))
            {
                // Commands without a body only write a log line and raise no dialog, so the
                // message count must stay the same. One run counts one use.
                int meldungen = f.Meldungen.Count;
                string name = f.Kette("Ohne", "Yes", "No", "No", "Ansicht bereinigen", "Dokument Eigenschaften");
                f.Ausfuehren(name);
                Assert.Equal(new[] { "Ansicht bereinigen:   in dieser Version ohne Funktion", "Dokument Eigenschaften:   in dieser Version ohne Funktion" }, f.Log.Skip(7).Take(2));
                Assert.Equal(meldungen, f.Meldungen.Count);
                Assert.Equal(1, Nutzung(f, name));
            }
        }

        [Fact]
        public void Klick_StehtHinterDerAblaufpruefung()
        {
            using (var f = new Fenster(Teil))
            {
                string name = f.Kette("Ohne", "Yes", "No", "No", "Ansicht bereinigen");
                // Shows the chain buttons for parts; this test made one chain, so the first panel
                // holds exactly one button.
                f.Aufruf("MakroKetteEin", "TsmMakro");
                var button = f.Buttons[0].Single();
                int meldungen = f.Meldungen.Count;
                // A right button press must not run the chain, so the usage count stays 0.
                Fenster.Ereignis(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Assert.Equal(0, Nutzung(f, name));

                Fenster.Ereignis(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // The left press runs the date check first. When Fenster.Abgelaufen is true, it
                // shows one message and the chain does not run; otherwise the chain runs without a
                // message and its count becomes 1. Either way the panel is DeepSkyBlue afterwards.
                Assert.Equal(Fenster.Abgelaufen ? 1 : 0, f.Meldungen.Count - meldungen);
                Assert.Equal(Fenster.Abgelaufen ? 0 : 1, Nutzung(f, name));
                Assert.Equal(System.Drawing.Color.DeepSkyBlue, f.Panel.BackColor);
            }
        }
    }
}
