using craftsBase;
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;
using System.Runtime.InteropServices;
using System;
using System.Xml.Xsl;


namespace dalririo.translated //ORIGINAL_CODE: CS_70 
{//ORIGINAL_CODE: CS_71 

	/*Sie duerfen dieses Formular nicht aendern ! Benutzen Sie Vererbung(Extends-Konstrukt)*/

	[ComVisible(true) , Guid("7435426D-10C0-4B3A-9CA3-BF800004B291") , ClassInterface(ClassInterfaceType.None) ]//ORIGINAL_CODE: CS_73 
	public class fm004004_code : CVbsFormModule, Ifm004004_code
	{//ORIGINAL_CODE: CS_74 


		private craftsMgt.Database.IBelRaum m_DataProxy;//ORIGINAL_CODE: CS_76 
		public fm004004_code (CVbsBsh param_Bsh) : base(param_Bsh)
		{//ORIGINAL_CODE: CS_75 
		}//ORIGINAL_CODE: CS_77 

		//############　은행<DataProxy>　############//ORIGINAL_CODE: CS_78 
		private craftsMgt.Database.IBelRaum Data
		{//ORIGINAL_CODE: CS_79 
			get
			{//ORIGINAL_CODE: CS_80 
				if(m_DataProxy == null)
				{//ORIGINAL_CODE: CS_81 
					m_DataProxy = new craftsMgt.Database.CBelRaum(base.DATA);
				}//ORIGINAL_CODE: CS_82 
				return m_DataProxy;
			}//ORIGINAL_CODE: CS_83 
		}//ORIGINAL_CODE: CS_84 
		//############　은행<Param>　############//ORIGINAL_CODE: CS_88 
		private dalririo.translated.fm004000_code_classes.FM004004 Param
		{//ORIGINAL_CODE: CS_89 
			get
			{//ORIGINAL_CODE: CS_90 
				// The cast fails at run time if the form was opened with a parameter object of
				// another type; null is passed through so callers can test FORM.ParamExists first.
				return (PARAM==null ? null : (dalririo.translated.fm004000_code_classes.FM004004)(PARAM));
			}//ORIGINAL_CODE: CS_91 
		}//ORIGINAL_CODE: CS_92 
		//############　은행<Properties>　############//ORIGINAL_CODE: CS_93 
		//############　은행<MethodWrapper>　############//ORIGINAL_CODE: CS_94 
		public string mBelegKey{ get; set; } // ORIGINAL_CODE: [Public ][Variable] mBelegKey As String
		public bool bModal{ get; set; } // ORIGINAL_CODE: [Public ][Variable] bModal As Boolean
		public ICraftsSubForm Toolbar{ get; set; } // ORIGINAL_CODE: [Public ][Variable] Toolbar As ICraftsSubForm
		public craftsMgt.Database.IBelRaum recBR{ get; set; } // ORIGINAL_CODE: [Public ][Variable] recBR As IBelRaum
		public string iconPath{ get; set; } // ORIGINAL_CODE: [Public ][Variable] iconPath As String
		public override void DalriRioMain()
		{//ORIGINAL_CODE: CS_95 
			FORM.Messages = true;	// ORIGINAL_CODE:DalriRioMain
			FORM.Profile = "..\\VBS\\FM004004.ini";	// ORIGINAL_CODE:DalriRioMain
			FORM.GridColors = true;	// ORIGINAL_CODE:DalriRioMain
			FORM.ValidateGrid = true;	// ORIGINAL_CODE:DalriRioMain
			FORM.TableName = "BELRAUM";	// ORIGINAL_CODE:DalriRioMain
			FORM.GridName = "BELRAUM";	// ORIGINAL_CODE:DalriRioMain
			FORM.RecordFilter = false;	// ORIGINAL_CODE:DalriRioMain
			// Matches the 18-character document key built in OnInit, so the grid shows only rows
			// of the current document.
			FORM.KeyFilterLen = 18;	// ORIGINAL_CODE:DalriRioMain
			FORM.SubFormVisible = false;	// ORIGINAL_CODE:DalriRioMain
			FORM.GridVisible = true;	// ORIGINAL_CODE:DalriRioMain
			FORM.PageTitles = "";	// ORIGINAL_CODE:DalriRioMain
			recBR = Create_BelRaum();	// ORIGINAL_CODE:DalriRioMain
			iconPath = BSH.Main.GetIconPath();	// ORIGINAL_CODE:DalriRioMain
		}//ORIGINAL_CODE: CS_96 


