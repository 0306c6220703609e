/*
 * Carries out chain commands on the active SolidWorks document held in IswModel. Each step gets
 * its parameters as three parallel arrays of enum names, values and flags read from the database.
 * One step links every visible drawing view to a single selected bill of materials. It uses the
 * per-view sheet names in strBlatt, the views in ArrViews and the starting sheet in strBlattAkt,
 * all filled before the chain runs. Two steps walk the feature tree and set or remove the colour
 * of hole-wizard features, and one saves, closes and reopens the document. The feature and view
 * steps set swApp.CommandInProgress while they work, clear it on every exit path, and write
 * progress and errors to lstMelroVan instead of throwing.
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
        /// Links the views gathered before the chain to one bill of materials chosen through the
        /// user's current selection. strBomName enters as "-x-" and must leave holding the name of
        /// exactly one table. Each entry i of ArrViews is activated on sheet strBlatt[i] and, when
        /// visible, kept linked to that table. The drawing is then rebuilt and the sheet from
        /// strBlattAkt becomes active again. Any failure is logged to lstMelroVan and releases
        /// CommandInProgress, so the chain goes on to its next step.
        /// </summary>
        private void AnsichteAnStueckliste(System.Array ArrEnumName, System.Array ArrEnumWert, System.Array ArrEnumbol)
        {
            // Only a document of type 3 is cast to a drawing below; any other type only gets a
            // message in the list.
            if (ActDocTyp != 3)
                lstMelroVan.Items.Add("Nur für SLDDRW !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
            else
            {
                IswDrawing = (SolidWorks.Interop.sldworks.IDrawingDoc)IswModel;

                SolidWorks.Interop.sldworks.IView ISwView;
                bool myBool;
                bool boolstatus;
                SolidWorks.Interop.sldworks.IBomFeature IswBomFeat;
                long myType;
                string strEnumName = "";
                SolidWorks.Interop.sldworks.ISelectionMgr Selmgr;
                SolidWorks.Interop.sldworks.IBomTableAnnotation IswTable;

                try
                {
                    // CommandInProgress stays set until one of the exits below clears it, so every
                    // early return must reset it first.
                    if (!swApp.CommandInProgress)
                        swApp.CommandInProgress = true;
                    // strBlatt and ArrViews are filled only when the chain runs on a drawing; if
                    // either is missing, the step ends before any selection is read.
                    if (Information.IsNothing(strBlatt) | Information.IsNothing(ArrViews) | Information.IsNothing(ArrEnumName) | Information.IsNothing(ArrEnumWert) | Information.IsNothing(ArrEnumbol))
                    {
                        lstMelroVan.Items.Add("strBlat or ArrViews ist nothing !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                        if (swApp.CommandInProgress)
                            swApp.CommandInProgress = false;
                        return;
                    }
                    // An upper bound below zero means the array is empty, so there is no enum row
                    // to read.
                    if (ArrEnumName.GetUpperBound(0) < 0)
                    {
                        MessageBox.Show("Keine Enumeration !!!");
                        Cursor = Cursors.Default;
                        if (swApp.CommandInProgress)
                            swApp.CommandInProgress = false;
                        return;
                    }
                    // When several rows are named "Bereich", the last one wins.
                    for (int i = 0, loopTo = ArrEnumName.GetUpperBound(0); i <= loopTo; i++)
                    {
                        if (Operators.ConditionalCompareObjectEqual(ArrEnumName.GetValue(i), "Bereich", false))
                            strEnumName = Conversions.ToString(ArrEnumWert.GetValue(i));
                    }

                    Selmgr = (SolidWorks.Interop.sldworks.ISelectionMgr)IswModel.SelectionManager;
                    IswDrawing = (SolidWorks.Interop.sldworks.IDrawingDoc)IswModel;
                    IswBomFeat = null;
                    // Selection indices run from 1 to the selected count. A selection of type 97
                    // is cast to the BOM feature itself, and one of type 98 to its table, from
                    // which the feature is taken.
                    for (int i = 1, loopTo1 = Selmgr.GetSelectedObjectCount2(0); i <= loopTo1; i++)
                    {
                        myType = Selmgr.GetSelectedObjectType3(i, -1);
                        if (myType == 97)
                        {
                            IswBomFeat = (SolidWorks.Interop.sldworks.IBomFeature)Selmgr.GetSelectedObject(i);
                            strBomName = IswBomFeat.Name;
                            lstMelroVan.Items.Add("BomFeature Selected:   " + strBomName);
                        }
                        if (myType == 98)
                        {
                            IswTable = (SolidWorks.Interop.sldworks.IBomTableAnnotation)Selmgr.GetSelectedObject(i);
                            IswBomFeat = IswTable.BomFeature;

                            // strBomName still holding "-x-" means no table has been taken yet. A
                            // second table, or a table after a type-97 selection, ends the step.
                            // Example: with two selected tables the first sets the name and the
                            // second triggers the abort.
                            if ((strBomName ?? "") != "-x-")
                            {
                                MessageBox.Show("Mehr als eine Stückliste gewählt!!!");
                                Cursor = Cursors.Default;
                                if (swApp.CommandInProgress)
                                    swApp.CommandInProgress = false;
                                return;
                            }
                            strBomName = IswBomFeat.Name;
                            lstMelroVan.Items.Add(" BomTableAnnotation:   " + strBomName);
                        }
                    }
                    if (Information.IsNothing(strBomName))
                    {
                        MessageBox.Show("Keine Stückliste gewählt!!!");
                        Cursor = Cursors.Default;
                        if (swApp.CommandInProgress)
                            swApp.CommandInProgress = false;
                        return;
                    }
                    // With no matching selection strBomName keeps the "-x-" set by the chain
                    // runner, so the step stops here.
                    if ((strBomName ?? "") == "-x-")
                    {
                        MessageBox.Show("Keine Stückliste gewählt!!!");
                        Cursor = Cursors.Default;
                        if (swApp.CommandInProgress)
                            swApp.CommandInProgress = false;
                        return;
                    }
                    swApp.CommandInProgress = true;

                    // strBlatt and ArrViews are parallel: the sheet at index i holds view i, and
                    // that sheet must be active before the view can be activated by its name.
                    for (int i = 0, loopTo2 = ArrViews.GetUpperBound(0); i <= loopTo2; i++)
                    {
                        IswDrawing.ActivateSheet(strBlatt[i]);
                        myBool = false;
                        myBool = IswDrawing.ActivateView(ArrViews[i].GetName2());
                        // A view that cannot be activated is logged and skipped; the remaining
                        // views are still processed.
                        if (myBool)
                        {
                            ISwView = (SolidWorks.Interop.sldworks.IView)IswDrawing.ActiveDrawingView;
                            // Hidden views are left unlinked.
                            if (ISwView.GetVisible())
                            {
                                boolstatus = ISwView.SetKeepLinkedToBOM(true, strBomName);
                                // Logs the returned status beside the expected True and scrolls
                                // the list to its newest line.
                                lstMelroVan.Items.Add(ISwView.Name + " verbinden mit:  " + strBomName + " = " + Conversions.ToString(boolstatus) + " Soll sein " + Conversions.ToString(true));
                                lstMelroVan.SelectedIndex = lstMelroVan.Items.Count - 1;
                            }
                        }
                        else
                        {
                            lstMelroVan.Items.Add(ArrViews[i].GetName2() + "  ist nicht activieret!!!");
                        }
                    }
                    lstMelroVan.Items.Add("");
                    lstMelroVan.SelectedIndex = lstMelroVan.Items.Count - 1;
                    // Änderung der Ansicht !!!
                    IswModel.EditDelete();
                    // EditRebuild3 is called late-bound on the drawing object; afterwards the
                    // sheet recorded before the chain ran is activated again.
                    NewLateBinding.LateCall(IswDrawing, null, "EditRebuild3", new object[] { }, null, null, null, true);
                    IswDrawing.ActivateSheet(strBlattAkt);
                    if (swApp.CommandInProgress)
                        swApp.CommandInProgress = false;
                }

                catch (Exception ex)
                {
                    // Any exception from the SolidWorks calls lands here. The flag is cleared and
                    // the message logged, and the caller's loop carries on with its next command.
                    ProjectData.SetProjectError(ex);
                    if (swApp.CommandInProgress)
                        swApp.CommandInProgress = false;
                    lstMelroVan.Items.Add("AnsichtBereinigen: ::::::::::::::::::::::::::::::  " + ex.Message);
                    ProjectData.ClearProjectError();
                }
            }
        }
        private void BohrungsassistentFarbe(System.Array ArrEnumName, System.Array ArrEnumWert, System.Array ArrEnumbol)
        {
            double dblB;
            double dblG;
            double dblR;
            SolidWorks.Interop.sldworks.IModelDocExtension swModExt;

            string[] arrTyp = new string[1];
            string[] arrFarbe = new string[1];
            string[] strTeile;
            for (int s = 0, loopTo0 = ArrEnumName.GetUpperBound(0); s <= loopTo0; s++)
            {
                Array.Resize(ref arrTyp, s + 1);
                Array.Resize(ref arrFarbe, s + 1);
                strTeile = Strings.Split(Conversions.ToString(ArrEnumName.GetValue(s)), "-");
                arrTyp[s] = Strings.Trim(strTeile[0]);
                strTeile = Strings.Split(Conversions.ToString(ArrEnumWert.GetValue(s)), "÷");
                arrFarbe[s] = strTeile[0];
            }

            string strRowFormat = "{0,120}";
            swModExt = (SolidWorks.Interop.sldworks.IModelDocExtension)IswModel.Extension;
            int intB;
            int intG;
            int intR;
            int WzdType;
            string strFeatureZeile;

            SolidWorks.Interop.sldworks.IFeature swFeat;
            SolidWorks.Interop.sldworks.SelectionMgr swSelMgr = (SolidWorks.Interop.sldworks.SelectionMgr)IswModel.SelectionManager;
            swFeat = (SolidWorks.Interop.sldworks.IFeature)IswModel.IFirstFeature();
            dblR = -1;
            dblG = -1;
            dblB = -1;
            var Config = IswModel.GetConfigurationNames();
            SolidWorks.Interop.sldworks.IWizardHoleFeatureData2
                hole;
            System.Array Appearance;

            try
            {
                if (!swApp.CommandInProgress)
                    swApp.CommandInProgress = true;
                // The walk ends when GetNextFeature returns nothing after the last feature.
                while (!Information.IsNothing(swFeat))
                {
                    if (Operators.CompareString(swFeat.GetTypeName2(), "HoleWzd", false) == 0)
                    {
                        hole = (SolidWorks.Interop.sldworks.IWizardHoleFeatureData2)swFeat.GetDefinition();
                        if (!Information.IsNothing(hole))
                        {
                            for (int i = 0, loopTo = arrTyp.GetUpperBound(0); i <= loopTo; i++)
                            {
                                // The enum type must parse as a number; text that does not parse
                                // throws and ends the whole walk through the catch. The loop does
                                // not stop at a match, so two rows for the same type are both
                                // applied and the later colour stays.
                                if (Conversions.ToDouble(arrTyp[i]) == hole.Type)
                                {
                                    if (Operators.CompareString(arrFarbe[i], "-1.-1.-1.-1", false) != 0)
                                    {
                                        strTeile = Strings.Split(arrFarbe[i], ".");
                                        dblR = Conversions.ToDouble(strTeile[0]);
                                        dblG = Conversions.ToDouble(strTeile[1]);
                                        dblB = Conversions.ToDouble(strTeile[2]);
                                        WzdType = hole.Type;
                                        Appearance = (System.Array)swFeat.GetMaterialPropertyValues2(1, Config);
                                        if (!Information.IsNothing(Appearance))
                                        {
                                            strFeatureZeile = string.Format(strRowFormat, "Feature Name: " + swFeat.Name) + string.Format(strRowFormat, "   WizHole.Type: " + Conversions.ToString(hole.Type));
                                            // The stored components are fractions, so multiplying
                                            // by 255 gives the 0 to 255 values shown. Example: 0.5
                                            // becomes 127.5, which rounds to 128.
                                            intR = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(0), 255));
                                            intG = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(1), 255));
                                            intB = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(2), 255));
                                            lstMelroVan.Items.Add("Alt: " + strFeatureZeile + "        dblR: " + Conversions.ToString(intR) + "   dblG: " + Conversions.ToString(intG) + " dblB:  " + Conversions.ToString(intB));
                                            lstMelroVan.Items.Add("Soll: " + strFeatureZeile + "        dblR: " + Conversions.ToString(dblR) + "   dblG: " + Conversions.ToString(dblG) + " dblB:  " + Conversions.ToString(dblB));
                                            // The target colour is scaled back to fractions, e.g.
                                            // 255 to 1.0. It is written into the same array, so
                                            // the other entries read from the feature are kept.
                                            Appearance.SetValue(dblR / 255d, 0);
                                            Appearance.SetValue(dblG / 255d, 1);
                                            Appearance.SetValue(dblB / 255d, 2);
                                            // The old appearance is removed before the new values
                                            // are set. The model is then redrawn and rebuilt
                                            // before the colour is read back for the "Neu" line.
                                            swFeat.RemoveMaterialProperty2(1, Config);
                                            IswModel.GraphicsRedraw2();
                                            swFeat.SetMaterialPropertyValues2(Appearance, 1, Config);
                                            IswModel.GraphicsRedraw2();
                                            IswModel.EditRebuild3();
                                            Appearance = (System.Array)swFeat.GetMaterialPropertyValues2(1, Config);
                                            if (!Information.IsNothing(Appearance))
                                            {
                                                intR = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(0), 255));
                                                intG = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(1), 255));
                                                intB = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(2), 255));
                                                lstMelroVan.Items.Add("Neu: " + strFeatureZeile + "        dblR: " + Conversions.ToString(intR) + "   dblG: " + Conversions.ToString(intG) + " dblB:  " + Conversions.ToString(intB));
                                                lstMelroVan.Items.Add("...............");
                                                lstMelroVan.SelectedIndex = lstMelroVan.Items.Count - 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A "-1.-1.-1.-1" entry only removes the feature's
                                        // appearance; nothing is logged for it.
                                        swFeat.RemoveMaterialProperty2(1, Config);
                                        IswModel.GraphicsRedraw2();
                                    }
                                }
                            }
                        }
                    }
                    swFeat = (SolidWorks.Interop.sldworks.IFeature)swFeat.GetNextFeature();
                }
                // The flag is cleared before the final redraw and rebuild, which run once more
                // after the whole tree.
                if (swApp.CommandInProgress)
                    swApp.CommandInProgress = false;
                IswModel.GraphicsRedraw2();
                IswModel.EditRebuild3();
            }

            catch (Exception ex)
            {
                // An exception ends the walk; features already changed keep their new colour.
                ProjectData.SetProjectError(ex);
                if (swApp.CommandInProgress)
                    swApp.CommandInProgress = false;
                lstMelroVan.Items.Add("BohrungsassistentFarbeLoeschen: ::::::::::::::::::::::::::::::  " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Removes the appearance from every hole-wizard feature, whatever its type, walking the
        /// tree as BohrungsassistentFarbe does. Only features that currently return appearance
        /// values are changed and logged. The target colour is logged as -1 for each component, and
        /// the values read back after removal form the "Neu" line.
        /// </summary>
        private void BohrungsassistentFarbeLoeschen(System.Array ArrEnumName, System.Array ArrEnumWert, System.Array ArrEnumbol)
        {
            double dblB;
            double dblG;
            double dblR;
            SolidWorks.Interop.sldworks.IModelDocExtension swModExt;

            string strRowFormat = "{0,120}";
            swModExt = (SolidWorks.Interop.sldworks.IModelDocExtension)IswModel.Extension;
            int intB;
            int intG;
            int intR;
            int WzdType;
            string strFeatureZeile;

            SolidWorks.Interop.sldworks.IFeature swFeat;
            SolidWorks.Interop.sldworks.SelectionMgr swSelMgr = (SolidWorks.Interop.sldworks.SelectionMgr)IswModel.SelectionManager;
            swFeat = (SolidWorks.Interop.sldworks.IFeature)IswModel.IFirstFeature();
            dblR = -1;
            dblG = -1;
            dblB = -1;
            var Config = IswModel.GetConfigurationNames();
            SolidWorks.Interop.sldworks.IWizardHoleFeatureData2
                hole;
            System.Array Appearance;

            try
            {
                if (!swApp.CommandInProgress)
                    swApp.CommandInProgress = true;
                while (!Information.IsNothing(swFeat))
                {
                    if (Operators.CompareString(swFeat.GetTypeName2(), "HoleWzd", false) == 0)
                    {
                        hole = (SolidWorks.Interop.sldworks.IWizardHoleFeatureData2)swFeat.GetDefinition();
                        if (!Information.IsNothing(hole))
                        {
                            // WzdType is assigned from the hole type, but no branch here depends
                            // on it.
                            WzdType = hole.Type;
                            Appearance = (System.Array)swFeat.GetMaterialPropertyValues2(1, Config);
                            if (!Information.IsNothing(Appearance))
                            {
                                strFeatureZeile = string.Format(strRowFormat, "Feature Name: " + swFeat.Name) + string.Format(strRowFormat, "   WizHole.Type: " + Conversions.ToString(hole.Type));
                                intR = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(0), 255));
                                intG = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(1), 255));
                                intB = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(2), 255));
                                lstMelroVan.Items.Add("Alt: " + strFeatureZeile + "        dblR: " + Conversions.ToString(intR) + "   dblG: " + Conversions.ToString(intG) + " dblB:  " + Conversions.ToString(intB));
                                lstMelroVan.Items.Add("Soll: " + strFeatureZeile + "        dblR: " + Conversions.ToString(dblR) + "   dblG: " + Conversions.ToString(dblG) + " dblB:  " + Conversions.ToString(dblB));
                                swFeat.RemoveMaterialProperty2(1, Config);
                                // Reading the appearance again after removal shows what the
                                // feature reports now; if nothing comes back, no "Neu" line is
                                // written.
                                Appearance = (System.Array)swFeat.GetMaterialPropertyValues2(1, Config);
                                if (!Information.IsNothing(Appearance))
                                {
                                    intR = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(0), 255));
                                    intG = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(1), 255));
                                    intB = Conversions.ToInteger(Operators.MultiplyObject(Appearance.GetValue(2), 255));
                                    lstMelroVan.Items.Add("Neu: " + strFeatureZeile + "        dblR: " + Conversions.ToString(intR) + "   dblG: " + Conversions.ToString(intG) + " dblB:  " + Conversions.ToString(intB));
                                    lstMelroVan.Items.Add("...............");
                                    lstMelroVan.SelectedIndex = lstMelroVan.Items.Count - 1;
                                }
                                // Each changed feature gets its own redraw and rebuild, in
                                // addition to the final ones after the walk.
                                IswModel.GraphicsRedraw2();
                                IswModel.EditRebuild3();
                            }
                        }
                    }
                    swFeat = (SolidWorks.Interop.sldworks.IFeature)swFeat.GetNextFeature();
                }
                if (swApp.CommandInProgress)
                    swApp.CommandInProgress = false;
                IswModel.GraphicsRedraw2();
                IswModel.EditRebuild3();
            }

            catch (Exception ex)
            {
                // An exception ends the walk; features handled before it stay without their
                // appearance.
                ProjectData.SetProjectError(ex);
                if (swApp.CommandInProgress)
                    swApp.CommandInProgress = false;
                lstMelroVan.Items.Add("BohrungsassistentFarbeLoeschen: ::::::::::::::::::::::::::::::  " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Saves, closes and reopens the active document as the "Speichern", "Schliessen" and
        /// "Öffnen" rows say. Only the exact text "True" switches a step on, and a missing row
        /// leaves it off. A read-only document or a failed save ends the step before anything is
        /// closed. Reopening reuses a still-open document or opens ActDocPath again, then replaces
        /// IswModel so later chain steps work on it.
        /// </summary>
        private void SpeichernSchliessenOffnen(System.Array ArrEnumName, System.Array ArrEnumWert, System.Array ArrEnumbol)
        {
            int intWarnungen = 0, intFehler = 0;
            string mySave, myClose, strOpen;

            mySave = "";
            myClose = "";
            strOpen = "";
            // When a name appears more than once, the last value is used.
            for (int i = 0, loopTo = ArrEnumName.GetUpperBound(0); i <= loopTo; i++)
            {
                if (Operators.ConditionalCompareObjectEqual(ArrEnumName.GetValue(i), "Speichern", false))
                    mySave = Conversions.ToString(ArrEnumWert.GetValue(i));
                if (Operators.ConditionalCompareObjectEqual(ArrEnumName.GetValue(i), "Schliessen", false))
                    myClose = Conversions.ToString(ArrEnumWert.GetValue(i));
                if (Operators.ConditionalCompareObjectEqual(ArrEnumName.GetValue(i), "Öffnen", false))
                    strOpen = Conversions.ToString(ArrEnumWert.GetValue(i));
            }
            try
            {
                // Checked first, so a read-only document is neither saved, closed nor reopened.
                if (IswModel.IsOpenedReadOnly())
                {
                    lstMelroVan.Items.Add("Dokument ist ReadInly geöffnet!    ");
                    lstMelroVan.Items.Add(ActDocPath);
                    lstMelroVan.Items.Add("  **********************   Abgebrochen !!!   *****************************  ");
                    lstMelroVan.Items.Add("");
                    lstMelroVan.SelectedIndex = lstMelroVan.Items.Count - 1;
                    return;
                }
                // The comparison is case-sensitive: "true" or "TRUE" leave saving off.
                if (Operators.CompareString(mySave, "True", false) == 0)
                {
                    // Save3 fills the error and warning counts, and OpenDoc6 below reuses the same
                    // variables. A failed save stops here, so the unsaved document is not closed.
                    if (!IswModel.Save3(1, ref intFehler, ref intWarnungen))
                    {
                        lstMelroVan.Items.Add("Dokument ist nicht gespeichert !    " + ActDocPath);
                        lstMelroVan.Items.Add("  **********************   Abgebrochen !!!   *****************************  ");
                        lstMelroVan.Items.Add("");
                        lstMelroVan.SelectedIndex = lstMelroVan.Items.Count - 1;
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                if (Operators.CompareString(myClose, "True", false) == 0)
                    swApp.CloseDoc(ActDocName);
                if (Operators.CompareString(strOpen, "True", false) == 0)
                {
                    // When closing was off, ActivateDoc finds the document still open. Otherwise
                    // it is opened again from ActDocPath with its type ActDocTyp.
                    var swDoc = swApp.ActivateDoc(ActDocName);
                    if (Information.IsNothing(swDoc))
                        IswModel = (SolidWorks.Interop.sldworks.IModelDoc2)swApp.OpenDoc6(ActDocPath, ActDocTyp, 1, "", ref intFehler, ref intWarnungen);
                    else
                    {
                        IswModel = (SolidWorks.Interop.sldworks.IModelDoc2)swDoc;
                    }
                    // When opening fails, IswModel is left empty and the user is told by a message
                    // box.
                    if (Information.IsNothing(IswModel))
                        MessageBox.Show("Kann nicht öffnen: " + ActDocName);
                }
            }

            catch (Exception ex)
            {
                // Errors are only logged to the list, and the chain continues with its next
                // command.
                ProjectData.SetProjectError(ex);
                lstMelroVan.Items.Add("SpeichernSchliessenOffnen: ::::::::::::::::::::::::::::::  " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }
    }
}
