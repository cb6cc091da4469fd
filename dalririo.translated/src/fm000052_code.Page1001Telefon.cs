/*
 * Builds the controls of one form page: edit fields for a second and third phone number with
 * short-form fields, a fax number and its short form, and an e-mail address, plus icon buttons
 * beside them and a hidden push button. Each factory asks FORM for a control under a fixed
 * identifier, sets caption, position, size and input flags, binds its event handlers, and returns
 * the ready control. Rows sit 14 units apart (y 42, 56, 70, 84), so controls of height 12 leave a
 * 2-unit gap.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated {
  public partial class fm000052_code : CVbsFormModule, Ifm000052_code {

    private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2012() {
      IVbsEdit e = FORM.Create_IVbsEdit("C2012");
      e.Text = "Telefon 2";

      // Column layout repeated on the phone rows: this field spans 232 to 294 (232 + 62), the icon
      // button starts at 296 and ends at 308 (296 + 12), and the short-form field starts at 310.
      e.x = 232;
      e.y = 42;
      e.cx = 62;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = true;
      e.TextLimit = 20;

      // Each handler is named after C2012, tying this field to its own source, validation and
      // properties methods; the next factories follow the same pattern with their own identifiers.
      e.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2012);
      e.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2012);
      e.OnProperties += new __OnPropertiesHandler__(OnProperties_Page1001_C2012);
      return e;
    }

    private craftsBase.Interfaces.IVbsIconButton Create_Page1001_IVbsIconButton_2025() {
      IVbsIconButton e = FORM.Create_IVbsIconButton("C2025");
      e.Text = "..\\icons\\32phone.ico";
      e.x = 296;
      e.y = 42;
      e.cx = 12;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      // TabStop false lets the Tab key skip the phone icon buttons and move straight between edit
      // fields.
      e.TabStop = false;

      e.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2025);
      e.OnClick += new __OnClickHandler__(OnClick_Page1001_C2025);
      return e;
    }

    private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2016() {
      IVbsEdit e = FORM.Create_IVbsEdit("C2016");
      e.Text = "Tel 2 Kurz";

      e.x = 310;
      e.y = 42;
      // The negative width is passed on unchanged; C2017 and the e-mail field C2009 use the same
      // value.
      e.cx = -22;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = true;
      e.TextLimit = 20;

      e.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2016);
      e.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2016);
      e.OnProperties += new __OnPropertiesHandler__(OnProperties_Page1001_C2016);
      return e;
    }
    private craftsBase.Interfaces.IVbsIconButton Create_Page1001_IVbsIconButton_2028() {
      IVbsIconButton e = FORM.Create_IVbsIconButton("C2028");
      e.Text = "..\\icons\\32phone.ico";
      // The negative x is passed on unchanged; the buttons C2029 and C2010 use the same value.
      e.x = -20;
      e.y = 42;
      e.cx = 12;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = false;

      e.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2028);
      e.OnClick += new __OnClickHandler__(OnClick_Page1001_C2028);
      return e;
    }

    private IVbsEdit Create_Page1001_IVbsEdit_2013() {
      IVbsEdit e = FORM.Create_IVbsEdit("C2013");
      e.Text = "Telefon 3";

      e.x = 232;
      // Third phone row: 42 + 14 = 56, with the same x positions and widths as the row above.
      e.y = 56;
      e.cx = 62;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = true;
      e.TextLimit = 20;

      e.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2013);
      e.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2013);
      e.OnProperties += new __OnPropertiesHandler__(OnProperties_Page1001_C2013);
      return e;
    }

    private IVbsIconButton Create_Page1001_IVbsIconButton_2026() {
      IVbsIconButton e = FORM.Create_IVbsIconButton("C2026");
      e.Text = "..\\icons\\32phone.ico";
      e.x = 296;
      e.y = 56;
      e.cx = 12;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = false;

      e.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2026);
      e.OnClick += new __OnClickHandler__(OnClick_Page1001_C2026);
      return e;
    }

    private IVbsEdit Create_Page1001_IVbsEdit_2017() {
      IVbsEdit e = FORM.Create_IVbsEdit("C2017");
      e.Text = "Tel3Kurz";

      e.x = 310;
      e.y = 56;
      e.cx = -22;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = true;
      e.TextLimit = 20;

      e.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2017);
      e.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2017);
      e.OnProperties += new __OnPropertiesHandler__(OnProperties_Page1001_C2017);
      return e;
    }
    private IVbsIconButton Create_Page1001_IVbsIconButton_2029() {
      IVbsIconButton e = FORM.Create_IVbsIconButton("C2029");
      e.Text = "..\\icons\\32phone.ico";
      e.x = -20;
      e.y = 56;
      e.cx = 12;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = false;

      e.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2029);
      e.OnClick += new __OnClickHandler__(OnClick_Page1001_C2029);
      return e;
    }

    private IVbsEdit Create_Page1001_IVbsEdit_2014() {
      IVbsEdit e = FORM.Create_IVbsEdit("C2014");

      e.Text = "Faxnummer";

      e.x = 232;
      e.y = 70;
      // Width 76 ends at 308 (232 + 76), covering the span that edit plus icon button take on the
      // phone rows, so no button is placed on this row.
      e.cx = 76;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = true;
      e.TextLimit = 20;

      // Unlike the phone fields, the fax fields bind no OnProperties handler.
      e.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2014);
      e.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2014);
      return e;
    }

    private IVbsEdit Create_Page1001_IVbsEdit_2018() {
      IVbsEdit e = FORM.Create_IVbsEdit("C2018");

      e.Text = "Faxkurz";

      e.x = 310;
      e.y = 70;
      e.cx = -8;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = true;
      e.TextLimit = 20;

      e.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2018);
      e.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2018);
      return e;
    }


    private IVbsEdit Create_Page1001_IVbsEdit_2009() {
      IVbsEdit e = FORM.Create_IVbsEdit("C2009");
      e.Text = "BT-58 EMail";

      e.x = 232;
      e.y = 84;
      e.cx = -22;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = true;
      // The e-mail field accepts up to 80 characters, against 20 for the phone and fax fields.
      e.TextLimit = 80;

      e.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2009);
      e.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2009);
      return e;
    }

    private IVbsIconButton Create_Page1001_IVbsIconButton_2010() {
      IVbsIconButton e = FORM.Create_IVbsIconButton("C2010");
      e.Text = "..\\icons\\16mail02.ico";
      // The only control here given a tooltip; unlike the phone icon buttons it keeps TabStop
      // true, so it can be reached with the Tab key.
      e.Tooltip = "neue E-Mail versenden";
      e.x = -20;
      e.y = 84;
      e.cx = 12;
      e.cy = 12;
      e.Visible = true;
      e.Enabled = true;
      e.TabStop = true;

      e.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2010);
      e.OnClick += new __OnClickHandler__(OnClick_Page1001_C2010);
      return e;
    }

    private IVbsPushButton Create_Page1001_IVbsPushButton_2021() {
      IVbsPushButton e = FORM.Create_IVbsPushButton("C2021");
      e.Text = "KontextButton";
      e.x = 196;
      e.y = 5;
      e.cx = 46;
      e.cy = 14;
      // Created hidden but enabled, with its click handler bound; at y 5 it sits above the field
      // rows starting at 42.
      e.Visible = false;
      e.Enabled = true;
      e.TabStop = false;

      e.OnClick += new __OnClickHandler__(OnClick_Page1001_C2021);
      return e;
    }

  }
}