		/**/private fm004004_code ThisObject()//ORIGINAL_CODE: CS_98 
		{//ORIGINAL_CODE: CS_99 
			return this;
		}//ORIGINAL_CODE: CS_100 


		public override int GetFormNo()
		{//ORIGINAL_CODE: CS_102 
			return 4004;
		}//ORIGINAL_CODE: CS_103 

		public override void OnInit()
		{//ORIGINAL_CODE: CS_109 
			int lSeek = 0;

			lSeek = 0;
			if(FORM.ParamExists)
			{//ORIGINAL_CODE: CS_112 
				bModal = true;
				lSeek = Param.m_Data.Recno;
			}//ORIGINAL_CODE: CS_113 
			else
			{//ORIGINAL_CODE: CS_114 
				MsgBox("Für dieses Formular sind Parameter erforderlich.");
				FORM.Close();
				return;
			}//ORIGINAL_CODE: CS_115 
			// The document key is 18 characters: project number padded to 8, document type to 2
			// and document number to 8. Searches with length 18 therefore match every room and
			// component of this document.
			mBelegKey = CVbsBase.KeyStr(Param.m_Vorlauf.m_PRJNR, 8) + CVbsBase.KeyStr(Param.m_Vorlauf.m_BELEGART, 2) + CVbsBase.KeyStr(Param.m_Vorlauf.m_BELEGNR, 8);
			FORM.CreateToolbar();
			Toolbar = FORM.Toolbar;
			Toolbar.UpdateControls();
			FORM.AcceptEnabled = true;
			FORM.InsertEnabled = BoolNot(Param.m_ReadOnly);
			FORM.DeleteEnabled = BoolNot(Param.m_ReadOnly);
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = false;
			if(FORM.SetupGrid())
			{//ORIGINAL_CODE: CS_119 
				DATA.CurrentKey = 0;
				// The cursor starts on the last row unless the caller passed a record to return
				// to.
				DATA.GoBottom();
				if(lSeek > 0)
				{//ORIGINAL_CODE: CS_120 
					DATA.SeekTo(lSeek);
				}//ORIGINAL_CODE: CS_121 

				FORM.DlgPages = "(auto)";

				// Rooms and components are created on open only when a room number was passed and
				// the form is writable; the component is checked only after the room exists or was
				// just created.
				if((CVbsBase.LTrim(Param.m_RaumNr) != "" && (Param.m_ReadOnly) == false) == true)
				{//ORIGINAL_CODE: CS_123 
					recBR.CurrentKey = 0;
					// Key 0 with length 24 matches the document key plus the 6-character room
					// number, so any row of that room counts as found, including its component
					// rows.
					if(BoolNot(recBR.FindFirst(mBelegKey + CVbsBase.KeyStr(Param.m_RaumNr, 6), 24)))
					{//ORIGINAL_CODE: CS_124 
						ErrichteRaum(Param.m_RaumNr);
						if(BoolNot(recBR.FindFirst(mBelegKey + CVbsBase.KeyStr(Param.m_RaumNr, 6), 24)))
						{
							return;
						}

					}//ORIGINAL_CODE: CS_125 
					// Length 30 adds the 6-character component number, so this matches exactly one
					// component row of the room.
					if((CVbsBase.LTrim(Param.m_Bauteil) != "" && (BoolNot(recBR.FindFirst(mBelegKey + CVbsBase.KeyStr(Param.m_RaumNr, 6) + CVbsBase.KeyStr(Param.m_Bauteil, 6), 30))) == true) == true)
					{//ORIGINAL_CODE: CS_126 
						ErrichteTeil(Param.m_RaumNr, Param.m_Bauteil);

					}//ORIGINAL_CODE: CS_127 
				}//ORIGINAL_CODE: CS_128 
			}//ORIGINAL_CODE: CS_133 
		}//ORIGINAL_CODE: CS_134 


