using System;
using System.Runtime.InteropServices;

using craftsBase.Interfaces;
using craftsBase.Modules;

using craftsMgt;
using craftsMgt.Database;

using saRecordLib;
using saXmlHtmlParser.Xml;

namespace dalririo.translated
{
	[ComVisible(true)]
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004BAB1")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class fm002706_code : CVbsFormModule, Ifm002706_code
	{
		#region auto generated

		private IWartungsAnlagen m_DataProxy = null;
		private CVbsDialogParameters Param {
			get {
				if (PARAM == null)
					return null;
				return (CVbsDialogParameters) PARAM;
			}
		}
		private IWartungsAnlagen Data {
			get {
				if (m_DataProxy == null) {
					// The record wrapper is created lazily on first access and reused after that.
					m_DataProxy = new CWartungsAnlagen((IsaRecord) DATA);
				}
				return m_DataProxy;
			}
		}
		
		public fm002706_code(CVbsBsh param_Bsh) : base(param_Bsh)
		{
			
		}
		#endregion

		
		#region vars

		private bool bModal { get; set; }
		private ICraftsSubForm Toolbar { get; set; }

		private WartStamm oWartung { get; set; }

		private IAdressen recKunde { get; set; }
		private IAdressen recKundeRng { get; set; }
		private IAdressen recStandort { get; set; }
		private IAdressen recHausMstr { get; set; }
		private IAdressen recMieter { get; set; }
		private IAdressen recXMonteur { get; set; }
		private IWartungsVertraege recVertrag { get; set; }
		private IWartungsObjekte recObjekt { get; set; }
		private IBelege recProjekt { get; set; }
		private IWartungsMeldungsZeilen recZeilen { get; set; }

		private string mHeute { get; set; }
		// Status des Subformular-Controls (Controls:1=FrmWZ,2=FrmMDU,3=FrmA,4=Wartung,5=FrmAuftrag,6=Meldung)
		private int mSubFormFocus { get; set; }
		// Dimensionen der Anlage, wird für Auswahlbox in FrmDialog benötigt

		private IsaXmlItem xDimensionen { get; set; }

		private bool mFilterArbeiten { get; set; }
		private bool mFilterMessdaten { get; set; }

		// ändern der Auftragsart
		private int mAuftragStatus { get; set; }

		#endregion


		#region public properties

		public string iconPath { get; set; }

		#endregion

		
		#region Moduleinstellungen

		public override void DalriRioMain()
		{
			bModal = false;
			FORM.Messages = true;
			FORM.Profile = @"..\VBS\FM002706.ini";
			FORM.GridColors = true;
			FORM.ValidateGrid = true;
			FORM.TableName = "WARTUNGSANLAGEN";
			FORM.GridName = "WARTUNGSANLAGEN";
			FORM.RecordFilter = false;
			// The key filter length of 8 matches the 8-digit object ident from Grid_GenKeyPrefix.
			FORM.KeyFilterLen = 8;
			FORM.SubFormVisible = true;
			FORM.GridVisible = true;
			FORM.PageTitles = "Meldungen=Störungen;Objektdaten=Einstellungen;Abrechnen=Aufträge;Objekt=Mieter;Monteur=Monteurhinweis;";
			// Klassen initialisieren
			this.oWartung = new WartStamm(this);
			// Datenbank einrichten
			this.recKunde = Create_Adressen();
			this.recKundeRng = this.recKunde.CreateNewInstance();
			this.recStandort = this.recKunde.CreateNewInstance();
			this.recHausMstr = this.recKunde.CreateNewInstance();
			this.recMieter = this.recKunde.CreateNewInstance();
			this.recXMonteur = this.recKunde.CreateNewInstance();
			this.recVertrag = Create_WartungsVertraege();
			this.recObjekt = Create_WartungsObjekte();
			this.recProjekt = Create_Belege();
			this.recZeilen = Create_WartungsMeldungsZeilen();
			// Formularvariable initialisieren
			this.mHeute = (string) this.BSH.DateStr("H");
			this.mSubFormFocus = 0;
			this.xDimensionen = Create_XmlItem();
			this.mFilterArbeiten = true;
			this.mFilterMessdaten = true;
			this.mAuftragStatus = 1;

			// Property Icon-Verzeichnis abfragen
			iconPath = BSH.Main.GetIconPath();
		}

		#endregion
		private fm002706_code ThisObject()
		{
			return this;
		}

		/// <summary>
		///   Formularnummer (für die Zuordnung weiterer Eigenschaften in der DB)
		///   @date 17.08.2012
		/// </summary>
		/// <returns>Die Nummer dieses Formulars</returns>
		public override int GetFormNo()
		{
			return 2706;
		}

		/// <summary>
		///   Wird vom Initialisierungs-Ereignis aufgerufen um beim Starten des Formulars ablaufende Anpassungen vorzunehmen
		///   @date 17.08.2012
		/// </summary>
		public override void OnInit()
		{
			string mObjektAfterglow = "";
			if (FORM.ParamExists)
			{
				// The object record is positioned from the dialog parameter. Without a parameter,
				// recObjekt stays where it was created, and every later lookup depends on that.
				this.recObjekt.SeekTo(((CVbsDialogParameters)this.Param).m_Objekt.Recno);
			}

			// Kunden auffinden
			if (this.recKunde.FindFirst(CVbsBase.KeyStr(this.recObjekt.m_KdNr, 15), 15))
			{
			}

			// Standort auffinden
			if (this.recStandort.FindFirst(CVbsBase.KeyStr(this.recObjekt.m_Standort, 15), 15))
			{
			}

			// Hausmeister auffinden
			if (this.recHausMstr.FindFirst(CVbsBase.KeyStr(this.recObjekt.m_HausMstr, 15), 15))
			{
			}

			// Vertrag auffinden
			if (this.recVertrag.FindFirst(SYSTEM.FormatLong(this.recObjekt.m_VertragId, 8), 8))
			{
			}

			// Projekt und Lager abfragen
			mObjektAfterglow = (string) this.BSH.GetFs99OptString(9900);
			// [*Fs99=".AnLa_Lager" <Optionen>]
			if (this.recProjekt.FindFirst(CVbsBase.KeyStr(mObjektAfterglow, 8) + " 0" + CVbsBase.KeyStr(mObjektAfterglow, 8), 18))
			{
			}

			// Toolbar erzeugen
			FORM.CreateToolbar();
			this.Toolbar = FORM.Toolbar;
			this.Toolbar.UpdateControls();

			FORM.AcceptEnabled = false;
			FORM.InsertEnabled = true;
			FORM.DeleteEnabled = true;
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = true;
			FORM.SearchEnabled = false;

			// The grid must be set up before switching to key 2 and moving to an installation. If
			// a record number above 0 is passed in, that row is selected.
			if (FORM.SetupGrid())
			{
				DATA.CurrentKey = 2;
				DATA.GoTop();

				// Page names here must match the PageTitles mapping set in DalriRioMain.
				FORM.DlgPages = "Anlagenteile;Wartung;Monteur;Anlagendaten;Messdaten;Objektdaten;Objekt;Meldungen;Abrechnen;";
				// Wechsel zu vorhandenen Recordset
				if (FORM.ParamExists)
					if (((CVbsDialogParameters)Param).m_AnlagenRecno > 0)
						DATA.SeekTo(Param.m_AnlagenRecno);
			}
			else
			{
				MsgBox("Error on SetupGrid");
			}
		}

		/// <summary>
		///   Wird vom Verlassens-Ereignis aufgerufen um beim Beenden des Formulars ablaufende Anpassungen vorzunehmen
		///   @date 17.08.2012
		/// </summary>
		public override void OnExit()
		{
			// The subform is detached before the record fields are cleared, so its callbacks no
			// longer reach released objects.
			FORM.SetSubForm("", 0, 0);

			this.oWartung = null;
			this.recKunde = null;
			this.xDimensionen.RemoveChilds();
			xDimensionen = null;
		}

		/// <summary>
		///   Aktualisiert das SubformContol
		///   @date 17.08.2012
		/// </summary>
		public void UpdateSubform()
		{
			if (FORM.SubFormPresent)
				FORM.SubForm.UpdateControls();
		}

		/// <summary>
		///   Wird aufgerufen, wenn sich der Inhalt eines Grid-Input-Buffers ändert (F8-Taste), bzw. zuvor gefüllt wird
		///   @date 17.08.2012
		/// </summary>
		public override void Grid_OnRecordChange()
		{
			FORM.StatusText = GetStatusText();

			// Mieter lesen
			if (this.recMieter.FindFirst(CVbsBase.KeyStr(this.Data.m_Mieter, 15), 15))
			{
			}

			// Rgempf lesen
			if (this.recKundeRng.FindFirst(CVbsBase.KeyStr(this.Data.m_KdNrRng, 15), 15))
			{
			}

			InitDimensionenArray(Data.m_Ident, xDimensionen);

			if (FORM.SubFormPresent)
				FORM.SubForm.UpdateControls();
		}

		/// <summary>
		///   Wird vom "Nach dem Löschen"-Ereignis aufgerufen um beim Löschen ablaufende Anpassungen vorzunehmen
		///   @date 17.08.2012
		/// </summary>
		public override void Grid_OnAfterDelete()
		{
			Grid_OnRecordChange();
		}

		/// <summary>
		///   Wird vom Drucken-Ereignis aufgerufen um Druckvorgänge vorzunehmen
		///   @date 17.08.2012
		/// </summary>
		public override void Grid_OnPrint()
		{
			OnCmdPrint();
		}

		/// <summary>
		///   Wird vom Doppelklick-Ereignis aufgerufen Aktionen vorzunehmen
		///   @date 17.08.2012
		/// </summary>
		public override void Grid_OnDblClk()
		{
			// In modal use, a double click accepts the row. Otherwise it opens the properties.
			if (this.bModal)
			{
				OnCmdAccept();
				return;
			}
			Grid_OnProperties();
		}

		/// <summary>
		///   Wird aufgerufen, wer der Benutzer die Einfügen-Funktion im Menü anwenden möchte
		///   @date 17.08.2012
		/// </summary>
		public override void OnCmdInsert()
		{
			if (FORM.InsertEnabled && FORM.GridVisible)
			{
				DATA.Insert();
			}
		}

		/// <summary>
		///   Wird aufgerufen, wer der Benutzer die Löschen-Funktion im Menü anwenden möchte
		///   @date 17.08.2012
		/// </summary>
		public override void OnCmdDelete()
		{
			if (FORM.DeleteEnabled && FORM.GridVisible)
			{
				DATA.Delete();
			}
		}

		/// <summary>
		///   Wird aufgerufen, wer der Benutzer die Drucken-Funktion im Menü anwenden möchte
		///   @date 17.08.2012
		/// </summary>
		public override void OnCmdPrint()
		{
			string mParamList = "";
			
			// String für ReportMenu
			string mReportMenu = "";
			string mReportList = "";
			
			int mFoundChoice = 0;
			var recBericht = Create_Berichte();
			recBericht.CurrentKey = 0;
			recBericht.FindFirst("27", 2);
			// Scans all report definitions whose number starts with "27". Only 2700 and 2705 go
			// into the top menu, and 2741–2750 go below a separator.
			while ((recBericht.Recno > 0 && CVbsBase.Left(recBericht.m_Nr, 2) == "27"))
			{
				if ((recBericht.m_Nr == "2700" || recBericht.m_Nr == "2705"))
					mReportMenu = mReportMenu + recBericht.m_Nr + " " + recBericht.m_Nr + "   " + recBericht.m_Titel + ";";
				if ((recBericht.m_Nr == "2741" || recBericht.m_Nr == "2742" || recBericht.m_Nr == "2743" || recBericht.m_Nr == "2744" || recBericht.m_Nr == "2745" || recBericht.m_Nr == "2746" || recBericht.m_Nr == "2747" || recBericht.m_Nr == "2748" || recBericht.m_Nr == "2749" || recBericht.m_Nr == "2750"))
					mReportList = mReportList + recBericht.m_Nr + " " + recBericht.m_Nr + "   " + recBericht.m_Titel + ";";
				recBericht.GoNext();
			}
			if (mReportList != "")
				mReportMenu = mReportMenu + "-;" + mReportList;
			// "Abbrechen" returns 100, which falls below 2700 and so starts no report.
			mReportMenu = mReportMenu + "-;100 Abbrechen;";
			mFoundChoice = GetMenuChoice(mReportMenu);
			if ((mFoundChoice >= 2700))
			{
				if ((mFoundChoice < 2900))
				{
					// Objekt-bezogene Parameter senden
					mParamList = "pIdent=" + CVbsBase.LTrim(SYSTEM.FormatLong(Data.m_Ident, 8)) + ";";
					// Report 2700 lists the whole object, so it takes the object's ident. All
					// other reports get the current installation's ident.
					if ((mFoundChoice == 2700))
					{
						// Gesamtliste der Anlagen ohne Data-Ident
						mParamList = "pIdent=" + CVbsBase.LTrim(SYSTEM.FormatLong(this.recObjekt.m_Ident, 8)) + ";";
					}
					BSH.ReportCall(this, mFoundChoice, mParamList);
				}
			}
		}

		/// <summary>
		///   Wird vom Spalten-Änderung-Ereignis aufgerufen um Werte entsprechend zu ändern
		///   @date 17.08.2012
		/// </summary>
		public override void Grid_OnColumnChange()
		{
			if (DATA.Focus)
			{
				// Search is enabled only on the fitter column (1013) and the installation type
				// column (2003), which both have lookup dialogs.
				switch (DATA.CurrentColumn)
				{
					case 1013:
						FORM.SearchEnabled = true;
						break;
						// Monteur
					case 2003:
						FORM.SearchEnabled = true;
						break;
						// Anlagentyp
					default:
						FORM.SearchEnabled = false;
						break;
				}
			}
		}

		/// <summary>
		///   Ruft zu anzeigende Status-Texte ab
		///   @date 17.08.2012
		/// </summary>
		/// <returns>Die anzuzeigenden Statustexte als String</returns>
		public string GetStatusText()
		{
            return "kein Status";
		}

		#region Ereignisse (craftsundcrafts.dll - ereignisse.cs - aus Funktion 2706 verschoben)

		/// <summary>
		///   Wird vom Löschen-Ereignis aufgerufen um beim Löschen ablaufende Anpassungen vorzunehmen
		///   @date 17.08.2012
		/// </summary>
		/// <returns>Erfolg oder Nichterfolg</returns>
		public override bool Grid_OnDeleteRecord()
		{
			if (!FORM.DeleteEnabled)
				return false;
			// An installation marked as in progress cannot be deleted, and the user sees a message
			// instead.
			if (Data.m_Vorgemerkt)
			{
				Confirm("", "Diese Anlage ist in Arbeit.");
				return false;
			}

			if (!AskDelete("Anlage löschen ?"))
				return false;
			// The delete goes through WartStamm using the ident, and this only happens after the
			// user confirms.
			this.oWartung.DeleteAnlagenRec(Data.m_Ident);

			return true;
		}

		/// <summary>
		///   Wird vom Einfügen-Ereignis aufgerufen um beim Einfügen ablaufende Anpassungen vorzunehmen
		///   @date 17.08.2012
		/// </summary>
		public override bool Grid_OnInsertRecord()
		{
			var mResult = false;
			mResult = false;

			// With the grid focused, a new installation is created from a chosen installation
			// type. Otherwise the insert goes to the subform page that has focus, using
			// mSubFormFocus and the control id.
			if (DATA.Focus)
			{
				IWartungsTypen recTyp = (IWartungsTypen) BSH.Main.Search_AnlagenTyp(this, 0);
				// If the type search is cancelled, the method returns false and nothing is
				// inserted.
				if (SYSTEM.IsEmpty(recTyp))
					return mResult;
				// A non-zero result moves to the new last row and puts the cursor on the
				// description column (1005).
				if (oWartung.InitNewAnlagenRec(this.recObjekt.m_Ident, recTyp) != 0)
				{
					DATA.GoBottom();
					DATA.CurrentColumn = 1005;
					FORM.SubForm.UpdateControls();
				}
			}
			else
			{
				// bin ich im Subformular -> entsprechende Funktion aufrufen
				if (this.mSubFormFocus == 1 && FORM.SubForm.FocusControl == 2001)
					OnInsert_Meldungen_C2001();
				if (this.mSubFormFocus == 3)
				{
					if (FORM.SubForm.FocusControl == 2001)
						OnInsert_Anlagenteile_C2001();
					if (FORM.SubForm.FocusControl == 2002)
						OnInsert_Anlagenteile_C2002();
				}

				if ((this.mSubFormFocus == 4) && (FORM.SubForm.FocusControl == 2002))
					OnInsert_Wartung_C2002();
				// Wartung Monteursleistung
				if ((this.mSubFormFocus == 5) && (FORM.SubForm.FocusControl == 2001))
					OnInsert_Abrechnen_C2001();
				// Auftraege
			}

			// The result is always false, so the grid itself never inserts a row. Records are
			// created only through the calls above.
			return mResult;
		}

		/// <summary>
		///   Generiert den Key-Prefix aus dem Grid zum ermitteln der Records im Grid
		///   @date 17.08.2012
		/// </summary>
		/// <returns>Der Key-Prefix als String</returns>
		public override string Grid_GenKeyPrefix()
		{
			// The grid shows only rows whose key starts with the 8-digit ident of the current
			// object.
			return SYSTEM.FormatLong(recObjekt.m_Ident, 8);
		}

		/// <summary>
		///   Ruft den Wert des Filters für die Record-Aktualisierung ab
		///   @date 17.08.2012
		/// </summary>
		/// <returns>Den aktuellen Filterinhalt als Bolean</returns>
		public override bool Grid_RecordFilter()
		{
			return false;
		}

		/// <summary>
		///   Wird vom "Bei Überprüfung"-Ereignis aufgerufen um ablaufende Anpassungen vorzunehmen
		///   @date 17.08.2012
		/// </summary>
		/// <returns>Erfolg oder Nichterfolg</returns>
		/// <reference>InputText,ReturnValue,GridColumnNo</reference>
		public override bool Grid_OnValidate()
		{
			// Empty input clears a date field. Any other input is normalised through DateStr
			// before it is stored.
			switch (DATA.InputCol)
			{
				// Anlagenbeschreibung
				case 1005:
					Data.m_Bez1 = DATA.InputText;
					DATA.Update();
					break;
				// Zusatzbezeichnung
				case 1006:
					Data.m_Bez2 = DATA.InputText;
					DATA.Update();
					break;
				// Inbetriebsetzungsdatum
				case 1007:
					// String-Validierung
					if (DATA.InputText == "")
						Data.m_Inbetrieb = "";
					else
						Data.m_Inbetrieb = (string) this.BSH.DateStr(DATA.InputText);
					DATA.Update();
					break;
				// Gewährleistungsdatum
				case 1008:
					// String-Validierung
					if (DATA.InputText == "")
						Data.m_Garantie = "";
					else
						Data.m_Garantie = (string) this.BSH.DateStr(DATA.InputText);
					DATA.Update();
					break;
				// Wartungsdatum letzte Wartung
				case 1009:
					// String-Validierung
					if (DATA.InputText == "")
						Data.m_Letzte = "";
					else
						Data.m_Letzte = (string) this.BSH.DateStr(DATA.InputText);
					DATA.Update();
					break;
				// Wartungsdatum nächste Wartung
				case 1010:
					// String-Validierung
					if (DATA.InputText == "")
						Data.m_Naechste = "";
					else
						Data.m_Naechste = (string) this.BSH.DateStr(DATA.InputText);
					DATA.Update();
					break;
				// Datum letzte Rechnung
				case 1026:
					// String-Validierung
					if (DATA.InputText == "")
						Data.m_RechDatum = "";
					else
						Data.m_RechDatum = (string) this.BSH.DateStr(DATA.InputText);
					DATA.Update();
					break;
				// Datum zweitletzter Rechnung
				case 1027:
					// String-Validierung
					if (DATA.InputText == "")
						Data.m_LRechDatum = "";
					else
						Data.m_LRechDatum = (string) this.BSH.DateStr(DATA.InputText);
					DATA.Update();
					break;
				case 1013:
					Data.m_Monteur = DATA.InputText;
					DATA.Update();
					break;
				// Anlagentyp
				case 2003:
					// A type change runs through ChangeTypeTo and is not written directly with
					// DATA.Update.
					ChangeTypeTo(DATA.InputText);
					break;
			}

			bool mResult = true;
			// The subform is refreshed after every validation, so its pages show the edited
			// values.
			UpdateSubform();
			return mResult;
		}

		#endregion

		
		#region DataCallback Subformular: Monteur (craftsund crafts - CR Wartung (craftsmgtmods.dll)

		public string CalcUserCol_Wartung_C2002(object oCtl, int nColID)
		{
			return private_CalcUserCol_Wartung_C2002(oCtl != null ? new CWartungsTodo(((IsaRecord) oCtl).innerRecord) : null, nColID);
		}

		private string private_CalcUserCol_Wartung_C2002(IWartungsTodo oCtl, int nColID)
		{
			string funcResult = "";
			switch (nColID)
			{
				// Todo
				case 2003:
					funcResult = oCtl.x_Lkz + oCtl.x_ArtNr;
					break;
				// Text
				case 2004:
					funcResult = oCtl.x_Bez1 + oCtl.x_Bez2 + oCtl.x_Merkmal;
					break;
				// Ansonsten
				default:
					funcResult = "";
					break;
			}

			return funcResult;
		}

		#endregion

		
		#region DataCallback Subformular: Anlagenteile (craftsund crafts - CT Anlagenteile (craftsmgtmods.dll)

		/// <summary>
		///   Wird für Datenanzeige aufgerufen
		///   @date 17.08.2012
		///   @project craftsundcrafts
		///   @file ereignisse.cs
		///   @class CT Anlagenteile
		///   @method CalcUserCol_Anlagenteile_C2001
		///   @param oCtl
		///   @param nColID
		///   @return String
		/// </summary>
		public string CalcUserCol_Anlagenteile_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Anlagenteile_C2001(oCtl != null ? new CWartungsPositionen(((IsaRecord) oCtl).innerRecord) : null, nColID);
		}

