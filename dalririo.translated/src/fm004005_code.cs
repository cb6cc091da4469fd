using craftsBase;
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;
using System.Runtime.InteropServices;
using System;
using System.Xml.Xsl;


namespace dalririo.translated //ORIGINAL_CODE: CS_3225 
{//ORIGINAL_CODE: CS_3226 

	/*Sie duerfen dieses Formular nicht aendern ! Benutzen Sie Vererbung(Extends-Konstrukt)*/

	[ComVisible(true) , Guid("7435426D-10C0-4B3A-9CA3-BF800004B3F1") , ClassInterface(ClassInterfaceType.None) ]//ORIGINAL_CODE: CS_3228 
	public class fm004005_code : CVbsFormModule, Ifm004005_code
	{//ORIGINAL_CODE: CS_3229 


		private craftsMgt.Database.IBelSummenSpeicher m_DataProxy;//ORIGINAL_CODE: CS_3231 
		public ICraftsSubForm Toolbar{ get; set; } // ORIGINAL_CODE: [Public ][Variable] Toolbar As ICraftsSubForm
		public fm004005_code (CVbsBsh param_Bsh) : base(param_Bsh)
		{//ORIGINAL_CODE: CS_3230 
		}//ORIGINAL_CODE: CS_3232 

		//############　은행<DataProxy>　############//ORIGINAL_CODE: CS_3233 
		private craftsMgt.Database.IBelSummenSpeicher Data
		{//ORIGINAL_CODE: CS_3234 
			get
			{//ORIGINAL_CODE: CS_3235 
				if(m_DataProxy == null)
				{//ORIGINAL_CODE: CS_3236 
					m_DataProxy = new craftsMgt.Database.CBelSummenSpeicher(base.DATA);
				}//ORIGINAL_CODE: CS_3237 
				return m_DataProxy;
			}//ORIGINAL_CODE: CS_3238 
		}//ORIGINAL_CODE: CS_3239 
		//############　은행<Param>　############//ORIGINAL_CODE: CS_3243 
		private dalririo.translated.fm004000_code_classes.FM004005 Param
		{//ORIGINAL_CODE: CS_3244 
			get
			{//ORIGINAL_CODE: CS_3245 
				return (PARAM==null ? null : (dalririo.translated.fm004000_code_classes.FM004005)(PARAM));
			}//ORIGINAL_CODE: CS_3246 
		}//ORIGINAL_CODE: CS_3247 
		//############　은행<Properties>　############//ORIGINAL_CODE: CS_3248 
		public string mBelegKey{ get; set; } // ORIGINAL_CODE: [Public ][Variable] mBelegKey As String
		//############　은행<MethodWrapper>　############//ORIGINAL_CODE: CS_3249 
		public override void DalriRioMain()
		{//ORIGINAL_CODE: CS_3250 
			FORM.Messages = true;	// ORIGINAL_CODE:DalriRioMain
			FORM.Profile = "..\\VBS\\FM004005.ini";	// ORIGINAL_CODE:DalriRioMain
			FORM.GridColors = true;	// ORIGINAL_CODE:DalriRioMain
			FORM.ValidateGrid = true;	// ORIGINAL_CODE:DalriRioMain
			// The grid works on the sum-store table. RecordFilter is on, so Grid_RecordFilter
			// hides rows marked as deleted.
			FORM.TableName = "TMPBELSUSP";	// ORIGINAL_CODE:DalriRioMain
			FORM.GridName = "TMPBELSUSP";	// ORIGINAL_CODE:DalriRioMain
			FORM.RecordFilter = true;	// ORIGINAL_CODE:DalriRioMain
			FORM.KeyFilterLen = 18;	// ORIGINAL_CODE:DalriRioMain
			FORM.SubFormVisible = false;	// ORIGINAL_CODE:DalriRioMain
			FORM.GridVisible = true;	// ORIGINAL_CODE:DalriRioMain
		}//ORIGINAL_CODE: CS_3251 


		/**/private fm004005_code ThisObject()//ORIGINAL_CODE: CS_3252 
		{//ORIGINAL_CODE: CS_3253 
			return this;
		}//ORIGINAL_CODE: CS_3254 


		public override int GetFormNo()
		{//ORIGINAL_CODE: CS_3256 
			return 4005;
		}//ORIGINAL_CODE: CS_3257 