		public override void OnExit()
		{//ORIGINAL_CODE: CS_137 
			// Removes the toolbar subform when the form closes.
			FORM.SetSubForm("", 0, 0);
		}//ORIGINAL_CODE: CS_138 


		public override void Grid_OnDblClk()
		{//ORIGINAL_CODE: CS_140 
			if(bModal)
			{//ORIGINAL_CODE: CS_141 
				OnCmdAccept();
			}//ORIGINAL_CODE: CS_142 
		}//ORIGINAL_CODE: CS_143 


		public override void OnCmdInsert()
		{//ORIGINAL_CODE: CS_145 
			if(FORM.InsertEnabled && FORM.GridVisible)
			{//ORIGINAL_CODE: CS_146 
				DATA.Insert();
			}//ORIGINAL_CODE: CS_147 
		}//ORIGINAL_CODE: CS_148 


		public override void OnCmdDelete()
		{//ORIGINAL_CODE: CS_153 
			if(FORM.DeleteEnabled && FORM.GridVisible)
			{//ORIGINAL_CODE: CS_154 
				DATA.Delete();
			}//ORIGINAL_CODE: CS_155 
		}//ORIGINAL_CODE: CS_156 


		public override void OnCmdAccept()
		{//ORIGINAL_CODE: CS_158 
			if(FORM.AcceptEnabled && FORM.GridVisible && Data.Recno > 0)
			{//ORIGINAL_CODE: CS_159 
				DATA.Update();
				if(FORM.ParamExists)
				{//ORIGINAL_CODE: CS_160 
					Param.m_Data.SeekTo(DATA.Recno);
					Param.SetSuccess();
				}//ORIGINAL_CODE: CS_161 
			}//ORIGINAL_CODE: CS_162 
			// A modal form closes even when nothing was accepted, for example when the grid is
			// empty.
			if(bModal)
			{//ORIGINAL_CODE: CS_163 
				FORM.EndModal();
			}//ORIGINAL_CODE: CS_164 
		}//ORIGINAL_CODE: CS_165 


		public override bool Grid_OnDeleteRecord()
		{//ORIGINAL_CODE: CS_184 
			bool Grid_OnDeleteRecord = default;
			bool bResult = false;

			if(BoolNot(FORM.DeleteEnabled))
			{//ORIGINAL_CODE: CS_186 
				Grid_OnDeleteRecord = false;
				return Grid_OnDeleteRecord;
			}//ORIGINAL_CODE: CS_187 
			if(Param.m_ReadOnly)
			{//ORIGINAL_CODE: CS_188 
				Grid_OnDeleteRecord = false;
				return Grid_OnDeleteRecord;
			}//ORIGINAL_CODE: CS_189 
			// An empty component number marks a room row. Key 0 sorts components after their room,
			// so the last row found for this room is a component whenever one exists.
			if(Data.m_Bauteil == "")
			{//ORIGINAL_CODE: CS_190 
				craftsMgt.Database.IBelRaum recBR = Create_BelRaum();
				recBR.CurrentKey = 0;
				// The room number is padded to 6 so the prefix is 24 characters, the same as the
				// search length.
				recBR.FindLast(mBelegKey + CVbsBase.KeyStr(Data.m_RaumNr, 6), 24);
				if(recBR.m_Bauteil != "")
				{//ORIGINAL_CODE: CS_191 
					Confirm("", "Bitte zuerst die Bauteile löschen.");
					Grid_OnDeleteRecord = false;
					return Grid_OnDeleteRecord;
				}//ORIGINAL_CODE: CS_192 
			}//ORIGINAL_CODE: CS_193 

			//ask for apply delete

			craftsMgt.Database.CBelMassRef recBM = Create_BelMassRef();
			// Key 3 on the measurement table is searched with the full 30-character
			// room-and-component key. Any hit means measurements exist and the row must stay.
			recBM.CurrentKey = 3;
			if(recBM.FindFirst(mBelegKey + CVbsBase.KeyStr(Data.m_RaumNr, 6) + CVbsBase.KeyStr(Data.m_Bauteil, 6), 30))
			{//ORIGINAL_CODE: CS_196 
				Confirm("", "Dieses Bauteil ist bereits aufgemessen.");
			}//ORIGINAL_CODE: CS_197 
			else
			{//ORIGINAL_CODE: CS_198 
				bResult = true;
			}//ORIGINAL_CODE: CS_199 
			if(bResult)
			{//ORIGINAL_CODE: CS_200 
				// The user is asked only after both the component check and the measurement check
				// have passed.
				bResult = AskDelete("");
			}//ORIGINAL_CODE: CS_201 
			if(bResult)
			{//ORIGINAL_CODE: CS_202 
				Param.m_Modified = true;
			}//ORIGINAL_CODE: CS_203 
			Grid_OnDeleteRecord = bResult;
			return Grid_OnDeleteRecord;
		}//ORIGINAL_CODE: CS_204 