		private string private_CalcUserCol_Anlagenteile_C2001(IWartungsPositionen oCtl, int nColID)
		{
			string funcResult = "";
			switch (nColID)
			{
				// Teilart-Nr
				case 2003:
					funcResult = oCtl.x_Lkz + oCtl.x_ArtNr;
					break;
				// Anlagenteilbezeichnung
				case 2004:
					funcResult = oCtl.x_Bez1 + oCtl.x_Bez2 + oCtl.x_Merkmal;
					break;
				// Ansonsten
				default:
					// Unknown column ids show "Column" plus the 4-digit id, which makes unmapped
					// columns visible in the grid.
					funcResult = "Column " + SYSTEM.FormatLong(nColID, 4);
					break;
			}

			return funcResult;
		}

		#endregion

		
		#region DataCallback Subformular: Monteurendaten (craftsund crafts - CR Wartung (craftsmgtmods.dll)

		/// <summary>
		///   Wird generell benötigt
		///   @date 17.08.2012
		///   @project craftsundcrafts
		///   @file ereignisse.cs
		///   @class CR Wartung
		///   @method GetMonteurName
		///   @param mMonteur
		///   @return String
		/// </summary>
		public string GetMonteurName(string mMonteur)
		{
			// Key 6 finds fitter addresses by the prefix " 4" plus a 4-character fitter code,
			// comparing 6 characters. An unknown code gives an empty name.
			recXMonteur.CurrentKey = 6;
			if (recXMonteur.FindFirst(" 4" + CVbsBase.KeyStr(mMonteur, 4), 6))
				return (string) recXMonteur.m_Name1;
			else
				return "";
		}

