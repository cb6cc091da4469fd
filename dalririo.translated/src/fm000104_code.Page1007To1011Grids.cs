/*
 * Builds controls for one part of the fm000104_code form module: nine edit fields for Page1006,
 * and for Pages 1007 through 1011 a subform holding a data grid bound to a named table plus a push
 * button. Each subform builder creates the subform, then for control ids 2001 and 2002 asks
 * OnBeforeCreateSubFormControl whether to build that control. If so, it calls the matching
 * factory, adds the result to the subform and reports it to OnAfterCreateSubFormControl. Each
 * factory gets a control from base.FORM by its id, sets its text, position, size and state, and
 * attaches handler methods named after its page and control id. Grid setup ends with a call to
 * OnAfterInit once everything else is in place.
 */
using craftsBase;
namespace dalririo.translated
{
	public partial class fm000104_code : craftsBase.Modules.CVbsFormModule, Ifm000104_code
	{
		#region CreateControl_Page1006_C2036

		/// <summary>
		/// Creates the first of nine Page1006 edit fields stacked in one column, all at x 138 with
		/// width 80 and height 12. Each next field sits 14 lower, so y runs 146, 160, 174 and on to
		/// 258 for the ninth, leaving 2 units between fields. Adding or removing a field means
		/// shifting the y values of every field below it.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2036()
		{
			craftsBase.Interfaces.IVbsEdit ctrl;

			// The id passed to Create_IVbsEdit names the control, and the two handlers attached
			// below carry the same id in their names, so renaming one means renaming the others to
			// match.
			ctrl = base.FORM.Create_IVbsEdit("C2036");
			// The text is a fixed numeric string. Texts follow the stacking order, not the order
			// of the ids: C2036 at the top gets 5331, while C2028 in fifth place at y 202 gets
			// 5324.
			ctrl.Text = "5331";
			ctrl.x = 138;
			ctrl.y = 146;
			ctrl.cx = 80;
			ctrl.cy = 12;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			// Every field gets exactly two handlers, OnGetSource with its own Source_ method and
			// OnValidate2 with its own OnValidate_ method, in that order.
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1006_C2036);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1006_C2036);

