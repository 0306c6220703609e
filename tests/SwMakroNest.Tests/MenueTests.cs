/*
 * Exercises the window's menu handlers through the Fenster test harness. Each test opens a fresh
 * window, fires menu entries by name, and then inspects the panel controls, the settings object
 * and the log. Many tests call Neustart after a change, which shows the value was saved and not
 * only held in memory. Where the expiry check matters, the expected outcome depends on
 * Fenster.Abgelaufen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SwMakroNest.Tests
{
    public class MenueTests
    {
        /// <summary>
        /// Each row gives a settings entry, the number of text boxes in its flow panel, one box
        /// name and the setting that box shows. An edit must be saved on leaving the box and must
        /// survive a restart.
        /// </summary>
        [Theory]
        [InlineData("TsddBlattFormate", 12, "txtA4_V", "VorlageA4_V")]
        [InlineData("TsddStuecklisteVorlage", 6, "txtSlB", "StListeB")]
        [InlineData("TsddEigTblA", 20, "EigTblA_0", "EigTblA_0")]
        [InlineData("TsddEigTblB", 20, "EigTblB_9", "EigTblB_9")]
        [InlineData("TsddEigTblC", 20, "EigTblC_5", "EigTblC_5")]
        public void Einstellungen_ZeigenWerteUndSpeichernAenderungUeberNeustart(string eintrag, int boxen, string box, string einstellung)
        {
            using (var f = new Fenster())
            {
                f.Menue("TsmEinstellungen", eintrag);
                // The settings view must contain exactly one FlowLayoutPanel; Single throws if
                // there is none or more than one.
                var felder = f.Panel.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<TextBox>().ToList();
                Assert.Equal(boxen, felder.Count);
                // The list box lstMelroVan must stay parented to the panel while a settings view
                // is shown.
                Assert.Same(f.Panel, f.Feld<ListBox>("lstMelroVan").Parent);
                var wert = felder.Single(t => t.Name == box);
                Assert.Equal(f.Feld<My.MySettings>("setTing")[einstellung], wert.Text);
                // The box just before the value box is disabled. This needs the value box not to
                // be first, since an index of -1 would throw.
                Assert.False(felder[felder.IndexOf(wert) - 1].Enabled);

                wert.Text = "Neuer Wert";
                // Changing Text alone does not save; raising OnLeave runs the handler that stores
                // the value.
                Fenster.Ereignis(wert, "OnLeave", EventArgs.Empty);
                f.Neustart();
                f.Menue("TsmEinstellungen", eintrag);
                Assert.Equal("Neuer Wert", f.Panel.Controls.Find(box, true).OfType<TextBox>().Single().Text);
                // Any message shown must be the expiry notice; with no messages at all, Assert.All
                // still passes.
                Assert.All(f.Meldungen, m => Assert.StartsWith("Expiry date", m));
            }
        }

        [Fact]
        public void MakroSortierung_ZeigtGespeicherteWahlUndSpeichertKlick()
        {
            using (var f = new Fenster())
            {
                // The chains are stored B first and then A, so the displayed order A, B comes from
                // sorting and not from insertion.
                f.Kette("B", "Yes", "No", "No");
                f.Kette("A", "Yes", "No", "No");
                f.Aufruf("MakroKetteEin", "TsmMakro");
                Assert.Equal(new[] { "A", "B" }, f.Buttons[0].Select(b => b.Text));
                f.Menue("TsmEinstellungen", "TsddMeineEinstellungen");
                var liste = (ListBox)f.Panel.Controls.Find("LstBoxSort", true).Single();
                Assert.Equal("MakroKetteText", liste.SelectedItem);

                // Picking the first sort entry and raising OnClick stores MakroKetteName; after
                // the restart the buttons come back as B, A.
                liste.SelectedIndex = 0;
                Fenster.Ereignis(liste, "OnClick", EventArgs.Empty);
                Assert.Equal("MakroKetteName", f.Feld<My.MySettings>("setTing").MakroSort);
                f.Neustart();
                Assert.Equal(new[] { "B", "A" }, f.Buttons[0].Select(b => b.Text));
            }
        }

        [Fact]
        public void MakroFlaecheGrosse_StuftUmEinsUndBautButtonsNeu()
        {
            using (var f = new Fenster())
            {
                // Seven chains are one more than the six per row, so the buttons fill two rows.
                for (int i = 0; i < 7; i++)
                    f.Kette("A" + i, "Yes", "No", "No");
                f.Aufruf("MakroKetteEin", "TsmMakro");
                var alt = f.Buttons[0][0].Size;
                // Sechs Buttons je Zeile: beide Zeilen stehen im Panel.
                Assert.All(f.Buttons[0], b => Assert.True(b.Bottom <= b.Parent.ClientSize.Height));

                // One step up each: width factor 7 and height factor 2. The buttons get narrower
                // and exactly twice as tall.
                f.Menue("TsmGrafikEinstellen", "TsdBreite+");
                f.Menue("TsmGrafikEinstellen", "TsdHohe+");
                Assert.Equal("7", f.Feld<My.MySettings>("setTing").FaktorBreite);
                // A new MySettings instance reads the stored value, which proves the height step
                // was saved.
                Assert.Equal("2", new My.MySettings().FaktorHohe);
                Assert.Contains("Anzahl Makros pro Zelle = 7", f.Log);
                Assert.Contains("Makros Höhe = 2", f.Log);
                Assert.True(f.Buttons[0][0].Width < alt.Width);
                Assert.Equal(2 * alt.Height, f.Buttons[0][0].Height);

                // Stepping both factors back down restores the original button size exactly.
                f.Menue("TsmGrafikEinstellen", "TsdHohe-");
                f.Menue("TsmGrafikEinstellen", "TsdBreite-");
                Assert.Equal(alt, f.Buttons[0][0].Size);
            }
        }

        /// <summary>
        /// Each row sets a factor at its limit and steps outward, and the value must not change.
        /// These rows put width at 3 to 10 and height at 1 to 3.
        /// </summary>
        [Theory]
        [InlineData("TsdBreite+", "FaktorBreite", "10", "10")]
        [InlineData("TsdBreite-", "FaktorBreite", "3", "3")]
        [InlineData("TsdHohe+", "FaktorHohe", "3", "3")]
        [InlineData("TsdHohe-", "FaktorHohe", "1", "1")]
        public void MakroFlaecheGrosse_BleibtInDenGrenzen(string eintrag, string einstellung, string vorher, string nachher)
        {
            using (var f = new Fenster())
            {
                f.Feld<My.MySettings>("setTing")[einstellung] = vorher;
                f.Menue("TsmGrafikEinstellen", eintrag);
                Assert.Equal(nachher, f.Feld<My.MySettings>("setTing")[einstellung]);
            }
        }

        /// <summary>
        /// Choosing an opening screen stores its number and moves the window to 20,20 from its
        /// earlier 500,300.
        /// </summary>
        [Theory]
        [InlineData("TsdSchirm0", "0")]
        [InlineData("TsdSchirm2", "2")]
        public void Oeffnungsbildschirm_SpeichertWahlUndSetztFenster(string eintrag, string wert)
        {
            using (var f = new Fenster())
            {
                f.Form.Left = 500;
                f.Form.Top = 300;
                f.Menue("Offnungsbildschirm", eintrag);
                Assert.Equal(wert, new My.MySettings().BildSchirmToOpen);
                Assert.Equal(20, f.Form.Left);
                Assert.Equal(20, f.Form.Top);
            }
        }

        /// <summary>
        /// Top-level menu entries sit behind the expiry check. When expired, two messages appear,
        /// the panel switches to SldAle, MakroAuto is saved as "False" and the width stays 900.
        /// Otherwise no message appears.
        /// </summary>
        [Theory]
        [InlineData("TsmSldPrt")]
        [InlineData("TsmMakrosAuto")]
        [InlineData("TsmAnsicht")]
        public void ObereMenues_StehenHinterDerAblaufpruefung(string eintrag)
        {
            using (var f = new Fenster())
            {
                f.Form.Width = 900;
                f.Menue(eintrag);
                Assert.Equal(Fenster.Abgelaufen ? 2 : 0, f.Meldungen.Count);
                if (Fenster.Abgelaufen)
                {
                    Assert.Equal("SldAle", f.Panel.AccessibleName);
                    Assert.Equal("False", new My.MySettings().MakroAuto);
                    Assert.Equal(900, f.Form.Width);
                }

                // StandardGrosse is called directly with null sender and arguments and sets 1880
                // by 1000 whatever the expiry state.
                f.Aufruf("StandardGrosse", null, null);
                Assert.Equal(1880, f.Form.Width);
                Assert.Equal(1000, f.Form.Height);
            }
        }
    }
}
