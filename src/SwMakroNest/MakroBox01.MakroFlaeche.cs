/*
 * Fills the flow panel flpMelroVan with one button per macro chain read from the SQLite table
 * tblMakroKette, then puts the log list box back at the bottom. The buttons are grouped into
 * bordered sub-panels by the Yes/No columns SldPrt, SldAsm and SldDrw. MakroKetteEin clears the
 * old content and clamps the width and height factors kept in setTing, saving any clamped value
 * back. It derives button width and panel heights from those factors, runs one query per group and
 * hands each row to AddNeuMakroKetteFlow. That helper builds the button and runs a second query
 * against tblMakroKetteCommandEnum for its tooltip, and the list box gets the height the groups
 * leave over.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SwMakroNest.My;
using SolidWorks.Interop.sldworks;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SwMakroNest
{
    public partial class MakroBox01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the whole content of flpMelroVan for the menu item named by strAcsName. A value
        /// that matches none of the four handled names adds no group panel, only the list box.
        /// Errors inside the try block are shown in a message box, and the panel keeps whatever
        /// group panels were added before the failure.
        /// </summary>
        private void MakroKetteEin(object strAcsName)
        {
            // The wait cursor is set first. The end of the try block and its catch both reset it
            // to Default.
            Cursor = Cursors.WaitCursor;
            long L;
            int FaktorB;
            int FaktorH;
            long nL;
            long nH;
            long lngHMax;
            // One connection is shared by all queries below. Each query opens it, reads every row,
            // closes the reader and the connection, and only then builds its panel, so no panel is
            // built while a query holds the connection open.
            var cn = new Devart.Data.SQLite.SQLiteConnection(ConnString);
            // Clearing removes the old panels and the old list box. Without this, each call would
            // stack a new set below the previous one. The old panels with their buttons are
            // disposed; the list box is reused below.
            var Alte = new System.Collections.ArrayList(flpMelroVan.Controls);
            flpMelroVan.Controls.Clear();
            foreach (Control Alt in Alte) if (Alt != lstMelroVan) Alt.Dispose();
            // Drops the tooltips of the buttons just disposed. AddNeuMakroKetteFlow sets a fresh
            // tooltip for every button it creates.
            ToolTip1.RemoveAll();
            // L is the width every group panel gets: the outer panel's width minus 32. The checked
            // subtraction throws on overflow rather than wrapping.
            L = checked(flpMelroVan.Width - 32L);
            // FaktorB is the number of buttons per row, since the button width below is L /
            // FaktorB and the row count is Int(i / FaktorB) + 1. A non-numeric setting makes
            // Conversions.ToInteger throw here, before the try block, so the exception leaves this
            // method with the wait cursor still shown.
            FaktorB = Conversions.ToInteger(setTing.FaktorBreite);
            // Values outside 3..10 are clamped, and the clamped value is written back with Save so
            // the next call reads a value in range.
            if (FaktorB < 3)
            {
                setTing.FaktorBreite = "3";
                setTing.Save();
                FaktorB = 3;
            }

            if (FaktorB > 10)
            {
                setTing.FaktorBreite = "10";
                setTing.Save();
                FaktorB = 10;
            }

            // The button width starts as an equal share of L, rounded. For example, L = 600 and
            // FaktorB = 4 give 150.
            nL = checked((long)System.Math.Round((double)L / FaktorB));
            // The share is then cut by a few percent, leaving room beside the buttons in each row.
            // The cut grows more slowly than FaktorB. Because FaktorB is already clamped to 3..10,
            // exactly one of these cases applies.
            switch (FaktorB)
            {
                case 3:
                case 4:
                case 5:
                    {
                        // Cuts FaktorB percent: 150 * (100 - 4) / 100 = 144 for FaktorB = 4.
                        nL = checked((long)System.Math.Round(nL * ((100 - FaktorB) / 100.0d)));
                        break;
                    }
                case 6:
                case 7:
                    {
                        // Cuts FaktorB / 1.5 percent. For L = 600 and FaktorB = 7, 600 / 7 rounds
                        // to 86, and 86 * (100 - 4.667) / 100 = 81.99, rounded to 82.
                        nL = checked((long)System.Math.Round(nL * ((100.0d - FaktorB / 1.5d) / 100.0d)));
                        break;
                    }
                case 8:
                case 9:
                    {
                        // Cuts FaktorB / 2 percent, which is 4 percent for FaktorB = 8 and 4.5
                        // percent for 9.
                        nL = checked((long)System.Math.Round(nL * ((100.0d - FaktorB / 2.0d) / 100.0d)));
                        break;
                    }
                case 10:
                    {
                        // Cuts 10 / 2.5 = 4 percent: L = 600 gives 60, and 60 * 0.96 = 57.6,
                        // rounded to 58.
                        nL = checked((long)System.Math.Round(nL * ((100.0d - FaktorB / 2.5d) / 100.0d)));
                        break;
                    }
            }

            // FaktorH scales button height (FaktorH * 30) and row height (38 * FaktorH). Like
            // FaktorB, it throws on a non-numeric setting outside the try block and is clamped,
            // here to 1..3, with the clamped value saved back.
            FaktorH = Conversions.ToInteger(setTing.FaktorHohe);
            if (FaktorH < 1)
            {
                setTing.FaktorHohe = "1";
                setTing.Save();
                FaktorH = 1;
            }

            if (FaktorH > 3)
            {
                setTing.FaktorHohe = "3";
                setTing.Save();
                FaktorH = 3;
            }

            nH = checked(FaktorH * 30);
            // lngHMax starts as the outer height minus 16. Each group panel takes its height plus
            // 8 from it, and whatever remains sizes the list box at the end.
            lngHMax = checked(flpMelroVan.Height - 16L);
            try
            {
                // The sort column from the settings is wrapped as a double-quoted SQL identifier,
                // with any inner double quote doubled. The whole setting is therefore read as one
                // column name in every ORDER BY below, and a null setting becomes an empty name.
                var strSortSpalte = "\"" + (setTing.MakroSort ?? "").Replace("\"", "\"\"") + "\"";
                // sName and sText are parallel arrays, refilled by each query. The read loop
                // resizes them to exactly the number of rows read. When a query returns no rows,
                // they keep the previous group's entries, but the i >= 0 guard then skips the
                // button loop.
                string[] sName = { "" };
                string[] sText = { "" };
                // SysCol is the background of every group panel. The other colours are the button
                // backgrounds passed to AddNeuMakroKetteFlow, and pnl_Yellow and pnl_LightGray2
                // hold White as well.
                Color SysCol = Color.SkyBlue;
                Color pnl_White = Color.White;
                Color pnl_LightGray = Color.LightGray;
                Color pnl_Yellow = Color.White;
                Color pnl_LightGray2 = Color.White;
                // strAcsName is typed object, so only a string equal to one of the case labels
                // selects a branch. Null, any other value or a non-string falls through to the
                // list box with no group panel added.
                switch (strAcsName ?? "")
                {
                    // Shows the chains in seven group panels, one per Yes/No combination except
                    // all No. In order: SldPrt only, SldPrt with SldAsm, SldAsm only, SldAsm with
                    // SldDrw, SldDrw only, SldPrt with SldDrw, and all three. Rows with all three
                    // No, or with any value other than 'Yes' or 'No', appear in none of them.
                    case "TsmMakro":
                        {
                            // AccessibleName records which view filled the panel: SldAle here, and
                            // the flag column's name in the three single-flag views.
                            flpMelroVan.AccessibleName = "SldAle";

                            {
                                string sSql = "Select * FROM tblMakroKette WHERE SldPrt = 'Yes' AND SldAsm = 'No' AND SldDrw = 'No' ORDER By " + strSortSpalte + " ASC;";
                                // Every group repeats the same steps: open the connection, read
                                // all rows into sName and sText, close, then size, add and fill
                                // one panel.
                                cn.Open();
                                var cmd = cn.CreateCommand();
                                cmd.CommandText = sSql;
                                var dr = cmd.ExecuteReader();
                                // After the loop, i is the index of the last row read. So -1 means
                                // no rows, and i + 1 is the row count used by the height formula.
                                int i = -1;
                                while (dr.Read())
                                {
                                    i = checked(i + 1);
                                    // Utils.CopyArray copies the existing entries into a new array
                                    // of length i + 1, so both arrays grow by one element per row
                                    // and stay the same length.
                                    sName = (string[])Utils.CopyArray(sName, new string[checked(i + 1)]);
                                    sText = (string[])Utils.CopyArray(sText, new string[checked(i + 1)]);
                                    sName[i] = System.Convert.ToString(dr["MakroKetteName"]);
                                    sText[i] = System.Convert.ToString(dr["MakroKetteText"]);
                                }

                                dr.Close();
                                cn.Close();
                                if (cn is object && cn.State == System.Data.ConnectionState.Open)
                                    cn.Close();

                                // Pnl1
                                nH = checked((long)System.Math.Round(38 * FaktorH * (Conversion.Int(i / (double)FaktorB) + 1.0d)));
                                // The height just computed is 38 * FaktorH per row of buttons,
                                // with rows = Int(i / FaktorB) + 1. For 9 rows (i = 8), FaktorB =
                                // 4 and FaktorH = 2, that is 38 * 2 * 3 = 228. With no rows,
                                // Int(-1 / FaktorB) floors to -1, so nH is 0 and the group shows
                                // as an empty, zero-height panel.
                                lngHMax = checked(lngHMax - (nH + 8L));
                                // Each group panel is added to the outer panel before it is
                                // filled. The flow layout places controls in the order they are
                                // added, so groups appear in query order.
                                var flpTeile = new FlowLayoutPanel();
                                flpMelroVan.Controls.Add(flpTeile);
                                flpTeile.Name = "FlpTeil";
                                // The (int) casts are checked, so a width or height beyond the int
                                // range throws and is reported by the catch below.
                                flpTeile.Width = checked((int)L);
                                flpTeile.Height = checked((int)nH);
                                flpTeile.BackColor = SysCol;
                                // AutoScroll lets a group scroll when its buttons, with their
                                // margins, need more height than nH.
                                flpTeile.AutoScroll = true;
                                flpTeile.Controls.Clear();
                                flpTeile.BorderStyle = BorderStyle.FixedSingle;
                                // Buttons are added only when at least one row was read. Each
                                // button is one row high, FaktorH * 30, within the 38 * FaktorH
                                // of its row.
                                if (i >= 0)
                                {
                                    int loopTo = checked(sName.GetUpperBound(0));
                                    for (i = 0; i <= loopTo; i++)
                                        AddNeuMakroKetteFlow(flpTeile, sName[i], sText[i], nL, FaktorH * 30, pnl_White);
                                }

                                // Pnl3
                                sSql = "Select * FROM tblMakroKette WHERE SldPrt = 'Yes' AND SldAsm = 'Yes' AND SldDrw = 'No' ORDER By " + strSortSpalte + " ASC;";
                                // The second group reuses cn, cmd and dr. i is reset to -1 so the
                                // row count starts fresh. sName and sText still hold the first
                                // group's rows until the first Read shrinks or grows them to
                                // length 1.
                                cn.Open();
                                cmd = cn.CreateCommand();
                                cmd.CommandText = sSql;
                                i = -1;
                                dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    i = checked(i + 1);
                                    sName = (string[])Utils.CopyArray(sName, new string[checked(i + 1)]);
                                    sText = (string[])Utils.CopyArray(sText, new string[checked(i + 1)]);
                                    sName[i] = System.Convert.ToString(dr["MakroKetteName"]);
                                    sText[i] = System.Convert.ToString(dr["MakroKetteText"]);
                                }

                                dr.Close();
                                cn.Close();
                                if (cn is object && cn.State == System.Data.ConnectionState.Open)
                                    cn.Close();
                                // Same height rule as the first group. lngHMax shrinks by this
                                // panel too and can drop below zero when the groups are tall,
                                // which the 150 minimum at the end catches.
                                nH = checked((long)System.Math.Round(38 * FaktorH * (Conversion.Int(i / (double)FaktorB) + 1.0d)));
                                lngHMax = checked(lngHMax - (nH + 8L));
                                var flpTeileBg = new FlowLayoutPanel();
                                flpMelroVan.Controls.Add(flpTeileBg);
                                flpTeileBg.Name = "FlpTeilBg";
                                flpTeileBg.Width = checked((int)L);
                                flpTeileBg.Height = checked((int)nH);
                                flpTeileBg.BackColor = SysCol;
                                flpTeileBg.AutoScroll = true;
                                flpTeileBg.Controls.Clear();
                                flpTeileBg.BorderStyle = BorderStyle.FixedSingle;
                                if (i >= 0)
                                {
                                    int loopTo1 = checked(sName.GetUpperBound(0));
                                    for (i = 0; i <= loopTo1; i++)
                                        AddNeuMakroKetteFlow(flpTeileBg, sName[i], sText[i], nL, FaktorH * 30, pnl_LightGray);
                                }

                                // Pnl2
                                sSql = "Select * FROM tblMakroKette WHERE SldPrt = 'No' AND SldAsm = 'Yes' AND SldDrw = 'No' ORDER By " + strSortSpalte + " ASC;";
                                // This group holds rows with only SldAsm = 'Yes'; its buttons use
                                // pnl_Yellow.
                                cn.Open();
                                cmd = cn.CreateCommand();
                                cmd.CommandText = sSql;
                                i = -1;
                                dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    i = checked(i + 1);
                                    sName = (string[])Utils.CopyArray(sName, new string[checked(i + 1)]);
                                    sText = (string[])Utils.CopyArray(sText, new string[checked(i + 1)]);
                                    sName[i] = System.Convert.ToString(dr["MakroKetteName"]);
                                    sText[i] = System.Convert.ToString(dr["MakroKetteText"]);
                                }

                                dr.Close();
                                cn.Close();
                                if (cn is object && cn.State == System.Data.ConnectionState.Open)
                                    cn.Close();
                                nH = checked((long)System.Math.Round(38 * FaktorH * (Conversion.Int(i / (double)FaktorB) + 1.0d)));
                                lngHMax = checked(lngHMax - (nH + 8L));
                                var flpBg = new FlowLayoutPanel();
                                flpMelroVan.Controls.Add(flpBg);
                                flpBg.Name = "FlpBg";
                                flpBg.Width = checked((int)L);
                                flpBg.Height = checked((int)nH);
                                flpBg.BackColor = SysCol;
                                flpBg.AutoScroll = true;
                                flpBg.Controls.Clear();
                                flpBg.BorderStyle = BorderStyle.FixedSingle;
                                if (i >= 0)
                                {
                                    int loopTo2 = checked(sName.GetUpperBound(0));
                                    for (i = 0; i <= loopTo2; i++)
                                        AddNeuMakroKetteFlow(flpBg, sName[i], sText[i], nL, FaktorH * 30, pnl_Yellow);
                                }

                                // Pnl4
                                sSql = "Select * FROM tblMakroKette WHERE SldPrt = 'No' AND SldAsm = 'Yes' AND SldDrw = 'Yes' ORDER By " + strSortSpalte + " ASC;";
                                // This group holds rows with SldAsm and SldDrw 'Yes' and SldPrt
                                // 'No'.
                                cn.Open();
                                cmd = cn.CreateCommand();
                                cmd.CommandText = sSql;
                                i = -1;
                                dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    i = checked(i + 1);
                                    sName = (string[])Utils.CopyArray(sName, new string[checked(i + 1)]);
                                    sText = (string[])Utils.CopyArray(sText, new string[checked(i + 1)]);
                                    sName[i] = System.Convert.ToString(dr["MakroKetteName"]);
                                    sText[i] = System.Convert.ToString(dr["MakroKetteText"]);
                                }

                                dr.Close();
                                cn.Close();
                                if (cn is object && cn.State == System.Data.ConnectionState.Open)
                                    cn.Close();
                                nH = checked((long)System.Math.Round(38 * FaktorH * (Conversion.Int(i / (double)FaktorB) + 1.0d)));
                                lngHMax = checked(lngHMax - (nH + 8L));
                                var flpBgZei = new FlowLayoutPanel();
                                flpMelroVan.Controls.Add(flpBgZei);
                                flpBgZei.Name = "FlpBgZei";
                                flpBgZei.Width = checked((int)L);
                                flpBgZei.Height = checked((int)nH);
                                flpBgZei.BackColor = SysCol;
                                flpBgZei.AutoScroll = true;
                                flpBgZei.Controls.Clear();
                                flpBgZei.BorderStyle = BorderStyle.FixedSingle;
                                if (i >= 0)
                                {
                                    int loopTo3 = checked(sName.GetUpperBound(0));
                                    for (i = 0; i <= loopTo3; i++)
                                        AddNeuMakroKetteFlow(flpBgZei, sName[i], sText[i], nL, FaktorH * 30, pnl_LightGray);
                                }

                                // Pnl5
                                sSql = "Select * FROM tblMakroKette WHERE SldPrt = 'No' AND SldAsm = 'No' AND SldDrw = 'Yes' ORDER By " + strSortSpalte + " ASC;";
                                // This group holds rows with only SldDrw = 'Yes'; its buttons use
                                // pnl_LightGray2.
                                cn.Open();
                                cmd = cn.CreateCommand();
                                cmd.CommandText = sSql;
                                i = -1;
                                dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    i = checked(i + 1);
                                    sName = (string[])Utils.CopyArray(sName, new string[checked(i + 1)]);
                                    sText = (string[])Utils.CopyArray(sText, new string[checked(i + 1)]);
                                    sName[i] = System.Convert.ToString(dr["MakroKetteName"]);
                                    sText[i] = System.Convert.ToString(dr["MakroKetteText"]);
                                }

                                dr.Close();
                                cn.Close();
                                if (cn is object && cn.State == System.Data.ConnectionState.Open)
                                    cn.Close();
                                nH = checked((long)System.Math.Round(38 * FaktorH * (Conversion.Int(i / (double)FaktorB) + 1.0d)));
                                lngHMax = checked(lngHMax - (nH + 8L));
                                var flpZei = new FlowLayoutPanel();
                                flpMelroVan.Controls.Add(flpZei);
                                flpZei.Name = "FlpZei";
                                flpZei.Width = checked((int)L);
                                flpZei.Height = checked((int)nH);
                                flpZei.BackColor = SysCol;
                                flpZei.AutoScroll = true;
                                flpZei.Controls.Clear();
                                flpZei.BorderStyle = BorderStyle.FixedSingle;
                                if (i >= 0)
                                {
                                    int loopTo4 = checked(sName.GetUpperBound(0));
                                    for (i = 0; i <= loopTo4; i++)
                                        AddNeuMakroKetteFlow(flpZei, sName[i], sText[i], nL, FaktorH * 30, pnl_LightGray2);
                                }

                                // Pnl6
                                sSql = "Select * FROM tblMakroKette WHERE SldPrt = 'Yes' AND SldAsm = 'No' AND SldDrw = 'Yes' ORDER By " + strSortSpalte + " ASC;";
                                // This group holds rows with SldPrt and SldDrw 'Yes' and SldAsm
                                // 'No'.
                                cn.Open();
                                cmd = cn.CreateCommand();
                                cmd.CommandText = sSql;
                                i = -1;
                                dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    i = checked(i + 1);
                                    sName = (string[])Utils.CopyArray(sName, new string[checked(i + 1)]);
                                    sText = (string[])Utils.CopyArray(sText, new string[checked(i + 1)]);
                                    sName[i] = System.Convert.ToString(dr["MakroKetteName"]);
                                    sText[i] = System.Convert.ToString(dr["MakroKetteText"]);
                                }

                                dr.Close();
                                cn.Close();
                                if (cn is object && cn.State == System.Data.ConnectionState.Open)
                                    cn.Close();
                                nH = checked((long)System.Math.Round(38 * FaktorH * (Conversion.Int(i / (double)FaktorB) + 1.0d)));
                                lngHMax = checked(lngHMax - (nH + 8L));
                                var flpTeileZei = new FlowLayoutPanel();
                                flpMelroVan.Controls.Add(flpTeileZei);
                                flpTeileZei.Name = "FlpZeiTeil";
                                flpTeileZei.Width = checked((int)L);
                                flpTeileZei.Height = checked((int)nH);
                                flpTeileZei.BackColor = SysCol;
                                flpTeileZei.AutoScroll = true;
                                flpTeileZei.Controls.Clear();
                                flpTeileZei.BorderStyle = BorderStyle.FixedSingle;
                                if (i >= 0)
                                {
                                    int loopTo5 = checked(sName.GetUpperBound(0));
                                    for (i = 0; i <= loopTo5; i++)
                                        AddNeuMakroKetteFlow(flpTeileZei, sName[i], sText[i], nL, FaktorH * 30, pnl_LightGray);
                                }

                                // Pnl7
                                sSql = "Select * FROM tblMakroKette WHERE SldPrt = 'Yes' AND SldAsm = 'Yes' AND SldDrw = 'Yes' ORDER By " + strSortSpalte + " ASC;";
                                // The last group holds rows with all three flags 'Yes'.
                                cn.Open();
                                cmd = cn.CreateCommand();
                                cmd.CommandText = sSql;
                                i = -1;
                                dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    i = checked(i + 1);
                                    sName = (string[])Utils.CopyArray(sName, new string[checked(i + 1)]);
                                    sText = (string[])Utils.CopyArray(sText, new string[checked(i + 1)]);
                                    sName[i] = System.Convert.ToString(dr["MakroKetteName"]);
                                    sText[i] = System.Convert.ToString(dr["MakroKetteText"]);
                                }

                                dr.Close();
                                cn.Close();
                                if (cn is object && cn.State == System.Data.ConnectionState.Open)
                                    cn.Close();
                                nH = checked((long)System.Math.Round(38 * FaktorH * (Conversion.Int(i / (double)FaktorB) + 1.0d)));
                                lngHMax = checked(lngHMax - (nH + 8L));
                                var flpAlle = new FlowLayoutPanel();
                                flpMelroVan.Controls.Add(flpAlle);
                                flpAlle.Name = "FlpZeiTeil";
                                flpAlle.Width = checked((int)L);
                                flpAlle.Height = checked((int)nH);
                                flpAlle.BackColor = SysCol;
                                flpAlle.AutoScroll = true;
                                flpAlle.Controls.Clear();
                                flpAlle.BorderStyle = BorderStyle.FixedSingle;
                                if (i >= 0)
                                {
                                    int loopTo6 = checked(sName.GetUpperBound(0));
                                    for (i = 0; i <= loopTo6; i++)
                                        AddNeuMakroKetteFlow(flpAlle, sName[i], sText[i], nL, FaktorH * 30, pnl_LightGray);
                                }
                            }

                            break;
                        }

                    // Each single-flag view shows one panel with every chain whose given flag is
                    // 'Yes', whatever the other two flags are. One chain can therefore appear in
                    // more than one of these views.
                    case "TsmSldPrt":
                        {
                            flpMelroVan.AccessibleName = "SldPrt";

                            {
                                // Same read, size and fill steps as each group above, for a single
                                // panel.
                                string sSql = "Select * FROM tblMakroKette WHERE SldPrt = 'Yes' ORDER By " + strSortSpalte + " ASC;";
                                cn.Open();
                                var cmd = cn.CreateCommand();
                                cmd.CommandText = sSql;
                                var dr = cmd.ExecuteReader();
                                int i = -1;
                                while (dr.Read())
                                {
                                    i = checked(i + 1);
                                    sName = (string[])Utils.CopyArray(sName, new string[checked(i + 1)]);
                                    sText = (string[])Utils.CopyArray(sText, new string[checked(i + 1)]);
                                    sName[i] = System.Convert.ToString(dr["MakroKetteName"]);
                                    sText[i] = System.Convert.ToString(dr["MakroKetteText"]);
                                }

                                dr.Close();
                                cn.Close();
                                if (cn is object && cn.State == System.Data.ConnectionState.Open)
                                    cn.Close();
                                nH = checked((long)System.Math.Round(38 * FaktorH * (Conversion.Int(i / (double)FaktorB) + 1.0d)));
                                lngHMax = checked(lngHMax - (nH + 8L));
                                var flpTeile = new FlowLayoutPanel();
                                flpMelroVan.Controls.Add(flpTeile);
                                flpTeile.Name = "FlpTeil";
                                flpTeile.Width = checked((int)L);
                                flpTeile.Height = checked((int)nH);
                                flpTeile.BackColor = SysCol;
                                flpTeile.AutoScroll = true;
                                flpTeile.Controls.Clear();
                                flpTeile.BorderStyle = BorderStyle.FixedSingle;
                                if (i >= 0)
                                {
                                    int loopTo7 = checked(sName.GetUpperBound(0));
                                    for (i = 0; i <= loopTo7; i++)
                                        AddNeuMakroKetteFlow(flpTeile, sName[i], sText[i], nL, FaktorH * 30, pnl_White);
                                }
                            }

                            break;
                        }

                    case "TsmSldAsm":
                        {
                            flpMelroVan.AccessibleName = "SldAsm";

                            {
                                // Filters on SldAsm alone; the buttons use pnl_Yellow.
                                string sSql = "Select * FROM tblMakroKette WHERE SldAsm = 'Yes' ORDER By " + strSortSpalte + " ASC;";
                                cn.Open();
                                var cmd = cn.CreateCommand();
                                cmd.CommandText = sSql;
                                var dr = cmd.ExecuteReader();
                                int i = -1;
                                while (dr.Read())
                                {
                                    i = checked(i + 1);
                                    sName = (string[])Utils.CopyArray(sName, new string[checked(i + 1)]);
                                    sText = (string[])Utils.CopyArray(sText, new string[checked(i + 1)]);
                                    sName[i] = System.Convert.ToString(dr["MakroKetteName"]);
                                    sText[i] = System.Convert.ToString(dr["MakroKetteText"]);
                                }

                                dr.Close();
                                cn.Close();
                                if (cn is object && cn.State == System.Data.ConnectionState.Open)
                                    cn.Close();
                                nH = checked((long)System.Math.Round(38 * FaktorH * (Conversion.Int(i / (double)FaktorB) + 1.0d)));
                                lngHMax = checked(lngHMax - (nH + 8L));
                                var flpBg = new FlowLayoutPanel();
                                flpMelroVan.Controls.Add(flpBg);
                                flpBg.Name = "FlpBg";
                                flpBg.Width = checked((int)L);
                                flpBg.Height = checked((int)nH);
                                flpBg.BackColor = SysCol;
                                flpBg.AutoScroll = true;
                                flpBg.Controls.Clear();
                                flpBg.BorderStyle = BorderStyle.FixedSingle;
                                if (i >= 0)
                                {
                                    int loopTo8 = checked(sName.GetUpperBound(0));
                                    for (i = 0; i <= loopTo8; i++)
                                        AddNeuMakroKetteFlow(flpBg, sName[i], sText[i], nL, FaktorH * 30, pnl_Yellow);
                                }
                            }

                            break;
                        }

                    case "TsmSldDrw":
                        {
                            flpMelroVan.AccessibleName = "SldDrw";

                            {
                                // Filters on SldDrw alone. The buttons use pnl_Yellow here, unlike
                                // the SldDrw-only group of the first view.
                                string sSql = "Select * FROM tblMakroKette WHERE SldDrw = 'Yes' ORDER By " + strSortSpalte + " ASC;";
                                cn.Open();
                                var cmd = cn.CreateCommand();
                                cmd.CommandText = sSql;
                                int i = -1;
                                var dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    i = checked(i + 1);
                                    sName = (string[])Utils.CopyArray(sName, new string[checked(i + 1)]);
                                    sText = (string[])Utils.CopyArray(sText, new string[checked(i + 1)]);
                                    sName[i] = System.Convert.ToString(dr["MakroKetteName"]);
                                    sText[i] = System.Convert.ToString(dr["MakroKetteText"]);
                                }

                                dr.Close();
                                cn.Close();
                                if (cn is object && cn.State == System.Data.ConnectionState.Open)
                                    cn.Close();
                                nH = checked((long)System.Math.Round(38 * FaktorH * (Conversion.Int(i / (double)FaktorB) + 1.0d)));
                                lngHMax = checked(lngHMax - (nH + 8L));
                                var flpZei = new FlowLayoutPanel();
                                flpMelroVan.Controls.Add(flpZei);
                                flpZei.Name = "FlpZei";
                                flpZei.Width = checked((int)L);
                                flpZei.Height = checked((int)nH);
                                flpZei.BackColor = SysCol;
                                flpZei.AutoScroll = true;
                                flpZei.Controls.Clear();
                                flpZei.BorderStyle = BorderStyle.FixedSingle;
                                if (i >= 0)
                                {
                                    int loopTo9 = checked(sName.GetUpperBound(0));
                                    for (i = 0; i <= loopTo9; i++)
                                        AddNeuMakroKetteFlow(flpZei, sName[i], sText[i], nL, FaktorH * 30, pnl_Yellow);
                                }
                            }

                            break;
                        }
                }

                // The log list box is created once and added again on every call, so the lines
                // written before (for example by ActivatedDoc) stay visible.
                lstMelroVan = lstMelroVan ?? new ListBox();
                // Adding the list box last puts it after all group panels in the flow.
                flpMelroVan.Controls.Add(lstMelroVan);
                lstMelroVan.Name = "lstMelroVan";
                // The list box gets the same width as the group panels: the outer width minus 32.
                lstMelroVan.Width = checked(flpMelroVan.Width - 32);
                // When the groups use up the available height, the list box still keeps at least
                // 150.
                if (lngHMax < 150L)
                    lngHMax = 150L;
                lstMelroVan.Height = checked((int)lngHMax);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Errors from AddNeuMakroKetteFlow are caught inside that method and do not reach
                // this catch. Only failures in the queries, sizing or layout of this method end up
                // here.
                ProjectData.SetProjectError(ex);
                // Closes the shared connection in case the failure happened while a query held it
                // open.
                cn.Close();
                Cursor = Cursors.Default;
                MessageBox.Show("MakroKetteEin: " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Creates one button of size L by H for a chain, builds its tooltip from the command rows
        /// whose MaccComm starts with Name, and appends it to FlowPan. A failed tooltip query is
        /// reported and the button is still added. Any other failure skips the button, because
        /// FlowPan.Controls.Add is the last step.
        /// </summary>
        private void AddNeuMakroKetteFlow(FlowLayoutPanel FlowPan, string Name, string Text, long L, long H, Color frbBack)
        {
            try
            {
                var btnNeu = new Button();
                btnNeu.Name = Name;
                btnNeu.Text = Text;
                btnNeu.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point);
                btnNeu.ForeColor = Color.Black;
                btnNeu.BackColor = frbBack;
                // Convert.ToInt32 throws OverflowException for a long beyond the int range, which
                // the outer catch reports.
                btnNeu.Size = new Size(System.Convert.ToInt32(L), System.Convert.ToInt32(H));
                // A separate connection is opened for every button, so a view with n buttons runs
                // n extra queries one after another. The inner try closes each connection after
                // its query, both on success and in its catch.
                var cnBefehle = new Devart.Data.SQLite.SQLiteConnection(ConnString);
                cnBefehle.Open();
                var cmd = cnBefehle.CreateCommand();
                // The pattern is passed as a parameter: Name followed by %. Every row whose
                // MaccComm begins with the chain name matches, and a % or _ inside Name also acts
                // as a LIKE wildcard. Rows come back in ID order, which is the line order of the
                // tooltip.
                cmd.CommandText = "SELECT * FROM tblMakroKetteCommandEnum WHERE MaccComm LIKE :MaccComm ORDER By ID;";
                var prmMaccComm = cmd.CreateParameter();
                prmMaccComm.ParameterName = "MaccComm";
                prmMaccComm.Value = Name + "%";
                cmd.Parameters.Add(prmMaccComm);

                // CommText starts with one empty entry and is resized to iPart + 1 before each row
                // is stored. After n rows it holds exactly n lines and iPart equals n.
                string[] CommText = { "" };
                int iPart = 0;
                try
                {
                    var dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        CommText = (string[])Utils.CopyArray(CommText, new string[checked(iPart + 1)]);

                        // MaccComm is split at the ÷ sign. When there is a second segment, it
                        // leads the line, followed by Enum, EnumWert and EnumBool joined with two
                        // spaces, a dash and two spaces. Without ÷, the line starts with Enum.
                        // Segments after the second are ignored.
                        var Part = Strings.Split(Convert.ToString(dr["MaccComm"]), @"÷");
                        if (Part.GetUpperBound(0) > 0)
                        {
                            CommText[iPart] = Part[1] + "  -  " + dr["Enum"] + "  -  " + dr["EnumWert"] + "  -  " + dr["EnumBool"];
                        }
                        else
                        {
                            CommText[iPart] = dr["Enum"] + "  -  " + dr["EnumWert"] + "  -  " + dr["EnumBool"];
                        }

                        iPart = checked(iPart + 1);
                    }

                    dr.Close();
                    cnBefehle.Close();
                    if (cnBefehle is object && cnBefehle.State == System.Data.ConnectionState.Open)
                        cnBefehle.Close();
                }
                catch (Exception ex)
                {
                    // A failed query is reported, but the button is still built. Its tooltip holds
                    // the lines read before the failure, or the fallback text if none were read.
                    ProjectData.SetProjectError(ex);
                    cnBefehle.Close();
                    MessageBox.Show("MakroKetteEin: " + ex.Message);
                    ProjectData.ClearProjectError();
                }

                // The lines are joined with CRLF so the tooltip shows one command per line. Three
                // rows give CommText[0], CRLF, CommText[1], CRLF, CommText[2].
                string strAll = CommText[0];
                // iPart counts the rows read, so 0 means no command matched the chain name.
                if (iPart > 0)
                {
                    int loopTo = checked(CommText.GetUpperBound(0));
                    for (iPart = 1; iPart <= loopTo; iPart++)
                        strAll = strAll + "\r\n" + CommText[iPart];
                }
                else
                {
                    // With no matching rows, the tooltip shows this fixed notice instead of an
                    // empty string.
                    strAll = "Keine MakroKette-Command Enumeration!!!";
                }

                // ToolTip1 is shared by all buttons; MakroKetteEin calls RemoveAll on it before
                // each rebuild.
                ToolTip1.SetToolTip(btnNeu, strAll);
                // Every button shares the same context menu and MouseDown handler. Apart from the
                // tooltip, Name and Text are the only per-chain data the button carries.
                btnNeu.ContextMenuStrip = ContextMenuMakroKette;
                btnNeu.FlatStyle = FlatStyle.Flat;
                btnNeu.FlatAppearance.BorderSize = 2;
                btnNeu.FlatAppearance.BorderColor = Color.Blue;
                btnNeu.MouseDown += NeuMakroKette_Code;
                // The button is appended after any earlier buttons of this panel, so the buttons
                // flow in the order of the rows read.
                FlowPan.Controls.Add(btnNeu);
            }
            catch (Exception ex)
            {
                // Reports failures outside the query step, such as the size conversion or opening
                // the connection. The button is then not added to FlowPan.
                ProjectData.SetProjectError(ex);
                MessageBox.Show("AddNeuMakroKetteFlow: " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }
    }
}