		public override bool Grid_OnInsertRecord()
		{//ORIGINAL_CODE: CS_261 
			bool Grid_OnInsertRecord = default;
			craftsMgt.Database.IBelRaum recRaum = null;
			bool bResult = false;
			string gMenuStr = "";
			string bNewKey = "";


			if(Param.m_ReadOnly)
			{//ORIGINAL_CODE: CS_267 
				Grid_OnInsertRecord = false;
				return Grid_OnInsertRecord;
			}//ORIGINAL_CODE: CS_268 

			recRaum = Create_BelRaum();
			if(DATA.Recno > 0)
			{//ORIGINAL_CODE: CS_273 
				// With no current row there is no room to add a component to, so the leading dash
				// in the menu text disables the component entry.
				gMenuStr = "101 &Raum;102 &Bauteil;-;100 Abbrechen;";
			}//ORIGINAL_CODE: CS_274 
			else
			{//ORIGINAL_CODE: CS_275 
				gMenuStr = "101 &Raum;102 -&Bauteil;-;100 Abbrechen;";
			}//ORIGINAL_CODE: CS_276 


			switch(GetMenuChoice(gMenuStr))
			{//ORIGINAL_CODE: CS_277 
				
				case 101 : // ORIGINAL_CODE: Case 101
					recRaum.CurrentKey = 0;
					// The next room number is one above the highest room of the document. "000001"
					// is used when the document has no rows yet.
					if(recRaum.FindLast(mBelegKey, 18))
					{//ORIGINAL_CODE: CS_278 
						bNewKey = CVbsBase.IncString(recRaum.m_RaumNr);
					}//ORIGINAL_CODE: CS_279 
					else
					{//ORIGINAL_CODE: CS_280 
						bNewKey = "000001";
					}//ORIGINAL_CODE: CS_281 
					// Input is padded or cut to 6 characters. A blank entry cancels the insert.
					bNewKey = CVbsBase.KeyStr(TextInput("Raum Nr.", bNewKey, 6), 6);
					if(CVbsBase.RTrim(bNewKey) != "")
					{//ORIGINAL_CODE: CS_282 
						// A room that already exists is not inserted twice; the cursor moves to it
						// and the form beeps.
						if(recRaum.FindLast(mBelegKey + bNewKey, 24))
						{//ORIGINAL_CODE: CS_285 
							DATA.SeekTo(recRaum.Recno);
							FORM.Beep();
						}//ORIGINAL_CODE: CS_286 
						else
						{//ORIGINAL_CODE: CS_287 
							// The x_ fields fill the new grid row. Returning true lets the grid
							// store it with an empty component number, which marks it as a room.
							Data.x_PrjNr = Param.m_Vorlauf.m_PRJNR;
							Data.x_BelArt = Param.m_Vorlauf.m_BELEGART;
							Data.x_BelNr = Param.m_Vorlauf.m_BELEGNR;
							Data.x_RaumNr = bNewKey;
							Data.x_Bauteil = "";
							Data.x_Bez1 = "neuer Raum";
							bResult = true;
							Param.m_Modified = true;
						}//ORIGINAL_CODE: CS_288 
					}//ORIGINAL_CODE: CS_295 
					break;
				case 102 : // ORIGINAL_CODE: Case 102
					recRaum.CurrentKey = 0;
					// The last row of the current room is either its highest component or the room
					// row itself. The room row has an empty component, and in that case numbering
					// starts at "000001".
					recRaum.FindLast(mBelegKey + CVbsBase.KeyStr(Data.m_RaumNr, 6), 24);
					if(recRaum.m_Bauteil != "")
					{//ORIGINAL_CODE: CS_300 
						bNewKey = CVbsBase.IncString(recRaum.m_Bauteil);
					}//ORIGINAL_CODE: CS_301 
					else
					{//ORIGINAL_CODE: CS_302 
						bNewKey = "000001";
					}//ORIGINAL_CODE: CS_303 
					bNewKey = CVbsBase.KeyStr(TextInput("Bauteil Nr.", bNewKey, 6), 6);
					if(CVbsBase.RTrim(bNewKey) != "")
					{//ORIGINAL_CODE: CS_304 
						// A duplicate component is refused in the same way as a duplicate room:
						// the cursor moves to it and the form beeps.
						if(recRaum.FindLast(mBelegKey + CVbsBase.KeyStr(Data.m_RaumNr, 6) + bNewKey, 30))
						{//ORIGINAL_CODE: CS_307 
							DATA.SeekTo(recRaum.Recno);
							FORM.Beep();
						}//ORIGINAL_CODE: CS_308 
						else
						{//ORIGINAL_CODE: CS_309 
							Data.x_PrjNr = Param.m_Vorlauf.m_PRJNR;
							Data.x_BelArt = Param.m_Vorlauf.m_BELEGART;
							Data.x_BelNr = Param.m_Vorlauf.m_BELEGNR;
							Data.x_RaumNr = Data.m_RaumNr;
							Data.x_Bauteil = bNewKey;
							Data.x_Bez1 = "neues Bauteil";
							bResult = true;
							Param.m_Modified = true;
						}//ORIGINAL_CODE: CS_310 
					}//ORIGINAL_CODE: CS_317 

					break;

			}//ORIGINAL_CODE: CS_320 

			Grid_OnInsertRecord = bResult;

			return Grid_OnInsertRecord;
		}//ORIGINAL_CODE: CS_321 


