/*
 * Builds two subforms, Floskel and TextDebug, by asking the base FORM for an empty subform and
 * filling it with controls, each made by its own small factory method. Every control step is
 * gated. OnBeforeCreateSubFormControl receives the subform and a numeric id, and the matching
 * factory runs only when it returns true. AddControl then attaches the result, and
 * OnAfterCreateSubFormControl sees the finished control. Each factory asks the base FORM for a
 * widget named "C" plus that id, sets its caption, position, size, visibility and enabled state,
 * and wires its source, click or validate events to handler methods.
 */
using System.Drawing.Design;

using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated {
  public partial class fm004000_code : CVbsFormModule, Ifm004000_code {
    /// <summary>
    /// Assembles the Floskel subform from thirteen gated controls. These are a group box and a
    /// label (ids 1001 and 1002), then an edit field, a search button, a checkbox and eight radio
    /// buttons (ids 2001 to 2011). If every gate refuses, the subform is still returned, but it
    /// holds no controls.
    /// </summary>
    private ICraftsSubForm CreateSubForm_Floskel() {
      // The local variable FORM hides the inherited FORM member inside this method, so calls meant
      // for the parent form must write base.FORM explicitly, as this line does.
      ICraftsSubForm FORM = base.FORM.Create_SubForm("Floskel");

      // The id given to the gate matches the number in the factory name and in the control name. A
      // hook that returns false for 1001 suppresses exactly this group box: its factory is never
      // called and the After hook does not fire for it.
      if(OnBeforeCreateSubFormControl(FORM, 1001)) {
        IVbsGroupbox obj = this.Create_Floskel_IVbsGroupbox_1001();
        // The as cast yields null instead of throwing if the created object does not implement
        // ICraftsControl. That same value is passed to both AddControl and the After hook.
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 1001, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 1002)) {
        IVbsStatic obj = this.Create_Floskel_IVbsStatic_1002();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 1002, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2001)) {
        IVbsEdit obj = this.Create_Floskel_IVbsEdit_2001();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2001, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2002)) {
        IVbsIconButton obj = this.Create_Floskel_IVbsIconButton_2002();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2002, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2003)) {
        IVbsCheckbox obj = this.Create_Floskel_IVbsCheckbox_2003();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2003, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2004)) {
        IVbsRadioButton obj = this.Create_Floskel_IVbsRadioButton_2004();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2004, obj as ICraftsControl);
      }
      // Radio buttons 2004 to 2011 are created in id order, which matches their SubType values 0
      // to 7 and their top edges rising from 16 to 86.
      if(OnBeforeCreateSubFormControl(FORM, 2005)) {
        IVbsRadioButton obj = this.Create_Floskel_IVbsRadioButton_2005();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2005, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2006)) {
        IVbsRadioButton obj = this.Create_Floskel_IVbsRadioButton_2006();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2006, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2007)) {
        IVbsRadioButton obj = this.Create_Floskel_IVbsRadioButton_2007();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2007, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2008)) {
        IVbsRadioButton obj = this.Create_Floskel_IVbsRadioButton_2008();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2008, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2009)) {
        IVbsRadioButton obj = this.Create_Floskel_IVbsRadioButton_2009();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2009, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2010)) {
        IVbsRadioButton obj = this.Create_Floskel_IVbsRadioButton_2010();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2010, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2011)) {
        IVbsRadioButton obj = this.Create_Floskel_IVbsRadioButton_2011();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2011, obj as ICraftsControl);
      }
      // A control whose gate returned false is simply absent from the subform, and nothing here
      // records which ids were skipped.
      return FORM;
    }
    /// <summary>
    /// Frames the Floskel page at x 2, y 2. The width and height of -2 are negative values passed
    /// to the control unchanged.
    /// </summary>
    private IVbsGroupbox Create_Floskel_IVbsGroupbox_1001() {
      // The explicit interface cast throws InvalidCastException if the factory returns an object
      // that is not an IVbsGroupbox, so a wrong result fails here rather than later.
      IVbsGroupbox @control = (IVbsGroupbox)(base.FORM.Create_IVbsGroupbox("C1001"));
      @control.Text = @"Floskel aus Formular";
      @control.x = 2;
      @control.y = 2;
      @control.cx = -2;
      @control.cy = -2;
      @control.Visible = true;
      @control.Enabled = true;
      return @control;
    }
    private IVbsStatic Create_Floskel_IVbsStatic_1002() {
      IVbsStatic @control = (IVbsStatic)(base.FORM.Create_IVbsStatic("C1002"));
      @control.Text = @"Floskel";
      @control.x = 8;
      // The label spans y 16 to 24 and the edit beside it spans y 14 to 26, so both have a
      // vertical centre at 20 and the caption lines up with the box.
      @control.y = 16;
      @control.cx = 40;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      // InputType is set from the raw integer 7 cast to craftsInputType. The TextDebug labels 1003
      // and 1004 use the same value.
      @control.InputType = (craftsInputType)7;
      return @control;
    }
    private IVbsEdit Create_Floskel_IVbsEdit_2001() {
      // Edit 2001 gets its content through OnGetSource and is checked through OnValidate2. Its
      // left edge of 50 plus its width of 80 ends at 130, exactly where search button 2002 begins.
      IVbsEdit @control = (IVbsEdit)(base.FORM.Create_IVbsEdit("C2001"));
      @control.Text = @"Floskel Nr.";
      @control.x = 50;
      @control.y = 14;
      @control.cx = 80;
      @control.cy = 12;
      @control.Visible = true;
      @control.Enabled = true;
      // TabStop false takes this field out of tab navigation, and the fixed BackColor sets it
      // apart. The search button next to it stays a tab stop.
      @control.TabStop = false;
      @control.BackColor = 12632256;
      // Handlers are attached with +=, so each control from this factory gets one subscription to
      // Source_Floskel_C2001 and one to OnValidate_Floskel_C2001.
      @control.OnGetSource += new __OnGetSourceHandler__(this.Source_Floskel_C2001);
      @control.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Floskel_C2001);
      return @control;
    }
    private IVbsIconButton Create_Floskel_IVbsIconButton_2002() {
      IVbsIconButton @control = (IVbsIconButton)(base.FORM.Create_IVbsIconButton("C2002"));
      // This button's Text holds a relative icon path rather than a caption, so the readable hint
      // goes into Tooltip instead. The button shares y 14 and height 12 with the edit to its left.
      @control.Text = @"..\icons\32search.ico";
      @control.Tooltip = "Floskel auswählen";
      @control.x = 130;
      @control.y = 14;
      @control.cx = 12;
      @control.cy = 12;
      @control.Visible = true;
      @control.Enabled = true;
      @control.TabStop = true;
      // A click runs OnClick_Floskel_C2002, which is the only event this button wires.
      @control.OnClick += new __OnClickHandler__(this.OnClick_Floskel_C2002);
      return @control;
    }
    private IVbsCheckbox Create_Floskel_IVbsCheckbox_2003() {
      // Checkbox 2003 reads its state through Source_Floskel_C2003 and reports clicks to
      // OnClick_Floskel_C2003. At y 30 it sits below the edit row, whose bottom is at 26.
      IVbsCheckbox @control = (IVbsCheckbox)(base.FORM.Create_IVbsCheckbox("C2003"));
      @control.Text = @"Niemals am Seitenfuß ausrichten";
      @control.x = 7;
      @control.y = 30;
      @control.cx = 123;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.TabStop = true;
      @control.TextAtLeft = true;
      @control.OnGetSource += new __OnGetSourceHandler__(this.Source_Floskel_C2003);
      @control.OnClick += new __OnClickHandler__(this.OnClick_Floskel_C2003);
      return @control;
    }
    private IVbsRadioButton Create_Floskel_IVbsRadioButton_2004() {
      // Radio buttons 2004 to 2011 come from eight near-identical factories that differ only in
      // caption, top edge, SubType and handler names. All share x -104 and width 100, so they form
      // one column. Each sits 10 units below the last: 2004 at 16, 2005 at 26, and so on to 2011
      // at 86, which is 16 plus 7 times 10.
      IVbsRadioButton @control = (IVbsRadioButton)(base.FORM.Create_IVbsRadioButton("C2004"));
      @control.Text = @"Zahlungsbedingungen automatisch";
      @control.x = -104;
      @control.y = 16;
      @control.cx = 100;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.TabStop = true;
      // The eight buttons carry SubType 0 to 7 in id order, so SubType always equals the id minus
      // 2004. Here it is 2004 minus 2004, giving 0.
      @control.SubType = 0;
      // Each radio button has its own Source and OnClick handler pair named after its id, rather
      // than one shared handler that reads SubType.
      @control.OnGetSource += new __OnGetSourceHandler__(this.Source_Floskel_C2004);
      @control.OnClick += new __OnClickHandler__(this.OnClick_Floskel_C2004);
      return @control;
    }
    private IVbsRadioButton Create_Floskel_IVbsRadioButton_2005() {
      IVbsRadioButton @control = (IVbsRadioButton)(base.FORM.Create_IVbsRadioButton("C2005"));
      @control.Text = @"Zahlungsbedingungen unterdrücken";
      @control.x = -104;
      @control.y = 26;
      @control.cx = 100;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.TabStop = true;
      // SubType 1 is 2005 minus 2004, and the top edge of 26 is ten below button 2004.
      @control.SubType = 1;
      @control.OnGetSource += new __OnGetSourceHandler__(this.Source_Floskel_C2005);
      @control.OnClick += new __OnClickHandler__(this.OnClick_Floskel_C2005);
      return @control;
    }
    private IVbsRadioButton Create_Floskel_IVbsRadioButton_2006() {
      IVbsRadioButton @control = (IVbsRadioButton)(base.FORM.Create_IVbsRadioButton("C2006"));
      @control.Text = @"Zahlungsziel netto ohne Skonto";
      @control.x = -104;
      @control.y = 36;
      @control.cx = 100;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.TabStop = true;
      // SubType 2 sits at top 36, the third row of the column.
      @control.SubType = 2;
      @control.OnGetSource += new __OnGetSourceHandler__(this.Source_Floskel_C2006);
      @control.OnClick += new __OnClickHandler__(this.OnClick_Floskel_C2006);
      return @control;
    }
    private IVbsRadioButton Create_Floskel_IVbsRadioButton_2007() {
      IVbsRadioButton @control = (IVbsRadioButton)(base.FORM.Create_IVbsRadioButton("C2007"));
      @control.Text = @"Zahlungsziel netto und Skonto";
      @control.x = -104;
      @control.y = 46;
      @control.cx = 100;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.TabStop = true;
      // SubType 3 sits at top 46, which is 16 plus 3 times 10.
      @control.SubType = 3;
      @control.OnGetSource += new __OnGetSourceHandler__(this.Source_Floskel_C2007);
      @control.OnClick += new __OnClickHandler__(this.OnClick_Floskel_C2007);
      return @control;
    }
    private IVbsRadioButton Create_Floskel_IVbsRadioButton_2008() {
      IVbsRadioButton @control = (IVbsRadioButton)(base.FORM.Create_IVbsRadioButton("C2008"));
      @control.Text = @"Barzahlung netto";
      @control.x = -104;
      @control.y = 56;
      @control.cx = 100;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.TabStop = true;
      // SubType 4 sits at top 56, the fifth row.
      @control.SubType = 4;
      @control.OnGetSource += new __OnGetSourceHandler__(this.Source_Floskel_C2008);
      @control.OnClick += new __OnClickHandler__(this.OnClick_Floskel_C2008);
      return @control;
    }
    private IVbsRadioButton Create_Floskel_IVbsRadioButton_2009() {
      IVbsRadioButton @control = (IVbsRadioButton)(base.FORM.Create_IVbsRadioButton("C2009"));
      @control.Text = @"Barzahlung mit Skonto";
      @control.x = -104;
      @control.y = 66;
      @control.cx = 100;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.TabStop = true;
      // SubType 5 sits at top 66, ten below button 2008.
      @control.SubType = 5;
      @control.OnGetSource += new __OnGetSourceHandler__(this.Source_Floskel_C2009);
      @control.OnClick += new __OnClickHandler__(this.OnClick_Floskel_C2009);
      return @control;
    }
    private IVbsRadioButton Create_Floskel_IVbsRadioButton_2010() {
      IVbsRadioButton @control = (IVbsRadioButton)(base.FORM.Create_IVbsRadioButton("C2010"));
      @control.Text = @"Lastschrift netto";
      @control.x = -104;
      @control.y = 76;
      @control.cx = 100;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.TabStop = true;
      // SubType 6 sits at top 76, the seventh row.
      @control.SubType = 6;
      @control.OnGetSource += new __OnGetSourceHandler__(this.Source_Floskel_C2010);
      @control.OnClick += new __OnClickHandler__(this.OnClick_Floskel_C2010);
      return @control;
    }
    private IVbsRadioButton Create_Floskel_IVbsRadioButton_2011() {
      IVbsRadioButton @control = (IVbsRadioButton)(base.FORM.Create_IVbsRadioButton("C2011"));
      @control.Text = @"Lastschrift mit Skonto";
      @control.x = -104;
      @control.y = 86;
      @control.cx = 100;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.TabStop = true;
      // SubType 7 is the last button, at top 86. Any new button would need SubType 8, top 96 and
      // its own handler pair.
      @control.SubType = 7;
      @control.OnGetSource += new __OnGetSourceHandler__(this.Source_Floskel_C2011);
      @control.OnClick += new __OnClickHandler__(this.OnClick_Floskel_C2011);
      return @control;
    }
    /// <summary>
    /// Assembles the TextDebug subform from twenty gated controls. These are two group boxes, two
    /// labels, four edits, an icon button, two comboboxes, four checkboxes, four radio buttons and
    /// a text box.
    /// </summary>
    private ICraftsSubForm CreateSubForm_TextDebug() {
      // The ids here restart at 1001 and 2001, so names such as C1001 repeat those of the Floskel
      // subform, each on its own subform object.
      ICraftsSubForm FORM = base.FORM.Create_SubForm("TextDebug");

      if(OnBeforeCreateSubFormControl(FORM, 1001)) {
        IVbsGroupbox obj = this.Create_TextDebug_IVbsGroupbox_1001();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 1001, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 1002)) {
        IVbsGroupbox obj = this.Create_TextDebug_IVbsGroupbox_1002();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 1002, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 1003)) {
        IVbsStatic obj = this.Create_TextDebug_IVbsStatic_1003();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 1003, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 1004)) {
        IVbsStatic obj = this.Create_TextDebug_IVbsStatic_1004();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 1004, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2001)) {
        IVbsEdit obj = this.Create_TextDebug_IVbsEdit_2001();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2001, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2002)) {
        IVbsEdit obj = this.Create_TextDebug_IVbsEdit_2002();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2002, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2003)) {
        IVbsEdit obj = this.Create_TextDebug_IVbsEdit_2003();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2003, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2004)) {
        IVbsEdit obj = this.Create_TextDebug_IVbsEdit_2004();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2004, obj as ICraftsControl);
      }
      // From here on, ids are not added in numeric order. 2012 comes before 2010, checkboxes 2013
      // to 2015 come before 2011, the radio buttons run 2006, 2008, 2007, 2009, and 2016 comes
      // before 2005. The gate, AddControl and After hook calls all follow this sequence.
      if(OnBeforeCreateSubFormControl(FORM, 2012)) {
        IVbsIconButton obj = this.Create_TextDebug_IVbsIconButton_2012();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2012, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2010)) {
        IVbsCombobox obj = this.Create_TextDebug_IVbsCombobox_2010();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2010, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2013)) {
        IVbsCheckbox obj = this.Create_TextDebug_IVbsCheckbox_2013();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2013, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2014)) {
        IVbsCheckbox obj = this.Create_TextDebug_IVbsCheckbox_2014();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2014, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2015)) {
        IVbsCheckbox obj = this.Create_TextDebug_IVbsCheckbox_2015();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2015, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2011)) {
        IVbsCheckbox obj = this.Create_TextDebug_IVbsCheckbox_2011();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2011, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2006)) {
        IVbsRadioButton obj = this.Create_TextDebug_IVbsRadioButton_2006();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2006, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2008)) {
        IVbsRadioButton obj = this.Create_TextDebug_IVbsRadioButton_2008();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2008, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2007)) {
        IVbsRadioButton obj = this.Create_TextDebug_IVbsRadioButton_2007();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2007, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2009)) {
        IVbsRadioButton obj = this.Create_TextDebug_IVbsRadioButton_2009();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2009, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2016)) {
        IVbsCombobox obj = this.Create_TextDebug_IVbsCombobox_2016();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2016, obj as ICraftsControl);
      }
      if(OnBeforeCreateSubFormControl(FORM, 2005)) {
        // Text box 2005 is the last control attached, after every other id, including the higher
        // 2016.
        IVbsTextBox obj = this.Create_TextDebug_IVbsTextBox_2005();
        FORM.AddControl(obj as ICraftsControl);
        OnAfterCreateSubFormControl(FORM, 2005, obj as ICraftsControl);
      }

      return FORM;
    }
    private IVbsGroupbox Create_TextDebug_IVbsGroupbox_1001() {
      // The left group box starts at x 2 and has a fixed width of 128, so it ends at 130. Like the
      // Floskel frame, its height is -2.
      IVbsGroupbox @control = (IVbsGroupbox)(base.FORM.Create_IVbsGroupbox("C1001"));
      @control.Text = @"Kurztext 1..2 und Merkmal";
      @control.x = 2;
      @control.y = 2;
      @control.cx = 128;
      @control.cy = -2;
      @control.Visible = true;
      @control.Enabled = true;
      return @control;
    }
    private IVbsGroupbox Create_TextDebug_IVbsGroupbox_1002() {
      // The right group box starts at x 132, leaving a 2-unit gap after the left box, which ends
      // at 130. Its width of -2 and fixed height of 24 mirror the left box, which has a fixed
      // width and a height of -2.
      IVbsGroupbox @control = (IVbsGroupbox)(base.FORM.Create_IVbsGroupbox("C1002"));
      @control.Text = @"angezeigter Langtext";
      @control.x = 132;
      @control.y = 2;
      @control.cx = -2;
      @control.cy = 24;
      @control.Visible = true;
      @control.Enabled = true;
      return @control;
    }
    private IVbsStatic Create_TextDebug_IVbsStatic_1003() {
      // Label 1003 at y 58 and label 1004 at y 72 are 14 units apart. Both start at x 6 and end at
      // 46, inside the left group box that spans x 2 to 130.
      IVbsStatic @control = (IVbsStatic)(base.FORM.Create_IVbsStatic("C1003"));
      @control.Text = @"Textnummer";
      @control.x = 6;
      @control.y = 58;
      @control.cx = 40;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.InputType = (craftsInputType)7;
      return @control;
    }
    private IVbsStatic Create_TextDebug_IVbsStatic_1004() {
      // Label 1004 has the same left edge, width, height and InputType as label 1003, placed 14
      // units lower.
      IVbsStatic @control = (IVbsStatic)(base.FORM.Create_IVbsStatic("C1004"));
      @control.Text = @"Druckfolge";
      @control.x = 6;
      @control.y = 72;
      @control.cx = 40;
      @control.cy = 8;
      @control.Visible = true;
      @control.Enabled = true;
      @control.InputType = (craftsInputType)7;
      return @control;
    }
  }
}