		#endregion

		
		#region DataCallback Subformular: Anlagen Objekt (craftsund crafts - CR WartungsAnlagen (craftsmgtmods.dll)

		/// <summary>
		///   Wird für Datenanzeige aufgerufen
		///   @date 17.08.2012
		///   @project craftsundcrafts
		///   @file ereignisse.cs
		///   @class CR WartungsAnlagen
		///   @method Grid_CalcUserCol
		///   @param oCtl
		///   @param nColID
		///   @return String
		/// </summary>
		public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
		{
			string funcResult = "";
			funcResult = "";
			switch (nColId)
			{
				// Anlagentyp-Nr
				case 2003:
					IWartungsTypen recTyp = Create_WartungsTypen();
					recTyp.CurrentKey = 0;
					// Shows the type number for the type id. If the type is not found, the column
					// stays empty.
					if (recTyp.FindFirst(SYSTEM.FormatLong(Data.x_AnlTyp, 8), 8))
						funcResult = recTyp.m_Nr;
					break;
				// Anlagenicon-Nr
				case 2004:
					funcResult = iconPath + "16WARTU.ico";
					break;
			}

			return funcResult;
		}

		#endregion

		
		#region DataCallback Subformular: Anlagenwartungen (craftsund crafts - CR Wartung (craftsmgtmods.dll)

