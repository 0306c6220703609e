/*
 * Builds, sizes and places the macro window and connects it to SolidWorks. On Load the menu bar is
 * built, and its item Names are what the click handler switches on. The window is then moved to
 * the screen chosen in the settings. ActivateSolidWorks obtains the application object through
 * COM. ActivatedDoc reads the active document's path, folder, name, extension and type into the
 * shared ActDoc fields, and these fields then choose which chain MakroKetteEin loads.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SwMakroNest
{
	[DesignerGenerated()]
	public partial class MakroBox01 : System.Windows.Forms.Form
	{
		private SolidWorks.Interop.sldworks.SldWorks swApp;
		private My.MySettings setTing;
		private bool SolidWorksDa;
		/// <summary>
		/// Target screen size; the form is made 40 pixels narrower and 80 lower, giving 1880 by
		/// 1000.
		/// </summary>
		private readonly long FormBreite;
		private readonly long FormHohe;
		private readonly long TabLeft;
		private readonly long TabTop;
		private readonly long TabBreite;
		private readonly long TabHohe;
		private readonly string BenutzerName;
		private readonly string PcName;
		private SolidWorks.Interop.sldworks.IModelDoc2 IswModel;
		private SolidWorks.Interop.sldworks.IDrawingDoc IswDrawing;
		private SolidWorks.Interop.sldworks.IAssemblyDoc swAssy;
		/// <summary>
		/// The ActDoc fields hold "-x-" until ActivatedDoc reads a document, and keep their last
		/// values when no document is open.
		/// </summary>
		private string ActDocNameExt;
		private string ActDocName;
		private string ActDocPath;
		private string ActDocOrdner;
		/// <summary>
		/// Value from IModelDoc2.GetType; the code treats 1 as part, 2 as assembly and 3 as
		/// drawing, and 0 means nothing read yet.
		/// </summary>
		private int ActDocTyp;
		private string ActDocExt;
		private readonly string ConnString;
		private string[] EigenArr;
		private bool bolSaveAsk;
		private System.Windows.Forms.ListBox lstMelroVan;
		private string MakroKetteNamePub;
		private string CfName;
		/// <summary>
		/// Twenty-one command display names, filled by CommNameArray during Load.
		/// </summary>
		private string[] CommandNameArr;
		private System.Windows.Forms.TreeView TreeViewMKPub;
		private string strBereichPub;
		private SolidWorks.Interop.sldworks.IView[] ArrViews;
		private string[] strBlatt;
		private string strBlattAkt;
		private string strBomName;
		/// <summary>
		/// True while the form is the active window, kept by the Activated and Deactivate handlers.
		/// </summary>
		public bool bolFrmActiv;
		/// <summary>
		/// Mirrors the MakroAuto setting, which is stored as the string "True" or "False".
		/// </summary>
		public bool bolMakroAuto;
		private System.ComponentModel.IContainer components;

		public MakroBox01()
		{
			Load += new System.EventHandler(MyTowar_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(MyForm_KeyDown);
			Activated += new System.EventHandler(MakroBox01_Activated);
			Deactivate += new System.EventHandler(MakroBox01_Deactivate);
			setTing = new My.MySettings();
			// Under Mono, Save writes every setting that still holds its default value as empty;
			// setting each once to its own value keeps them.
			foreach (System.Configuration.SettingsProperty Einstellung in setTing.Properties)
				setTing[Einstellung.Name] = setTing[Einstellung.Name];
			FormBreite = 1920L;
			FormHohe = 1080L;
			TabLeft = 10L;
			TabTop = 30L;
			TabBreite = 1910L;
			TabHohe = 995L;
			// Environ returns an empty string for an unset variable, which then shows in the
			// window title.
			BenutzerName = Microsoft.VisualBasic.Interaction.Environ("USERNAME");
			PcName = Microsoft.VisualBasic.Interaction.Environ("COMPUTERNAME");
			ActDocNameExt = "-x-";
			ActDocName = "-x-";
			ActDocPath = "-x-";
			ActDocOrdner = "-x-";
			ActDocTyp = 0;
			ActDocExt = "-x-";
			ConnString = "Data Source=MelroVanData.db;Version=3";
			bolSaveAsk = true;
			MakroKetteNamePub = null;
			CfName = null;
			TreeViewMKPub = null;
			strBereichPub = "-x-";
			ArrViews = null;
			strBlatt = null;
			strBlattAkt = null;
			strBomName = "-x-";
			// This call is required by the designer.
			InitializeComponent();
			TabellenErstellen();
		}

		private void MakroBox01_Activated(object sender, System.EventArgs e)
		{
			bolFrmActiv = true;
		}

		private void MakroBox01_Deactivate(object sender, System.EventArgs e)
		{
			bolFrmActiv = false;
		}

		private void MyForm_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void MyTowar_Load(object sender, System.EventArgs e)
		{
			if (DateTime.Now.Month > 7 & DateTime.Now.Year > 2023)
			{
				MessageBox.Show("Expiry date: 01.08.2024. 'support@makrobox.example'");
			}

			// Each top-level Name must match a case in MenuStripMakroKette_ItemClicked, since that
			// handler switches on Name, not Text.
			var MakrosAlle = new ToolStripMenuItem();
			var MakrosTeile = new ToolStripMenuItem();
			var MakrosBaugruppe = new ToolStripMenuItem();
			var MakrosZeichnungen = new ToolStripMenuItem();
			var BasicMakros = new ToolStripMenuItem();
			var EinstMakros = new ToolStripMenuItem();
			var GrafikEinstellen = new ToolStripMenuItem();
			var Öffnung = new ToolStripMenuItem();
			var MakrosAuto = new ToolStripMenuItem();
			var AnsichtGrosse = new ToolStripMenuItem();
			// 'Makro Button
			MakrosAlle.Name = "TsmMakro";
			MakrosAlle.Text = "Makros Alle";
			// 'Teile Button
			MakrosTeile.Name = "TsmSldPrt";
			MakrosTeile.Text = "Makros Teile";
			// 'Baugruppe Button
			MakrosBaugruppe.Name = "TsmSldAsm";
			MakrosBaugruppe.Text = "Makros Baugruppe";
			// 'Zeichung Button
			MakrosZeichnungen.Name = "TsmSldDrw";
			MakrosZeichnungen.Text = "Makros Zeichnungen";
			// 'Wechsl Makro nach SW Button
			MakrosAuto.Name = "TsmMakrosAuto";
			MakrosAuto.Text = "Makros nach SW aktives Dokument";
			// 'Makros Erstellen Button
			BasicMakros.Name = "TsmBasicMakros";
			BasicMakros.Text = "Makros Erstellen";
			// Drop-down entries carry their key in Name, and mostly in Tag too; clicks on them go
			// to Menu_DropDownItemmClicked, attached below.
			var GrundMakros = BasicMakros.DropDownItems.Add("Grund Makros");
			GrundMakros.Tag = "TsdGrundMakros";
			GrundMakros.Name = "TsdGrundMakros";
			var ErweiterteMakros = BasicMakros.DropDownItems.Add("Erweiterte Makros");
			ErweiterteMakros.Tag = "TsdErweiterteMakros";
			ErweiterteMakros.Name = "TsdErweiterteMakros";
			// 'Einstellungen
			EinstMakros.Name = "TsmEinstellungen";
			EinstMakros.Text = "Einstellungen";
			var MakroSortierung = EinstMakros.DropDownItems.Add("Makro Sortierung");
			MakroSortierung.Tag = "TsddMeineEinstellungen";
			MakroSortierung.Name = "TsddMeineEinstellungen";
			var BlattFormate = EinstMakros.DropDownItems.Add("Blatt Formate");
			BlattFormate.Name = "TsddBlattFormate";
			var StuecklisteVorlage = EinstMakros.DropDownItems.Add("Stückliste Vorlage");
			StuecklisteVorlage.Name = "TsddStuecklisteVorlage";
			var EigenschaftenA = EinstMakros.DropDownItems.Add("Eigenschaften A");
			EigenschaftenA.Name = "TsddEigTblA";
			var EigenschaftenB = EinstMakros.DropDownItems.Add("Eigenschaften B");
			EigenschaftenB.Name = "TsddEigTblB";
			var EigenschaftenC = EinstMakros.DropDownItems.Add("Eigenschaften C");
			EigenschaftenC.Name = "TsddEigTblC";
			// 'Grafik Ändern
			GrafikEinstellen.Name = "TsmGrafikEinstellen";
			GrafikEinstellen.Text = "Makro Fläche Grosse";
			var BreitePlus = GrafikEinstellen.DropDownItems.Add("Makro Anzahl pro Zeile = +1");
			BreitePlus.Tag = "TsdBreite+";
			BreitePlus.Name = "TsdBreite+";
			var BreiteMinus = GrafikEinstellen.DropDownItems.Add("Makro Anzahl pro Zeile = -1");
			BreiteMinus.Tag = "TsdBreite-";
			BreiteMinus.Name = "TsdBreite-";
			var HohePlus = GrafikEinstellen.DropDownItems.Add("Makro Fläche Höhe = +1");
			HohePlus.Tag = "TsdHohe+";
			HohePlus.Name = "TsdHohe+";
			var HoheMinus = GrafikEinstellen.DropDownItems.Add("Makro Fläche Höhe = -1");
			HoheMinus.Tag = "TsdHohe-";
			HoheMinus.Name = "TsdHohe-";
			// 'Öffnung Ändern
			Öffnung.Name = "Offnungsbildschirm";
			Öffnung.Text = "Öffnungsbildschirm";
			var SchirmAuto = Öffnung.DropDownItems.Add("Auto");
			SchirmAuto.Tag = "TsdSchirm0";
			SchirmAuto.Name = "TsdSchirm0";
			var Schirm1 = Öffnung.DropDownItems.Add("Bildschirm 1");
			Schirm1.Tag = "TsdSchirm1";
			Schirm1.Name = "TsdSchirm1";
			var Schirm2 = Öffnung.DropDownItems.Add("Bildschirm 2");
			Schirm2.Tag = "TsdSchirm2";
			Schirm2.Name = "TsdSchirm2";
			var Schirm3 = Öffnung.DropDownItems.Add("Bildschirm 3");
			Schirm3.Tag = "TsdSchirm3";
			Schirm3.Name = "TsdSchirm3";
			// 'Grosse neu
			AnsichtGrosse.Name = "TsmAnsicht";
			AnsichtGrosse.Text = "Grosse 1920x1080";
			MenuStripMakroKette.Items.Add(MakrosAlle);
			MenuStripMakroKette.Items.Add(MakrosTeile);
			MenuStripMakroKette.Items.Add(MakrosBaugruppe);
			MenuStripMakroKette.Items.Add(MakrosZeichnungen);
			MenuStripMakroKette.Items.Add(MakrosAuto);
			MenuStripMakroKette.Items.Add(BasicMakros);
			MenuStripMakroKette.Items.Add(EinstMakros);
			MenuStripMakroKette.Items.Add(GrafikEinstellen);
			MenuStripMakroKette.Items.Add(Öffnung);
			MenuStripMakroKette.Items.Add(AnsichtGrosse);
			CommNameArray(ref CommandNameArr);
			// The type test guards the cast; all ten items added above are ToolStripMenuItem and
			// pass it.
			foreach (ToolStripItem ToolstripItem in MenuStripMakroKette.Items)
			{
				if (ToolstripItem is ToolStripMenuItem)
				{
					((ToolStripMenuItem)ToolstripItem).DropDownItemClicked += Menu_DropDownItemmClicked;
				}
			}
			this.AutoScroll = false;
			this.Left = 20;
			this.Top = 20;
			// 1920 - 40 = 1880 wide and 1080 - 80 = 1000 high.
			this.Width =  (int) (FormBreite - 40L);
			this.Height = (int)(FormHohe - 80L);

			try
			{
				// GrosseStandard places the window and loads all macros. SolidWorksSetNothing then
				// clears swApp, so the test below finds it null and connects afresh.
				GrosseStandard(null, null);
				SolidWorksSetNothing();
				if (Microsoft.VisualBasic.Information.IsNothing(swApp))
				{
					ActivateSolidWorks();
					ActivatedDoc(lstMelroVan);
					SolidWorksSetNothing();
					string MakroAuto = setTing.MakroAuto;
					// The comparison is case-sensitive, so only the exact text "True" turns auto
					// on. With auto on, ActDocTyp 2 loads the assembly chain, and a type outside 1
					// to 3, such as 0 with no document, adds no chain.
					bolMakroAuto = string.Compare(MakroAuto, "True", false) == 0;
					if ((string.Compare(MakroAuto, "True", false) == 0))
					{
						if ((ActDocTyp == 1))
							MakroKetteEin("TsmSldPrt");
						if ((ActDocTyp == 2))
							MakroKetteEin("TsmSldAsm");
						if ((ActDocTyp == 3))
							MakroKetteEin("TsmSldDrw");
					}
					else
					{
						MakroKetteEin("TsmMakro");
					}

				}
				else
				{
					MakroKetteEin("TsmMakro");
				}

			}
			catch (Exception E)
			{
				// The exception is not shown; only a fixed message appears.
				MessageBox.Show("Fehler bei Form Öffnung!");
			}
		}

		private void CommNameArray(ref string[] CommandNameArr)
		{
			try
			{
				// CopyArray keeps any old entries while resizing to 21 slots, but indexes 0 to 20
				// are all overwritten below.
				CommandNameArr = (string[])Utils.CopyArray(CommandNameArr, new string[21]);
				CommandNameArr[0] = "Ansicht bereinigen";
				CommandNameArr[1] = "Ansicht Tangentiale Kante";
				CommandNameArr[2] = "Bemassung Genauigkeit";
				CommandNameArr[3] = "Bemassung Pfeilseite";
				CommandNameArr[4] = "Bemassung Pfeile Typ";
				CommandNameArr[5] = "Bemassung Text";
				CommandNameArr[6] = "Bemassung Text zentrieren";
				CommandNameArr[7] = "Bemassung Toleranz";
				CommandNameArr[8] = "Dokument Anzeigestatus Normteile";
				CommandNameArr[9] = "Dokument Einblenden Alles";
				CommandNameArr[10] = "Dokument ausblenden einblenden";
				CommandNameArr[11] = "Dokument Zeichnung Struktur";
				CommandNameArr[12] = "Dokument Blatt einstellen";
				CommandNameArr[13] = "Dokument ExcludeFromCutList";
				CommandNameArr[14] = "Dokument Eigenschaften";
				CommandNameArr[15] = "Dokument Eigenschaften aus Tabelle";
				CommandNameArr[16] = "Stückliste Einfügen";
				CommandNameArr[17] = "Stückliste mit Ansichten verbinden";
				CommandNameArr[18] = "Bohrungsassistent Farbe";
				CommandNameArr[19] = "Bohrungsassistent Farbe Löschen";
				CommandNameArr[20] = "Speichern Schliessen Öffnen";

			}
			catch (Exception ExCep)
			{
				MessageBox.Show("CommNameArray: " + ExCep.Message);
			}

		}

		/// <summary>
		/// Finds the screen under the window, moves the window to the screen named by
		/// BildSchirmToOpen with a 20-pixel margin, and then loads all macros.
		/// </summary>
		private void GrosseStandard(object sender, EventArgs e)
		{
			try
			{
				int Zaehler = 0;
				// Room for six screens; a seventh would index past the arrays and end in the catch
				// message.
				long[] X = new long[6];
				long[] Y = new long[6];
				long[] Z = new long[6];
				long[] W = new long[6];
				int BildschirmAkt = 0;
				System.Drawing.Rectangle ScreenA1 = Screen.PrimaryScreen.WorkingArea;
				Screen[] screens = Screen.AllScreens;
				foreach (Screen screen in screens)
				{
					ScreenA1 = screen.WorkingArea;
					X[Zaehler] = ScreenA1.X;
					Y[Zaehler] = ScreenA1.Y;
					Z[Zaehler] = ScreenA1.Height;
					W[Zaehler] = ScreenA1.Width;
					Zaehler = Zaehler + 1;
				}

				// Zaehler becomes the last valid index, for example 1 with two screens.
				Zaehler = Zaehler - 1;
				// BildschirmAkt is the zero-based index of the screen the window stands on, so
				// setting "0" keeps the window on its current screen.
				for (int i = 0, loopTo = Zaehler; i <= loopTo; i++)
				{
					// Only the horizontal span is tested. With two 1920-wide screens at X 0 and
					// 1920, a Left of 2000 gives index 1; a Left on no screen leaves index 0.
					if ((this.Left >= X[i] & this.Left < (X[i] + W[i])))
						BildschirmAkt = i;
				}

				string strBildschirm = setTing.BildSchirmToOpen;
				switch (strBildschirm ?? "")
				{
					case "0":
						{
							// Falls back to the first screen when the index exceeds the last one.
							if (BildschirmAkt > Zaehler)
								BildschirmAkt = 0;
							// Example: for a screen at X 1920, Y 0, the window goes to 1940, 20.
							this.Left = (int)(X[BildschirmAkt] + 20L);
							this.Top = (int)(Y[BildschirmAkt] + 20L);
							break;
						}

					// Cases "1" to "3" are one-based screen numbers, so the array index is one
					// less; a missing screen leaves X and Y at 0, giving position 20,20. Any other
					// setting value leaves the position unchanged.
					case "1":
						{
							this.Left = (int)(X[0] + 20L);
							this.Top = (int)(Y[0] + 20L);
							break;
						}

					case "2":
						{
							this.Left = (int)(X[1] + 20L);
							this.Top = (int)(Y[1] + 20L);
							break;
						}

					case "3":
						{
							this.Left = (int)(X[2] + 20L);
							this.Top = (int)(Y[2] + 20L);
							break;
						}
				}

				MakroKetteEin("TsmMakro");
			}
			catch (Exception ExCep)
			{
				MessageBox.Show("GrosseStandard: " + ExCep.Message);
			}
		}

		/// <summary>
		/// Restores the 1880 by 1000 size without moving the window, then reloads all macros; the
		/// TsmAnsicht menu item calls it with null arguments.
		/// </summary>
		private void StandardGrosse(object sender, EventArgs e)
		{
			try
			{
				this.Width =  (int)(FormBreite - 40L);
				this.Height = (int)(FormHohe - 80L);
				MakroKetteEin("TsmMakro");
			}
			catch (Exception ExCep)
			{
				MessageBox.Show("StandardGrosse: " + ExCep.Message);
			}
		}

		/// <summary>
		/// Returns true only when SolidWorks is reachable and has an active document. That document
		/// is then read into the ActDoc fields and listed in lstAct.
		/// </summary>
		private bool ActivatedDoc(ListBox lstAct)
		{
			bool ActOk = false;
			try
			{
				if (Microsoft.VisualBasic.Information.IsNothing(swApp))
					ActivateSolidWorks();
				// SolidWorksDa comes from ActivateSolidWorks; when it is false, lstMelroVan is
				// flashed red for one second through Wait instead.
				if (!SolidWorksDa)
				{
					MessageBox.Show(" SolidWorks kann nicht aktiviert werden!!!   ");
					this.Cursor = Cursors.Default;
					lstMelroVan.BackColor = System.Drawing.Color.Red;
					lstMelroVan.Refresh();
					Wait(1);
					lstMelroVan.BackColor = System.Drawing.Color.White;
					lstMelroVan.Refresh();
				}
				else
				{
					// ActiveDoc is null when no document is open, which skips the block and leaves
					// ActOk false.
					IswModel = (SolidWorks.Interop.sldworks.IModelDoc2)swApp.ActiveDoc;
					string[] StrAnzahl;
					int intActDocPath;
					// ***************************************************************************
					if ((IswModel != null))
					{
						ActDocPath = IswModel.GetPathName();
						// Example: "C:\Teile\Box.SLDPRT" splits into three parts, so intActDocPath
						// is 1, ActDocOrdner becomes "C:\Teile" and ActDocNameExt becomes
						// "Box.SLDPRT". An empty path gives one empty part, intActDocPath -1 and
						// an empty folder.
						StrAnzahl = ActDocPath.Split('\\');
						// The loop below rejoins every part but the file name, so ActDocOrdner is the
						// folder of the document.
						intActDocPath = StrAnzahl.GetUpperBound(0) - 1;
						ActDocOrdner = StrAnzahl[0];
						for (int i = 1, loopTo = intActDocPath; i <= loopTo; i++)
							ActDocOrdner = ActDocOrdner + @"\" + StrAnzahl[i];
						ActDocNameExt = StrAnzahl[StrAnzahl.GetUpperBound(0)];
						// Assumes a six-character extension with a dot in front, such as "SLDPRT":
						// for "Box.SLDPRT" the extension is "SLDPRT" and the name is "Box". A
						// document never saved has an empty path, and so an empty name.
						ActDocExt = Strings.Right(ActDocNameExt, 6);
						ActDocName = Strings.Left(ActDocNameExt, Math.Max(Strings.Len(ActDocNameExt) - 7, 0));
						ActDocTyp = IswModel.GetType();
						lstAct.Items.Clear();
						lstAct.Items.Add(" ActDocName     = " + ActDocName);
						lstAct.Items.Add(" ActDocPath     = " + ActDocPath);
						lstAct.Items.Add(" ActDocOrdner     = " + ActDocOrdner);
						lstAct.Items.Add(" intActDocPath  = " + Conversions.ToString(intActDocPath));
						lstAct.Items.Add(" ActDocTyp      = " + Conversions.ToString(ActDocTyp));
						lstAct.Items.Add(" ActDocExt      = " + ActDocExt);
						lstAct.Items.Add("");
						// Selecting the last, empty entry scrolls the list to its end.
						lstAct.SelectedIndex = lstAct.Items.Count - 1;
						ActOk = true;
					}

					this.Text = " MakroBox02:   Hallo " + BenutzerName + " !     Du bist auf:  " + PcName + "     Actives Document ist:  " + ActDocName + "     " + ActDocExt;
					if (DateTime.Now.Month > 6 & DateTime.Now.Year > 2023)
						this.Text = " MakroBox02:   Hallo " + BenutzerName + " !     Du bist auf:  " + PcName + "     Actives Document ist:  " + ActDocName + "     " + ActDocExt + "Expiry date: 01.08.2024. 'support@makrobox.example'";
				}
			}
			// ***************************************************************************
			catch (Exception ExCep)
			{
				MessageBox.Show("ActiveDoc: " + ExCep.Message);
			}

			return ActOk;
		}

		/// <summary>
		/// On success SolidWorksDa turns true, the panels turn SkyBlue and true is returned.
		/// </summary>
		private bool ActivateSolidWorks()
		{
			bool Aktiv = false;
			// *************************************************************************
			try
			{
				// The as cast yields null when the object is not an ISldWorks, and setting Visible
				// on null then throws. A failed GetObject throws as well; either way the catch
				// shows a message and false is returned with SolidWorksDa unchanged.
				swApp = (SolidWorks.Interop.sldworks.SldWorks)(Microsoft.VisualBasic.Interaction.GetObject("", "SldWorks.Application") as SolidWorks.Interop.sldworks.ISldWorks);
				swApp.Visible = true;
				if (Microsoft.VisualBasic.Information.IsNothing(swApp))
				{
					swApp.Visible = true;
					Aktiv = false;
					SolidWorksDa = false;
					flpMelroVan.BackColor = System.Drawing.Color.DeepSkyBlue;
					MenuStripMakroKette.BackColor = System.Drawing.Color.DeepSkyBlue;
				}
				else
				{
					Aktiv = true;
					SolidWorksDa = true;
					flpMelroVan.BackColor = System.Drawing.Color.SkyBlue;
					MenuStripMakroKette.BackColor = System.Drawing.Color.SkyBlue;
				}
			}
			catch (Exception Ex)
			{
				MessageBox.Show(" ActivateSolidWorks: " + Ex.Message);
			}

			return Aktiv;
		}
	}
}