		public override void OnInit()
		{//ORIGINAL_CODE: CS_3263 
			int lSeek = 0;


			lSeek = 0;
			if(BoolNot(FORM.ParamExists))
			{//ORIGINAL_CODE: CS_3266 
				MsgBox("Für dieses Formular sind Parameter erforderlich.");
				FORM.Close();
				return;
			}//ORIGINAL_CODE: CS_3267 
			else
			{//ORIGINAL_CODE: CS_3268 
				lSeek = Param.m_Data.Recno;
			}//ORIGINAL_CODE: CS_3269 
			mBelegKey = CVbsBase.KeyStr(Param.m_Vorlauf.m_PRJNR, 8) + CVbsBase.KeyStr(Param.m_Vorlauf.m_BELEGART, 2) + CVbsBase.KeyStr(Param.m_Vorlauf.m_BELEGNR, 8);


			FORM.CreateToolbar();
			Toolbar = FORM.Toolbar;
			Toolbar.UpdateControls();
			FORM.AcceptEnabled = true;
			FORM.InsertEnabled = true;
			FORM.DeleteEnabled = true;
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = false;
			if(FORM.SetupGrid())
			{//ORIGINAL_CODE: CS_3270 
				DATA.CurrentKey = 0;
				// The grid returns to the record the caller passed; without one it starts at the
				// first row.
				if(lSeek > 0)
				{//ORIGINAL_CODE: CS_3271 
					DATA.SeekTo(lSeek);
				}//ORIGINAL_CODE: CS_3272 
				else
				{//ORIGINAL_CODE: CS_3273 
					DATA.GoTop();
				}//ORIGINAL_CODE: CS_3274 
				FORM.DlgPages = "(auto)";
			}//ORIGINAL_CODE: CS_3277 
		}//ORIGINAL_CODE: CS_3278 


		public override void OnExit()
		{//ORIGINAL_CODE: CS_3281 
			FORM.SetSubForm("", 0, 0);
		}//ORIGINAL_CODE: CS_3282 


		public void UpdateSubform()
		{//ORIGINAL_CODE: CS_3284 
			if(FORM.SubFormPresent)
			{//ORIGINAL_CODE: CS_3285 
				FORM.SubForm.UpdateControls();
			}//ORIGINAL_CODE: CS_3286 
		}//ORIGINAL_CODE: CS_3287 


		public override void Grid_OnRecordChange()
		{//ORIGINAL_CODE: CS_3290 
			UpdateSubform();
		}//ORIGINAL_CODE: CS_3291 


		public override void Grid_OnAfterDelete()
		{//ORIGINAL_CODE: CS_3293 
			// The toolbar is refreshed after a delete in the same way as after a row change.
			Grid_OnRecordChange();
		}//ORIGINAL_CODE: CS_3294 


		public override void Grid_OnDblClk()
		{//ORIGINAL_CODE: CS_3296 
			OnCmdAccept();
		}//ORIGINAL_CODE: CS_3297 


		public override void OnCmdInsert()
		{//ORIGINAL_CODE: CS_3299 
			if(FORM.InsertEnabled && FORM.GridVisible)
			{//ORIGINAL_CODE: CS_3300 
				DATA.Insert();
			}//ORIGINAL_CODE: CS_3301 
		}//ORIGINAL_CODE: CS_3302 


		public override void OnCmdDelete()
		{//ORIGINAL_CODE: CS_3307 
			if(FORM.DeleteEnabled && FORM.GridVisible)
			{//ORIGINAL_CODE: CS_3308 
				DATA.Delete();
			}//ORIGINAL_CODE: CS_3309 
		}//ORIGINAL_CODE: CS_3310 


		public override void OnCmdAccept()
		{//ORIGINAL_CODE: CS_3312 
			if(FORM.AcceptEnabled && FORM.GridVisible && Data.Recno > 0)
			{//ORIGINAL_CODE: CS_3313 
				DATA.Update();
				if(FORM.ParamExists)
				{//ORIGINAL_CODE: CS_3314 
					Param.m_Data.SeekTo(DATA.Recno);
					Param.SetSuccess();
				}//ORIGINAL_CODE: CS_3315 
				// Unlike form 4004, this form closes only when a row was actually accepted.
				FORM.EndModal();
			}//ORIGINAL_CODE: CS_3316 
		}//ORIGINAL_CODE: CS_3317 