		/// <summary>
		///   Wird für Datenanzeige aufgerufen
		///   @date 17.08.2012
		///   @project craftsundcrafts
		///   @file ereignisse.cs
		///   @class CR Wartung
		///   @method CalcUserCol_Wartung_C2001
		///   @param oCtl
		///   @param nColID
		///   @return String
		/// </summary>
		public string CalcUserCol_Wartung_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Wartung_C2001(oCtl != null ? new CWartungsTurnus(((IsaRecord) oCtl).innerRecord) : null, nColID);
		}

		private string private_CalcUserCol_Wartung_C2001(IWartungsTurnus oCtl, int nColID)
		{
			string funcResult = "";
			switch (nColID)
			{
				// Monat
				case 2003:
					// The month is expected as a two-digit string from "01" to "12". Any other
					// value shows empty.
					switch (oCtl.x_Monat)
					{
						case "01":
							funcResult = "Januar";
							break;
						case "02":
							funcResult = "Februar";
							break;
						case "03":
							funcResult = "März";
							break;
						case "04":
							funcResult = "April";
							break;
						case "05":
							funcResult = "Mai";
							break;
						case "06":
							funcResult = "Juni";
							break;
						case "07":
							funcResult = "Juli";
							break;
						case "08":
							funcResult = "August";
							break;
						case "09":
							funcResult = "September";
							break;
						case "10":
							funcResult = "Oktober";
							break;
						case "11":
							funcResult = "November";
							break;
						case "12":
							funcResult = "Dezember";
							break;
						default:
							funcResult = "";
							break;
					}

					break;
				// Ansonsten
				default:
					funcResult = "Column " + SYSTEM.FormatLong(nColID, 4);
					break;
			}

			return funcResult;
		}

		#endregion

		
		#region DataCallback Objektliste (craftsund crafts - CL Objekt (craftsmgtmods.dll)

		/// <summary>
		///   Prüft ein Datum auf 00.00.0000, gibt so Leerstring zurück
		///   @date 17.08.2012
		///   @project craftsundcrafts
		///   @file ereignisse.cs
		///   @class CL Objekt
		///   @method GetDatum
		///   @param mDatum
		///   @return String
		/// </summary>
		public string GetDatum(string mDatum)
		{
			string funcResult = "";
			funcResult = mDatum;
			// The all-zero date is shown as empty.
			if (mDatum == "00.00.0000")
				funcResult = "";
			return funcResult;
		}

		/// <summary>
		///   Liest Bezeichung des Projekts oder Lagerkonto
		///   @date 17.08.2012
		///   @project craftsundcrafts
		///   @file ereignisse.cs
		///   @class CL Objekt
		///   @method GetProjekt
		///   @return String
		/// </summary>
		public string GetProjekt()
		{
			string funcResult = "";
			string mFs99 = "";
			mFs99 = (string) this.BSH.GetFs99OptString(9900);
			// [*Fs99=".AnLa_Lager" <Optionen>]
			var recBeleg = Create_Belege();
			if (recBeleg.FindFirst(CVbsBase.KeyStr(mFs99, 8) + " 0" + CVbsBase.KeyStr(mFs99, 8), 18))
			{
				funcResult = recBeleg.m_PRJNR + " " + recBeleg.m_BETREFF1;
			}
			else
			{
				funcResult = "";
			}

			return funcResult;
		}

		#endregion

		/// <summary>
		///   Erstellt ein Array mit den verwendeten Dimensionen aus der Anlagentabelle
		///   @date 17.08.2012
		/// </summary>
		/// <param name="mAnlagenIdent">Die Id der Anlage</param>
		/// <param name="x">An Array dem die Daten übergeben werden sollen.</param>
		/// <returns>Erfolg oder Nichterfolg</returns>
		/// <reference>i,X,DIM</reference>
		public bool InitDimensionenArray(int mAnlagenIdent, object x)
		{
			return private_InitDimensionenArray(mAnlagenIdent, x != null ? (IsaXmlItem)x : null);
		}

		private bool private_InitDimensionenArray(int mAnlagenIdent, IsaXmlItem x)
		{
			string mBez = "";
			int mCount = 0;
			var recDimension = Create_WartungsDimensionen();
			// Children are cleared before the lookup, so an installation without dimensions leaves
			// the list empty instead of showing the previous one.
			x.RemoveChilds();
			recDimension.CurrentKey = 1;
			if (!recDimension.FindFirst(SYSTEM.FormatLong(mAnlagenIdent, 8), 8))
				return false;

			mCount = 0;
			mBez = "";
			// Only consecutive duplicates are skipped. This works because key 1 returns the rows
			// grouped by designation order. Entries get the keys "0", "1", … in the order they are
			// found.
			while ((recDimension.Recno > 0 && recDimension.m_AnlagenId == mAnlagenIdent))
			{
				if (mBez != recDimension.m_Bez)
				{
					x.Set(CVbsBase.CStr(mCount), recDimension.m_Bez);
					mCount = mCount + 1;
				}

				mBez = recDimension.m_Bez;
				recDimension.GoNext();
			}

			x.Name = "Dimensionen";
			return true;
		}

		/// <summary>
		///   Wird generell benötigt
		///   @date 17.08.2012
		///   @project craftsundcrafts
		///   @file ereignisse.cs
		///   @class CR Wartung
		///   @method SavedLeft
		///   @param c
		///   @param n
		///   @return String
		/// </summary>
		public string SavedLeft(string c, int n)
		{
			// Pads with spaces and then cuts to exactly n characters. For example, ("12", 4) gives
			// "12  ".
			return CVbsBase.Left(CVbsBase.CStr(c) + Space(n), n);
		}

		#region Objektezuordnung von 2707 Neuanlage Wartungsvertrag

		/// <summary>
		///   Wird generell benötigt
		///   @date: 17.08.2012
		/// </summary>
		public string GetMeldungsZeilen(object recMeld)
		{
			return private_GetMeldungsZeilen(recMeld != null ? new CWartungsMeldungen(((IsaRecord) recMeld).innerRecord) : null);
		}

		private string private_GetMeldungsZeilen(IWartungsMeldungen recMeld)
		{
			string funcResult = "";
			string mText = "";
			string mCr = "";
			// A report without a record position has no lines, so it returns an empty text.
			if (recMeld.Recno == 0)
				return "";
			// WaitCount is raised around the scan and lowered afterwards. A failure inside the
			// loop would skip the decrement.
			WaitCount = WaitCount + 1;
			mCr = CVbsBase.CHR(13) + CVbsBase.CHR(10);
			// Uses the same key layout as SaveMeldungsZeilen. Both places have to change together,
			// or saved lines are no longer found.
			string searchString = SYSTEM.FormatLong(recMeld.m_AnlagenId, 8) + CVbsBase.Right(recMeld.m_Datum, 4) + "-" + CVbsBase.Right(CVbsBase.Left(recMeld.m_Datum, 5), 2) + "-" + CVbsBase.Left(recMeld.m_Datum, 2) + SYSTEM.FormatLong(recMeld.m_LfdNr, 8);
			recZeilen.FindFirst(CVbsBase.KeyStr(searchString, 26), 26);
			// The loop stops when the installation, date or report serial number changes, so only
			// this report's lines are joined.
			while ((recZeilen.Recno > 0 && recZeilen.m_AnlagenId == recMeld.m_AnlagenId && recZeilen.m_Datum == recMeld.m_Datum && recZeilen.m_MeldLfdNr == recMeld.m_LfdNr))
			{
				if ((mText != ""))
					mText = mText + mCr;
				mText = mText + recZeilen.m_Bemerkung;
				recZeilen.GoNext();
			}

			WaitCount = WaitCount - 1;
			funcResult = mText;
			return funcResult;
		}

		/// <summary>
		///   Wird generell benötigt
		///   @date: 21.08.2012
		///   Speichert den Meldungstext zeilenweise mit laufender Zeilennummer
		/// </summary>
		public bool SaveMeldungsZeilen(object recMeld, string cText)
		{
			return private_SaveMeldungsZeilen(recMeld != null ? new CWartungsMeldungen(((IsaRecord) recMeld).innerRecord) : null, cText);
		}

		private bool private_SaveMeldungsZeilen(IWartungsMeldungen recMeld, string cText)
		{
			string keyStr = "";
			int memoLineCount = 0;
			int lineCounter = 0;
			var memo = Create_TextML();
			memo.Text = cText;
			memoLineCount = memo.LineCount;
			lineCounter = 0;
			// Builds the 26-character key: 8-digit installation id, then the date as yyyy-MM-dd,
			// then the 8-digit serial number. For example, a date of "05.03.2012" becomes
			// "2012-03-05". The date must be in dd.MM.yyyy form for the slices to land right.
			keyStr = SYSTEM.FormatLong(recMeld.m_AnlagenId, 8) + CVbsBase.Right(recMeld.m_Datum, 4) + "-" + CVbsBase.Right(CVbsBase.Left(recMeld.m_Datum, 5), 2) + "-" + CVbsBase.Left(recMeld.m_Datum, 2) + SYSTEM.FormatLong(recMeld.m_LfdNr, 8);
			// Deletes every existing line of this report before writing, so a shorter text leaves
			// no stale lines behind. FindFirst is repeated until no record with the 26-character
			// prefix remains.
			while (recZeilen.FindFirst(CVbsBase.KeyStr(keyStr, 26), 26))
			{
				recZeilen.Delete();
			}
			// Pro vorhandener Zeile im Memofeld 
			while (lineCounter < memoLineCount & lineCounter < 101)
			{
				// The lookup key is the 26-character report prefix plus a 4-digit line number, and
				// all 30 characters are compared.
				if (!recZeilen.FindFirst(CVbsBase.KeyStr(keyStr, 26) + SYSTEM.FormatLong(lineCounter + 1, 4), 30))
				{
					// Key-Value vorbelegen
					recZeilen.o_AnlagenId = recMeld.m_AnlagenId;
					recZeilen.o_Datum = recMeld.m_Datum;
					recZeilen.o_MeldLfdNr = recMeld.m_LfdNr;
					recZeilen.o_LfdNr = lineCounter + 1;
					recZeilen.Insert();
				}

				// The memo's line index is zero-based while the stored line number is one-based,
				// so memo line 0 becomes line number 1.
				recZeilen.o_Bemerkung = memo.Line(lineCounter);
				recZeilen.Update();
				lineCounter = lineCounter + 1;
			}

			return true;
		}

		/// <summary>
		///   Wird generell benötigt
		///   @date 17.08.2012
		/// </summary>
		public string GetKundenAdresse()
		{
			// The postcode is padded and cut to 8 characters and then right-trimmed, so longer
			// postcodes are shortened.
			return recKunde.m_DESTDEBNR + "   " + recKunde.m_Name1 + " ; " + recKunde.m_Strasse + " ; " + CVbsBase.RTrim(SavedLeft((string) (recKunde.m_Plz + Space(8)), 8)) + " " + recKunde.m_Ort;
		}

		/// <summary>
		///   Wird generell benötigt
		///   @date 17.08.2012
		/// </summary>
		public string GetStandortAdresse()
		{
			return recStandort.m_DESTDEBNR + "   " + recStandort.m_Name1 + " ; " + recStandort.m_Strasse + " ; " + CVbsBase.RTrim(SavedLeft((string) (recStandort.m_Plz + Space(8)), 8)) + " " + recStandort.m_Ort;
		}

		/// <summary>
		///   Wird generell benötigt
		///   @date 17.08.2012
		/// </summary>
		public double GetDauer(object Termin)
		{
			return private_GetDauer(Termin != null ? new CResPlandaten(((IsaRecord) Termin).innerRecord) : null);
		}

		private double private_GetDauer(IResPlandaten Termin)
		{
			double funcResult = 0d;
			double mDauer = 0d;
			double mTmp = 0d;
			// The duration in hours is the end hour minus the start hour, then corrected by the
			// minute difference.
			mDauer = 1d * (SYSTEM.CastLong(Termin.m_ES) - SYSTEM.CastLong(Termin.m_SS));
			// positiv oder negativ
			if (SYSTEM.CastLong(Termin.m_EM) - SYSTEM.CastLong(Termin.m_SM) < 0)
			{
				mTmp = (SYSTEM.CastLong(Termin.m_SM) - SYSTEM.CastLong(Termin.m_EM)) * 1d / 60d;
				mDauer = mDauer - mTmp;
			}
			else
			{
				mTmp = (SYSTEM.CastLong(Termin.m_EM) - SYSTEM.CastLong(Termin.m_SM)) * 1d / 60d;
				mDauer = mDauer + mTmp;
			}

			// Zero or negative durations, such as an end before the start, are reported as 0.
			if (mDauer > 0d)
			{
				funcResult = mDauer;
			}
			else
			{
				funcResult = 0d;
			}

			return funcResult;
		}

		/// <summary>
		///   Wird generell benötigt
		///   @date 17.08.2012
		/// </summary>
		public string GetComboText(object Ctl, int nDimension)
		{
			return private_GetComboText(Ctl != null ? (IVbsCombobox)Ctl : null, nDimension);
		}

		private string private_GetComboText(IVbsCombobox Ctl, int nDimension)
		{
			string funcResult = "";
			int i = 0;
			string cItem = "";
			string mDimension = "";
			// The list is cleared first, so the count test below is always true and the list is
			// rebuilt on every call.
			Ctl.CbResetContent();
			mDimension = "";
			if (Ctl.CbGetCount == 0)
			{
				switch (nDimension)
				{
					case 1:
						// Only dimensions 1 to 5 are supported. Any other number leaves the
						// record's own value out of the list.
						if (Data.m_Dimension1 != "")
							mDimension = CVbsBase.CStr(Data.m_Dimension1);
						break;
					case 2:
						if (Data.m_Dimension2 != "")
							mDimension = CVbsBase.CStr(Data.m_Dimension2);
						break;
					case 3:
						if (Data.m_Dimension3 != "")
							mDimension = CVbsBase.CStr(Data.m_Dimension3);
						break;
					case 4:
						if (Data.m_Dimension4 != "")
							mDimension = CVbsBase.CStr(Data.m_Dimension4);
						break;
					case 5:
						if (Data.m_Dimension5 != "")
							mDimension = CVbsBase.CStr(Data.m_Dimension5);
						break;
				}

				// erste Auswahlmöglichkeit ist immer eigene Dimension, wenn vorhanden
				if (mDimension != "")
					Ctl.CbAppendString(CVbsBase.CStr(mDimension));

				// wenn noch leer einfügen da es reichen kann, einfach die dimension nicht auszufüllen
				Ctl.CbAppendString("");
				i = 0;
				// Reads keys "0" to "100" from xDimensionen, matching the numbering used by
				// InitDimensionenArray. Gaps and the record's own value are skipped, so no entry
				// appears twice.
				while (i <= 100)
				{
					cItem = CVbsBase.CStr(xDimensionen.Get(CVbsBase.CStr(i)));
					if (cItem != "" & cItem != mDimension)
						Ctl.CbAppendString(CVbsBase.CStr(cItem));
					i++;
				}

				// ersten Eintrag in der Combobox defaultmäßig selektieren
				Ctl.CbSelectedIndex = 0;
			}

			funcResult = Ctl.CbSelectedText;
			return funcResult;
		}

		/// <summary>
		///   Wird generell benötigt
		///   @date 23.08.2012
		/// </summary>
		public string CalcUserCol_Abrechnen_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Abrechnen_C2001(oCtl != null ? new CWartungsAuftraege(((IsaRecord) oCtl).innerRecord) : null, nColID);
		}

		private string private_CalcUserCol_Abrechnen_C2001(IWartungsAuftraege oCtl, int nColID)
		{
			string funcResult = "";
			switch (nColID)
			{
				// Monteur
				case 2003:
					funcResult = GetMonteurName(oCtl.x_Monteur);
					break;
				// Belegart
				case 2004:
					// Only document type " 1", with a leading space, is shown as an invoice.
					if (oCtl.x_BelArt == " 1")
					{
						funcResult = "Rechnung";
					}
					else
					{
						funcResult = "";
					}

					break;
				// Art
				case 2005:
					switch (oCtl.x_Art)
					{
						case 0:
							funcResult = "Kleine Wartung";
							break;
						case 1:
							funcResult = "Grosse Wartung";
							break;
						case 2:
							funcResult = "Reparatur";
							break;
						default:
							funcResult = "";
							break;
					}

					break;
				// Status
				case 2006:
					switch (oCtl.x_Status)
					{
						case 1:
							funcResult = "Offen";
							break;
						case 2:
							funcResult = "Ausgeführt";
							break;
						case 3:
							funcResult = "Abgeschlossen";
							break;
						default:
							funcResult = "";
							break;
					}

					break;
				// Icon
				case 2007:
					// Art 2 (repair) gets the repair icon, and every other kind gets the
					// maintenance icon.
					if (oCtl.x_Art == 2)
					{
						funcResult = @"..\icons\16RAUFTR.ico";
					}
					else
					{
						funcResult = @"..\icons\16WAUFTR.ico";
					}

					break;
				// MFR-Status
				case 2008:
					funcResult = oWartung.GetMfrStatusText2(oCtl.x_MfrStatus);
					break;
				// Ansonsten
				default:
					funcResult = "";
					break;
			}

			return funcResult;
		}

		/// <summary>
		///   Wird generell benötigt
		///   @date 23.08.2012
		/// </summary>
		public string CalcUserCol_Meldungen_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Meldungen_C2001(oCtl != null ? new CWartungsMeldungen(((IsaRecord) oCtl).innerRecord) : null, nColID);
		}

		private string private_CalcUserCol_Meldungen_C2001(IWartungsMeldungen oCtl, int nColID)
		{
			string funcResult = "";
			funcResult = "";
			switch (nColID)
			{
				// Status
				case 2005:
					switch (oCtl.x_Status)
					{
						case 1:
							funcResult = "Angennomen";
							break;
						case 2:
							funcResult = "Terminiert";
							break;
						case 3:
							funcResult = "Beauftragt";
							break;
						case 4:
							funcResult = "Arbeit ausgeführt";
							break;
						case 5:
							funcResult = "Abgeschlossen";
							break;
					}

					break;
				// Auftrags-Art
				case 2004:
					// An order id of 0 means no order is linked, so the column stays empty. The
					// lookup result is not checked before the record fields are read.
					if (oCtl.x_AuftragId != 0)
					{
						IWartungsAuftraege recAuftrag = Create_WartungsAuftraege();
						recAuftrag.FindFirst(SYSTEM.FormatLong(oCtl.x_AuftragId, 8), 8);
						switch (recAuftrag.m_Art)
						{
							case 0:
								funcResult = "W (K)";
								break;
							case 1:
								funcResult = "W (G)";
								break;
							case 2:
								funcResult = "R";
								break;
						}
					}

					break;
				// Auftrags-Nr
				case 2003:
					if (oCtl.x_AuftragId != 0)
					{
						IWartungsAuftraege recAuftrag = Create_WartungsAuftraege();
						recAuftrag.FindFirst(SYSTEM.FormatLong(oCtl.x_AuftragId, 8), 8);
						funcResult = recAuftrag.m_Nr;
					}

					break;
			}

			return funcResult;
		}

		/// <summary>
		///   Wird generell benötigt
		///   @date 17.08.2012
		///   Prüft eine Zahl auf 0, gibt so Leerstring zurück
		/// </summary>
		public string GetZahl(string mZahl)
		{
			string funcResult = "";
			funcResult = mZahl;
			// Any value that converts to 0, such as "0,00", is shown as empty.
			if (SYSTEM.CastDouble(mZahl) == 0d)
				funcResult = "";
			return funcResult;
		}

		#endregion
	}
}
