using System;
using Microsoft.VisualBasic.CompilerServices;

namespace SwMakroNest
{
    public partial class MakroBox01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the settings area for whichever drop-down item was clicked. The item's Name
        /// picks the branch. Every branch first replaces the contents of flpMelroVan. A name that
        /// matches no case leaves only the new empty panel behind.
        /// </summary>
        private void Menu_DropDownItemmClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            // The wait cursor is set before the try block, so each way out resets it itself: the
            // normal end of the try, the early return after a No answer, and the catch.
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The clicked item's Name selects the branch, not its displayed text. The German
            // captions shown in the panels take no part in the choice.
            string Lbl = e.ClickedItem.Name;
            try
            {
                // Everything shown in flpMelroVan is discarded before the new panel is built, so
                // each click starts from an empty area. The removed controls are disposed, all but
                // the status list box, which is reused below.
                var Alte = new System.Collections.ArrayList(flpMelroVan.Controls);
                // The snapshot taken into Alte just before this is what lets the loop below reach
                // the removed controls. After Clear the Controls collection is empty, so iterating
                // it instead would dispose nothing.
                flpMelroVan.Controls.Clear();
                // lstMelroVan is only detached, not disposed. It keeps its Items, so the status
                // lines it shows build up from one click to the next.
                foreach (System.Windows.Forms.Control Alt in Alte) if (Alt != lstMelroVan) Alt.Dispose();
                // The settings panel is added before the switch runs. It therefore comes ahead of
                // the status list box, which is re-added to flpMelroVan only after the switch.
                var flpEinstellungen = new System.Windows.Forms.FlowLayoutPanel();
                flpMelroVan.Controls.Add(flpEinstellungen);
                // The panel's Name is 'FlpTeil', not the local variable name, so any lookup of
                // this panel by name has to use 'FlpTeil'.
                flpEinstellungen.Name = "FlpTeil";
                // Width example: a host 815 pixels wide gives a settings panel of 800. Under
                // checked arithmetic an overflowing result throws instead of wrapping, and the
                // catch below reports it.
                flpEinstellungen.Width = checked(flpMelroVan.Width - 15);
                // Height is 70 percent of the host, rounded to a whole pixel: a 400-pixel host
                // gives 280. Together with the status box's 25 percent (100), 20 pixels of that
                // host are left over.
                flpEinstellungen.Height = checked((int)Math.Round(flpMelroVan.Height * 0.7d));
                flpEinstellungen.BackColor = System.Drawing.Color.LightSteelBlue;
                // AutoScroll lets the panel scroll when a branch adds more rows than fit in its
                // fixed height, as the ten-row property-table branches can.
                flpEinstellungen.AutoScroll = true;
                flpEinstellungen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                // Clearing the panel here has no effect because it was just created.
                flpEinstellungen.Controls.Clear();
                // A null Name becomes the empty string, which matches no case. The string switch
                // compares exactly and case-sensitively, so a Name that differs only in letter
                // case falls through every branch. The result is just the empty panel and the
                // status box.
                switch (Lbl ?? "")
                {
                    // Six caption-and-value rows, one per sheet template setting from A0 to A4
                    // vertical. The parts-list and property-table branches below use the same row
                    // pattern.
                    case "TsddBlattFormate":
                        {
                            // The caption box is a fifth of the panel minus 10 wide: for an
                            // 800-pixel panel, 800 / 5 - 10 = 150. Captions receive '-x-' as their
                            // last argument, while the editable value boxes receive 'SettSave'.
                            var Txt = FunAddTextBox(flpEinstellungen, "txtLblA0", "Blatt Vorlage A0:", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            // The caption is created enabled and then disabled, so it shows its
                            // text but cannot be focused or edited.
                            Txt.Enabled = false;
                            // The value box is four fifths of the panel minus 20 wide: 800 / 5 * 4
                            // - 20 = 620. Caption and value together come to 770, 30 pixels under
                            // the panel width, so the pair can share one row of the flow layout.
                            // Its text is the current stored setting.
                            Txt = FunAddTextBox(flpEinstellungen, "txtA0", setTing.VorlageA0, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            // ReadOnly is cleared explicitly after creation, which leaves the
                            // value box as the only editable field in the row.
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtLblA1", "Blatt Vorlage A1:", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtA1", setTing.VorlageA1, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtLblA2", "Blatt Vorlage A2:", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtA2", setTing.VorlageA2, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtLblA3", "Blatt Vorlage A3:", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtA3", setTing.VorlageA3, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtLblA4_H", "Blatt Vorlage A4 Hor:", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtA4_H", setTing.VorlageA4_H, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtLblA4_V", "Blatt Vorlage A4 Ver:", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtA4_V", setTing.VorlageA4_V, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;

                            break;
                        }

                    // Three caption-and-value rows for the parts-list templates A, B and C. They
                    // use the same widths as the sheet template rows.
                    case "TsddStuecklisteVorlage":
                        {
                            var Txt = FunAddTextBox(flpEinstellungen, "txtStListeA", "Stückliste A Vorlage:", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtSlA", setTing.StListeA, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtStListeB", "Stückliste B Vorlage:", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtSlB", setTing.StListeB, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtStListeC", "Stückliste C Vorlage:", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtSlC", setTing.StListeC, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;

                            break;
                        }

                    // Ten rows, indices 0 to 9. Here each value box is named after the setting it
                    // shows (EigTblA_0 through EigTblA_9), and its caption box displays that same
                    // name as text. The caption boxes themselves are named txtEigA0 through
                    // txtEigA9.
                    case "TsddEigTblA":
                        {
                            var Txt = FunAddTextBox(flpEinstellungen, "txtEigA0", "EigTblA_0", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblA_0", setTing.EigTblA_0, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigA1", "EigTblA_1", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblA_1", setTing.EigTblA_1, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigA2", "EigTblA_2", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblA_2", setTing.EigTblA_2, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigA3", "EigTblA_3", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblA_3", setTing.EigTblA_3, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigA4", "EigTblA_4", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblA_4", setTing.EigTblA_4, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigA5", "EigTblA_5", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblA_5", setTing.EigTblA_5, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigA6", "EigTblA_6", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblA_6", setTing.EigTblA_6, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigA7", "EigTblA_7", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblA_7", setTing.EigTblA_7, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigA8", "EigTblA_8", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblA_8", setTing.EigTblA_8, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigA9", "EigTblA_9", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblA_9", setTing.EigTblA_9, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;

                            break;
                        }

                    // Same ten-row layout as the EigTblA branch, with names and values taken from
                    // the EigTblB settings.
                    case "TsddEigTblB":
                        {
                            var Txt = FunAddTextBox(flpEinstellungen, "txtEigB0", "EigTblB_0", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblB_0", setTing.EigTblB_0, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigB1", "EigTblB_1", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblB_1", setTing.EigTblB_1, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigB2", "EigTblB_2", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblB_2", setTing.EigTblB_2, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigB3", "EigTblB_3", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblB_3", setTing.EigTblB_3, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigB4", "EigTblB_4", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblB_4", setTing.EigTblB_4, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigB5", "EigTblB_5", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblB_5", setTing.EigTblB_5, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigB6", "EigTblB_6", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblB_6", setTing.EigTblB_6, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigB7", "EigTblB_7", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblB_7", setTing.EigTblB_7, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigB8", "EigTblB_8", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblB_8", setTing.EigTblB_8, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigB9", "EigTblB_9", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblB_9", setTing.EigTblB_9, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;

                            break;
                        }

                    // Same ten-row layout again, this time for the EigTblC settings.
                    case "TsddEigTblC":
                        {
                            var Txt = FunAddTextBox(flpEinstellungen, "txtEigC0", "EigTblC_0", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblC_0", setTing.EigTblC_0, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigC1", "EigTblC_1", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblC_1", setTing.EigTblC_1, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigC2", "EigTblC_2", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblC_2", setTing.EigTblC_2, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigC3", "EigTblC_3", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblC_3", setTing.EigTblC_3, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigC4", "EigTblC_4", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblC_4", setTing.EigTblC_4, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigC5", "EigTblC_5", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblC_5", setTing.EigTblC_5, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigC6", "EigTblC_6", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblC_6", setTing.EigTblC_6, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigC7", "EigTblC_7", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblC_7", setTing.EigTblC_7, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigC8", "EigTblC_8", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblC_8", setTing.EigTblC_8, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;
                            Txt = FunAddTextBox(flpEinstellungen, "txtEigC9", "EigTblC_9", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            Txt = FunAddTextBox(flpEinstellungen, "EigTblC_9", setTing.EigTblC_9, checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 20d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "SettSave");
                            Txt.ReadOnly = false;

                            break;
                        }

                    // The only branch that adds a list box: one caption row, followed by a box
                    // offering three sort keys with the stored MakroSort value preselected.
                    case "TsddMeineEinstellungen":
                        {
                            // The caption keeps the fifth-of-panel width used by the text-box
                            // branches.
                            var Txt = FunAddTextBox(flpEinstellungen, "txtSort", "Makrokette sortieren nach:", checked((long)Math.Round(flpEinstellungen.Width / 5d - 10d)), 10L, System.Drawing.Color.WhiteSmoke, Enabled: true, "-x-");
                            Txt.Enabled = false;
                            // The list box is four fifths of the panel minus 10 wide and 80 pixels
                            // high. For an 800-pixel panel that is 800 / 5 * 4 - 10 = 630, ten
                            // pixels wider than a value box.
                            var Lb = AddLstBoxflpButt(flpEinstellungen, "LstBoxSort", "LstBoxSort", checked((long)Math.Round(flpEinstellungen.Width / 5d * 4d - 10d)), 80L, System.Drawing.Color.White, Enabled: true, "SettingSave", new[]
                                {
                                "MakroKetteName",
                                "MakroKetteText",
                                "Nutzung"
                                });
                            Lb.Enabled = true;
                            // basVar32 is the last index, which is 2 for the three items above. An
                            // empty list would give -1, and the loop would not run at all.
                            int basVar32 = checked(Lb.Items.Count - 1);
                            int basVar21 = 0;
                            while (basVar21 <= basVar32)
                            {
                                // Each item is selected in turn until one's text equals
                                // setTing.MakroSort. Because every pass makes a selection, a value
                                // that matches nothing leaves the last item, 'Nutzung', selected.
                                // If a selection-change handler is attached to the box, it runs
                                // once for each index passed.
                                Lb.SelectedIndex = basVar21;
                                // Example: MakroSort 'MakroKetteText' selects index 0, then index
                                // 1, which matches, so the loop breaks with index 1 selected. The
                                // == comparison on strings is ordinal and case-sensitive.
                                if ((string)setTing.MakroSort == Lb.SelectedItems[0].ToString())
                                    break;
                                checked { basVar21++; }
                            }

                            break;
                        }

                    // After a Yes answer in the confirmation dialog, this branch replaces every
                    // stored macro chain with a fixed set of seven.
                    case "TsdGrundMakros":
                        {
                            // Answering No resets the cursor and returns at once. The panel stays
                            // empty and nothing is added to lstMelroVan.
                            if (Microsoft.VisualBasic.Interaction.MsgBox("Alle vorhandene Makros löschen und Grundmakros erstellen?", Microsoft.VisualBasic.MsgBoxStyle.YesNo) == Microsoft.VisualBasic.MsgBoxResult.No)
                            {
                                Cursor = System.Windows.Forms.Cursors.Default;
                                // This return skips the status box block after the switch.
                                // lstMelroVan, which the Clear above removed from flpMelroVan,
                                // stays off the form until the next click re-adds it.
                                return;
                            }
                            // The three tables are emptied in this order: command enum rows,
                            // command rows, then the chains. An exception from any call skips the
                            // remaining deletes and all seven saves and ends in the catch below,
                            // so the tables can be left partly emptied.
                            DeleteFromTable("tblMakroKetteCommandEnum", "-x-", "-x-", ConnString);
                            DeleteFromTable("tblMakroKetteCommand", "-x-", "-x-", ConnString);
                            DeleteFromTable("tblMakroKette", "-x-", "-x-", ConnString);
                            // Each chain is saved with 0 as its first argument, followed by three
                            // Yes/No flags. Across the seven calls, every combination of the flags
                            // except all No appears exactly once. The flag order follows the words
                            // Teile, Baugruppe, Zeichnungen in the names; for example, 'Teile und
                            // Zeichnungen' gets Yes, No, Yes.
                            MakroKetteSave(0L, "Makros für Teile", "Yes", "No", "No", "0");
                            MakroKetteSave(0L, "Makros für Teile und Baugruppe", "Yes", "Yes", "No", "0");
                            MakroKetteSave(0L, "Makros für Baugruppe", "No", "Yes", "No", "0");
                            MakroKetteSave(0L, "Makros für Baugruppe und Zeichnungen", "No", "Yes", "Yes", "0");
                            MakroKetteSave(0L, "Makros für Zeichnungen", "No", "No", "Yes", "0");
                            MakroKetteSave(0L, "Makros für Teile und Zeichnungen", "Yes", "No", "Yes", "0");
                            MakroKetteSave(0L, "Makros für Teile, Baugruppe und Zeichnungen", "Yes", "Yes", "Yes", "0");
                            // MakroKetteEin is called only after all seven saves have completed.
                            MakroKetteEin("TsmMakro");

                            break;
                        }

                    case "TsdErweiterteMakros":
                        {
                            // Unlike TsdGrundMakros, this branch asks for no confirmation before
                            // calling ErweiterteMakrosErstellen.
                            ErweiterteMakrosErstellen();
                            MakroKetteEin("TsmMakro");

                            break;
                        }

                    // Each width or height branch adds two status lines: the new factor, then its
                    // allowed range.
                    case "TsdBreite+":
                        {
                            setTing.FaktorBreite = Conversions.ToString(Conversions.ToDouble(setTing.FaktorBreite) + 1d);
                            // Clamping keeps the factor between 3 and 10. For example, '10'
                            // becomes 11 and is set back to 10, and a stored '1' becomes 2 and is
                            // raised to 3. Both checks run, the lower bound first.
                            if (Conversions.ToDouble(setTing.FaktorBreite) < 3d)
                                setTing.FaktorBreite = Conversions.ToString(3);
                            if (Conversions.ToDouble(setTing.FaktorBreite) > 10d)
                                setTing.FaktorBreite = Conversions.ToString(10);
                            // Save runs only after clamping, so whenever these branches persist
                            // the width factor it lies between 3 and 10.
                            setTing.Save(); // Settings.Save
                            MakroKetteEin("TsmMakro");
                            // lstMelroVan can still be null at this point; it is only created after
                            // the switch.
                            if (lstMelroVan != null)
                                lstMelroVan.Items.Add("Anzahl Makros pro Zelle = " + setTing.FaktorBreite);
                            if (lstMelroVan != null)
                                lstMelroVan.Items.Add("Anzahl Makros pro Zelle Min = 3     Max = 10");

                            break;
                        }

                    case "TsdBreite-":
                        {
                            // The decrement mirrors TsdBreite+: '3' becomes 2 and is raised back
                            // to 3, and a stored '12' becomes 11 and is lowered to 10.
                            setTing.FaktorBreite = Conversions.ToString(Conversions.ToDouble(setTing.FaktorBreite) - 1d);
                            if (Conversions.ToDouble(setTing.FaktorBreite) < 3d)
                                setTing.FaktorBreite = Conversions.ToString(3);
                            if (Conversions.ToDouble(setTing.FaktorBreite) > 10d)
                                setTing.FaktorBreite = Conversions.ToString(10);
                            setTing.Save(); // Settings.Save
                            MakroKetteEin("TsmMakro");
                            // These status lines go into lstMelroVan while it is detached, before
                            // the block after the switch re-attaches it. The items stay in the box
                            // and appear once it is shown again.
                            if (lstMelroVan != null)
                                lstMelroVan.Items.Add("Anzahl Makros pro Zelle = " + setTing.FaktorBreite);
                            if (lstMelroVan != null)
                                lstMelroVan.Items.Add("Anzahl Makros pro Zelle Min = 3     Max = 10");

                            break;
                        }

                    case "TsdHohe+":
                        {
                            // The height factor uses the same parse, step and clamp pattern, with
                            // a range of 1 to 3: '3' becomes 4 and is set back to 3.
                            setTing.FaktorHohe = Conversions.ToString(Conversions.ToDouble(setTing.FaktorHohe) + 1d);
                            if (Conversions.ToDouble(setTing.FaktorHohe) < 1d)
                                setTing.FaktorHohe = Conversions.ToString(1);
                            if (Conversions.ToDouble(setTing.FaktorHohe) > 3d)
                                setTing.FaktorHohe = Conversions.ToString(3);
                            setTing.Save(); // Settings.Save
                            MakroKetteEin("TsmMakro");
                            if (lstMelroVan != null)
                                lstMelroVan.Items.Add("Makros Höhe = " + setTing.FaktorHohe);
                            if (lstMelroVan != null)
                                lstMelroVan.Items.Add("Makros Höhe Min = 1     Max = 3");

                            break;
                        }

                    case "TsdHohe-":
                        {
                            // Here '1' becomes 0 and is raised back to 1. Any stored value above 4
                            // ends up lowered to 3.
                            setTing.FaktorHohe = Conversions.ToString(Conversions.ToDouble(setTing.FaktorHohe) - 1d);
                            if (Conversions.ToDouble(setTing.FaktorHohe) < 1d)
                                setTing.FaktorHohe = Conversions.ToString(1);
                            if (Conversions.ToDouble(setTing.FaktorHohe) > 3d)
                                setTing.FaktorHohe = Conversions.ToString(3);
                            setTing.Save(); // Settings.Save
                            MakroKetteEin("TsmMakro");
                            if (lstMelroVan != null)
                                lstMelroVan.Items.Add("Makros Höhe = " + setTing.FaktorHohe);
                            if (lstMelroVan != null)
                                lstMelroVan.Items.Add("Makros Höhe Min = 1     Max = 3");

                            break;
                        }

                    // The four screen branches differ only in the index they store, 0 to 3. The
                    // index is written as text and saved before GrosseStandard is called.
                    case "TsdSchirm0":
                        {
                            setTing.BildschirmToOpen = Conversions.ToString(0);
                            setTing.Save(); // Settings.Save
                            // GrosseStandard is called directly, with a null sender and null event
                            // arguments, rather than through an event.
                            GrosseStandard(null, null);

                            break;
                        }

                    case "TsdSchirm1":
                        {
                            setTing.BildschirmToOpen = Conversions.ToString(1);
                            setTing.Save(); //Settings.Save
                            GrosseStandard(null, null);

                            break;
                        }

                    case "TsdSchirm2":
                        {
                            setTing.BildschirmToOpen = Conversions.ToString(2);
                            setTing.Save(); // Settings.Save
                            GrosseStandard(null, null);

                            break;
                        }

                    case "TsdSchirm3":
                        {
                            setTing.BildschirmToOpen = Conversions.ToString(3);
                            setTing.Save(); // Settings.Save
                            GrosseStandard(null, null);

                            break;
                        }
                }

                // The status list box is created only when no reference to it exists yet, and added
                // again when the Clear above removed it. It is 16 pixels narrower than the host and
                // takes a quarter of its height.
                if (lstMelroVan is null)
                    lstMelroVan = new System.Windows.Forms.ListBox();
                // On the first click the box was just created and has no parent; on later clicks
                // the Clear at the top removed it. Unless a call inside the switch re-attached it,
                // this block therefore runs and appends the box after the settings panel.
                if (lstMelroVan.Parent != flpMelroVan)
                {
                    var lstbox = lstMelroVan;
                    flpMelroVan.Controls.Add(lstbox);
                    lstbox.Name = "lstMelroVan";
                    lstMelroVan = lstbox;
                    // The size is recomputed each time the box is re-added. A host 815 wide and
                    // 400 high gives a box of 799 by 100.
                    lstbox.Width = checked(flpMelroVan.Width - 16);
                    lstbox.Height = checked((int)Math.Round(flpMelroVan.Height * 0.25d));
                }

                if (lstMelroVan != null)
                {
                    // A blank line is appended and then selected, which moves the selection to the
                    // newest entry and scrolls it into view. Example: after a TsdBreite+ click on
                    // an empty box, the items are the two status lines and the blank, so index 2
                    // is selected.
                    lstMelroVan.Items.Add(" ");
                    lstMelroVan.SelectedIndex = checked(lstMelroVan.Items.Count - 1);
                }

                Cursor = System.Windows.Forms.Cursors.Default;
            }

            catch (Exception ex)
            {
                // Any exception in the try lands here, whether from checked arithmetic, setting
                // conversion, the table calls or control creation. Controls already removed or
                // added stay as they are, so the host may show the new panel without the status
                // box.
                Cursor = System.Windows.Forms.Cursors.Default;
                // The message is prefixed with the method name so the dialog shows where the error
                // arose. Only ex.Message is shown, not the stack trace.
                System.Windows.Forms.MessageBox.Show("Menu_DropDownItemmClicked: " + ex.Message);
            }
        }

    }
}
