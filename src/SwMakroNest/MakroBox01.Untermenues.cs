/*
 * Rebuilds the flpMelroVan area whenever an item of the settings drop-down is clicked. It disposes
 * the old controls and adds a scrolling settings panel. Depending on the clicked item's Name, it
 * either fills that panel with caption and value boxes for the Vorlage, StListe or EigTbl settings
 * or a sort list, or it recreates the macro tables, steps the width or height factor, or stores a
 * BildSchirmToOpen value. FunAddTextBox and AddLstBoxflpButt build the controls and, by their
 * marker argument, attach handlers that write the user's edits into setTing and save it. The log
 * ListBox held in the lstMelroVan field outlives every rebuild, collects status lines across
 * clicks and is placed below the settings panel again at the end. Any exception inside the handler
 * restores the cursor and is shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SwMakroNest;
using Devart.Data.SQLite;

namespace SwMakroNest
{
    partial class MakroBox01
    {
        /// <summary>
        /// Handles every item of the settings drop-down. Each call empties flpMelroVan and rebuilds
        /// it from scratch, so nothing from the previous choice survives. Choices are matched by
        /// the item's Name string, so renaming a menu item in the designer silently makes its
        /// branch unreachable. An unmatched name falls through to the empty else and only builds
        /// the empty panel.
        /// </summary>
        private void Menu_DropDownItemmClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The wait cursor is set before the try, so every exit has to restore it: the end of
            // the try, the catch, and the early return when the user answers No to the macro reset
            // each set Default again.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        #region "try - catch Fehlermeldung"
        try
        {
    // Menü ... 
    // The removed controls are disposed, all but the log list, which is reused below.
    var Alte = new System.Collections.ArrayList(flpMelroVan.Controls);
    // Clear empties the Controls collection itself, so the ArrayList snapshot taken just before it
    // is the only way left to reach the removed controls for disposal.
    flpMelroVan.Controls.Clear();
    // Keeping lstMelroVan undisposed lets its Items carry over, so status lines from earlier
    // clicks stay visible after each rebuild; disposing it would leave the field pointing at a
    // dead control that the code at the end would try to add again.
    foreach (Control Alt in Alte) if (Alt != lstMelroVan) Alt.Dispose();

            // Flowlayout Panel für Lst und TP ------------------------------------------
            FlowLayoutPanel flpEinstellungen = new FlowLayoutPanel();// A0-A4 OderEinstell. TextBox
            // Height is 70 percent of flpMelroVan and the log list created below takes 25 percent,
            // so together they fill about 95 percent of the outer panel. Change both ratios
            // together, or the log list is pushed out of view.
            flpMelroVan.Controls.Add(flpEinstellungen);
            flpEinstellungen.Name = "FlpTeil";
            // Worked example: with flpMelroVan 600 wide and 400 high the settings panel becomes
            // 585 wide and 280 high (400 × 0.7).
            flpEinstellungen.Width = flpMelroVan.Width - 15;
            // Math.Round rounds to the nearest integer before Convert.ToInt32, so an outer height
            // of 401 gives 280.7 and then 281.
            flpEinstellungen.Height = Convert.ToInt32(Math.Round(flpMelroVan.Height * 0.7));
            flpEinstellungen.BackColor = System.Drawing.Color.LightSteelBlue;
            // AutoScroll lets the twenty text boxes of an EigTbl table scroll inside the fixed 70
            // percent height instead of being cut off.
            flpEinstellungen.AutoScroll = true;
            flpEinstellungen.BorderStyle = BorderStyle.FixedSingle;
            // Flowlayout Panel für Lst und TP ----------- Ende --------------------------

            // This panel was just created, so this Clear has nothing to remove. All branches below
            // add to this panel.
            flpEinstellungen.Controls.Clear();
            #region Bub if System.Name
            //***** Follow case
            if (e.ClickedItem.Name == "TsddBlattFormate")
            {
                // BlattVorlage A0
                TextBox txtA0;
                // Each setting gets a caption box of one fifth of the panel width minus 10 and a
                // value box of four fifths minus 20; with the panel 585 wide that is 117 − 10 =
                // 107 and 468 − 20 = 448. The height of 10 is below what a single-line TextBox
                // takes from its font, which such a box uses instead.
                TextBox txtLblA0 = FunAddTextBox(flpEinstellungen, "txtLblA0", "Blatt Vorlage A0:",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                // A disabled caption box cannot take focus or be edited and shows grey text; with
                // the "-x-" marker it also gets no Leave handler, so it never writes to a setting.
                txtLblA0.Enabled = false;

                // The "SettSave" marker together with the name txtA0 makes FunAddTextBox save the
                // edited text to VorlageA0 when focus leaves the box; the box starts with the
                // current setting value.
                txtA0 = FunAddTextBox(flpEinstellungen, "txtA0", setTing.VorlageA0,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                // FunAddTextBox always returns read-only boxes, so each value box has to switch
                // ReadOnly off here; without this line the Leave handler stays attached but the
                // user cannot type.
                txtA0.ReadOnly = false;

                // BlattVorlage A1
                TextBox txtA1;
                TextBox txtLblA1 = FunAddTextBox(flpEinstellungen, "txtLblA1",
                  "Blatt Vorlage A1:",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtLblA1.Enabled = false;

                // The name passed here decides the setting key: "txtA1" becomes "Vorlage" + "A1".
                // Renaming the box changes the key its edits are written to.
                txtA1 = FunAddTextBox(flpEinstellungen, "txtA1", setTing.VorlageA1,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txtA1.ReadOnly = false;

                // BlattVorlage A2
                TextBox txtA2;
                TextBox txtLblA2 = FunAddTextBox(flpEinstellungen, "txtLblA2",
                  "Blatt Vorlage A2:",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtLblA2.Enabled = false;

                txtA2 = FunAddTextBox(flpEinstellungen, "txtA2", setTing.VorlageA2,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txtA2.ReadOnly = false;

                // BlattVorlage A3
                TextBox txtA3;
                TextBox txtLblA3 = FunAddTextBox(flpEinstellungen, "txtLblA3",
                  "Blatt Vorlage A3:",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtLblA3.Enabled = false;

                txtA3 = FunAddTextBox(flpEinstellungen, "txtA3", setTing.VorlageA3,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txtA3.ReadOnly = false;

                // BlattVorlage A4_H
                TextBox txtA4_H;
                TextBox txtLblA4_H = FunAddTextBox(flpEinstellungen, "txtLblA4_H",
                  "Blatt Vorlage A4 Hor:",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtLblA4_H.Enabled = false;

                // "txtA4_H".Substring(3) is "A4_H", giving the key VorlageA4_H; the part after the
                // underscore is kept as is.
                txtA4_H = FunAddTextBox(flpEinstellungen, "txtA4_H", setTing.VorlageA4_H,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txtA4_H.ReadOnly = false;

                // BlattVorlage A4_V
                TextBox txtA4_V;
                TextBox txtLblA4_V = FunAddTextBox(flpEinstellungen, "txtLblA4_V",
                  "Blatt Vorlage A4 Ver:",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtLblA4_V.Enabled = false;

                // Same rule: "txtA4_V" maps to VorlageA4_V.
                txtA4_V = FunAddTextBox(flpEinstellungen, "txtA4_V", setTing.VorlageA4_V,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txtA4_V.ReadOnly = false;
            }
            else
            if (e.ClickedItem.Name == "TsddStuecklisteVorlage")
            {
                // -------------- StListe A  String
                TextBox txtSlA;
                TextBox txtStListeA = FunAddTextBox(flpEinstellungen, "txtStListeA", "Stückliste A Vorlage:",
                               Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                               System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtStListeA.Enabled = false;

                // "txtSlA".Substring(5) is "A", so edits are saved to StListeA; txtSlB and txtSlC
                // map to StListeB and StListeC the same way.
                txtSlA = FunAddTextBox(flpEinstellungen, "txtSlA", setTing.StListeA,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txtSlA.ReadOnly = false;

                // -------------- StListe B  String
                TextBox txtSlB;
                TextBox txtStListeB = FunAddTextBox(flpEinstellungen, "txtStListeB", "Stückliste B Vorlage:",
                               Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                               System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtStListeB.Enabled = false;

                txtSlB = FunAddTextBox(flpEinstellungen, "txtSlB", setTing.StListeB,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txtSlB.ReadOnly = false;
                // -------------- StListe C  String
                TextBox txtSlC;
                TextBox txtStListeC = FunAddTextBox(flpEinstellungen, "txtStListeC", "Stückliste C Vorlage:",
                               Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                               System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtStListeC.Enabled = false;

                txtSlC = FunAddTextBox(flpEinstellungen, "txtSlC", setTing.StListeC,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txtSlC.ReadOnly = false;
            }
            else
            if (e.ClickedItem.Name == "TsddEigTblA")
            {
                // -------------- EigTblA  Obj
                // -------------- EigTblA_0
                TextBox txbEigTblA_0;
                // In the EigTbl tables the caption text is the setting key itself, for example
                // "EigTblA_0".
                TextBox txtEigA0 = FunAddTextBox(flpEinstellungen, "txtEigA0", "EigTblA_0",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigA0.Enabled = false;

                // A name like "EigTblA_0" matches neither the "txtSl" nor the "txtA" prefix, so
                // FunAddTextBox uses it unchanged as the setting key; the box name and the setting
                // name must stay identical.
                txbEigTblA_0 = FunAddTextBox(flpEinstellungen, "EigTblA_0", setTing.EigTblA_0,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblA_0.ReadOnly = false;

                // -------------- EigTblA_1
                TextBox txbEigTblA_1;
                TextBox txtEigA1 = FunAddTextBox(flpEinstellungen, "txtEigA1", "EigTblA_1",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigA1.Enabled = false;

                txbEigTblA_1 = FunAddTextBox(flpEinstellungen, "EigTblA_1", setTing.EigTblA_1,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblA_1.ReadOnly = false;

                // -------------- EigTblA_2
                TextBox txbEigTblA_2;
                TextBox txtEigA2 = FunAddTextBox(flpEinstellungen, "txtEigA2", "EigTblA_2",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigA2.Enabled = false;

                txbEigTblA_2 = FunAddTextBox(flpEinstellungen, "EigTblA_2", setTing.EigTblA_2,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblA_2.ReadOnly = false;

                // -------------- EigTblA_3
                TextBox txbEigTblA_3;
                TextBox txtEigA3 = FunAddTextBox(flpEinstellungen, "txtEigA3", "EigTblA_3",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigA3.Enabled = false;

                txbEigTblA_3 = FunAddTextBox(flpEinstellungen, "EigTblA_3", setTing.EigTblA_3,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblA_3.ReadOnly = false;

                // -------------- EigTblA_4
                TextBox txbEigTblA_4;
                TextBox txtEigA4 = FunAddTextBox(flpEinstellungen, "txtEigA4", "EigTblA_4",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigA4.Enabled = false;

                txbEigTblA_4 = FunAddTextBox(flpEinstellungen, "EigTblA_4", setTing.EigTblA_4,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblA_4.ReadOnly = false;

                // -------------- EigTblA_5
                TextBox txbEigTblA_5;
                TextBox txtEigA5 = FunAddTextBox(flpEinstellungen, "txtEigA5", "EigTblA_5",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigA5.Enabled = false;

                txbEigTblA_5 = FunAddTextBox(flpEinstellungen, "EigTblA_5", setTing.EigTblA_5,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblA_5.ReadOnly = false;

                // -------------- EigTblA_6
                TextBox txbEigTblA_6;
                TextBox txtEigA6 = FunAddTextBox(flpEinstellungen, "txtEigA6", "EigTblA_6",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigA6.Enabled = false;

                txbEigTblA_6 = FunAddTextBox(flpEinstellungen, "EigTblA_6", setTing.EigTblA_6,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblA_6.ReadOnly = false;

                // -------------- EigTblA_7
                TextBox txbEigTblA_7;
                TextBox txtEigA7 = FunAddTextBox(flpEinstellungen, "txtEigA7", "EigTblA_7",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigA7.Enabled = false;

                txbEigTblA_7 = FunAddTextBox(flpEinstellungen, "EigTblA_7", setTing.EigTblA_7,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblA_7.ReadOnly = false;

                // -------------- EigTblA_8
                TextBox txbEigTblA_8;
                TextBox txtEigA8 = FunAddTextBox(flpEinstellungen, "txtEigA8", "EigTblA_8",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigA8.Enabled = false;

                txbEigTblA_8 = FunAddTextBox(flpEinstellungen, "EigTblA_8", setTing.EigTblA_8,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblA_8.ReadOnly = false;

                // -------------- EigTblA_9
                TextBox txbEigTblA_9;
                TextBox txtEigA9 = FunAddTextBox(flpEinstellungen, "txtEigA9", "EigTblA_9",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigA9.Enabled = false;

                txbEigTblA_9 = FunAddTextBox(flpEinstellungen, "EigTblA_9", setTing.EigTblA_9,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblA_9.ReadOnly = false;
            }
            else
            if (e.ClickedItem.Name == "TsddEigTblB")
            {
                // -------------- EigTblB  Obj
                // -------------- EigTblB_0
                TextBox txbEigTblB_0;
                // Table B mirrors table A with ten entries.
                TextBox txtEigB0 = FunAddTextBox(flpEinstellungen, "txtEigB0", "EigTblB_0",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigB0.Enabled = false;

                // Table B follows the same rule: the box named EigTblB_0 writes to the setting
                // EigTblB_0.
                txbEigTblB_0 = FunAddTextBox(flpEinstellungen, "EigTblB_0", setTing.EigTblB_0,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblB_0.ReadOnly = false;

                // -------------- EigTblB_1 
                TextBox txbEigTblB_1;
                TextBox txtEigB1 = FunAddTextBox(flpEinstellungen, "txtEigB1", "EigTblB_1",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigB1.Enabled = false;

                txbEigTblB_1 = FunAddTextBox(flpEinstellungen, "EigTblB_1", setTing.EigTblB_1,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblB_1.ReadOnly = false;

                // -------------- EigTblB_2
                TextBox txbEigTblB_2;
                TextBox txtEigB2 = FunAddTextBox(flpEinstellungen, "txtEigB2", "EigTblB_2",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigB2.Enabled = false;

                txbEigTblB_2 = FunAddTextBox(flpEinstellungen, "EigTblB_2", setTing.EigTblB_2,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblB_2.ReadOnly = false;

                // -------------- EigTblB_3
                TextBox txbEigTblB_3;
                TextBox txtEigB3 = FunAddTextBox(flpEinstellungen, "txtEigB3", "EigTblB_3",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigB3.Enabled = false;

                txbEigTblB_3 = FunAddTextBox(flpEinstellungen, "EigTblB_3", setTing.EigTblB_3,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblB_3.ReadOnly = false;


                // -------------- EigTblB_4
                TextBox txbEigTblB_4;
                TextBox txtEigB4 = FunAddTextBox(flpEinstellungen, "txtEigB4", "EigTblB_4",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigB4.Enabled = false;

                txbEigTblB_4 = FunAddTextBox(flpEinstellungen, "EigTblB_4", setTing.EigTblB_4,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblB_4.ReadOnly = false;


                // -------------- EigTblB_5
                TextBox txbEigTblB_5;
                TextBox txtEigB5 = FunAddTextBox(flpEinstellungen, "txtEigB5", "EigTblB_5",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigB5.Enabled = false;

                txbEigTblB_5 = FunAddTextBox(flpEinstellungen, "EigTblB_5", setTing.EigTblB_5,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblB_5.ReadOnly = false;


                // -------------- EigTblB_6
                TextBox txbEigTblB_6;
                TextBox txtEigB6 = FunAddTextBox(flpEinstellungen, "txtEigB6", "EigTblB_6",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigB6.Enabled = false;

                txbEigTblB_6 = FunAddTextBox(flpEinstellungen, "EigTblB_6", setTing.EigTblB_6,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblB_6.ReadOnly = false;


                // -------------- EigTblB_7
                TextBox txbEigTblB_7;
                TextBox txtEigB7 = FunAddTextBox(flpEinstellungen, "txtEigB7", "EigTblB_7",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigB7.Enabled = false;

                txbEigTblB_7 = FunAddTextBox(flpEinstellungen, "EigTblB_7", setTing.EigTblB_7,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblB_7.ReadOnly = false;


                // -------------- EigTblB_8
                TextBox txbEigTblB_8;
                TextBox txtEigB8 = FunAddTextBox(flpEinstellungen, "txtEigB8", "EigTblB_8",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigB8.Enabled = false;

                txbEigTblB_8 = FunAddTextBox(flpEinstellungen, "EigTblB_8", setTing.EigTblB_8,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblB_8.ReadOnly = false;


                // -------------- EigTblB_9
                TextBox txbEigTblB_9;
                TextBox txtEigB9 = FunAddTextBox(flpEinstellungen, "txtEigB9", "EigTblB_9",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigB9.Enabled = false;

                txbEigTblB_9 = FunAddTextBox(flpEinstellungen, "EigTblB_9", setTing.EigTblB_9,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                // Indexes 0 to 9 give ten caption and value pairs, twenty text boxes in all, which
                // is where the panel's AutoScroll comes into play.
                txbEigTblB_9.ReadOnly = false;
            }
            else

            if (e.ClickedItem.Name == "TsddEigTblC")
            {
                // -------------- EigTblC  Obj
                // -------------- EigTblC_0
                TextBox txbEigTblC_0;
                TextBox txtEigC0 = FunAddTextBox(flpEinstellungen, "txtEigC0", "EigTblC_0",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigC0.Enabled = false;

                // Table C again uses the box name as the key, from EigTblC_0 to EigTblC_9.
                txbEigTblC_0 = FunAddTextBox(flpEinstellungen, "EigTblC_0", setTing.EigTblC_0,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblC_0.ReadOnly = false;

                // -------------- EigTblC_1
                TextBox txbEigTblC_1;
                TextBox txtEigC1 = FunAddTextBox(flpEinstellungen, "txtEigC1", "EigTblC_1",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigC1.Enabled = false;

                txbEigTblC_1 = FunAddTextBox(flpEinstellungen, "EigTblC_1", setTing.EigTblC_1,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblC_1.ReadOnly = false;

                // -------------- EigTblC_2
                TextBox txbEigTblC_2;
                TextBox txtEigC2 = FunAddTextBox(flpEinstellungen, "txtEigC2", "EigTblC_2",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigC2.Enabled = false;

                txbEigTblC_2 = FunAddTextBox(flpEinstellungen, "EigTblC_2", setTing.EigTblC_2,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblC_2.ReadOnly = false;

                // -------------- EigTblC_3
                TextBox txbEigTblC_3;
                TextBox txtEigC3 = FunAddTextBox(flpEinstellungen, "txtEigC3", "EigTblC_3",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigC3.Enabled = false;

                txbEigTblC_3 = FunAddTextBox(flpEinstellungen, "EigTblC_3", setTing.EigTblC_3,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblC_3.ReadOnly = false;

                // -------------- EigTblC_4
                TextBox txbEigTblC_4;
                TextBox txtEigC4 = FunAddTextBox(flpEinstellungen, "txtEigC4", "EigTblC_4",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigC4.Enabled = false;

                txbEigTblC_4 = FunAddTextBox(flpEinstellungen, "EigTblC_4", setTing.EigTblC_4,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblC_4.ReadOnly = false;

                // -------------- EigTblC_5
                TextBox txbEigTblC_5;
                TextBox txtEigC5 = FunAddTextBox(flpEinstellungen, "txtEigC5", "EigTblC_5",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigC5.Enabled = false;

                txbEigTblC_5 = FunAddTextBox(flpEinstellungen, "EigTblC_5", setTing.EigTblC_5,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblC_5.ReadOnly = false;

                // -------------- EigTblC_6
                TextBox txbEigTblC_6;
                TextBox txtEigC6 = FunAddTextBox(flpEinstellungen, "txtEigC6", "EigTblC_6",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigC6.Enabled = false;

                txbEigTblC_6 = FunAddTextBox(flpEinstellungen, "EigTblC_6", setTing.EigTblC_6,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblC_6.ReadOnly = false;

                // -------------- EigTblC_7
                TextBox txbEigTblC_7;
                TextBox txtEigC7 = FunAddTextBox(flpEinstellungen, "txtEigC7", "EigTblC_7",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigC7.Enabled = false;

                txbEigTblC_7 = FunAddTextBox(flpEinstellungen, "EigTblC_7", setTing.EigTblC_7,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblC_7.ReadOnly = false;

                // -------------- EigTblC_8
                TextBox txbEigTblC_8;
                TextBox txtEigC8 = FunAddTextBox(flpEinstellungen, "txtEigC8", "EigTblC_8",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigC8.Enabled = false;

                txbEigTblC_8 = FunAddTextBox(flpEinstellungen, "EigTblC_8", setTing.EigTblC_8,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblC_8.ReadOnly = false;

                // -------------- EigTblC_9
                TextBox txbEigTblC_9;
                TextBox txtEigC9 = FunAddTextBox(flpEinstellungen, "txtEigC9", "EigTblC_9",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                txtEigC9.Enabled = false;

                txbEigTblC_9 = FunAddTextBox(flpEinstellungen, "EigTblC_9", setTing.EigTblC_9,
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 20), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "SettSave");
                txbEigTblC_9.ReadOnly = false;
            }
            else
            if (e.ClickedItem.Name == "TsddMeineEinstellungen")
            {
                // -------------- Sortierung  lstbox
                TextBox txtSort = FunAddTextBox(flpEinstellungen, "txtSort", "Makrokette sortieren nach:",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0) - 10), 10L,
                  System.Drawing.Color.WhiteSmoke, true, "-x-");
                // The caption is disabled like all the others; only the list below accepts input.
                txtSort.Enabled = false;

                ListBox lstBoxSort;
                // The list offers three sort keys. "SettingSave" is the marker AddLstBoxflpButt
                // checks, a different string from FunAddTextBox's "SettSave", and it makes a
                // clicked item be stored in MakroSort.
                lstBoxSort =
                  AddLstBoxflpButt(flpEinstellungen, "LstBoxSort", "LstBoxSort",
                  Convert.ToInt64(Math.Round(flpEinstellungen.Width / 5.0 * 4) - 10), 80L,
                  System.Drawing.Color.White, true, "SettingSave", "MakroKetteName", "MakroKetteText", "Nutzung");
                lstBoxSort.Enabled = true;

                // Preselects the stored sort key: the loop selects each index in turn and stops on
                // the first whose text equals MakroSort. Example: MakroSort "MakroKetteText" stops
                // at i = 1. If nothing matches, the loop ends with the last item, "Nutzung",
                // selected, while MakroSort itself keeps its old value.
                for (int i = 0; i <= lstBoxSort.Items.Count - 1; i++)
                {
                    // The default single selection mode makes the index just set the only selected
                    // item, which is why SelectedItems[0] below exists.
                    lstBoxSort.SelectedIndex = i;
                    // The == comparison is exact and case-sensitive, so "nutzung" would not match
                    // "Nutzung".
                    if (setTing.MakroSort == lstBoxSort.SelectedItems[0].ToString())
                    {
                        break;
                    }
                }
            }
            else
            if (e.ClickedItem.Name == "TsdGrundMakros")
            {
                // Answering No restores the cursor and leaves before any table is touched. Because
                // it also returns before the log list is re-added, the outer panel then holds only
                // the new, empty settings panel until the next click.
                if (Microsoft.VisualBasic.Interaction.MsgBox("Alle vorhandene Makros löschen und Grundmakros erstellen?", Microsoft.VisualBasic.MsgBoxStyle.YesNo) == Microsoft.VisualBasic.MsgBoxResult.No) { this.Cursor = System.Windows.Forms.Cursors.Default; return; }

                // Alle löschen
                DeleteFromTable("tblMakroKetteCommandEnum", "-x-", "-x-", ConnString);
                // The three tables are emptied in this order: tblMakroKetteCommandEnum, then
                // tblMakroKetteCommand, then tblMakroKette, each call with the same "-x-" pair.
                DeleteFromTable("tblMakroKetteCommand", "-x-", "-x-", ConnString);
                DeleteFromTable("tblMakroKette", "-x-", "-x-", ConnString);

                // und ohne Messagebox eine neue upd_tblMakroKette bzw Makro für TSM zum Hauptprogramm erstellen
                MakroKetteSave(0, "Makros für Teile", "Yes", "No", "No", "0");
                // Together with the save just above, the seven calls cover every non-empty
                // combination of the three Yes/No flags (Yes-No-No, Yes-Yes-No, No-Yes-No,
                // No-Yes-Yes, No-No-Yes, Yes-No-Yes, Yes-Yes-Yes), 2³ − 1 = 7 in all, saved in
                // this order.
                MakroKetteSave(0, "Makros für Teile und Baugruppe", "Yes", "Yes", "No", "0");
                MakroKetteSave(0, "Makros für Baugruppe", "No", "Yes", "No", "0");
                MakroKetteSave(0, "Makros für Baugruppe und Zeichnungen", "No", "Yes", "Yes", "0");
                MakroKetteSave(0, "Makros für Zeichnungen", "No", "No", "Yes", "0");
                MakroKetteSave(0, "Makros für Teile und Zeichnungen", "Yes", "No", "Yes", "0");
                MakroKetteSave(0, "Makros für Teile, Baugruppe und Zeichnungen", "Yes", "Yes", "Yes", "0");

                // The macro menu is rebuilt only after the deletes and all seven saves; the same
                // MakroKetteEin("TsmMakro") call also ends the extended-macro and size branches.
                MakroKetteEin("TsmMakro");
            }
            else
            if (e.ClickedItem.Name == "TsdErweiterteMakros")
            {
                // Unlike the basic-macro branch, this one shows no confirmation dialog and calls
                // no DeleteFromTable itself.
                ErweiterteMakrosErstellen();
                MakroKetteEin("TsmMakro");
            }
            else
            if (e.ClickedItem.Name == "TsdBreite+")
            {
                setTing.FaktorBreite = Convert.ToString(Convert.ToDouble(setTing.FaktorBreite) + 1);
                // The clamps run after the step, so a stored value already outside 3 to 10 is
                // pulled into range as well: "1" gives 2 and then "3". A null value converts to 0,
                // becomes 1 and is clamped to "3".
                if (Convert.ToDouble(setTing.FaktorBreite) < 3) setTing.FaktorBreite = "3";
                if (Convert.ToDouble(setTing.FaktorBreite) > 10) setTing.FaktorBreite = "10";
                // The clamped value is saved before MakroKetteEin rebuilds the menu.
                setTing.Save();
                MakroKetteEin("TsmMakro");


                // These two lines run only while lstMelroVan is not null; before the log list
                // exists the messages are dropped. At this point the list is not inside
                // flpMelroVan, but the lines added now show once it is re-added below.
                if (lstMelroVan != null) lstMelroVan.Items.Add("Anzahl Makros pro Zelle = " + setTing.FaktorBreite);
                if (lstMelroVan != null) lstMelroVan.Items.Add("Anzahl Makros pro Zelle Min = 3     Max = 10");

            }
            else
            if (e.ClickedItem.Name == "TsdBreite-")
            {
                // Mirror of the increase: "3" becomes 2 and is clamped back to "3", so the lower
                // bound cannot be passed.
                setTing.FaktorBreite = Convert.ToString(Convert.ToDouble(setTing.FaktorBreite) - 1);
                if (Convert.ToDouble(setTing.FaktorBreite) < 3) setTing.FaktorBreite = "3";
                if (Convert.ToDouble(setTing.FaktorBreite) > 10) setTing.FaktorBreite = "10";
                setTing.Save();
                MakroKetteEin("TsmMakro");

                if (lstMelroVan != null) lstMelroVan.Items.Add("Anzahl Makros pro Zelle = " + setTing.FaktorBreite);
                if (lstMelroVan != null) lstMelroVan.Items.Add("Anzahl Makros pro Zelle Min = 3     Max = 10");
            }
            else
            if (e.ClickedItem.Name == "TsdHohe+")
            {
                // FaktorHohe uses the narrower range 1 to 3: "3" gives 4 and is clamped back to
                // "3".
                setTing.FaktorHohe = Convert.ToString(Convert.ToDouble(setTing.FaktorHohe) + 1);
                if (Convert.ToDouble(setTing.FaktorHohe) < 1) setTing.FaktorHohe = "1";
                if (Convert.ToDouble(setTing.FaktorHohe) > 3) setTing.FaktorHohe = "3";
                setTing.Save();
                MakroKetteEin("TsmMakro");

                if (lstMelroVan != null) lstMelroVan.Items.Add("Makros Höhe = " + setTing.FaktorHohe);
                if (lstMelroVan != null) lstMelroVan.Items.Add("Makros Höhe Min = 1     Max = 3");
            }
            else
            if (e.ClickedItem.Name == "TsdHohe-")
            {
                // "1" gives 0 and is clamped back to "1"; text that does not parse throws into the
                // catch, as for the width.
                setTing.FaktorHohe = Convert.ToString(Convert.ToDouble(setTing.FaktorHohe) - 1);
                if (Convert.ToDouble(setTing.FaktorHohe) < 1) setTing.FaktorHohe = "1";
                if (Convert.ToDouble(setTing.FaktorHohe) > 3) setTing.FaktorHohe = "3";
                setTing.Save();
                MakroKetteEin("TsmMakro");

                if (lstMelroVan != null) lstMelroVan.Items.Add("Makros Höhe = " + setTing.FaktorHohe);
                if (lstMelroVan != null) lstMelroVan.Items.Add("Makros Höhe Min = 1     Max = 3");
            }
            else
            if (e.ClickedItem.Name == "TsdSchirm0")
            {
                // Each of the four Schirm items stores its digit "0" to "3" as a string and saves
                // it before calling GrosseStandard, which is called directly rather than by an
                // event and so gets null for both its sender and its event arguments.
                setTing.BildSchirmToOpen = "0";
                setTing.Save();
                GrosseStandard(null, null);
            }
            else
            if (e.ClickedItem.Name == "TsdSchirm1")
            {
                setTing.BildSchirmToOpen = "1";
                setTing.Save();
                GrosseStandard(null, null);
            }
            else
            if (e.ClickedItem.Name == "TsdSchirm2")
            {
                setTing.BildSchirmToOpen = "2";
                setTing.Save();
                GrosseStandard(null, null);
            }
            else
            if (e.ClickedItem.Name == "TsdSchirm3")
            {
                setTing.BildSchirmToOpen = "3";
                setTing.Save();
                GrosseStandard(null, null);
            }
            else
            {
            }

            #endregion







            // The log list is created once and kept in the lstMelroVan field. Later clicks reuse it
            // instead of making a new one, and add it again when the Clear above removed it. Its 25
            // percent height complements the 70 percent of the settings panel.
            if (lstMelroVan == null)
                lstMelroVan = new ListBox();
            // The Clear at the start always takes the list out of flpMelroVan, so this check is
            // true on every call that gets here. The list is added after the settings panel, which
            // puts it next in flow order, and its size is worked out again from the current outer
            // panel: 600 by 400 gives 584 by 100.
            if (lstMelroVan.Parent != flpMelroVan)
            {
                // Flowlayout List -----------
                flpMelroVan.Controls.Add(lstMelroVan);
                lstMelroVan.Name = "lstMelroVan";
                lstMelroVan.Width = flpMelroVan.Width - 16;
                lstMelroVan.Height = Convert.ToInt32((Math.Round(flpMelroVan.Height * 0.25)));

            }

            if (lstMelroVan != null)
            {
                // A blank line separates the output of one click from the next. Selecting the last
                // index scrolls the list so that the newest line is visible.
                lstMelroVan.Items.Add(" ");
                lstMelroVan.SelectedIndex = lstMelroVan.Items.Count - 1;
            }

            // Reached only when nothing in the try threw.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        } // try
 
            catch (Exception ex)
            {
              // Any exception from the branches ends here, for example a FormatException from a
              // setting that does not parse or a failure in a database call, and leaves in place
              // whatever controls were added so far. The cursor is reset before the modal message
              // box, whose text is prefixed with the method name.
              this.Cursor = System.Windows.Forms.Cursors.Default;
              System.Windows.Forms.MessageBox.Show("Menu_DropDownItemmClicked: " + ex.Message);
            }
        #endregion

        }

        /// <summary>
        /// Adds a read-only TextBox to the panel. With the marker "SettSave" its text goes into the
        /// setting it shows when the user leaves the box, and is saved; "-x-" does nothing.
        /// </summary>
        private TextBox FunAddTextBox(FlowLayoutPanel FlowPan, string Name, string Text, long Width, long Height, System.Drawing.Color frbBack, bool Enabled, string strMarker)
        {
            var txtNeu = new TextBox();
            txtNeu.Name = Name;
            txtNeu.Text = Text;
            // Width and Height arrive as long and are narrowed with Convert.ToInt32, which throws
            // OverflowException for values outside the int range instead of wrapping.
            txtNeu.Width = Convert.ToInt32(Width);
            txtNeu.Height = Convert.ToInt32(Height);
            txtNeu.BackColor = frbBack;
            txtNeu.Enabled = Enabled;
            // A read-only box can still be focused and its text selected and copied; only editing
            // is blocked.
            txtNeu.ReadOnly = true;
            // Only the exact marker "SettSave" attaches the save handler; any other string, such
            // as "-x-", adds a box that writes nothing.
            if (strMarker == "SettSave")
            {
                // txtA0..txtA4_V show VorlageA0..VorlageA4_V, txtSlA..txtSlC StListeA..StListeC,
                // EigTblA_0..EigTblC_9 the setting of the same name.
                string strSetting = Name.StartsWith("txtSl") ? "StListe" + Name.Substring(5) : Name.StartsWith("txtA") ? "Vorlage" + Name.Substring(3) : Name;
                // The setting key is computed once per box and captured by the handler. The
                // "txtSl" check runs first: "txtSlB".Substring(5) = "B" gives StListeB, and
                // "txtA3".Substring(3) = "A3" gives VorlageA3. Leave fires every time focus moves
                // away, so the text is written and saved even when it was not changed.
                txtNeu.Leave += (sender, e) =>
                {
                    try
                    {
                        // The text is stored exactly as typed, with no trimming or check.
                        setTing[strSetting] = txtNeu.Text;
                        setTing.Save();
                    }
                    catch (Exception ex)
                    {
                        // A failure in the indexer or in Save is caught here so that it does not
                        // escape the event handler; the ProjectData calls set and then clear the
                        // Visual Basic runtime's error state around the message box.
                        Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                        MessageBox.Show("FunAddTextBox: " + ex.Message);
                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                    }
                };
            }
            // Controls are appended, so their order in the flow layout follows the order of the
            // calls, with each caption placed before its value box.
            FlowPan.Controls.Add(txtNeu);
            return txtNeu;
        }

        /// <summary>
        /// Adds a ListBox with the items to the panel. With the marker "SettingSave" the item the user
        /// clicks is saved as MakroSort; the caller itself steps SelectedIndex, so that saves nothing.
        /// </summary>
        private ListBox AddLstBoxflpButt(FlowLayoutPanel FlowPan, string Name, string Text, long Width, long Height, System.Drawing.Color frbBack, bool Enabled, string strMarker, params string[] Items)
        {
            var lstNeu = new ListBox();
            lstNeu.Name = Name;
            // Text is assigned while the list is still empty, so it selects no item.
            lstNeu.Text = Text;
            lstNeu.Width = Convert.ToInt32(Width);
            lstNeu.Height = Convert.ToInt32(Height);
            lstNeu.BackColor = frbBack;
            lstNeu.Enabled = Enabled;
            // Because Items is a params array, callers list the items inline; with none given the
            // list stays empty and the caller's preselect loop does nothing.
            lstNeu.Items.AddRange(Items);
            if (strMarker == "SettingSave")
            {
                // The save hangs on Click, not on SelectedIndexChanged, so a mouse click stores
                // the choice and selection changes made in code do not.
                lstNeu.Click += (sender, e) =>
                {
                    // A click on empty space can leave no item selected; this check then skips the
                    // save.
                    if (lstNeu.SelectedItem == null)
                        return;
                    // The item's text, for example "Nutzung", becomes MakroSort, which the
                    // preselect loop in Menu_DropDownItemmClicked compares against on the next
                    // visit.
                    setTing.MakroSort = lstNeu.SelectedItem.ToString();
                    setTing.Save();
                };
            }
            // The list is added to the panel last, after all its properties and its handler are in
            // place, and is returned for the caller to preselect.
            FlowPan.Controls.Add(lstNeu);
            return lstNeu;
        }
    }
}
