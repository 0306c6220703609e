/*
 * Stores macro chains in an SQLite database and runs them on the active SolidWorks document. A
 * chain is a tblMakroKette row with a fixed-width name. Each of its commands is a
 * tblMakroKetteCommand row keyed "chain÷command", and each command parameter is a
 * tblMakroKetteCommandEnum row with the same key. New commands take their parameters from the
 * defaults in BefehlVorgaben. Running a chain loads all its commands and parameters, closes the
 * connection, prepares the drawing's sheet and view lists, and then hands each command to its
 * method in stored order.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

namespace SwMakroNest
{
    public partial class MakroBox01
    {
        // The default entries of each command of CommNameArray: Befehl¦Enum÷EnumWert¦Enum÷EnumWert...
        private static readonly string[] BefehlVorgaben =
        {
            "Ansicht bereinigen¦Mittelkreuze÷False¦Mittellinie÷False",
            "Ansicht Tangentiale Kante¦Bereich÷Alle¦Tangentiale Kante÷Ausblenden",
            "Bemassung Genauigkeit¦Bereich÷Alle¦Primary÷2¦Dual÷4¦Toleranz Primary÷3¦Toleranz Dual÷6",
            "Bemassung Pfeilseite¦Bereich÷Alle¦Pfeilseite÷Aussen",
            "Bemassung Pfeile Typ¦Bereich÷Alle¦Pfeile Typ÷1",
            "Bemassung Text¦Bereich÷Alle¦Nur Text÷-x-¦Prefix÷-x-¦Suffix÷-x-¦Text oben÷-x-¦Text unten÷-x-",
            "Bemassung Text zentrieren¦Bereich÷Alle¦Zentrieren÷True",
            "Bemassung Toleranz¦Toleranz Typ÷0¦Bohrung÷-x-¦Welle÷-x-¦Min Wert÷1¦Max Wert÷1",
            "Dokument Anzeigestatus Normteile¦Konfigurationen÷Alle¦Anzeigestatus 1÷Normal¦Anzeigestatus 2÷ohne Normteile Muster¦Anzeigestatus 3÷ohne Normteile¦Normteile÷Toolbox¦Muster÷True¦Anzeigestatus Aktiv÷1",
            "Dokument Einblenden Alles¦Einblenden Alles÷True",
            "Dokument ausblenden einblenden¦Bereich÷Auswahl",
            "Dokument Zeichnung Struktur¦Pos-X÷0¦Pos-Y÷0",
            "Dokument Blatt einstellen¦Blattname÷-x-¦Blatt Grosse÷0¦Vorlage Grosse÷0¦Blatt Vorlage÷-x-¦Blattmaßstab anpassen÷False¦Ansichtmaßstab anpassen÷True¦Anpassung A0÷0¦Anpassung A1÷1¦Anpassung A2÷2¦Anpassung A3÷3¦Anpassung A4÷4",
            "Dokument ExcludeFromCutList¦ExcludeFromCutList÷True",
            "Dokument Eigenschaften¦Konfigurationen÷Alle¦Eigenschaften Name÷-x-¦Text1÷-x-¦Text2÷-x-¦Text3÷-x-¦Text4÷-x-",
            "Dokument Eigenschaften aus Tabelle¦Konfigurationen÷Alle¦Eigenschaften Tabelle÷A",
            "Stückliste Einfügen¦TableTemplate÷A¦AnchorX÷0¦AnchorY÷0",
            "Stückliste mit Ansichten verbinden¦Bereich÷Alle",
            // Hole type "N - name" with its colour R.G.B.A; -1.-1.-1.-1 means no colour.
            "Bohrungsassistent Farbe¦0 - Senkung÷255.0.0.0¦1 - Kegelsenkung÷0.255.0.0¦2 - Bohrung÷0.0.255.0¦3 - Rohrgewinde÷-1.-1.-1.-1¦4 - Gewinde÷255.255.0.0",
            "Bohrungsassistent Farbe Löschen¦Bereich÷Alle",
            "Speichern Schliessen Öffnen¦Speichern÷True¦Schliessen÷True¦Öffnen÷True",
        };

        /// <summary>
        /// Creates the three tables when MelroVanData.db lacks them.
        /// </summary>
        private void TabellenErstellen()
        {
            // IF NOT EXISTS leaves tables that are already there unchanged, so repeated calls add
            // nothing; all three statements run in one command.
            var cn = new Devart.Data.SQLite.SQLiteConnection(ConnString);
            try
            {
                cn.Open();
                SqlBefehl(cn, "CREATE TABLE IF NOT EXISTS tblMakroKette (ID INTEGER PRIMARY KEY AUTOINCREMENT, MakroKetteName TEXT, MakroKetteText TEXT, SldPrt TEXT, SldAsm TEXT, SldDrw TEXT, Nutzung INTEGER);" +
                    "CREATE TABLE IF NOT EXISTS tblMakroKetteCommand (ID INTEGER PRIMARY KEY AUTOINCREMENT, MaccComm TEXT);" +
                    "CREATE TABLE IF NOT EXISTS tblMakroKetteCommandEnum (ID INTEGER PRIMARY KEY AUTOINCREMENT, MaccComm TEXT, Enum TEXT, EnumWert TEXT, EnumBool TEXT);").ExecuteNonQuery();
                cn.Close();
            }
            catch (Exception ex)
            {
                // A failure is only shown to the user; the caller gets no signal.
                ProjectData.SetProjectError(ex);
                MessageBox.Show("TabellenErstellen: " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// A command with its parameters given as name, value, name, value ...
        /// </summary>
        private DbCommand SqlBefehl(Devart.Data.SQLite.SQLiteConnection cn, string sSql, params object[] NameWert)
        {
            var cmd = cn.CreateCommand();
            cmd.CommandText = sSql;
            // NameWert alternates names and values, e.g. "ID", 5 binds 5 to :ID. Names are given
            // without the colon used in the SQL text. An odd count throws at NameWert[i + 1].
            for (int i = 0; i < NameWert.Length; i += 2)
            {
                var prm = cmd.CreateParameter();
                prm.ParameterName = Conversions.ToString(NameWert[i]);
                prm.Value = NameWert[i + 1];
                cmd.Parameters.Add(prm);
            }
            return cmd;
        }

        /// <summary>
        /// Deletes the rows of the table whose field holds the value; "-x-" for field and value empties the table.
        /// </summary>
        private void DeleteFromTable(string strTabelle, string strFeld, string strWert, string strConnString)
        {
            var cn = new Devart.Data.SQLite.SQLiteConnection(strConnString);
            try
            {
                // Table and field names cannot be bound as parameters, so they are double-quoted
                // with inner quotes doubled, e.g. a"b becomes "a""b". The value itself is bound as
                // :Wert.
                string sSql = "DELETE FROM \"" + strTabelle.Replace("\"", "\"\"") + "\"";
                cn.Open();
                // Both must be "-x-" to empty the table; a single "-x-" is matched literally in
                // the WHERE clause.
                if (strFeld == "-x-" & strWert == "-x-")
                    SqlBefehl(cn, sSql + ";").ExecuteNonQuery();
                else
                    SqlBefehl(cn, sSql + " WHERE \"" + strFeld.Replace("\"", "\"\"") + "\" = :Wert;", "Wert", strWert).ExecuteNonQuery();
                cn.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("DeleteFromTable: " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// ID 0 adds a chain and leaves its new name in MakroKetteNamePub; any other ID updates the
        /// chain with that ID. The name is "MK" and eight digits, so no name is the start of another
        /// (AddNeuMakroKetteFlow matches MaccComm LIKE Name + '%').
        /// </summary>
        private void MakroKetteSave(long ID, string strText, string strSldPrt, string strSldAsm, string strSldDrw, string strNutzung)
        {
            var cn = new Devart.Data.SQLite.SQLiteConnection(ConnString);
            try
            {
                cn.Open();
                if (ID == 0)
                {
                    // The three statements run in one command. last_insert_rowid still points at
                    // the new row after the UPDATE, so the name is built from that row's ID, e.g.
                    // ID 42 gives MK00000042. ExecuteScalar returns the name from the final
                    // SELECT.
                    MakroKetteNamePub = Conversions.ToString(SqlBefehl(cn, "INSERT INTO tblMakroKette (MakroKetteText, SldPrt, SldAsm, SldDrw, Nutzung) VALUES (:Text, :SldPrt, :SldAsm, :SldDrw, :Nutzung);" +
                        "UPDATE tblMakroKette SET MakroKetteName = printf('MK%08d', ID) WHERE ID = last_insert_rowid();" +
                        "SELECT MakroKetteName FROM tblMakroKette WHERE ID = last_insert_rowid();",
                        "Text", strText, "SldPrt", strSldPrt, "SldAsm", strSldAsm, "SldDrw", strSldDrw, "Nutzung", strNutzung).ExecuteScalar());
                }
                else
                {
                    // Nutzung is passed as text into an INTEGER column, where SQLite stores
                    // numeric text as a number.
                    SqlBefehl(cn, "UPDATE tblMakroKette SET MakroKetteText = :Text, SldPrt = :SldPrt, SldAsm = :SldAsm, SldDrw = :SldDrw, Nutzung = :Nutzung WHERE ID = :ID;",
                        "Text", strText, "SldPrt", strSldPrt, "SldAsm", strSldAsm, "SldDrw", strSldDrw, "Nutzung", strNutzung, "ID", ID).ExecuteNonQuery();
                }
                cn.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("MakroKetteSave: " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Adds the command to the chain (MaccComm = chain÷Befehl) and one tblMakroKetteCommandEnum
        /// row for each "Enum÷EnumWert÷EnumBool" entry of arrEnum.
        /// </summary>
        private void BefehlInsert(string strMakroKette, string strBefehl, Array arrEnum, Array arrWert, Array arrObjekt)
        {
            var cn = new Devart.Data.SQLite.SQLiteConnection(ConnString);
            try
            {
                // Example: chain MK00000003 and command "Bemassung Text" give the key
                // "MK00000003÷Bemassung Text", which MakroKetteAusfuehren later finds with the
                // chain name plus "÷%".
                string strMaccComm = strMakroKette + "÷" + strBefehl;
                cn.Open();
                // BEGIN opens a transaction that stays open across the following commands on this
                // connection until the COMMIT at the end. The command row and all its enum rows
                // are therefore written together.
                SqlBefehl(cn, "BEGIN; INSERT INTO tblMakroKetteCommand (MaccComm) VALUES (:MaccComm);", "MaccComm", strMaccComm).ExecuteNonQuery();
                foreach (object objEnum in arrEnum)
                {
                    // Each entry must have three "÷" parts, e.g. "Bereich÷Alle÷ ." gives Enum
                    // "Bereich", EnumWert "Alle" and EnumBool " .". Fewer parts throw at
                    // strTeile[2] before the COMMIT.
                    var strTeile = Strings.Split(Conversions.ToString(objEnum), "÷");
                    SqlBefehl(cn, "INSERT INTO tblMakroKetteCommandEnum (MaccComm, Enum, EnumWert, EnumBool) VALUES (:MaccComm, :Enum, :EnumWert, :EnumBool);",
                        "MaccComm", strMaccComm, "Enum", strTeile[0], "EnumWert", strTeile[1], "EnumBool", strTeile[2]).ExecuteNonQuery();
                }
                SqlBefehl(cn, "COMMIT;").ExecuteNonQuery();
                cn.Close();
            }
            catch (Exception ex)
            {
                // On error the connection is closed without the COMMIT having run.
                ProjectData.SetProjectError(ex);
                cn.Close();
                MessageBox.Show("BefehlInsert: " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Loads the default entries of the command: arrEnum with "Enum÷EnumWert÷EnumBool", arrWert
        /// with the values, arrObjekt empty. An unknown command has no entries.
        /// </summary>
        private void ArrEnumWertDefault(string strBefehl, int intIndex, ref Array arrEnum, ref Array arrWert, ref Array arrObjekt)
        {
            // Matching on the command plus "¦" keeps "Bohrungsassistent Farbe" from matching
            // "Bohrungsassistent Farbe Löschen". An unknown command falls back to its own name,
            // which splits into one part and yields arrays of length zero.
            string[] strTeile = (Array.Find(BefehlVorgaben, z => z.StartsWith(strBefehl + "¦")) ?? strBefehl).Split('¦');
            arrEnum = new string[strTeile.Length - 1];
            arrWert = new string[strTeile.Length - 1];
            arrObjekt = new object[strTeile.Length - 1];
            // Example: "Bemassung Pfeile Typ" gives arrEnum "Bereich÷Alle÷ ." and "Pfeile Typ÷1÷
            // .", and arrWert "Alle" and "1". The " ." fills the EnumBool slot that BefehlInsert
            // splits out.
            for (int i = 1; i < strTeile.Length; i++)
            {
                arrEnum.SetValue(strTeile[i] + "÷" + " .", i - 1);
                arrWert.SetValue(Strings.Split(strTeile[i], "÷")[1], i - 1);
            }
        }

        /// <summary>
        /// Left mouse button on a chain button: reads the active document, runs the same expiry check
        /// as MenuStripMakroKette_ItemClicked, then the chain, and releases SolidWorks.
        /// </summary>
        private void NeuMakroKette_Code(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            Cursor = Cursors.WaitCursor;
            ActivatedDoc(lstMelroVan);
            // When both the month and the year checks pass, only a message is shown and the chain
            // is not run.
            if (DateTime.Now.Month > 7 & DateTime.Now.Year > 2023)
            {
                MessageBox.Show("Expiry date: 01.08.2024. 'kontakt@beispiel.example'");
            }
            else
            {
                // The button's Name is the chain name that selects its commands.
                MakroKetteAusfuehren(((Button)sender).Name);
            }
            // Runs on both branches, after the chain or after the message.
            SolidWorksSetNothing();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs the commands of the chain in stored order on the active document, each with its enum
        /// rows, and counts the use in Nutzung.
        /// </summary>
        private void MakroKetteAusfuehren(string strMakroKette)
        {
            var cn = new Devart.Data.SQLite.SQLiteConnection(ConnString);
            try
            {
                var lstBefehle = new List<string>();
                var lstEnums = new List<List<string>[]>();
                cn.Open();
                // The "÷" after the chain name limits the match to this chain's commands. ORDER BY
                // ID returns them in insertion order, which becomes the run order.
                var dr = SqlBefehl(cn, "SELECT MaccComm FROM tblMakroKetteCommand WHERE MaccComm LIKE :MaccComm ORDER By ID;", "MaccComm", strMakroKette + "÷%").ExecuteReader();
                while (dr.Read())
                    lstBefehle.Add(Convert.ToString(dr["MaccComm"]));
                dr.Close();
                // All commands and their enum rows are read into memory, and the connection is
                // closed, before any SolidWorks work starts.
                foreach (string strMaccComm in lstBefehle)
                {
                    // Three parallel lists hold the Enum, EnumWert and EnumBool columns; index k
                    // in each list belongs to the same row.
                    var lstSpalten = new[] { new List<string>(), new List<string>(), new List<string>() };
                    dr = SqlBefehl(cn, "SELECT * FROM tblMakroKetteCommandEnum WHERE MaccComm = :MaccComm ORDER By ID;", "MaccComm", strMaccComm).ExecuteReader();
                    while (dr.Read())
                    {
                        lstSpalten[0].Add(Convert.ToString(dr["Enum"]));
                        lstSpalten[1].Add(Convert.ToString(dr["EnumWert"]));
                        lstSpalten[2].Add(Convert.ToString(dr["EnumBool"]));
                    }
                    dr.Close();
                    lstEnums.Add(lstSpalten);
                }
                // The use count goes up before the commands run, so a chain whose steps fail is
                // still counted.
                SqlBefehl(cn, "UPDATE tblMakroKette SET Nutzung = Nutzung + 1 WHERE MakroKetteName = :MakroKetteName;", "MakroKetteName", strMakroKette).ExecuteNonQuery();
                cn.Close();

                // Before a drawing's commands: each view, the sheet it stands on, and the active sheet.
                strBomName = "-x-";
                // strBomName is reset to "-x-" on every run, the marker AnsichteAnStueckliste
                // reads as "no table chosen yet". Only documents of type 3 get new sheet and view
                // lists; for other types strBlatt and ArrViews are not changed here.
                if (ActDocTyp == 3 & IswModel != null)
                {
                    IswDrawing = (IDrawingDoc)IswModel;
                    strBlattAkt = ((ISheet)IswDrawing.GetCurrentSheet()).GetName();
                    var lstBlatt = new List<string>();
                    var lstViews = new List<IView>();
                    // GetViews gives one array per sheet. Its first element names the sheet and
                    // the rest are its views, so the sheet name is added once per view. Example: a
                    // sheet with two views adds its name twice to lstBlatt and both views to
                    // lstViews, keeping the two arrays index-aligned.
                    foreach (object[] arrBlatt in (object[])IswDrawing.GetViews())
                    {
                        for (int i = 1; i < arrBlatt.Length; i++)
                        {
                            lstBlatt.Add(((IView)arrBlatt[0]).GetName2());
                            lstViews.Add((IView)arrBlatt[i]);
                        }
                    }
                    strBlatt = lstBlatt.ToArray();
                    ArrViews = lstViews.ToArray();
                }

                for (int i = 0; i < lstBefehle.Count; i++)
                {
                    // The command name is the part after the first "÷" of the stored key.
                    string strBefehl = Strings.Split(lstBefehle[i], "÷")[1];
                    Array ArrEnumName = lstEnums[i][0].ToArray();
                    Array ArrEnumWert = lstEnums[i][1].ToArray();
                    Array ArrEnumbol = lstEnums[i][2].ToArray();
                    // Only these four commands run; every other stored command is logged as having
                    // no function. A step that replaces IswModel, such as the reopen, affects the
                    // steps after it.
                    switch (strBefehl)
                    {
                        case "Stückliste mit Ansichten verbinden":
                            AnsichteAnStueckliste(ArrEnumName, ArrEnumWert, ArrEnumbol);
                            break;
                        case "Bohrungsassistent Farbe":
                            BohrungsassistentFarbe(ArrEnumName, ArrEnumWert, ArrEnumbol);
                            break;
                        case "Bohrungsassistent Farbe Löschen":
                            BohrungsassistentFarbeLoeschen(ArrEnumName, ArrEnumWert, ArrEnumbol);
                            break;
                        case "Speichern Schliessen Öffnen":
                            SpeichernSchliessenOffnen(ArrEnumName, ArrEnumWert, ArrEnumbol);
                            break;
                        default:
                            lstMelroVan.Items.Add(strBefehl + ":   in dieser Version ohne Funktion");
                            break;
                    }
                }
                lstMelroVan.Items.Add("");
                lstMelroVan.SelectedIndex = lstMelroVan.Items.Count - 1;
            }
            catch (Exception ex)
            {
                // An error while reading the database or preparing the drawing stops the whole
                // chain; the step methods catch their own errors.
                ProjectData.SetProjectError(ex);
                cn.Close();
                Cursor = Cursors.Default;
                MessageBox.Show("MakroKetteAusfuehren: " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }
    }
}