		public override string Grid_GenKeyPrefix()
		{//ORIGINAL_CODE: CS_343 
			string Grid_GenKeyPrefix = "";
			Grid_GenKeyPrefix = mBelegKey;
			return Grid_GenKeyPrefix;
		}//ORIGINAL_CODE: CS_344 


		public override bool Grid_RecordFilter()
		{//ORIGINAL_CODE: CS_347 
			bool Grid_RecordFilter = default;
			return Grid_RecordFilter;
		}//ORIGINAL_CODE: CS_349 


		public override bool Grid_OnValidate()
		{//ORIGINAL_CODE: CS_352 
			bool Grid_OnValidate = default;
			string bFieldName = "";
			bool bRet = default;

			// Columns from 2000 up are computed columns (see Grid_CalcUserCol) and have no table
			// field. Input columns below that map to field index InputCol minus 1000.
			if(DATA.InputCol >= 2000)
			{//ORIGINAL_CODE: CS_354 
				Grid_OnValidate = false;
				return Grid_OnValidate;
			}//ORIGINAL_CODE: CS_355 
			if(Param.m_ReadOnly)
			{//ORIGINAL_CODE: CS_356 
				Grid_OnValidate = false;
				return Grid_OnValidate;
			}//ORIGINAL_CODE: CS_357 
			bFieldName = DATA.FieldName(DATA.InputCol - 1000);
			DATA.Set(bFieldName, (object)DATA.InputText);


			bRet = true;
			Param.m_Modified = true;
			Grid_OnValidate = bRet;
			return Grid_OnValidate;
		}//ORIGINAL_CODE: CS_364 


