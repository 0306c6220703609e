/*
 * Seeds the macro database with a fixed set of ready-made macro chains, and supplies hint text for
 * parameter input boxes. ErweiterteMakrosErstellen asks for confirmation, empties three macro
 * tables, then builds each chain the same way: ArrEnumWertDefault refills the three parameter
 * arrays, selected entries of arrEnum are overwritten, MakroKetteSave writes the chain header, and
 * BefehlInsert adds a command under MakroKetteNamePub. The arrays are shared across all chains, so
 * an override stays in place for the following chains until the next ArrEnumWertDefault call.
 * TextBoxEnumText is a standalone lookup that maps a parameter name and a command name to a hint
 * string.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace SwMakroNest
{
	public partial class MakroBox01 : Form
	{
		/// <summary>
		/// Returns hint text for a parameter box, chosen first by parameter name and then possibly
		/// replaced by command name. For example, strEnumName "Welle" with any other command yields
		/// "h7", while any strEnumName combined with strBefehlName "Bohrungsassistent Farbe" yields
		/// "000.000.000".
		/// </summary>
		private string TextBoxEnumText(string strEnumName, string strBefehlName)
		{
            // Fallback text, kept when neither switch matches, for example for an unknown
            // parameter name or a null one. A C# switch on a null string matches none of these
            // cases.
            string text = "Nur Werte aus der Liste sind zulässig! (DoppeltClick)";
            try
            {
                // Most cases echo the parameter name back. Some append a suffix such as "
                // (Nummer)" or " schreiben", and a few return a sample value instead.
                switch (strEnumName)
                {
                    case "Konfigurationen":
                        text = "KonfName1; KonfName2; KonfName3";
                        break;

                    case "Text1":
                        text = "Text1";
                        break;

                    case "Text2":
                        text = "Text2";
                        break;

                    case "Text3":
                        text = "Text3";
                        break;

                    case "Text4":
                        text = "Text4";
                        break;

                    case "Anzeigestatus 1":
                        text = "Anzeigestatus 1";
                        break;

                    case "Anzeigestatus 2":
                        text = "Anzeigestatus 2";
                        break;

                    case "Anzeigestatus 3":
                        text = "Anzeigestatus 3";
                        break;

                    case "Anpassung A0":
                        text = "Anpassung A0 (Nummer)";
                        break;

                    case "Anpassung A1":
                        text = "Anpassung A1 (Nummer)";
                        break;

                    case "Anpassung A2":
                        text = "Anpassung A2 (Nummer)";
                        break;

                    case "Anpassung A3":
                        text = "Anpassung A3 (Nummer)";
                        break;

                    case "Anpassung A4":
                        text = "Anpassung A4 (Nummer)";
                        break;

                    case "Nur Text":
                        text = "Text schreiben";
                        break;

                    case "Prefix":
                        text = "Prefix schreiben";
                        break;

                    case "Suffix":
                        text = "Suffix schreiben";
                        break;

                    case "Text oben":
                        text = "Text oben schreiben";
                        break;

                    case "Text unten":
                        text = "Text unten schreiben";
                        break;

                    // "Welle" and "Bohrung" differ only in letter case: lower-case "h7" and
                    // upper-case "H7". These match the values that ErweiterteMakrosErstellen
                    // writes for the shaft and hole tolerance macros.
                    case "Welle":
                        text = "h7";
                        break;

                    case "Bohrung":
                        text = "H7";
                        break;

                    case "Pos-X":
                        text = "Pos-X";
                        break;

                    case "Pos-Y":
                        text = "Pos-Y";
                        break;

                    case "TableTemplate":
                        text = "TableTemplate";
                        break;

                    case "AnchorX":
                        text = "AnchorX";
                        break;

                    case "AnchorY":
                        text = "AnchorY";
                        break;

                    case "Blatt Vorlage":
                        text = "Blatt Vorlage";
                        break;

                    case "Blattname":
                        text = "Blattname";
                        break;

                    // "Min Wert" and "Max Wert" both produce the same hint "10".
                    case "Min Wert":
                        text = "10";
                        break;

                    case "Max Wert":
                        text = "10";
                        break;

                    case "Eigenschaften Name":
                        text = "Eigenschaften Name";
                        break;
                }
            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError set and reset the Visual Basic Err state
                // around the message box. Afterwards text keeps whatever value it had before the
                // failure.
                ProjectData.SetProjectError(ex);
                MessageBox.Show("TextBoxEnumText: " + ex.Message);
                ProjectData.ClearProjectError();
            }

            // Runs after the parameter switch, so a match on the command name overrides the
            // parameter-based text. A command name that matches no case leaves the text unchanged.
            try
            {
                switch (strBefehlName)
                {
                    case "Bohrungsassistent Farbe":
                        text = "000.000.000";
                        break;
                }
            }
            catch (Exception ex3)
            {
                ProjectData.SetProjectError(ex3);
                MessageBox.Show("TextBoxEnumText: " + ex3.Message);
                ProjectData.ClearProjectError();
            }

            // The result is never null: text starts as the fallback, and every case assigns a
            // literal.
            return text;
		}

		/// <summary>
		/// Replaces all stored macro chains with a built-in set after the user confirms. It runs
		/// top to bottom with no branching, and any exception stops the remaining chains from being
		/// created.
		/// </summary>
		public void ErweiterteMakrosErstellen()
		{
			// The arrays start as null and are filled by reference in ArrEnumWertDefault. Every
			// SetValue below therefore has to come after at least one ArrEnumWertDefault call.
			Array arrEnum = null;
			Array arrWert = null;
			Array arrObjekt = null;
			try
			{
				// Only a Yes answer continues. On No the method returns before the cursor changes
				// or any table is touched.
				if (Interaction.MsgBox("Alle vorhandene Makros löschen und Grundmakros erstellen?", MsgBoxStyle.YesNo) == MsgBoxResult.No)
				{
					return;
				}

				// The wait cursor is reset at the end of the successful path and in the catch.
				base.Cursor = Cursors.WaitCursor;
				// The three tables are emptied before anything is inserted, so the result replaces
				// the existing chains instead of adding to them. All three calls pass "-x-" for
				// both middle arguments.
				DeleteFromTable("tblMakroKetteCommandEnum", "-x-", "-x-", this.ConnString);
				DeleteFromTable("tblMakroKetteCommand", "-x-", "-x-", this.ConnString);
				DeleteFromTable("tblMakroKette", "-x-", "-x-", this.ConnString);

				// Mittellinen und Mittelkreuze
				ArrEnumWertDefault("Ansicht bereinigen", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				// Each chain follows the same order: save the header, then call BefehlInsert with
				// MakroKetteNamePub as it stands right after that save. Moving a BefehlInsert
				// above its MakroKetteSave would change which name the command is stored under.
				MakroKetteSave(0L, "Mittelkreuze und Mittellinie löschen - Ungebundene", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Ansicht bereinigen", arrEnum, arrWert, arrObjekt);

				// Each arrEnum entry is a string of three fields joined by "÷": the parameter
				// name, its value, and " .". The SetValue index picks the slot. Here slots 0 and 1
				// are set to True for the second "Ansicht bereinigen" variant, which reuses the
				// arrays loaded for the first.
				arrEnum.SetValue("Mittelkreuze" + "÷" + "True" + "÷" + " .", 0);
				arrEnum.SetValue("Mittellinie" + "÷" + "True" + "÷" + " .", 1);
				MakroKetteSave(0L, "Mittelkreuze und Mittellinie löschen - Alle", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Ansicht bereinigen", arrEnum, arrWert, arrObjekt);


				// Tangentiale Kanten
				ArrEnumWertDefault("Ansicht Tangentiale Kante", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Tangentiele Kante", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Ansicht Tangentiale Kante", arrEnum, arrWert, arrObjekt);


				// Bemassungen
				ArrEnumWertDefault("Bemassung Genauigkeit", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Bemassung Genauigkeit - 2-4-3-6", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Genauigkeit", arrEnum, arrWert, arrObjekt);

				// Only slots 1 and 2 change. Every other slot keeps the defaults loaded for the
				// previous chain, which gives the "0-2-3-6" variant.
				arrEnum.SetValue("Primary" + "÷" + "0" + "÷" + " .", 1);
				arrEnum.SetValue("Dual" + "÷" + "2" + "÷" + " .", 2);
				MakroKetteSave(0L, "Bemassung Genauigkeit - 0-2-3-6", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Genauigkeit", arrEnum, arrWert, arrObjekt);

				ArrEnumWertDefault("Bemassung Pfeilseite", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Bemassung Pfeilseite", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Pfeilseite", arrEnum, arrWert, arrObjekt);


				ArrEnumWertDefault("Bemassung Pfeile Typ", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Bemassung Pfeile Typ", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Pfeile Typ", arrEnum, arrWert, arrObjekt);


				ArrEnumWertDefault("Bemassung Text", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Bemassung Text", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Text", arrEnum, arrWert, arrObjekt);

				ArrEnumWertDefault("Bemassung Text zentrieren", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Bemassung Text zentrieren", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Text zentrieren", arrEnum, arrWert, arrObjekt);


				// Bemassungstoleranzen
				ArrEnumWertDefault("Bemassung Toleranz", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Bemassung Toleranz - Keine", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Toleranz", arrEnum, arrWert, arrObjekt);

				// Slot 0 is overwritten in place. The "Keine" chain above used the unmodified
				// defaults, and the "±1" chain differs only in this slot.
				arrEnum.SetValue("Toleranz Typ" + "÷" + "4" + "÷" + " .", 0);
				MakroKetteSave(0L, "Bemassung Toleranz ±1", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Toleranz", arrEnum, arrWert, arrObjekt);

				// This builds on the previous overrides. Slot 0 changes again, and slots 3 and 4
				// get the min and max values, giving "+0.5 -0.8".
				arrEnum.SetValue("Toleranz Typ" + "÷" + "2" + "÷" + " .", 0);
				arrEnum.SetValue("Min Wert" + "÷" + "0.5" + "÷" + " .", 3);
				arrEnum.SetValue("Max Wert" + "÷" + "0.8" + "÷" + " .", 4);
				MakroKetteSave(0L, "Bemassung Toleranz +0.5 -0.8", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Toleranz", arrEnum, arrWert, arrObjekt);

				// The arrays are reloaded here so that the min and max values in slots 3 and 4
				// from the previous chain do not carry over into the H7 chain.
				ArrEnumWertDefault("Bemassung Toleranz", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				arrEnum.SetValue("Toleranz Typ" + "÷" + "7" + "÷" + " .", 0);
				arrEnum.SetValue("Bohrung" + "÷" + "H7" + "÷" + " .", 1);
				MakroKetteSave(0L, "Bemassung Toleranz Bohrung H7", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Toleranz", arrEnum, arrWert, arrObjekt);

				// The arrays are reloaded again, so the "Bohrung" value written to slot 1 for H7
				// does not reach the shaft chain, which sets slot 2 instead.
				ArrEnumWertDefault("Bemassung Toleranz", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				arrEnum.SetValue("Toleranz Typ" + "÷" + "7" + "÷" + " .", 0);
				arrEnum.SetValue("Welle" + "÷" + "h7" + "÷" + " .", 2);
				MakroKetteSave(0L, "Bemassung Toleranz Welle h7", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bemassung Toleranz", arrEnum, arrWert, arrObjekt);


				// Bauteile Anzeige
				ArrEnumWertDefault("Dokument Anzeigestatus Normteile", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				// These display-state chains pass "No", "Yes", "No" as the three flag strings,
				// unlike the "No", "No", "Yes" used by most chains here.
				MakroKetteSave(0L, "Anzeigestatus - Normal", "No", "Yes", "No", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Anzeigestatus Normteile", arrEnum, arrWert, arrObjekt);

				// Slot 6 is set to 2 here and to 3 for the next chain. Each time only this slot
				// differs from the defaults.
				arrEnum.SetValue("Anzeigestatus Aktiv" + "÷" + "2" + "÷" + " .", 6);
				MakroKetteSave(0L, "Anzeigestatus - ohne Normteile Muster", "No", "Yes", "No", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Anzeigestatus Normteile", arrEnum, arrWert, arrObjekt);

				arrEnum.SetValue("Anzeigestatus Aktiv" + "÷" + "3" + "÷" + " .", 6);
				MakroKetteSave(0L, "Anzeigestatus - ohne Normteile", "No", "Yes", "No", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Anzeigestatus Normteile", arrEnum, arrWert, arrObjekt);


				ArrEnumWertDefault("Dokument Einblenden Alles", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Dokument Einblenden Alles", "Yes", "Yes", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Einblenden Alles", arrEnum, arrWert, arrObjekt);

				// The hide-all chain differs from show-all only by slot 0 being False.
				arrEnum.SetValue("Einblenden Alles" + "÷" + "False" + "÷" + " .", 0);
				MakroKetteSave(0L, "Dokument Ausblenden Alles", "Yes", "Yes", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Einblenden Alles", arrEnum, arrWert, arrObjekt);

				ArrEnumWertDefault("Dokument ausblenden einblenden", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Dokument ausblenden einblenden", "Yes", "Yes", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument ausblenden einblenden", arrEnum, arrWert, arrObjekt);


				ArrEnumWertDefault("Dokument Zeichnung Struktur", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Zeichnung Struktur", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Zeichnung Struktur", arrEnum, arrWert, arrObjekt);


				// Blattformate A0 bis A4 einstellen
				ArrEnumWertDefault("Dokument Blatt einstellen", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				// Slots 1 to 3 set the sheet size, template size and template path. The path is
				// read from setTing, so a change in settings changes what is stored here.
				arrEnum.SetValue("Blatt Grosse" + "÷" + "0" + "÷" + " .", 1);
				arrEnum.SetValue("Vorlage Grosse" + "÷" + "0" + "÷" + " .", 2);
				arrEnum.SetValue("Blatt Vorlage" + "÷" + this.setTing.VorlageA0 + "÷" + " .", 3);
				MakroKetteSave(0L, "A0", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Blatt einstellen", arrEnum, arrWert, arrObjekt);


				// A1, A2 and A3 reuse the A0 arrays without reloading and overwrite exactly the
				// same three slots each time.
				arrEnum.SetValue("Blatt Grosse" + "÷" + "1" + "÷" + " .", 1);
				arrEnum.SetValue("Vorlage Grosse" + "÷" + "1" + "÷" + " .", 2);
				arrEnum.SetValue("Blatt Vorlage" + "÷" + this.setTing.VorlageA1 + "÷" + " .", 3);
				MakroKetteSave(0L, "A1", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Blatt einstellen", arrEnum, arrWert, arrObjekt);


				arrEnum.SetValue("Blatt Grosse" + "÷" + "2" + "÷" + " .", 1);
				arrEnum.SetValue("Vorlage Grosse" + "÷" + "2" + "÷" + " .", 2);
				arrEnum.SetValue("Blatt Vorlage" + "÷" + this.setTing.VorlageA2 + "÷" + " .", 3);
				MakroKetteSave(0L, "A2", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Blatt einstellen", arrEnum, arrWert, arrObjekt);


				arrEnum.SetValue("Blatt Grosse" + "÷" + "3" + "÷" + " .", 1);
				arrEnum.SetValue("Vorlage Grosse" + "÷" + "3" + "÷" + " .", 2);
				arrEnum.SetValue("Blatt Vorlage" + "÷" + this.setTing.VorlageA3 + "÷" + " .", 3);
				MakroKetteSave(0L, "A3", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Blatt einstellen", arrEnum, arrWert, arrObjekt);


				// The arrays are reloaded for both A4 orientations. Each takes its template from a
				// separate setting, VorlageA4_H or VorlageA4_V.
				ArrEnumWertDefault("Dokument Blatt einstellen", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				arrEnum.SetValue("Blatt Grosse" + "÷" + "4" + "÷" + " .", 1);
				arrEnum.SetValue("Vorlage Grosse" + "÷" + "4" + "÷" + " .", 2);
				arrEnum.SetValue("Blatt Vorlage" + "÷" + this.setTing.VorlageA4_H + "÷" + " .", 3);
				MakroKetteSave(0L, "A4_Horizontal", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Blatt einstellen", arrEnum, arrWert, arrObjekt);


				ArrEnumWertDefault("Dokument Blatt einstellen", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				arrEnum.SetValue("Blatt Grosse" + "÷" + "5" + "÷" + " .", 1);
				arrEnum.SetValue("Vorlage Grosse" + "÷" + "5" + "÷" + " .", 2);
				arrEnum.SetValue("Blatt Vorlage" + "÷" + this.setTing.VorlageA4_V + "÷" + " .", 3);
				MakroKetteSave(0L, "A4_Vertikal", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Blatt einstellen", arrEnum, arrWert, arrObjekt);


				// Maßstab - Blatt
				ArrEnumWertDefault("Dokument Blatt einstellen", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				// Both sheet-scale chains reload the defaults and then set slots 1 to 5. The only
				// difference between them is the value in slot 4, "Vergr" here and "Verkl" in the
				// next chain.
				arrEnum.SetValue("Blatt Grosse" + "÷" + "100" + "÷" + " .", 1);
				arrEnum.SetValue("Vorlage Grosse" + "÷" + "100" + "÷" + " .", 2);
				arrEnum.SetValue("Blatt Vorlage" + "÷" + "0~0" + "÷" + " .", 3);
				arrEnum.SetValue("Blattmaßstab anpassen" + "÷" + "Vergr" + "÷" + " .", 4);
				arrEnum.SetValue("Ansichtmaßstab anpassen" + "÷" + "False" + "÷" + " .", 5);
				MakroKetteSave(0L, "Blattmaßstab  vergrößern", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Blatt einstellen", arrEnum, arrWert, arrObjekt);


				ArrEnumWertDefault("Dokument Blatt einstellen", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				arrEnum.SetValue("Blatt Grosse" + "÷" + "100" + "÷" + " .", 1);
				arrEnum.SetValue("Vorlage Grosse" + "÷" + "100" + "÷" + " .", 2);
				arrEnum.SetValue("Blatt Vorlage" + "÷" + "0~0" + "÷" + " .", 3);
				arrEnum.SetValue("Blattmaßstab anpassen" + "÷" + "Verkl" + "÷" + " .", 4);
				arrEnum.SetValue("Ansichtmaßstab anpassen" + "÷" + "False" + "÷" + " .", 5);
				MakroKetteSave(0L, "Blattmaßstab  verkleinern", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Blatt einstellen", arrEnum, arrWert, arrObjekt);


				// The remaining chains up to the combined one each hold a single command with
				// unmodified default parameters.
				ArrEnumWertDefault("Dokument ExcludeFromCutList", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Blechteile - ExcludeFromCutList", "Yes", "No", "No", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument ExcludeFromCutList", arrEnum, arrWert, arrObjekt);


				// Eigenschaften
				ArrEnumWertDefault("Dokument Eigenschaften", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "EigenschaftenA", "Yes", "Yes", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Eigenschaften", arrEnum, arrWert, arrObjekt);

				ArrEnumWertDefault("Dokument Eigenschaften aus Tabelle", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Eigenschaften Tabelle A", "Yes", "Yes", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Dokument Eigenschaften aus Tabelle", arrEnum, arrWert, arrObjekt);


				ArrEnumWertDefault("Stückliste Einfügen", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Stückliste Einfügen", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Stückliste Einfügen", arrEnum, arrWert, arrObjekt);


				ArrEnumWertDefault("Stückliste mit Ansichten verbinden", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Stückliste mit Ansichten verbinden", "No", "No", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Stückliste mit Ansichten verbinden", arrEnum, arrWert, arrObjekt);


				// Sonstiges
				ArrEnumWertDefault("Bohrungsassistent Farbe", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				// The command name "Bohrungsassistent Farbe" is also the one that TextBoxEnumText
				// maps to the hint "000.000.000".
				MakroKetteSave(0L, "Bohrungsassistent Farbe", "Yes", "Yes", "No", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bohrungsassistent Farbe", arrEnum, arrWert, arrObjekt);

				ArrEnumWertDefault("Bohrungsassistent Farbe Löschen", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Bohrungsassistent Farbe Löschen", "Yes", "Yes", "No", "0");
				BefehlInsert(this.MakroKetteNamePub, "Bohrungsassistent Farbe Löschen", arrEnum, arrWert, arrObjekt);

				ArrEnumWertDefault("Speichern Schliessen Öffnen", 0, ref arrEnum, ref arrWert, ref arrObjekt);
				MakroKetteSave(0L, "Speichern Schliessen Öffnen", "Yes", "Yes", "Yes", "0");
				BefehlInsert(this.MakroKetteNamePub, "Speichern Schliessen Öffnen", arrEnum, arrWert, arrObjekt);

				// This last chain is saved once and then gets five commands in a row, all under
				// the same MakroKetteNamePub. Each command reloads its own defaults just before it
				// is inserted, so no override from earlier chains reaches it.
				MakroKetteSave(0L, "Zeichnung meine Einstellungen", "No", "No", "Yes", "0");
                ArrEnumWertDefault("Ansicht bereinigen", 0, ref arrEnum, ref arrWert, ref arrObjekt);
                BefehlInsert(this.MakroKetteNamePub, "Ansicht bereinigen", arrEnum, arrWert, arrObjekt);
                ArrEnumWertDefault("Ansicht Tangentiale Kante", 0, ref arrEnum, ref arrWert, ref arrObjekt);
                BefehlInsert(this.MakroKetteNamePub, "Ansicht Tangentiale Kante", arrEnum, arrWert, arrObjekt);
                ArrEnumWertDefault("Bemassung Pfeilseite", 0, ref arrEnum, ref arrWert, ref arrObjekt);
                BefehlInsert(this.MakroKetteNamePub, "Bemassung Pfeilseite", arrEnum, arrWert, arrObjekt);
                ArrEnumWertDefault("Bemassung Text zentrieren", 0, ref arrEnum, ref arrWert, ref arrObjekt);
                BefehlInsert(this.MakroKetteNamePub, "Bemassung Text zentrieren", arrEnum, arrWert, arrObjekt);
                ArrEnumWertDefault("Dokument Zeichnung Struktur", 0, ref arrEnum, ref arrWert, ref arrObjekt);
                BefehlInsert(this.MakroKetteNamePub, "Dokument Zeichnung Struktur", arrEnum, arrWert, arrObjekt);

                // The cursor is reset here only when every step succeeds. The catch resets it on
                // failure.
                base.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				// On failure the method shows the message and stops. Chains already created stay
				// in place, the remaining ones are not created, and the shown code does not
				// restore the deleted rows.
				ProjectData.SetProjectError(ex);
				base.Cursor = Cursors.Default;
				MessageBox.Show("ErweiterteMakrosErstellen: " + ex.Message);
				ProjectData.ClearProjectError();
			}
		}
	}
}