		public override bool Grid_OnDeleteRecord()
		{//ORIGINAL_CODE: CS_3331 
			bool Grid_OnDeleteRecord = default;
			if(BoolNot(FORM.DeleteEnabled))
			{//ORIGINAL_CODE: CS_3333 
				Grid_OnDeleteRecord = false;
				return Grid_OnDeleteRecord;
			}//ORIGINAL_CODE: CS_3334 


			craftsMgt.Database.CBelPos recP = Create_BelPos(true);
			recP.CurrentKey = 2;
			// Key 2 on the position table is searched with the document key plus the sum store
			// number padded to 20 (38 characters). A store that a position still uses cannot be
			// deleted.
			if(recP.FindFirst(mBelegKey + CVbsBase.KeyStr(Data.m_SuSpNr, 20), 38))
			{//ORIGINAL_CODE: CS_3336 
				Confirm("", "Dieser Summenspeicher wird im Beleg verwendet.");
			}//ORIGINAL_CODE: CS_3337 
			else
			{//ORIGINAL_CODE: CS_3338 
				if(AskDelete(""))
				{//ORIGINAL_CODE: CS_3339 
					// Deletion only sets status 2, which Grid_RecordFilter hides. Returning false
					// stops the grid from removing the row physically.
					Data.m_Status = 2;
					DATA.Update();
					DATA.GoTop();
				}//ORIGINAL_CODE: CS_3340 
			}//ORIGINAL_CODE: CS_3341 
			Grid_OnDeleteRecord = false;
			return Grid_OnDeleteRecord;
		}//ORIGINAL_CODE: CS_3342 


		public override bool Grid_OnInsertRecord()
		{//ORIGINAL_CODE: CS_3386 
			bool Grid_OnInsertRecord = default;
			bool bResult = false;

			if(BoolNot(FORM.InsertEnabled))
			{//ORIGINAL_CODE: CS_3387 
				Grid_OnInsertRecord = false;
				return Grid_OnInsertRecord;
			}//ORIGINAL_CODE: CS_3388 
			bResult = false;
			craftsMgt.Database.IBelSummenSpeicher recSp = Create_BelSummenSpeicher(true);
			// New numbers count up from the highest store of the document. "#000001" is used when
			// the document has none.
			if(recSp.FindLast(mBelegKey, 18))
			{//ORIGINAL_CODE: CS_3390 
				Data.x_SuSpNr = CVbsBase.IncString(recSp.m_SuSpNr);
			}//ORIGINAL_CODE: CS_3391 
			else
			{//ORIGINAL_CODE: CS_3392 
				Data.x_SuSpNr = "#000001";
			}//ORIGINAL_CODE: CS_3393 
			// New stores get status 1 and all value flags on except the copper weight flag.
			Data.x_PrjNr = Param.m_Vorlauf.m_PRJNR;
			Data.x_BelArt = Param.m_Vorlauf.m_BELEGART;
			Data.x_BelNr = Param.m_Vorlauf.m_BELEGNR;
			Data.x_SuSpName = "neuer Summenspeicher";
			Data.x_Status = 1;
			Data.x_bEkNetto = true;
			Data.x_bEkNe = true;
			Data.x_bVkMat = true;
			Data.x_bMinuten = true;
			Data.x_bEkLohn = true;
			Data.x_bVkLohn = true;
			Data.x_bBedarf = true;
			Data.x_bCuGewicht = false;
			// A number that already exists is not inserted twice; the cursor moves to the existing
			// store instead.
			if(recSp.FindFirst(mBelegKey + CVbsBase.KeyStr(Data.x_SuSpNr, 20), 38))
			{//ORIGINAL_CODE: CS_3402 
				bResult = false;
				DATA.SeekTo(recSp.Recno);
			}//ORIGINAL_CODE: CS_3403 
			else
			{//ORIGINAL_CODE: CS_3404 
				bResult = true;
			}//ORIGINAL_CODE: CS_3405 
			Grid_OnInsertRecord = bResult;
			return Grid_OnInsertRecord;
		}//ORIGINAL_CODE: CS_3406 


		public override string Grid_GenKeyPrefix()
		{//ORIGINAL_CODE: CS_3442 
			string Grid_GenKeyPrefix = "";
			Grid_GenKeyPrefix = mBelegKey;
			return Grid_GenKeyPrefix;
		}//ORIGINAL_CODE: CS_3443 


		public override bool Grid_RecordFilter()
		{//ORIGINAL_CODE: CS_3446 
			bool Grid_RecordFilter = default;
			// Rows with status 2 count as deleted and stay hidden.
			Grid_RecordFilter = (Data.x_Status != 2);
			return Grid_RecordFilter;
		}//ORIGINAL_CODE: CS_3448 