		public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
		{//ORIGINAL_CODE: CS_366 
			string Grid_CalcUserCol = "";

			switch(nColId)
			{//ORIGINAL_CODE: CS_370 
				// Column 2003 shows an icon. The "00:" or "01:" prefix differs between room rows
				// and component rows.
				case 2003 :
					if(Data.x_Bauteil == "")
					{//ORIGINAL_CODE: CS_372 
						Grid_CalcUserCol = "00:" + iconPath + "16summe1.ico";
					}//ORIGINAL_CODE: CS_373 
					else
					{//ORIGINAL_CODE: CS_374 
						Grid_CalcUserCol = "01:" + iconPath + "16menu01.ico";
					}//ORIGINAL_CODE: CS_375 
					break;
				case 2004 :
					// Column 2004 shows the room number on room rows and an arrow with the
					// component number on component rows, so components appear indented under
					// their room.
					if(Data.x_Bauteil == "")
					{//ORIGINAL_CODE: CS_379 
						Grid_CalcUserCol = Data.x_RaumNr;
					}//ORIGINAL_CODE: CS_380 
					else
					{//ORIGINAL_CODE: CS_381 
						Grid_CalcUserCol = "->" + Data.x_Bauteil;
					}//ORIGINAL_CODE: CS_382 
					break;
				default :
					Grid_CalcUserCol = "Column " + SYSTEM.FormatLong(nColId, 4);
					break;
			}//ORIGINAL_CODE: CS_383 

			return Grid_CalcUserCol;
		}//ORIGINAL_CODE: CS_391 


		/// <summary>
		/// Creates a room directly through a separate record, not through the grid insert. pRaum
		/// overrides the suggested number; the user still confirms it and may change it. Returns
		/// true only when a row was inserted.
		/// </summary>
		public bool ErrichteRaum(string pRaum)
		{//ORIGINAL_CODE: CS_396 
			craftsMgt.Database.IBelRaum recRaum = Create_BelRaum();
			craftsMgt.Database.IBelRaum recRaumNew = recRaum.CreateNewInstance();
			bool bResult = false;
			string bNewKey = "";


			recRaum.CurrentKey = 0;
			if(recRaum.FindLast(mBelegKey, 18))
			{//ORIGINAL_CODE: CS_402 
				bNewKey = CVbsBase.IncString(recRaum.m_RaumNr);
			}//ORIGINAL_CODE: CS_403 
			else
			{//ORIGINAL_CODE: CS_404 
				bNewKey = "000001";
			}//ORIGINAL_CODE: CS_405 
			if(pRaum != "")
			{//ORIGINAL_CODE: CS_406 
				bNewKey = pRaum;
			}//ORIGINAL_CODE: CS_407 
			bNewKey = CVbsBase.KeyStr(TextInput("Raum Nr.", bNewKey, 6), 6);
			// KeyStr pads to 6, so a blank entry compares equal to six spaces.
			if(bNewKey != "      ")
			{//ORIGINAL_CODE: CS_408 
				if(recRaum.FindLast(mBelegKey + bNewKey, 24))
				{//ORIGINAL_CODE: CS_411 
					DATA.SeekTo(recRaum.Recno);
					FORM.Beep();
				}//ORIGINAL_CODE: CS_412 
				else
				{//ORIGINAL_CODE: CS_413 
					recRaumNew.o_PrjNr = Param.m_Vorlauf.m_PRJNR;
					recRaumNew.o_BelArt = Param.m_Vorlauf.m_BELEGART;
					recRaumNew.o_BelNr = Param.m_Vorlauf.m_BELEGNR;
					recRaumNew.o_RaumNr = bNewKey;
					recRaumNew.o_Bauteil = "";
					recRaumNew.o_Bez1 = "neuer Raum";
					recRaumNew.Insert();
					// The grid moves to the new row so the user sees it after the form opens.
					DATA.SeekTo(recRaumNew.Recno);
					bResult = true;
					Param.m_Modified = true;
				}//ORIGINAL_CODE: CS_414 
			}//ORIGINAL_CODE: CS_421 
			return bResult;
		}//ORIGINAL_CODE: CS_424 


