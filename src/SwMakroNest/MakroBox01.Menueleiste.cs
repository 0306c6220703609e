/*
 * Handles the macro window's menu bar. Each click refreshes the active SolidWorks document through
 * ActivatedDoc, then drops the SolidWorks reference, and then acts on the clicked item's Name. The
 * auto mode toggled here is stored in the settings and picks the part, assembly or drawing chain
 * from ActDocTyp.
 */
using SolidWorks.Interop.sldworks;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SwMakroNest.My;

namespace SwMakroNest
{
    public partial class MakroBox01 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets swApp to null, so the first branch always runs: SolidWorksDa becomes false, true is
		/// returned, both panels turn DeepSkyBlue and the title is rebuilt from the ActDoc fields.
		/// </summary>
		private bool SolidWorksSetNothing()
		{

			// SolidWorksDa = did user start SolidWorks or not?

			bool functionReturnValue = false;

			try
			{
				if (!Information.IsNothing(swApp))
					swApp = null;

				if (Information.IsNothing(swApp))
				{
					SolidWorksDa = false;
					functionReturnValue = true;
					flpMelroVan.BackColor = System.Drawing.Color.DeepSkyBlue;
					MenuStripMakroKette.BackColor = System.Drawing.Color.DeepSkyBlue;
				}
				else
				{
					SolidWorksDa = true;
					flpMelroVan.BackColor = System.Drawing.Color.SkyBlue;
					MenuStripMakroKette.BackColor = System.Drawing.Color.SkyBlue;
				}

				this.Text = " MakroBox02:   " + "Hallo " + BenutzerName + " ! " + "    Du bist auf:  " + PcName + "     Actives Document ist:  " + ActDocName + "     " + ActDocExt;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				MessageBox.Show(" SolidWorksSetNothing: " + ex.Message);
				ProjectData.ClearProjectError();
			}

			return functionReturnValue;
		}

		/// <summary>
		/// Keeps the calling thread busy, with the wait cursor shown, until the current time passes
		/// end; zero or negative seconds end almost at once.
		/// </summary>
		private void Wait(double Seconds)
		{
			var end = DateAndTime.Now.AddSeconds(Seconds);
			Cursor = Cursors.WaitCursor;
			while (DateTime.Compare(DateAndTime.Now, end) <= 0)
			{
			}

			Cursor = DefaultCursor;
		}

		// Diese Prozedur steuert den Aufruf der einzelnen Makros
		private void MenuStripMakroKette_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{

			Cursor = Cursors.WaitCursor;
			// The document is read before the reference is dropped, so ActDocTyp is current for
			// the auto branch below.
			ActivatedDoc(lstMelroVan);
			SolidWorksSetNothing();

			if (DateTime.Now.Month > 7 & DateTime.Now.Year > 2023)
			{
				MessageBox.Show("Expiry date: 01.08.2024. 'kontakt@beispiel.example'");
			}
			else
			{

				try
				{
					TreeViewMKPub = null;
					string sClicked = e.ClickedItem.Name;
					// Only the listed names act; parents such as TsmBasicMakros or
					// TsmEinstellungen match no case and only reset the cursor.
					switch (sClicked ?? "")
					{
						case "TsmMakro":
                            {
								MakroKetteEin("TsmMakro");
								break;
							}

						case "TsmSldPrt":
                            {
								MakroKetteEin("TsmSldPrt");
								break;
							}

						case "TsmSldAsm":
                            {
								MakroKetteEin("TsmSldAsm");
								break;
							}

						case "TsmSldDrw":
                            {
								MakroKetteEin("TsmSldDrw");
								break;
							}

						case "TsmAnsicht":
                            {
								StandardGrosse(null, null);
								break;
							}

						case "TsmMakrosAuto":
                            {
								// Turning auto on switches to the chain for ActDocTyp 1, 2 or 3
								// unless flpMelroVan.AccessibleName already names it. For example,
								// a part (1) on a panel marked SldPrt is not reloaded.
								if (bolMakroAuto)
								{
									// ausschalten
									setTing.MakroAuto = "False";
									setTing.Save();
									bolMakroAuto = false;
									MakroKetteEin("TsmMakro");
								}
								else
								{
									// einschalten
									bolMakroAuto = true;
									setTing.MakroAuto = "True";
									setTing.Save();
									if (ActDocTyp == 1 & (flpMelroVan.AccessibleName ?? "") != "SldPrt")
                                    {
										MakroKetteEin("TsmSldPrt");
									}

									if (ActDocTyp == 2 & (flpMelroVan.AccessibleName ?? "") != "SldAsm")
                                    {
										MakroKetteEin("TsmSldAsm");
									}

									if (ActDocTyp == 3 & (flpMelroVan.AccessibleName ?? "") != "SldDrw")
                                    {
										MakroKetteEin("TsmSldDrw");
									}
								}

								break;
							}
					}
					Cursor = Cursors.Default;
				}
				catch (Exception ex)
				{
					// The exception is recorded in the Visual Basic Err state, shown, and cleared
					// again, so the click ends without rethrowing.
					ProjectData.SetProjectError(ex);
					Cursor = Cursors.Default;
					MessageBox.Show("MenuStripMakroKette_ItemClicked: " + ex.Message);
					ProjectData.ClearProjectError();
				}
			}
		}

	}

}
