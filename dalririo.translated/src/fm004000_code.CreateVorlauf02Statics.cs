/*
 * Builds the controls of the Vorlauf02 page, with one private factory per control. Each factory
 * asks FORM for a static label, group box, edit field, icon button or checkbox under a control id.
 * It then sets the text, position (x, y), size (cx, cy), visibility and enabled state, and returns
 * the configured object. Labels and group boxes are only placed, while the edits, the icon button
 * and the checkboxes are also subscribed to handler methods for source, enabled state, validation,
 * click or properties. The factories share only FORM, and none of them calls another.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsBase;

namespace dalririo.translated
{
  public partial class fm004000_code : CVbsFormModule,
                    Ifm004000_code
  {
    /// <summary>
    /// Labels in the left column share x = 8, a 40 by 8 size and a row pitch of 14 (58, 72, 86).
    /// This one therefore lines up with the edit C2007 at y = 56: the 12-high edit spans 56 to 68
    /// and the 8-high label spans 58 to 66, centred on it.
    /// </summary>
    private IVbsStatic Create_Vorlauf02_IVbsStatic_1005() {
      // The string passed to FORM is the control id and matches the method's numeric suffix; each
      // factory here passes a different id.
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1005");
      mdcObject.Text = "Aufschl. Mat.";
      mdcObject.x = 8;
      mdcObject.y = 58;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      // InputType is set to Static on every IVbsStatic built here, while the group boxes and the
      // editable controls leave it unset.
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    /// <summary>
    /// This is the label above the edit C2031 in the middle column: at x = 90, y = 58 it ends at y
    /// = 66, four units above that edit at y = 70.
    /// </summary>
    private IVbsStatic Create_Vorlauf02_IVbsStatic_1016() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1016");
      mdcObject.Text = "Vorgabezeitfakt.";
      mdcObject.x = 90;
      mdcObject.y = 58;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    /// <summary>
    /// Pairs with the edit C2006 at y = 70, sitting two units lower so the 8-high label is centred
    /// against the 12-high field.
    /// </summary>
    private IVbsStatic Create_Vorlauf02_IVbsStatic_1006() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1006");
      mdcObject.Text = "Aufschl. Lohn";
      mdcObject.x = 8;
      mdcObject.y = 72;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1007() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1007");
      mdcObject.Text = "Aufschl. Fremd";
      mdcObject.x = 8;
      mdcObject.y = 86;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    /// <summary>
    /// Group box C1008 starts at x = 236, two units right of C1009's right edge (138 + 96 = 234).
    /// Its width cx is -2, unlike the positive widths elsewhere, and is set as given.
    /// </summary>
    private IVbsGroupbox Create_Vorlauf02_IVbsGroupbox_1008() {
      IVbsGroupbox mdcObject = FORM.Create_IVbsGroupbox("C1008");
      mdcObject.Text = "weitere Vorgaben";
      mdcObject.x = 236;
      mdcObject.y = 2;
      mdcObject.cx = -2;
      mdcObject.cy = 100;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      return mdcObject;
    }

    /// <summary>
    /// Group box C1009 spans x 138 to 234 and y 2 to 102. The labels C1010 to C1015 at x = 144 sit
    /// inside it, 6 units from its left edge, on rows 16 to 86 at a pitch of 14.
    /// </summary>
    private IVbsGroupbox Create_Vorlauf02_IVbsGroupbox_1009() {
      IVbsGroupbox mdcObject = FORM.Create_IVbsGroupbox("C1009");
      mdcObject.Text = "Datenphasen";
      mdcObject.x = 138;
      mdcObject.y = 2;
      mdcObject.cx = 96;
      mdcObject.cy = 100;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1010() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1010");
      mdcObject.Text = "Nachtrag";
      mdcObject.x = 144;
      mdcObject.y = 16;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1011() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1011");
      mdcObject.Text = "Nachkomma";
      mdcObject.x = 144;
      mdcObject.y = 30;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1012() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1012");
      mdcObject.Text = "GAEB DP";
      mdcObject.x = 144;
      mdcObject.y = 44;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1013() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1013");
      mdcObject.Text = "GAEB DV-Nr.";
      mdcObject.x = 144;
      mdcObject.y = 58;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1014() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1014");
      mdcObject.Text = "Bieter Nr.";
      mdcObject.x = 144;
      mdcObject.y = 72;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1015() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1015");
      mdcObject.Text = "Vergabe Nr.";
      mdcObject.x = 144;
      mdcObject.y = 86;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    /// <summary>
    /// Group box C1017 begins at y = 104, two units below the bottom of C1008 and C1009 (2 + 100 =
    /// 102). Both its cx and cy are negative and are set as given.
    /// </summary>
    private IVbsGroupbox Create_Vorlauf02_IVbsGroupbox_1017() {
      IVbsGroupbox mdcObject = FORM.Create_IVbsGroupbox("C1017");
      mdcObject.Text = "sonstige Vorgaben";
      mdcObject.x = 2;
      mdcObject.y = 104;
      mdcObject.cx = -2;
      mdcObject.cy = -18;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      return mdcObject;
    }

    /// <summary>
    /// The labels of this lower group run at x = 8 from y = 120 to 190 in steps of 14. The
    /// factories follow the rows, so C1022 and C1023 come before C1020 and C1021.
    /// </summary>
    private IVbsStatic Create_Vorlauf02_IVbsStatic_1018() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1018");
      mdcObject.Text = "Bauabschnitt";
      mdcObject.x = 8;
      mdcObject.y = 120;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1019() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1019");
      mdcObject.Text = "Aufmaß Nr.";
      mdcObject.x = 8;
      mdcObject.y = 134;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1022() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1022");
      mdcObject.Text = "Blatt";
      mdcObject.x = 8;
      mdcObject.y = 148;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1023() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1023");
      mdcObject.Text = "Spalte";
      mdcObject.x = 8;
      mdcObject.y = 162;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    /// <summary>
    /// C1020 sits at y = 176, one row below C1023 at 162, even though its id is lower.
    /// </summary>
    private IVbsStatic Create_Vorlauf02_IVbsStatic_1020() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1020");
      mdcObject.Text = "Raum Nr.";
      mdcObject.x = 8;
      mdcObject.y = 176;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    private IVbsStatic Create_Vorlauf02_IVbsStatic_1021() {
      IVbsStatic mdcObject = FORM.Create_IVbsStatic("C1021");
      mdcObject.Text = "Bauteil Nr.";
      mdcObject.x = 8;
      mdcObject.y = 190;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.InputType = craftsInputType.Static;
      return mdcObject;
    }

    /// <summary>
    /// Edit C2001 is 26 wide at x = 50, so it ends at x = 76, exactly where the icon button C2002
    /// begins. Together the two form one row at y = 14.
    /// </summary>
    private IVbsEdit Create_Vorlauf02_IVbsEdit_2001() {
      IVbsEdit mdcObject = FORM.Create_IVbsEdit("C2001");
      mdcObject.Text = @"Waehrung";
      mdcObject.x = 50;
      mdcObject.y = 14;
      mdcObject.cx = 26;
      mdcObject.cy = 12;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      // TabStop is false here, as on C2002, C2003 and both checkboxes, so the Tab key passes over
      // them. The numeric edits C2004 through C2031 set it to true.
      mdcObject.TabStop = false;
      // Among these controls, BackColor is set only on C2001 and C2003, and each gets its own
      // value.
      mdcObject.BackColor = 12632256;
      mdcObject.OnGetSource += Source_Vorlauf02_C2001;
      mdcObject.OnValidate2 += OnValidate_Vorlauf02_C2001;
      // C2001 is the only control here that also subscribes to OnProperties, in addition to its
      // source and validation handlers.
      mdcObject.OnProperties += OnProperties_Vorlauf02_C2001;
      return mdcObject;
    }

    private IVbsIconButton Create_Vorlauf02_IVbsIconButton_2002() {
      IVbsIconButton mdcObject = FORM.Create_IVbsIconButton("C2002");
      // For the icon button, Text holds a relative path to an .ico file rather than a caption.
      mdcObject.Text = @"..\icons\32search.ico";
      mdcObject.x = 76;
      mdcObject.y = 14;
      mdcObject.cx = 12;
      mdcObject.cy = 12;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.TabStop = false;
      mdcObject.OnGetEnabled += Enable_Vorlauf02_C2002;
      mdcObject.OnClick += OnClick_Vorlauf02_C2002;
      return mdcObject;
    }

    private IVbsEdit Create_Vorlauf02_IVbsEdit_2003() {
      IVbsEdit mdcObject = FORM.Create_IVbsEdit("C2003");
      // C2003 starts at x = 90, two units after the icon button, which ends at 76 + 12 = 88.
      mdcObject.Text = @"Eurokurs";
      mdcObject.x = 90;
      mdcObject.y = 14;
      mdcObject.cx = 40;
      mdcObject.cy = 12;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.TabStop = false;
      mdcObject.BackColor = 14869204;
      mdcObject.OnGetSource += Source_Vorlauf02_C2003;
      mdcObject.OnGetEnabled += Enable_Vorlauf02_C2003;
      mdcObject.OnValidate2 += OnValidate_Vorlauf02_C2003;
      return mdcObject;
    }

    /// <summary>
    /// C2004 is the first edit with TabStop true. Its TextLimit of 14 is the largest here, compared
    /// with 6 for C2005, C2006 and C2007 and 4 for C2031; all of these edits use Decimals = 2.
    /// </summary>
    private IVbsEdit Create_Vorlauf02_IVbsEdit_2004() {
      IVbsEdit mdcObject = FORM.Create_IVbsEdit("C2004");
      mdcObject.Text = @"CUPreis";
      mdcObject.x = 50;
      mdcObject.y = 28;
      mdcObject.cx = 38;
      mdcObject.cy = 12;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.TabStop = true;
      mdcObject.TextLimit = 14;
      mdcObject.Decimals = 2;
      mdcObject.OnGetSource += Source_Vorlauf02_C2004;
      mdcObject.OnGetEnabled += Enable_Vorlauf02_C2004;
      mdcObject.OnValidate2 += OnValidate_Vorlauf02_C2004;
      return mdcObject;
    }

    /// <summary>
    /// Both checkboxes are 8 high and stacked at y = 28 and y = 36. The second one ends at 44, four
    /// units below the bottom of the 12-high edit C2004 beside them at y = 28.
    /// </summary>
    private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2011() {
      IVbsCheckbox mdcObject = FORM.Create_IVbsCheckbox("C2011");
      mdcObject.Text = @"NE rechnen";
      mdcObject.x = 90;
      mdcObject.y = 28;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.TabStop = false;
      // TextAtLeft is set only on the two checkboxes, and both set it to true.
      mdcObject.TextAtLeft = true;
      mdcObject.OnGetSource += Source_Vorlauf02_C2011;
      mdcObject.OnGetEnabled += Enable_Vorlauf02_C2011;
      mdcObject.OnClick += OnClick_Vorlauf02_C2011;
      return mdcObject;
    }

    private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2012() {
      IVbsCheckbox mdcObject = FORM.Create_IVbsCheckbox("C2012");
      mdcObject.Text = @"NE Aufschlag";
      mdcObject.x = 90;
      mdcObject.y = 36;
      mdcObject.cx = 40;
      mdcObject.cy = 8;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.TabStop = false;
      mdcObject.TextAtLeft = true;
      mdcObject.OnGetSource += Source_Vorlauf02_C2012;
      mdcObject.OnGetEnabled += Enable_Vorlauf02_C2012;
      mdcObject.OnClick += OnClick_Vorlauf02_C2012;
      return mdcObject;
    }

    /// <summary>
    /// C2005 is 38 wide at x = 50, so its right edge at 88 lines up with the right edge of the icon
    /// button C2002 (76 + 12). The numeric edits in this column step down by 14 (42, 56, 70).
    /// </summary>
    private IVbsEdit Create_Vorlauf02_IVbsEdit_2005() {
      IVbsEdit mdcObject = FORM.Create_IVbsEdit("C2005");
      mdcObject.Text = @"Mittellohn";
      mdcObject.x = 50;
      mdcObject.y = 42;
      mdcObject.cx = 38;
      mdcObject.cy = 12;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.TabStop = true;
      mdcObject.TextLimit = 6;
      mdcObject.Decimals = 2;
      mdcObject.OnGetSource += Source_Vorlauf02_C2005;
      mdcObject.OnGetEnabled += Enable_Vorlauf02_C2005;
      mdcObject.OnValidate2 += OnValidate_Vorlauf02_C2005;
      return mdcObject;
    }

    /// <summary>
    /// C2007 at y = 56 comes before C2006 at y = 70, because the factories follow layout rows
    /// rather than id order.
    /// </summary>
    private IVbsEdit Create_Vorlauf02_IVbsEdit_2007() {
      IVbsEdit mdcObject = FORM.Create_IVbsEdit("C2007");
      mdcObject.Text = @"Aufmat";
      mdcObject.x = 50;
      mdcObject.y = 56;
      mdcObject.cx = 38;
      mdcObject.cy = 12;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.TabStop = true;
      mdcObject.TextLimit = 6;
      mdcObject.Decimals = 2;
      mdcObject.OnGetSource += Source_Vorlauf02_C2007;
      mdcObject.OnGetEnabled += Enable_Vorlauf02_C2007;
      mdcObject.OnValidate2 += OnValidate_Vorlauf02_C2007;
      return mdcObject;
    }

    private IVbsEdit Create_Vorlauf02_IVbsEdit_2006() {
      IVbsEdit mdcObject = FORM.Create_IVbsEdit("C2006");
      mdcObject.Text = @"AufLohn";
      mdcObject.x = 50;
      mdcObject.y = 70;
      mdcObject.cx = 38;
      mdcObject.cy = 12;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.TabStop = true;
      mdcObject.TextLimit = 6;
      mdcObject.Decimals = 2;
      mdcObject.OnGetSource += Source_Vorlauf02_C2006;
      mdcObject.OnGetEnabled += Enable_Vorlauf02_C2006;
      mdcObject.OnValidate2 += OnValidate_Vorlauf02_C2006;
      return mdcObject;
    }

    /// <summary>
    /// C2031 shares x = 90 and width 40 with C2003 and with the label C1016 above it. Its TextLimit
    /// of 4 is the smallest of the numeric edits.
    /// </summary>
    private IVbsEdit Create_Vorlauf02_IVbsEdit_2031() {
      IVbsEdit mdcObject = FORM.Create_IVbsEdit("C2031");
      mdcObject.Text = @"InitFaktor1";
      mdcObject.x = 90;
      mdcObject.y = 70;
      mdcObject.cx = 40;
      mdcObject.cy = 12;
      mdcObject.Visible = true;
      mdcObject.Enabled = true;
      mdcObject.TabStop = true;
      mdcObject.TextLimit = 4;
      mdcObject.Decimals = 2;
      mdcObject.OnGetSource += Source_Vorlauf02_C2031;
      mdcObject.OnGetEnabled += Enable_Vorlauf02_C2031;
      mdcObject.OnValidate2 += OnValidate_Vorlauf02_C2031;
      return mdcObject;
    }
  }
}