		/// <summary>
		/// Creates a component under pRaum. Numbering follows the same rules as ErrichteRaum, but
		/// keyed by room; pTeil overrides the suggested number.
		/// </summary>
		public bool ErrichteTeil(string pRaum, string pTeil)
		{//ORIGINAL_CODE: CS_436 
			craftsMgt.Database.IBelRaum recRaum = Create_BelRaum();
			craftsMgt.Database.IBelRaum recRaumNew = recRaum.CreateNewInstance();
			string bNewKey = "";
			bool bResult = false;


			recRaum.CurrentKey = 0;
			recRaum.FindLast(mBelegKey + CVbsBase.KeyStr(pRaum, 6), 24);
			if(recRaum.m_Bauteil != "")
			{//ORIGINAL_CODE: CS_440 
				bNewKey = CVbsBase.IncString(recRaum.m_Bauteil);
			}//ORIGINAL_CODE: CS_441 
			else
			{//ORIGINAL_CODE: CS_442 
				bNewKey = "000001";
			}//ORIGINAL_CODE: CS_443 
			if(pTeil != "")
			{//ORIGINAL_CODE: CS_444 
				bNewKey = pTeil;
			}//ORIGINAL_CODE: CS_445 
			bNewKey = CVbsBase.KeyStr(TextInput("Bauteil Nr.", bNewKey, 6), 6);
			if(bNewKey != "      ")
			{//ORIGINAL_CODE: CS_446 
				if(recRaum.FindLast(mBelegKey + CVbsBase.KeyStr(pRaum, 6) + bNewKey, 30))
				{//ORIGINAL_CODE: CS_449 
					DATA.SeekTo(recRaum.Recno);
					FORM.Beep();
				}//ORIGINAL_CODE: CS_450 
				else
				{//ORIGINAL_CODE: CS_451 
					recRaumNew.o_PrjNr = Param.m_Vorlauf.m_PRJNR;
					recRaumNew.o_BelArt = Param.m_Vorlauf.m_BELEGART;
					recRaumNew.o_BelNr = Param.m_Vorlauf.m_BELEGNR;
					recRaumNew.o_RaumNr = pRaum;
					recRaumNew.o_Bauteil = bNewKey;
					recRaumNew.o_Bez1 = "neues Bauteil";
					recRaumNew.Insert();
					DATA.SeekTo(recRaumNew.Recno);
					bResult = true;
					Param.m_Modified = true;
				}//ORIGINAL_CODE: CS_452 
			}//ORIGINAL_CODE: CS_459 


			return bResult;
		}//ORIGINAL_CODE: CS_462 


		public void OnSelect_Toolbar()
		{//ORIGINAL_CODE: CS_465 
			FORM.SetSubForm("Toolbar", 0, 0);
		}//ORIGINAL_CODE: CS_467 
		//############　은행<Source-EventHandler>　############//ORIGINAL_CODE: CS_468 
		public object Source_Toolbar_C2001()
		{ //ORIGINAL_CODE: CS_469 
			// The toolbar shows the room and component passed by the caller, for example
			// "000003/000002".
			return Param.m_RaumNr + "/" + Param.m_Bauteil;
		}//ORIGINAL_CODE: CS_470 


		public object Source_Toolbar_C2002()
		{ //ORIGINAL_CODE: CS_471 
			return "";
		}//ORIGINAL_CODE: CS_472 


