/*
 * Handles grid events on several pages of a project form and builds its subforms on demand. Each
 * page's grid control 2001 gets handlers for validate, insert, delete, properties and print; most
 * pass straight to the shared BelegGrid_* helpers, and a true result from the properties helper
 * re-runs that page's click handler. The Source_* methods give each grid a key string built from
 * Data.m_PRJNR. CreateSubFormByName builds a page only when its name is asked for, and the Toolbar
 * and Vorgaben builders ask OnBeforeCreateSubFormControl before each control, which lets the
 * override drop control 2001 on the Office page. The Page1017 menu and its record filter share the
 * bServiceStatusFilter flag, which the menu stores through SetPrivate_Bool when toggled.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using saRecordLib;

namespace dalririo.translated
{
	public partial class fm000071_code : CVbsFormModule
	{
		#region EventHandlers
		public void OnValidate_Materialscheine_C2001()
		{
			// The grid record comes from control 2001 of the current subform and goes unchanged to
			// the shared validation routine.
			IsaGridRecord rec = GetSubFormGrid(2001);
			OnValidateBelegGrid(rec);
		}
		public bool OnInsert_Materialscheine_C2001()
		{
			// The mask string and the count are passed unchanged to the helper; the Reserve grid
			// uses "NNNNJNNNN"-style masks too but with a different pattern and count 9, so each
			// pair belongs to its page.
			return BelegGrid_OnInsert(2001, "NNNNJNNNN", 5);
		}
		public bool OnDelete_Materialscheine_C2001()
		{
			// Passes an explicit empty second argument; the Reserve handler calls the one-argument
			// form instead.
			return BelegGrid_OnDelete(2001, "");
		}
		public void OnProperties_Materialscheine_C2001()
		{
			// Properties passes true and print passes false to the same helper; either way, a true
			// result re-runs this page's click handler.
			if (BelegGrid_OnProperties(2001, true))
			{
				OnClick_Materialscheine_C2001();
			}
		}
		public void OnPrint_Materialscheine_C2001()
		{
			if (BelegGrid_OnProperties(2001, false))
			{
				OnClick_Materialscheine_C2001();
			}
		}
		public void OnSelect_Reserve()
		{
			// SetSubForm comes first so that UpdateSubform runs with Reserve as the current page.
			this.FORM.SetSubForm("Reserve");
			UpdateSubform();
		}

		public object Source_Reserve_C2001()
		{
		// Same eight-wide project key as the Lager and Page1017 grids, but with the literal " 9"
		// appended.
		return KeyStr(Data.m_PRJNR, 8) + " 9";
	}

		public void OnClick_Reserve_C2001()
		{
		BelegGrid_OnClick(2001);

	}
	
		public void OnSetFocus_Reserve_C2001()
		{
	}

		public void OnKillFocus_Reserve_C2001()
		{
	}

		public void OnValidate_Reserve_C2001()
		{
		IsaGridRecord rec = GetSubFormGrid(2001);
		OnValidateBelegGrid(rec);
		
		
	}
	
		public bool OnInsert_Reserve_C2001()
		{
		// Same helper as the Materialscheine insert, with this page's own mask and the count 9.
		return BelegGrid_OnInsert(2001, "NNNNNNNNJ", 9);

	}
	
		public bool OnDelete_Reserve_C2001()
		{
		return BelegGrid_OnDelete(2001);

	}
	
		public void OnProperties_Reserve_C2001()
		{
		if (BelegGrid_OnProperties(2001, true)) 
		{
			OnClick_Reserve_C2001();

		}
		
	}
	
		public void OnPrint_Reserve_C2001()
		{
		if (BelegGrid_OnProperties(2001, false))
		{
			OnClick_Reserve_C2001();

		}

	}

		public void OnSelect_Lager()
		{
		this.FORM.SetSubForm("Lager");
		UpdateSubform();

	}
	
		public object Source_Lager_C2001()
		{
		// The bare eight-wide project key, without the suffix the Reserve grid adds.
		return KeyStr(Data.m_PRJNR, 8);
	}
	
		public void OnValidate_Lager_C2001()
		{
	}
	
		public bool OnInsert_Lager_C2001()
		{
		// Insert and delete both return false without touching the grid, and validation is empty,
		// so this page's only action is the properties menu.
		return false;
	}
	
		public bool OnDelete_Lager_C2001()
		{
		return false;
	}
	
		public void OnProperties_Lager_C2001()
		{
		IsaGridRecord rec;
		craftsMgt.Database.ILagerbewegungen obj;
		string tempStr = "";
		rec = GetSubFormGrid(2001);
		// The current grid row is wrapped as a stock-movement record; when its Recno is 0 the
		// method returns before any menu is built.
		obj = new craftsMgt.Database.CLagerbewegungen(rec);
		if (obj.Recno == 0) return;
		// Menu entries are "id text;" pairs joined in one string, "-;" sits between them, and
		// GetMenuChoice returns the id picked.
		tempStr = "101 Reservierungsposten bearbeiten;";
		tempStr += "-;";
		tempStr += "100 Abbrechen;";
		// Only 101 acts; 100 or any other result leaves the grid as it was.
		if (GetMenuChoice(tempStr) == 101)
		{
			this.BSH.Main.ReservierungsPostenBearbeiten(obj.m_PrjNr, "");
			// After editing, the grid record is moved back to the top.
			rec.GoTop();

		}
		
	}
	
		public void OnSelect_Page1017()
		{
		this.FORM.SetSubForm("Page1017");
		UpdateSubform();

	}
	
		public object Source_Page1017_C2001()
		{
		return KeyStr(Data.m_PRJNR, 8);
	}

		public void OnClick_Page1017_C2001()
		{
		craftsMgt.Database.IWartungsAuftraege obj = new craftsMgt.Database.CWartungsAuftraege(GetSubFormGrid(2001));
		// Opens the order only when the row has a nonzero Recno and bModal is false.
		if (obj.Recno != 0 && !bModal)
		{
			AuftragBearbeiten(obj.Recno);

		}

	}

		public bool OnInsert_Page1017_C2001()
		{
		return false;
	}
	
		public bool OnDelete_Page1017_C2001()
		{
		return false;
	}
	
		public bool RecFilter_Page1017_C2001()
		{
		// Starts false but every path assigns it before the return.
		bool RecFilter_Page1017_C2001 = false;
		craftsMgt.Database.IWartungsAuftraege obj = new craftsMgt.Database.CWartungsAuftraege(GetSubFormGrid(2001));
		if (bServiceStatusFilter)
		{
			// With the filter on, only orders with x_Status below 3 pass, e.g. status 2 is shown
			// and status 3 is hidden; with it off every record passes.
			RecFilter_Page1017_C2001 = obj.x_Status < 3;
		}
		else
		{
			RecFilter_Page1017_C2001 = true;

		}
		return RecFilter_Page1017_C2001;

	}
	
		public void OnProperties_Page1017_C2001()
		{
		craftsMgt.Database.IWartungsAuftraege wartauftrag;
		craftsMgt.Database.IWartungsObjekte wartobj;
		craftsMgt.Database.IWartungsAnlagen wartanl;
		string sProp = "";
		int i = 0;
		// The selected order is read from the grid, then its object and plant are looked up by
		// their ids formatted to eight digits.
		wartauftrag = new craftsMgt.Database.CWartungsAuftraege(GetSubFormGrid(2001));
		wartobj = Create_WartungsObjekte();
		// The result of FindFirst is not checked here; the m_Nr tests below decide which related
		// entries are offered.
		wartobj.FindFirst(SYSTEM.FormatLong(wartauftrag.m_ObjektId, 8));
		wartanl = Create_WartungsAnlagen();
		wartanl.FindFirst(SYSTEM.FormatLong(wartauftrag.m_AnlagenId, 8));
		// Every entry is always added with its fixed id; when its condition fails the text gets a
		// leading "-" instead, so the ids 101 to 105 keep their meaning.
		if (wartauftrag.Recno != 0)
		{
			sProp = "101 Auftrag öffnen;";

		}
		else
		{
			sProp = "101 -Auftrag öffnen;";

		}
		sProp += "-;";
		// "zum Objekt" needs a selected order and an object number; "zur Anlage" additionally
		// needs a plant number.
		if (wartauftrag.Recno != 0 && wartobj.m_Nr != "")
		{
			sProp += "102 zum Objekt;";

		}
		else
		{
			sProp += "102 -zum Objekt;";

		}
		if (wartauftrag.Recno != 0 && wartobj.m_Nr != "" && wartanl.m_Nr != "")
		{
			sProp += "103 zur Anlage;";

		}
		else
		{
			sProp += "103 -zur Anlage;";

		}
		// The document entry needs the order's project, document type and document number all
		// non-empty.
		if (wartauftrag.Recno != 0 && wartauftrag.m_PrjNr != "" && wartauftrag.m_BelArt != "" && wartauftrag.m_BelNr != "")
		{
			sProp += "104 Beleg öffnen;";

		}
		else
		{
			sProp += "104 -Beleg öffnen;";

		}
		sProp += "-;";
		// The 105 text carries a leading "+" only while the filter is off.
		if (bServiceStatusFilter)
		{
			sProp += "105 alle anzeigen;";

		}
		else
		{
			sProp += "105 +alle anzeigen;";

		}
		sProp += "-;" + "100 Abbrechen;";
		i = GetMenuChoice(sProp);
		switch (i)
		{
		case 101:
			// Posts the click event by name instead of calling the click handler directly.
			FORM.PostEvent("OnClick_Page1017_C2001");
			break;
		case 102:
			// Object only, with 0 as the plant ident; choice 103 passes the plant's ident as well.
			new WartStamm(this).ObjektBearbeitenEx(wartobj.m_Ident, 0);
			break;
		case 103:
			new WartStamm(this).ObjektBearbeitenEx(wartobj.m_Ident, wartanl.m_Ident);
			break;
		case 104:
			BSH.BelegBearbeiten(wartauftrag.m_PrjNr, wartauftrag.m_BelArt, wartauftrag.m_BelNr);
			break;
		case 105:
			// Flips the flag, stores it under "Form71_ServiceFilter", then moves the grid to its
			// top record.
			bServiceStatusFilter = !bServiceStatusFilter;
			SetPrivate_Bool("Form71_ServiceFilter", bServiceStatusFilter);
			wartauftrag.GoTop();
			break;
		}



	}
	
		public override bool OnBeforeCreateSubFormControl(ICraftsSubForm sf, int ControlId)
		{
		// Returning false stops the builder from creating control 2001 on the Office page; every
		// other page and control pair returns true and is built.
		if (sf.PageName == "Office" && ControlId == 2001) return false;
		return true;

	}
	
		private string CalcUserCol_Office_C2001(object oCtl, int nColID)
		{
		// Returns an empty string for every column id.
		return "";

	}

	public void SetupOfficePage()
	{
		// SetSubForm runs first because the helper is built from this.FORM.SubForm's web view
		// control 2002, which must be the Office page's control.
		this.FORM.SetSubForm("Office");
		m_FolderViewHelper = new calriDex.Revised.FolderViewHelper(this, this.FORM.SubForm.GetWebViewControl(2002));
		UpdateSubform();
	}

	public string OnUpdateDocBrowser()
	{
		// Relies on m_FolderViewHelper, which SetupOfficePage assigns; points its root at the
		// folder for Data.m_PRJNR and always returns an empty string.
		m_FolderViewHelper.SetRoot(oDocHelper.GetPrjFolder(Data.m_PRJNR));
		return "";
	}

	// Unterformulare und Unterseiten werden erst bei Bedarf aufgebaut.
	public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			// Names must match exactly, including "Auftrge"; an unknown name returns null. Toolbar
			// can be built here but is not in the GetAutoDlgPages list.
			switch (bsName)
			{
				case "Toolbar":
					return CreateSubForm_Toolbar();
				case "Vorgaben":
					return CreateSubForm_Vorgaben();
				case "Kunde":
					return CreateSubForm_Kunde();
				case "Bemerkung":
					return CreateSubForm_Bemerkung();
				case "Angebote":
					return CreateSubForm_Angebote();
				case "Auftrge":
					return CreateSubForm_Auftrge();
				case "Lieferscheine":
					return CreateSubForm_Lieferscheine();
				case "Rechnungen":
					return CreateSubForm_Rechnungen();
				case "Office":
					return CreateSubForm_Office();
				case "bestellt":
					return CreateSubForm_bestellt();
				case "Materialscheine":
					return CreateSubForm_Materialscheine();
				case "Reserve":
					return CreateSubForm_Reserve();
				case "Lager":
					return CreateSubForm_Lager();
				case "Page1017":
					return CreateSubForm_Page1017();
				default:
					return null;
			}
		}

		public override string GetAutoDlgPages()
		{
			// Semicolon-separated list with a trailing semicolon, naming 13 pages in the switch's
			// order minus Toolbar; a new page needs an entry in both places.
			return "Vorgaben;Kunde;Bemerkung;Angebote;Auftrge;Lieferscheine;Rechnungen;Office;bestellt;Materialscheine;Reserve;Lager;Page1017;";
		}

		private ICraftsSubForm CreateSubForm_Toolbar()
		{
			// Each control is created, added and passed to OnAfterCreateSubFormControl only when
			// the before-hook returns true, so the add order is 2004, 2001, 2002, 2003.
			ICraftsSubForm Toolbar = this.FORM.Create_SubForm("Toolbar");
			if (OnBeforeCreateSubFormControl(Toolbar, 2004))
			{
				IVbsCheckbox C2004 = Create_Toolbar_IVbsCheckbox_2004();
				Toolbar.AddControl(C2004);
				OnAfterCreateSubFormControl(Toolbar, 2004, C2004);
			}
			if (OnBeforeCreateSubFormControl(Toolbar, 2001))
			{
				IVbsEdit C2001 = Create_Toolbar_IVbsEdit_2001();
				Toolbar.AddControl(C2001);
				OnAfterCreateSubFormControl(Toolbar, 2001, C2001);
			}
			if (OnBeforeCreateSubFormControl(Toolbar, 2002))
			{
				IVbsEdit C2002 = Create_Toolbar_IVbsEdit_2002();
				Toolbar.AddControl(C2002);
				OnAfterCreateSubFormControl(Toolbar, 2002, C2002);
			}
			if (OnBeforeCreateSubFormControl(Toolbar, 2003))
			{
				IVbsTimerControl C2003 = Create_Toolbar_IVbsTimerControl_2003();
				Toolbar.AddControl(C2003);
				OnAfterCreateSubFormControl(Toolbar, 2003, C2003);
			}
			return Toolbar;
		}

		private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2004()
		{
			IVbsCheckbox C2004 = this.FORM.Create_IVbsCheckbox("C2004");
			C2004.Text = "freie Suche";
			// The checkbox spans x 4 to 50 (4 plus width 46), and the search edit starts at x 50
			// right after it.
			C2004.x = 4;
			C2004.y = 5;
			C2004.cx = 46;
			C2004.cy = 8;
			C2004.Visible = true;
			C2004.Enabled = true;
			C2004.TabStop = false;

			C2004.OnGetSource += Source_Toolbar_C2004;

			C2004.OnClick += OnClick_Toolbar_C2004;
			return C2004;
		}

		private IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{
			IVbsEdit C2001 = this.FORM.Create_IVbsEdit("C2001");
			C2001.Text = "mToSearch";
			C2001.x = 50;
			C2001.y = 3;
			// Negative extents are used here and on C2002's x; cx -34 here sits beside x -32
			// there, so the two edits are sized as a pair.
			C2001.cx = -34;
			C2001.cy = 12;
			C2001.Visible = true;
			C2001.Enabled = true;
			C2001.TabStop = true;

			C2001.OnGetSource += Source_Toolbar_C2001;

			C2001.OnChange += OnChange_Toolbar_C2001;
			return C2001;
		}

		private IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			IVbsEdit C2002 = this.FORM.Create_IVbsEdit("C2002");
			C2002.Text = "Alle";
			C2002.x = -32;
			C2002.y = 3;
			C2002.cx = 30;
			C2002.cy = 12;
			C2002.Visible = true;
			// Shown but disabled, with a fixed background color, and bound only to OnValidate2.
			C2002.Enabled = false;
			C2002.TabStop = false;
			C2002.BackColor = 14869204;
			
			C2002.OnValidate2 += OnValidate_Toolbar_C2002;
			return C2002;
		}

		private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2003()
		{
			IVbsTimerControl C2003 = this.FORM.Create_IVbsTimerControl("C2003");
			C2003.Text = "Zeitgeber";
			C2003.x = 17;
			C2003.y = 14;
			C2003.cx = 46;
			C2003.cy = 14;
			// The timer is created hidden; only its OnClick handler is bound.
			C2003.Visible = false;
			C2003.Enabled = true;
			C2003.TabStop = false;
			
			C2003.OnClick += OnClick_Toolbar_C2003;
			return C2003;
		}

		private ICraftsSubForm CreateSubForm_Vorgaben()
		{
			// Same before-hook, create, add, after-hook pattern as the Toolbar; the order of the
			// blocks below is the order controls are added.
			ICraftsSubForm Vorgaben = this.FORM.Create_SubForm("Vorgaben");
			if (OnBeforeCreateSubFormControl(Vorgaben, 1001))
			{
				IVbsGroupbox C1001 = Create_Vorgaben_IVbsGroupbox_1001();
				Vorgaben.AddControl(C1001);
				OnAfterCreateSubFormControl(Vorgaben, 1001, C1001);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 1003))
			{
				IVbsStatic C1003 = Create_Vorgaben_IVbsStatic_1003();
				Vorgaben.AddControl(C1003);
				OnAfterCreateSubFormControl(Vorgaben, 1003, C1003);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 1004))
			{
				IVbsStatic C1004 = Create_Vorgaben_IVbsStatic_1004();
				Vorgaben.AddControl(C1004);
				OnAfterCreateSubFormControl(Vorgaben, 1004, C1004);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 1005))
			{
				IVbsStatic C1005 = Create_Vorgaben_IVbsStatic_1005();
				Vorgaben.AddControl(C1005);
				OnAfterCreateSubFormControl(Vorgaben, 1005, C1005);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 1006))
			{
				IVbsStatic C1006 = Create_Vorgaben_IVbsStatic_1006();
				Vorgaben.AddControl(C1006);
				OnAfterCreateSubFormControl(Vorgaben, 1006, C1006);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 1007))
			{
				IVbsStatic C1007 = Create_Vorgaben_IVbsStatic_1007();
				Vorgaben.AddControl(C1007);
				OnAfterCreateSubFormControl(Vorgaben, 1007, C1007);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 1008))
			{
				IVbsStatic C1008 = Create_Vorgaben_IVbsStatic_1008();
				Vorgaben.AddControl(C1008);
				OnAfterCreateSubFormControl(Vorgaben, 1008, C1008);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 1009))
			{
				IVbsStatic C1009 = Create_Vorgaben_IVbsStatic_1009();
				Vorgaben.AddControl(C1009);
				OnAfterCreateSubFormControl(Vorgaben, 1009, C1009);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 1002))
			{
				IVbsGroupbox C1002 = Create_Vorgaben_IVbsGroupbox_1002();
				Vorgaben.AddControl(C1002);
				OnAfterCreateSubFormControl(Vorgaben, 1002, C1002);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2001))
			{
				IVbsCombobox C2001 = Create_Vorgaben_IVbsCombobox_2001();
				Vorgaben.AddControl(C2001);
				OnAfterCreateSubFormControl(Vorgaben, 2001, C2001);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2002))
			{
				IVbsEdit C2002 = Create_Vorgaben_IVbsEdit_2002();
				Vorgaben.AddControl(C2002);
				OnAfterCreateSubFormControl(Vorgaben, 2002, C2002);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2003))
			{
				IVbsEdit C2003 = Create_Vorgaben_IVbsEdit_2003();
				Vorgaben.AddControl(C2003);
				OnAfterCreateSubFormControl(Vorgaben, 2003, C2003);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2004))
			{
				IVbsEdit C2004 = Create_Vorgaben_IVbsEdit_2004();
				Vorgaben.AddControl(C2004);
				OnAfterCreateSubFormControl(Vorgaben, 2004, C2004);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2005))
			{
				IVbsEdit C2005 = Create_Vorgaben_IVbsEdit_2005();
				Vorgaben.AddControl(C2005);
				OnAfterCreateSubFormControl(Vorgaben, 2005, C2005);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2006))
			{
				IVbsEdit C2006 = Create_Vorgaben_IVbsEdit_2006();
				Vorgaben.AddControl(C2006);
				OnAfterCreateSubFormControl(Vorgaben, 2006, C2006);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2007))
			{
				IVbsEdit C2007 = Create_Vorgaben_IVbsEdit_2007();
				Vorgaben.AddControl(C2007);
				OnAfterCreateSubFormControl(Vorgaben, 2007, C2007);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2008))
			{
				IVbsCheckbox C2008 = Create_Vorgaben_IVbsCheckbox_2008();
				Vorgaben.AddControl(C2008);
				OnAfterCreateSubFormControl(Vorgaben, 2008, C2008);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2009))
			{
				IVbsEdit C2009 = Create_Vorgaben_IVbsEdit_2009();
				Vorgaben.AddControl(C2009);
				OnAfterCreateSubFormControl(Vorgaben, 2009, C2009);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2010))
			{
				IVbsEdit C2010 = Create_Vorgaben_IVbsEdit_2010();
				Vorgaben.AddControl(C2010);
				OnAfterCreateSubFormControl(Vorgaben, 2010, C2010);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2011))
			{
				IVbsEdit C2011 = Create_Vorgaben_IVbsEdit_2011();
				Vorgaben.AddControl(C2011);
				OnAfterCreateSubFormControl(Vorgaben, 2011, C2011);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2012))
			{
				IVbsCheckbox C2012 = Create_Vorgaben_IVbsCheckbox_2012();
				Vorgaben.AddControl(C2012);
				OnAfterCreateSubFormControl(Vorgaben, 2012, C2012);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2013))
			{
				IVbsCheckbox C2013 = Create_Vorgaben_IVbsCheckbox_2013();
				Vorgaben.AddControl(C2013);
				OnAfterCreateSubFormControl(Vorgaben, 2013, C2013);
			}
			if (OnBeforeCreateSubFormControl(Vorgaben, 2014))
			{
				IVbsEdit C2014 = Create_Vorgaben_IVbsEdit_2014();
				Vorgaben.AddControl(C2014);
				OnAfterCreateSubFormControl(Vorgaben, 2014, C2014);
			}
				return Vorgaben;
		}

		private IVbsGroupbox Create_Vorgaben_IVbsGroupbox_1001()
		{
			IVbsGroupbox C1001 = this.FORM.Create_IVbsGroupbox("C1001");
			C1001.Text = "Vorlauf";
			C1001.x = 2;
			C1001.y = 2;
			C1001.cx = 200;
			C1001.cy = -2;
			C1001.Visible = true;
			C1001.Enabled = true;
			return C1001;
		}

		private IVbsStatic Create_Vorgaben_IVbsStatic_1003()
		{
			// The left labels sit at x 8 with y 16, 30, 44, 58, stepping by 14; the right labels
			// at x 110 reuse rows 30, 44 and 58.
			IVbsStatic C1003 = this.FORM.Create_IVbsStatic("C1003");
			C1003.Text = "Bauphase";
			C1003.x = 8;
			C1003.y = 16;
			C1003.cx = 40;
			C1003.cy = 8;
			C1003.Visible = true;
			C1003.Enabled = true;
			C1003.InputType = craftsInputType.Static;
			return C1003;
		}

		private IVbsStatic Create_Vorgaben_IVbsStatic_1004()
		{
			IVbsStatic C1004 = this.FORM.Create_IVbsStatic("C1004");
			C1004.Text = "Datum";
			C1004.x = 8;
			C1004.y = 30;
			C1004.cx = 40;
			C1004.cy = 8;
			C1004.Visible = true;
			C1004.Enabled = true;
			C1004.InputType = craftsInputType.Static;
			return C1004;
		}

		private IVbsStatic Create_Vorgaben_IVbsStatic_1005()
		{
			IVbsStatic C1005 = this.FORM.Create_IVbsStatic("C1005");
			C1005.Text = "Submission";
			C1005.x = 8;
			C1005.y = 44;
			C1005.cx = 40;
			C1005.cy = 8;
			C1005.Visible = true;
			C1005.Enabled = true;
			C1005.InputType = craftsInputType.Static;
			return C1005;
		}

		private IVbsStatic Create_Vorgaben_IVbsStatic_1006()
		{
			IVbsStatic C1006 = this.FORM.Create_IVbsStatic("C1006");
			C1006.Text = "UZ";
			C1006.x = 8;
			C1006.y = 58;
			C1006.cx = 40;
			C1006.cy = 8;
			C1006.Visible = true;
			C1006.Enabled = true;
			C1006.InputType = craftsInputType.Static;
			return C1006;
		}

		private IVbsStatic Create_Vorgaben_IVbsStatic_1007()
		{
			IVbsStatic C1007 = this.FORM.Create_IVbsStatic("C1007");
			C1007.Text = "Vorhaben";
			C1007.x = 110;
			C1007.y = 30;
			C1007.cx = 40;
			C1007.cy = 8;
			C1007.Visible = true;
			C1007.Enabled = true;
			C1007.InputType = craftsInputType.Static;
			return C1007;
		}

		private IVbsStatic Create_Vorgaben_IVbsStatic_1008()
		{
			IVbsStatic C1008 = this.FORM.Create_IVbsStatic("C1008");
			C1008.Text = "Beginn am";
			C1008.x = 110;
			C1008.y = 44;
			C1008.cx = 40;
			C1008.cy = 8;
			C1008.Visible = true;
			C1008.Enabled = true;
			C1008.InputType = craftsInputType.Static;
			return C1008;
		}

		private IVbsStatic Create_Vorgaben_IVbsStatic_1009()
		{
			IVbsStatic C1009 = this.FORM.Create_IVbsStatic("C1009");
			C1009.Text = "Termin";
			C1009.x = 110;
			C1009.y = 58;
			C1009.cx = 40;
			C1009.cy = 8;
			C1009.Visible = true;
			C1009.Enabled = true;
			C1009.InputType = craftsInputType.Static;
			return C1009;
		}

		private IVbsGroupbox Create_Vorgaben_IVbsGroupbox_1002()
		{
			// Created after the eight labels but before the input controls, following its block's
			// position in CreateSubForm_Vorgaben.
			IVbsGroupbox C1002 = this.FORM.Create_IVbsGroupbox("C1002");
			C1002.Text = "Betreff";
			C1002.x = 204;
			C1002.y = 2;
			C1002.cx = 176;
			C1002.cy = -2;
			C1002.Visible = true;
			C1002.Enabled = true;
			return C1002;
		}

		#endregion
	}
}