		public override bool Grid_OnValidate()
		{//ORIGINAL_CODE: CS_3451 
			bool Grid_OnValidate = default;
			string bFieldName = "";
			bool bRet = default;

			if(DATA.InputCol >= 2000)
			{//ORIGINAL_CODE: CS_3453 
				Grid_OnValidate = false;
				return Grid_OnValidate;
			}//ORIGINAL_CODE: CS_3454 
			bFieldName = DATA.FieldName(DATA.InputCol - 1000);
			DATA.Set(bFieldName, (object)DATA.InputText);


			bRet = true;
			// The toolbar is refreshed after every edit so it matches the current row.
			UpdateSubform();
			Grid_OnValidate = bRet;
			return Grid_OnValidate;
		}//ORIGINAL_CODE: CS_3460 


		public void OnSelect_Toolbar()
		{//ORIGINAL_CODE: CS_3467 
			FORM.SetSubForm("Toolbar", 0, 0);
			UpdateSubform();
		}//ORIGINAL_CODE: CS_3470 
		//############　은행<Source-EventHandler>　############//ORIGINAL_CODE: CS_3471 
		public object Source_Toolbar_C2001()
		{ //ORIGINAL_CODE: CS_3472 
			return "";
		}//ORIGINAL_CODE: CS_3473 


		public object Source_Toolbar_C2002()
		{ //ORIGINAL_CODE: CS_3474 
			return "";
		}//ORIGINAL_CODE: CS_3475 


		//############　은행<SubForm管理テーブル>　############//ORIGINAL_CODE: CS_3476 


		//############　은행<自動処理系>　############//ORIGINAL_CODE: CS_3488 
		 /**/public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName)
		{//ORIGINAL_CODE: CS_3489 
			if(bsName == "Toolbar")
			{//ORIGINAL_CODE: CS_3490 
				return CreateSubForm_Toolbar();
			}//ORIGINAL_CODE: CS_3491 
			return null;
		}//ORIGINAL_CODE: CS_3493 


		public override string GetAutoDlgPages()
		{//ORIGINAL_CODE: CS_3495 
			string GetAutoDlgPages = "";
			return GetAutoDlgPages;
		}//ORIGINAL_CODE: CS_3496 


		//############　은行<フォームは静的に作成した>　############//ORIGINAL_CODE: CS_3497 
		//Toolbar
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar()
		{//ORIGINAL_CODE: CS_3498 
			ICraftsSubForm poSubForm = FORM.Create_SubForm("Toolbar");

			if(OnBeforeCreateSubFormControl(poSubForm, 1001))
			{;//ORIGINAL_CODE: CS_3500 
				IVbsStatic poControl = Create_Toolbar_IVbsStatic_1001();
				poSubForm.AddControl(poControl);
				OnAfterCreateSubFormControl(poSubForm, 1001, poControl);
			}//ORIGINAL_CODE: CS_3502 

			if(OnBeforeCreateSubFormControl(poSubForm, 2001))
			{;//ORIGINAL_CODE: CS_3506 
				IVbsEdit poControl = Create_Toolbar_IVbsEdit_2001();
				poSubForm.AddControl(poControl);
				OnAfterCreateSubFormControl(poSubForm, 2001, poControl);
			}//ORIGINAL_CODE: CS_3508 

			if(OnBeforeCreateSubFormControl(poSubForm, 2002))
			{;//ORIGINAL_CODE: CS_3512 
				IVbsEdit poControl = Create_Toolbar_IVbsEdit_2002();
				poSubForm.AddControl(poControl);
				OnAfterCreateSubFormControl(poSubForm, 2002, poControl);
			}//ORIGINAL_CODE: CS_3514 


			return poSubForm;
		}//ORIGINAL_CODE: CS_3521 


		private craftsBase.Interfaces.IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{//ORIGINAL_CODE: CS_3532 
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
		}//ORIGINAL_CODE: CS_3540 


		private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{//ORIGINAL_CODE: CS_3546 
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
		}//ORIGINAL_CODE: CS_3558 


		private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{//ORIGINAL_CODE: CS_3560 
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
		}//ORIGINAL_CODE: CS_3570 


	}//ORIGINAL_CODE: CS_3574 

}//ORIGINAL_CODE: CS_3575 
