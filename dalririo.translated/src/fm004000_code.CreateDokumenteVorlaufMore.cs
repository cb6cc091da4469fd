/*
 * Builds the controls for three sub-forms: a grid on table TMPBELEGMWSTKENNZEICHEN, a "Dokumente"
 * sub-form holding a grid on BELEGANHANG above a browser control, and an empty "VorlaufMore"
 * sub-form. Each factory creates its control through base.FORM, sets the position, size and table
 * settings, then attaches handler methods of this class to the control's events.
 * CreateSubForm_Dokumente asks OnBeforeCreateSubFormControl before creating each control by its id
 * and reports each added control to OnAfterCreateSubFormControl.
 */
using craftsBase.Interfaces;
using Microsoft.VisualBasic;
   
namespace dalririo.translated
{
 public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
 {
#region Create_Controls
  private craftsBase.Interfaces.IVbsSubFormGrid Create_MWStKennzeichen_IVbsSubFormGrid_2001()
  {
   craftsBase.Interfaces.IVbsSubFormGrid ctl = base.FORM.Create_IVbsSubFormGrid("C2001");
   // Text joins the INI file path, the sub-form name and the control id C2001, separated by
   // semicolons.
   ctl.Text = "..\\VBS\\FM004000.INI;MWStKennzeichen;C2001;";
   ctl.x = 2;
   ctl.y = 2;
   ctl.cx = -2;
   ctl.cy = -2;
   ctl.Visible = true;
   ctl.Enabled = true;
   ctl.TabStop = true;
   ctl.TableName  = "TMPBELEGMWSTKENNZEICHEN";
   ctl.CurrentKey = 0;
   ctl.KeyFilterLen = 18;
   ctl.InvertOrder = false;
   ctl.OnDesign += new craftsBase.Interfaces.__OnGridDesignHandler__(this.OnDesignGridLayout);
   ctl.OnCalcUserColumn += new craftsBase.Interfaces.__OnCalcUserColumnHandler__(this.CalcUserCol_MWStKennzeichen_C2001);
   ctl.OnInsert += new craftsBase.Interfaces.__OnInsertHandler__(this.OnInsert_MWStKennzeichen_C2001);
   ctl.OnDelete += new craftsBase.Interfaces.__OnDeleteHandler__(this.OnDelete_MWStKennzeichen_C2001);
   ctl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_MWStKennzeichen_C2001);
   ctl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_MWStKennzeichen_C2001);
   // Called only after all properties and handlers are set.
   ctl.OnAfterInit();
   return ctl;
  }
  private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Dokumente()
  {
   craftsBase.Interfaces.ICraftsSubForm sub_ctl = base.FORM.Create_SubForm("Dokumente");
   // When this returns false, the grid is neither created nor added, and the sub-form is still
   // returned without it.
   if (this.OnBeforeCreateSubFormControl(sub_ctl, 2001)) {
    craftsBase.Interfaces.IVbsSubFormGrid ctl = this.Create_Dokumente_IVbsSubFormGrid_2001();
    sub_ctl.AddControl(ctl);
    this.OnAfterCreateSubFormControl(sub_ctl, 2001, ctl);
   }
   // Checked separately from the grid, so the browser can be added even if the grid was skipped.
   if (this.OnBeforeCreateSubFormControl(sub_ctl, 2002)) {
    craftsBase.Interfaces.IVbsWebViewControl ctl = this.Create_Dokumente_IVbsWebViewControl_2002();
    sub_ctl.AddControl(ctl);
    this.OnAfterCreateSubFormControl(sub_ctl, 2002, ctl);
   }
   return sub_ctl;
  }
  private craftsBase.Interfaces.IVbsSubFormGrid Create_Dokumente_IVbsSubFormGrid_2001()
  {
   craftsBase.Interfaces.IVbsSubFormGrid ctl = base.FORM.Create_IVbsSubFormGrid("C2001");
   ctl.Text = "..\\VBS\\FM004000.INI;Dokumente;C2001;";
   ctl.x = 2;
   ctl.y = 2;
   ctl.cx = -2;
   // The fixed height of 100 leaves room for the browser control placed below the grid.
   ctl.cy = 100;
   ctl.Visible = true;
   ctl.Enabled = true;
   ctl.TabStop = true;
   ctl.TableName  = "BELEGANHANG";
   ctl.CurrentKey = 0;
   ctl.KeyFilterLen = 18;
   ctl.InvertOrder = false;
   ctl.OnDesign += new craftsBase.Interfaces.__OnGridDesignHandler__(this.OnDesignGridLayout);
   ctl.OnCalcUserColumn += new craftsBase.Interfaces.__OnCalcUserColumnHandler__(this.CalcUserCol_Dokumente_C2001);
   ctl.OnInsert += new craftsBase.Interfaces.__OnInsertHandler__(this.OnInsert_Dokumente_C2001);
   ctl.OnDelete += new craftsBase.Interfaces.__OnDeleteHandler__(this.OnDelete_Dokumente_C2001);
   ctl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Dokumente_C2001);
   ctl.OnClick += new craftsBase.Interfaces.__OnDblClickHandler__(this.OnClick_Dokumente_C2001);
   ctl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Dokumente_C2001);
   ctl.OnChange += new craftsBase.Interfaces.__OnChangeHandler__(this.OnChange_Dokumente_C2001);
   ctl.OnProperties += new craftsBase.Interfaces.__OnPropertiesHandler__(this.OnProperties_Dokumente_C2001);
   ctl.OnAfterInit();
   return ctl;
  }
  private craftsBase.Interfaces.IVbsWebViewControl Create_Dokumente_IVbsWebViewControl_2002()
  {
   craftsBase.Interfaces.IVbsWebViewControl ctl = base.FORM.Create_IVbsWebViewControl("C2002");
   ctl.Text = "Browser";
   ctl.x = 2;
   // 104 is the grid's y of 2, plus its height of 100, plus a gap of 2.
   ctl.y = 104;
   ctl.cx = -2;
   ctl.cy = -2;
   ctl.Visible = true;
   ctl.Enabled = true;
   ctl.TabStop = true;
   // Unlike the grids, this control gets no table binding and no OnAfterInit call; its content is
   // requested through Source_Dokumente_C2002.
   ctl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Dokumente_C2002);
   return ctl;
  }
  private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_VorlaufMore()
  {
   craftsBase.Interfaces.ICraftsSubForm sub_ctl = base.FORM.Create_SubForm("VorlaufMore");
   // Returned with no controls added.
   return sub_ctl;
  }
#endregion
 }

 }