		//############　은행<SubForm管理テーブル>　############//ORIGINAL_CODE: CS_473 


		//############　은행<自動処理系>　############//ORIGINAL_CODE: CS_477 
		 /**/public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName)
		{//ORIGINAL_CODE: CS_478 
			if(bsName == "Toolbar")
			{//ORIGINAL_CODE: CS_479 
				return CreateSubForm_Toolbar();
			}//ORIGINAL_CODE: CS_480 
			return null;
		}//ORIGINAL_CODE: CS_482 


		public override string GetAutoDlgPages()
		{//ORIGINAL_CODE: CS_484 
			string GetAutoDlgPages = "";
			return GetAutoDlgPages;
		}//ORIGINAL_CODE: CS_485 


		//############　은행<フォームは静的に作成した>　############//ORIGINAL_CODE: CS_486 
		//Toolbar
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar()
		{//ORIGINAL_CODE: CS_487 
			ICraftsSubForm poSubForm = FORM.Create_SubForm("Toolbar");

			if(OnBeforeCreateSubFormControl(poSubForm, 1001))
			{;//ORIGINAL_CODE: CS_489 
				IVbsStatic poControl = Create_Toolbar_IVbsStatic_1001();
				poSubForm.AddControl(poControl);
				OnAfterCreateSubFormControl(poSubForm, 1001, poControl);
			}//ORIGINAL_CODE: CS_491 

			if(OnBeforeCreateSubFormControl(poSubForm, 2001))
			{;//ORIGINAL_CODE: CS_495 
				IVbsEdit poControl = Create_Toolbar_IVbsEdit_2001();
				poSubForm.AddControl(poControl);
				OnAfterCreateSubFormControl(poSubForm, 2001, poControl);
			}//ORIGINAL_CODE: CS_497 

			if(OnBeforeCreateSubFormControl(poSubForm, 2002))
			{;//ORIGINAL_CODE: CS_501 
				IVbsEdit poControl = Create_Toolbar_IVbsEdit_2002();
				poSubForm.AddControl(poControl);
				OnAfterCreateSubFormControl(poSubForm, 2002, poControl);
			}//ORIGINAL_CODE: CS_503 


			return poSubForm;
		}//ORIGINAL_CODE: CS_510 


		private craftsBase.Interfaces.IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{//ORIGINAL_CODE: CS_521 
			IVbsStatic retCtl = FORM.Create_IVbsStatic("C1001");
			retCtl.Text = "Suchen nach";
			retCtl.x = 4;
			retCtl.y = 5;
			retCtl.cx =40;
			retCtl.cy = 8;
			retCtl.Visible = true;
			retCtl.Enabled = true;
			retCtl.InputType = craftsInputType.Static;
			return retCtl;
		}//ORIGINAL_CODE: CS_529 


		private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{//ORIGINAL_CODE: CS_535 
			IVbsEdit retCtl = FORM.Create_IVbsEdit("C2001");
			retCtl.Text = "mToSearch";
			retCtl.x = 50;
			retCtl.y = 3;
			retCtl.cx =-34;
			retCtl.cy = 12;
			retCtl.Visible = true;
			retCtl.Enabled = false;
			retCtl.TabStop = false;
			retCtl.BackColor = 14869204;
			retCtl.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2001);
			return retCtl;
		}//ORIGINAL_CODE: CS_547 


		private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{//ORIGINAL_CODE: CS_549 
			IVbsEdit retCtl = FORM.Create_IVbsEdit("C2002");
			retCtl.Text = "Treffer";
			retCtl.x = -32;
			retCtl.y = 3;
			retCtl.cx =30;
			retCtl.cy = 12;
			retCtl.Visible = true;
			retCtl.Enabled = false;
			retCtl.TabStop = false;
			retCtl.BackColor = 14869204;
			retCtl.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2002);
			return retCtl;
		}//ORIGINAL_CODE: CS_559 


	}//ORIGINAL_CODE: CS_563 


}//ORIGINAL_CODE: CS_564 