			return ctrl;
		}

		#endregion 
		#region CreateControl_Page1006_C2035

		/// <summary>
		/// Second field, one step below C2036 (146 + 14 = 160), otherwise set up the same way.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2035()
		{
			craftsBase.Interfaces.IVbsEdit ctrl;

			ctrl = base.FORM.Create_IVbsEdit("C2035");
			ctrl.Text = "5332";
			ctrl.x = 138;
			ctrl.y = 160;
			ctrl.cx = 80;
			ctrl.cy = 12;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1006_C2035);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1006_C2035);

			return ctrl;
		}

		#endregion 
		#region CreateControl_Page1006_C2034

		/// <summary>
		/// Third field at 160 + 14 = 174, with text 5333.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2034()
		{
			craftsBase.Interfaces.IVbsEdit ctrl;

			ctrl = base.FORM.Create_IVbsEdit("C2034");
			ctrl.Text = "5333";
			ctrl.x = 138;
			ctrl.y = 174;
			ctrl.cx = 80;
			ctrl.cy = 12;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1006_C2034);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1006_C2034);

			return ctrl;
		}

		#endregion 
		#region CreateControl_Page1006_C2033

		/// <summary>
		/// Fourth field at y 188 closes the run of descending ids C2036 to C2033 and texts 5331 to
		/// 5334.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2033()
		{
			craftsBase.Interfaces.IVbsEdit ctrl;

			ctrl = base.FORM.Create_IVbsEdit("C2033");
			ctrl.Text = "5334";
			ctrl.x = 138;
			ctrl.y = 188;
			ctrl.cx = 80;
			ctrl.cy = 12;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1006_C2033);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1006_C2033);

			return ctrl;
		}

		#endregion 
		#region CreateControl_Page1006_C2028

		/// <summary>
		/// From here the ids rise again: C2028 through C2032 continue the same column at y 202 to
		/// 258 with texts 5324 to 5328, below C2036 to C2033.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2028()
		{
			craftsBase.Interfaces.IVbsEdit ctrl;

			ctrl = base.FORM.Create_IVbsEdit("C2028");
			ctrl.Text = "5324";
			ctrl.x = 138;
			ctrl.y = 202;
			ctrl.cx = 80;
			ctrl.cy = 12;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1006_C2028);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1006_C2028);

			return ctrl;
		}

		#endregion 
		#region CreateControl_Page1006_C2029

		private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2029()
		{
			craftsBase.Interfaces.IVbsEdit ctrl;

			ctrl = base.FORM.Create_IVbsEdit("C2029");
			ctrl.Text = "5325";
			ctrl.x = 138;
			ctrl.y = 216;
			ctrl.cx = 80;
			ctrl.cy = 12;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1006_C2029);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1006_C2029);

			return ctrl;
		}

		#endregion 
		#region CreateControl_Page1006_C2030

		private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2030()
		{
			craftsBase.Interfaces.IVbsEdit ctrl;

			ctrl = base.FORM.Create_IVbsEdit("C2030");
			ctrl.Text = "5326";
			ctrl.x = 138;
			ctrl.y = 230;
			ctrl.cx = 80;
			ctrl.cy = 12;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1006_C2030);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1006_C2030);

			return ctrl;
		}

		#endregion 
		#region CreateControl_Page1006_C2031

		private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2031()
		{
			craftsBase.Interfaces.IVbsEdit ctrl;

			ctrl = base.FORM.Create_IVbsEdit("C2031");
			ctrl.Text = "5327";
			ctrl.x = 138;
			ctrl.y = 244;
			ctrl.cx = 80;
			ctrl.cy = 12;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1006_C2031);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1006_C2031);

			return ctrl;
		}

		#endregion 
		#region CreateControl_Page1006_C2032

		/// <summary>
		/// Last field of the column at y 258, so its bottom edge is at 258 + 12 = 270.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2032()
		{
			craftsBase.Interfaces.IVbsEdit ctrl;

			ctrl = base.FORM.Create_IVbsEdit("C2032");
			ctrl.Text = "5328";
			ctrl.x = 138;
			ctrl.y = 258;
			ctrl.cx = 80;
			ctrl.cy = 12;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1006_C2032);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1006_C2032);

			return ctrl;
		}

		#endregion 

		#region CreateSubForm_Page1007

		/// <summary>
		/// Builds the Page1007 subform. For each of its two controls it calls
		/// OnBeforeCreateSubFormControl with the subform and the numeric id, and only on true is
		/// the control created, added and passed to OnAfterCreateSubFormControl. The subform is
		/// returned whatever those calls answer, so it can come back holding only the grid, only
		/// the button, or neither.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1007()
		{
			craftsBase.Interfaces.ICraftsSubForm frm;
			craftsBase.Interfaces.IVbsSubFormGrid ctrl;

			frm = base.FORM.Create_SubForm("Page1007");
			if (OnBeforeCreateSubFormControl(frm, 2001))
			{
				ctrl = Create_Page1007_IVbsSubFormGrid_2001();
				// AddControl runs before OnAfterCreateSubFormControl, so the after-hook always
				// receives a control that already belongs to frm.
				frm.AddControl(ctrl);
				OnAfterCreateSubFormControl(frm, 2001, ctrl);
			}
			if (OnBeforeCreateSubFormControl(frm, 2002))
			{
				// A second local is needed because the button is an IVbsPushButton, not the grid
				// type held in ctrl.
				craftsBase.Interfaces.IVbsPushButton ctrl2;
				ctrl2 = Create_Page1007_IVbsPushButton_2002();
				frm.AddControl(ctrl2);
				OnAfterCreateSubFormControl(frm, 2002, ctrl2);
			}

			return frm;
		}

		#endregion 
		#region CreateControl_Page1007_C2001

		/// <summary>
		/// Creates the Page1007 grid bound to table KALKULATIONSGRUPPEN.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1007_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid ctrl;

			ctrl = base.FORM.Create_IVbsSubFormGrid("C2001");
			// Text holds three parts, each ended by a semicolon: a relative INI path, the page
			// name and the control id. Every grid here uses the same path with its own page name,
			// so a copied grid must get the middle part changed.
			ctrl.Text = "..\\VBS\\FM000104.INI;Page1007;C2001;";
			ctrl.x = 2;
			ctrl.y = 2;
			// cx and cy are negative while x and y are positive. All five grids use these same
			// four values, and each button uses y -16 with height 14, so the grid's -18 and the
			// button's offsets belong together and should be changed together.
			ctrl.cx = -2;
			ctrl.cy = -18;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.TableName = "KALKULATIONSGRUPPEN";
			// CurrentKey 0, KeyFilterLen 0 and InvertOrder false are identical on all five grids;
			// only TableName and the page-specific handlers differ between them.
			ctrl.CurrentKey = 0;
			ctrl.KeyFilterLen = 0;
			ctrl.InvertOrder = false;
			// OnDesignGridLayout is the one handler shared by every grid in this file; all other
			// grid handlers are per page.
			ctrl.OnDesign += new craftsBase.Interfaces.__OnGridDesignHandler__(OnDesignGridLayout);
			ctrl.OnCalcUserColumn += new craftsBase.Interfaces.__OnCalcUserColumnHandler__(CalcUserCol_Page1007_C2001);
			ctrl.OnInsert += new craftsBase.Interfaces.__OnInsertHandler__(OnInsert_Page1007_C2001);
			ctrl.OnDelete += new craftsBase.Interfaces.__OnDeleteHandler__(OnDelete_Page1007_C2001);
			// Only the Page1007 grid attaches an OnPrint handler.
			ctrl.OnPrint += new craftsBase.Interfaces.__OnPrintHandler__(OnPrint_Page1007_C2001);
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1007_C2001);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1007_C2001);
			// OnAfterInit is called last, after the table, key settings and every handler are set.
			// Moving a property or handler line below it changes what the grid holds at the moment
			// it runs.
			ctrl.OnAfterInit();

			return ctrl;
		}



		#endregion 
		#region CreateControl_Page1007_C2002

		/// <summary>
		/// Creates the button beside the Page1007 grid, 80 wide and 14 high at x -82 and y -16; 82
		/// equals its width 80 plus 2, the same 2 the grid uses for x and cx.
		/// </summary>
		private craftsBase.Interfaces.IVbsPushButton Create_Page1007_IVbsPushButton_2002()
		{
			craftsBase.Interfaces.IVbsPushButton ctrl;

			ctrl = base.FORM.Create_IVbsPushButton("C2002");
			// The label is the same on all five pages.
			ctrl.Text = "Standardwerte setzen";
			ctrl.x = -82;
			ctrl.y = -16;
			ctrl.cx = 80;
			ctrl.cy = 14;
			ctrl.Visible = true;
			// The button starts disabled and out of the tab order, although its OnClick handler is
			// attached anyway.
			ctrl.Enabled = false;
			ctrl.TabStop = false;
			ctrl.OnClick += new craftsBase.Interfaces.__OnClickHandler__(OnClick_Page1007_C2002);

			return ctrl;
		}

		#endregion 

		#region CreateSubForm_Page1008

		/// <summary>
		/// Builds the Page1008 subform exactly like Page1007: same two ids, same hook calls, same
		/// order of add and after-hook.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1008()
		{
			craftsBase.Interfaces.ICraftsSubForm frm;
			craftsBase.Interfaces.IVbsSubFormGrid ctrl;

			frm = base.FORM.Create_SubForm("Page1008");
			if (OnBeforeCreateSubFormControl(frm, 2001))
			{
				ctrl = Create_Page1008_IVbsSubFormGrid_2001();
				frm.AddControl(ctrl);
				OnAfterCreateSubFormControl(frm, 2001, ctrl);
			}
			if (OnBeforeCreateSubFormControl(frm, 2002))
			{
				craftsBase.Interfaces.IVbsPushButton ctrl2;
				ctrl2 = Create_Page1008_IVbsPushButton_2002();
				frm.AddControl(ctrl2);
				OnAfterCreateSubFormControl(frm, 2002, ctrl2);
			}

			return frm;
		}

		#endregion 
		#region CreateControl_Page1008_C2001

		/// <summary>
		/// Creates the grid bound to PREISEINHEITEN; it carries the same handlers as the Page1007
		/// grid except OnPrint.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1008_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid ctrl;

			ctrl = base.FORM.Create_IVbsSubFormGrid("C2001");
			ctrl.Text = "..\\VBS\\FM000104.INI;Page1008;C2001;";
			ctrl.x = 2;
			ctrl.y = 2;
			ctrl.cx = -2;
			ctrl.cy = -18;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.TableName = "PREISEINHEITEN";
			ctrl.CurrentKey = 0;
			ctrl.KeyFilterLen = 0;
			ctrl.InvertOrder = false;
			ctrl.OnDesign += new craftsBase.Interfaces.__OnGridDesignHandler__(OnDesignGridLayout);
			ctrl.OnCalcUserColumn += new craftsBase.Interfaces.__OnCalcUserColumnHandler__(CalcUserCol_Page1008_C2001);
			ctrl.OnInsert += new craftsBase.Interfaces.__OnInsertHandler__(OnInsert_Page1008_C2001);
			ctrl.OnDelete += new craftsBase.Interfaces.__OnDeleteHandler__(OnDelete_Page1008_C2001);
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1008_C2001);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1008_C2001);
			// Same ordering rule as on Page1007: OnAfterInit only after all handlers are attached.
			ctrl.OnAfterInit();

			return ctrl;
		}



		#endregion 
		#region CreateControl_Page1008_C2002

		/// <summary>
		/// Same button as on Page1007, differing only in its click handler OnClick_Page1008_C2002.
		/// </summary>
		private craftsBase.Interfaces.IVbsPushButton Create_Page1008_IVbsPushButton_2002()
		{
			craftsBase.Interfaces.IVbsPushButton ctrl;

			ctrl = base.FORM.Create_IVbsPushButton("C2002");
			ctrl.Text = "Standardwerte setzen";
			ctrl.x = -82;
			ctrl.y = -16;
			ctrl.cx = 80;
			ctrl.cy = 14;
			ctrl.Visible = true;
			ctrl.Enabled = false;
			ctrl.TabStop = false;
			ctrl.OnClick += new craftsBase.Interfaces.__OnClickHandler__(OnClick_Page1008_C2002);

			return ctrl;
		}

		#endregion 

		#region CreateSubForm_Page1009

		/// <summary>
		/// Builds the Page1009 subform with the same two-control pattern and hook calls as the
		/// pages before it.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1009()
		{
			craftsBase.Interfaces.ICraftsSubForm frm;
			craftsBase.Interfaces.IVbsSubFormGrid ctrl;

			frm = base.FORM.Create_SubForm("Page1009");
			if (OnBeforeCreateSubFormControl(frm, 2001))
			{
				ctrl = Create_Page1009_IVbsSubFormGrid_2001();
				frm.AddControl(ctrl);
				OnAfterCreateSubFormControl(frm, 2001, ctrl);
			}
			if (OnBeforeCreateSubFormControl(frm, 2002))
			{
				craftsBase.Interfaces.IVbsPushButton ctrl2;
				ctrl2 = Create_Page1009_IVbsPushButton_2002();
				frm.AddControl(ctrl2);
				OnAfterCreateSubFormControl(frm, 2002, ctrl2);
			}

			return frm;
		}

		#endregion 
		#region CreateControl_Page1009_C2001

		/// <summary>
		/// Creates the grid bound to NICHTEISENDATEN. It is the only grid in this file with no
		/// OnValidate2 handler; it gets only the design, user-column, insert, delete and source
		/// handlers.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1009_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid ctrl;

			ctrl = base.FORM.Create_IVbsSubFormGrid("C2001");
			ctrl.Text = "..\\VBS\\FM000104.INI;Page1009;C2001;";
			ctrl.x = 2;
			ctrl.y = 2;
			ctrl.cx = -2;
			ctrl.cy = -18;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.TableName = "NICHTEISENDATEN";
			ctrl.CurrentKey = 0;
			ctrl.KeyFilterLen = 0;
			ctrl.InvertOrder = false;
			ctrl.OnDesign += new craftsBase.Interfaces.__OnGridDesignHandler__(OnDesignGridLayout);
			ctrl.OnCalcUserColumn += new craftsBase.Interfaces.__OnCalcUserColumnHandler__(CalcUserCol_Page1009_C2001);
			ctrl.OnInsert += new craftsBase.Interfaces.__OnInsertHandler__(OnInsert_Page1009_C2001);
			ctrl.OnDelete += new craftsBase.Interfaces.__OnDeleteHandler__(OnDelete_Page1009_C2001);
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1009_C2001);
			// OnAfterInit still comes last here, after OnGetSource, the last handler this grid
			// attaches.
			ctrl.OnAfterInit();

			return ctrl;
		}



		#endregion 
		#region CreateControl_Page1009_C2002

		/// <summary>
		/// Same disabled button as on the other pages, wired to OnClick_Page1009_C2002.
		/// </summary>
		private craftsBase.Interfaces.IVbsPushButton Create_Page1009_IVbsPushButton_2002()
		{
			craftsBase.Interfaces.IVbsPushButton ctrl;

			ctrl = base.FORM.Create_IVbsPushButton("C2002");
			ctrl.Text = "Standardwerte setzen";
			ctrl.x = -82;
			ctrl.y = -16;
			ctrl.cx = 80;
			ctrl.cy = 14;
			ctrl.Visible = true;
			ctrl.Enabled = false;
			ctrl.TabStop = false;
			ctrl.OnClick += new craftsBase.Interfaces.__OnClickHandler__(OnClick_Page1009_C2002);

			return ctrl;
		}

		#endregion 

		#region CreateSubForm_Page1010

		/// <summary>
		/// Builds the Page1010 subform with the same two-control pattern and hook calls.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1010()
		{
			craftsBase.Interfaces.ICraftsSubForm frm;
			craftsBase.Interfaces.IVbsSubFormGrid ctrl;

			frm = base.FORM.Create_SubForm("Page1010");
			if (OnBeforeCreateSubFormControl(frm, 2001))
			{
				ctrl = Create_Page1010_IVbsSubFormGrid_2001();
				frm.AddControl(ctrl);
				OnAfterCreateSubFormControl(frm, 2001, ctrl);
			}
			if (OnBeforeCreateSubFormControl(frm, 2002))
			{
				craftsBase.Interfaces.IVbsPushButton ctrl2;
				ctrl2 = Create_Page1010_IVbsPushButton_2002();
				frm.AddControl(ctrl2);
				OnAfterCreateSubFormControl(frm, 2002, ctrl2);
			}

			return frm;
		}

		#endregion 
		#region CreateControl_Page1010_C2001

		/// <summary>
		/// Creates the grid bound to KOSTENSTELLEN, with the same handler set as the Page1008 grid,
		/// including OnValidate2.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1010_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid ctrl;

			ctrl = base.FORM.Create_IVbsSubFormGrid("C2001");
			ctrl.Text = "..\\VBS\\FM000104.INI;Page1010;C2001;";
			ctrl.x = 2;
			ctrl.y = 2;
			ctrl.cx = -2;
			ctrl.cy = -18;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.TableName = "KOSTENSTELLEN";
			ctrl.CurrentKey = 0;
			ctrl.KeyFilterLen = 0;
			ctrl.InvertOrder = false;
			ctrl.OnDesign += new craftsBase.Interfaces.__OnGridDesignHandler__(OnDesignGridLayout);
			ctrl.OnCalcUserColumn += new craftsBase.Interfaces.__OnCalcUserColumnHandler__(CalcUserCol_Page1010_C2001);
			ctrl.OnInsert += new craftsBase.Interfaces.__OnInsertHandler__(OnInsert_Page1010_C2001);
			ctrl.OnDelete += new craftsBase.Interfaces.__OnDeleteHandler__(OnDelete_Page1010_C2001);
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1010_C2001);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1010_C2001);
			ctrl.OnAfterInit();

			return ctrl;
		}



		#endregion 
		#region CreateControl_Page1010_C2002

		/// <summary>
		/// Same disabled button, wired to OnClick_Page1010_C2002.
		/// </summary>
		private craftsBase.Interfaces.IVbsPushButton Create_Page1010_IVbsPushButton_2002()
		{
			craftsBase.Interfaces.IVbsPushButton ctrl;

			ctrl = base.FORM.Create_IVbsPushButton("C2002");
			ctrl.Text = "Standardwerte setzen";
			ctrl.x = -82;
			ctrl.y = -16;
			ctrl.cx = 80;
			ctrl.cy = 14;
			ctrl.Visible = true;
			ctrl.Enabled = false;
			ctrl.TabStop = false;
			ctrl.OnClick += new craftsBase.Interfaces.__OnClickHandler__(OnClick_Page1010_C2002);

			return ctrl;
		}

		#endregion 

		#region CreateSubForm_Page1011

		/// <summary>
		/// Builds the Page1011 subform, the last one in this file, with the same two-control
		/// pattern and hook calls.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1011()
		{
			craftsBase.Interfaces.ICraftsSubForm frm;
			craftsBase.Interfaces.IVbsSubFormGrid ctrl;

			frm = base.FORM.Create_SubForm("Page1011");
			if (OnBeforeCreateSubFormControl(frm, 2001))
			{
				ctrl = Create_Page1011_IVbsSubFormGrid_2001();
				frm.AddControl(ctrl);
				OnAfterCreateSubFormControl(frm, 2001, ctrl);
			}
			if (OnBeforeCreateSubFormControl(frm, 2002))
			{
				craftsBase.Interfaces.IVbsPushButton ctrl2;
				ctrl2 = Create_Page1011_IVbsPushButton_2002();
				frm.AddControl(ctrl2);
				OnAfterCreateSubFormControl(frm, 2002, ctrl2);
			}

			return frm;
		}

		#endregion 
		#region CreateControl_Page1011_C2001

		/// <summary>
		/// Creates the grid bound to RUNDUNGSTABELLE, with the same handler set as the Page1008 and
		/// Page1010 grids.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1011_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid ctrl;

			ctrl = base.FORM.Create_IVbsSubFormGrid("C2001");
			ctrl.Text = "..\\VBS\\FM000104.INI;Page1011;C2001;";
			ctrl.x = 2;
			ctrl.y = 2;
			ctrl.cx = -2;
			ctrl.cy = -18;
			ctrl.Visible = true;
			ctrl.Enabled = true;
			ctrl.TabStop = true;
			ctrl.TableName = "RUNDUNGSTABELLE";
			ctrl.CurrentKey = 0;
			ctrl.KeyFilterLen = 0;
			ctrl.InvertOrder = false;
			ctrl.OnDesign += new craftsBase.Interfaces.__OnGridDesignHandler__(OnDesignGridLayout);
			ctrl.OnCalcUserColumn += new craftsBase.Interfaces.__OnCalcUserColumnHandler__(CalcUserCol_Page1011_C2001);
			ctrl.OnInsert += new craftsBase.Interfaces.__OnInsertHandler__(OnInsert_Page1011_C2001);
			ctrl.OnDelete += new craftsBase.Interfaces.__OnDeleteHandler__(OnDelete_Page1011_C2001);
			ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1011_C2001);
			ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1011_C2001);
			// As on every page, OnAfterInit runs only once the table, keys and handlers are all
			// set.
			ctrl.OnAfterInit();

			return ctrl;
		}



		#endregion 
		#region CreateControl_Page1011_C2002

		/// <summary>
		/// Last of the five identical buttons, wired to OnClick_Page1011_C2002 and starting
		/// disabled like the rest.
		/// </summary>
		private craftsBase.Interfaces.IVbsPushButton Create_Page1011_IVbsPushButton_2002()
		{
			craftsBase.Interfaces.IVbsPushButton ctrl;

			ctrl = base.FORM.Create_IVbsPushButton("C2002");
			ctrl.Text = "Standardwerte setzen";
			ctrl.x = -82;
			ctrl.y = -16;
			ctrl.cx = 80;
			ctrl.cy = 14;
			ctrl.Visible = true;
			ctrl.Enabled = false;
			ctrl.TabStop = false;
			ctrl.OnClick += new craftsBase.Interfaces.__OnClickHandler__(OnClick_Page1011_C2002);

			return ctrl;
		}

		#endregion 


	}
}
