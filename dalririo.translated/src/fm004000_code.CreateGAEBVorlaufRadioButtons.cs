/*
 * Builds the individual controls of the GAEBVorlauf area of the fm004000 form: edit fields, two
 * columns of radio buttons, a checkbox and a push button. Each factory method asks FORM for a
 * control under an id string. It sets the control's caption, position and size in x, y, cx and cy
 * units, turns on Visible, Enabled and TabStop, and subscribes the handlers whose names end in the
 * same id. Edits get source, enabled and OnValidate2 handlers, radio buttons and the checkbox get
 * source, enabled and click handlers, and the push button gets only a click handler. No method
 * reads anything another one set, so the only shared state is FORM.
 */
using System;
using dalririo.translated;
using System.Windows.Forms;
using craftsBase.Modules;
#nullable disable
namespace dalririo.translated {
  public partial class fm004000_code : CVbsFormModule, Ifm004000_code {
    /// <summary>
    /// Creates edit C2008 in the column of edits at x 260, 36 units wide and 12 high. Its top at y
    /// 112 puts it 28 units above C2035, with checkbox C2022 at y 128 in between. TextLimit is set
    /// to 20; the other edits use 8, 15 and 40, and C2034 sets none.
    /// </summary>
    private craftsBase.Interfaces.IVbsEdit Create_GAEBVorlauf_IVbsEdit_2008() {
      // The id string must match the suffix of the handler names subscribed below; when copying
      // this method for a new control, change both together.
      var aControl = FORM.Create_IVbsEdit("C2008");
      aControl.Text = "Bez6";
      aControl.x = 260;
      aControl.y = 112;
      aControl.cx = 36;
      aControl.cy = 12;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextLimit = 20;
      // The handlers are added with +=, so they run alongside any handler already attached to the
      // returned control.
      aControl.OnGetSource += Source_GAEBVorlauf_C2008;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2008;
      aControl.OnValidate2 += OnValidate_GAEBVorlauf_C2008;
      return aControl;
    }
    /// <summary>
    /// First of six radio buttons in the left column at x 302. Rows step down by 14 from y 44, and
    /// SubType counts the row from 1, so row n sits at y = 44 + (n - 1) * 14; for SubType 3 that
    /// gives 44 + 28 = 72, as in C2012.
    /// </summary>
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2010() {
      var aControl = FORM.Create_IVbsRadioButton("C2010");
      aControl.Text = "Lohn. . . . . .";
      aControl.x = 302;
      aControl.y = 44;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      // TextAtLeft is set on every radio button and on the checkbox, so the whole group is
      // configured alike.
      aControl.TextAtLeft = true;
      // SubType 1 is reused by C2016 in the other column, so SubType alone does not tell the
      // buttons apart; the id string does.
      aControl.SubType = 1;
      aControl.OnGetSource += Source_GAEBVorlauf_C2010;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2010;
      // Radio buttons subscribe OnClick instead of the OnValidate2 used by the edits.
      aControl.OnClick += OnClick_GAEBVorlauf_C2010;
      return aControl;
    }
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2011() {
      var aControl = FORM.Create_IVbsRadioButton("C2011");
      aControl.Text = "Lohn. . . . . .";
      aControl.x = 302;
      // Sits 14 below C2010, leaving a 6-unit gap under the 8-unit-high button above.
      aControl.y = 58;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.SubType = 2;
      aControl.OnGetSource += Source_GAEBVorlauf_C2011;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2011;
      aControl.OnClick += OnClick_GAEBVorlauf_C2011;
      return aControl;
    }
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2012() {
      var aControl = FORM.Create_IVbsRadioButton("C2012");
      aControl.Text = "Lohn. . . . . .";
      aControl.x = 302;
      aControl.y = 72;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.SubType = 3;
      aControl.OnGetSource += Source_GAEBVorlauf_C2012;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2012;
      aControl.OnClick += OnClick_GAEBVorlauf_C2012;
      return aControl;
    }
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2013() {
      var aControl = FORM.Create_IVbsRadioButton("C2013");
      aControl.Text = "Lohn. . . . . .";
      aControl.x = 302;
      aControl.y = 86;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.SubType = 4;
      aControl.OnGetSource += Source_GAEBVorlauf_C2013;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2013;
      aControl.OnClick += OnClick_GAEBVorlauf_C2013;
      return aControl;
    }
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2014() {
      var aControl = FORM.Create_IVbsRadioButton("C2014");
      aControl.Text = "Lohn. . . . . .";
      aControl.x = 302;
      aControl.y = 100;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.SubType = 5;
      aControl.OnGetSource += Source_GAEBVorlauf_C2014;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2014;
      aControl.OnClick += OnClick_GAEBVorlauf_C2014;
      return aControl;
    }
    /// <summary>
    /// Last row of the left column: y 114 with height 8 ends at 122, beside edit C2008 (y 112 to
    /// 124). They do not touch, because the edit ends at 260 + 36 = 296 and this button starts at
    /// 302.
    /// </summary>
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2015() {
      var aControl = FORM.Create_IVbsRadioButton("C2015");
      aControl.Text = "Lohn. . . . . .";
      aControl.x = 302;
      aControl.y = 114;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.SubType = 6;
      aControl.OnGetSource += Source_GAEBVorlauf_C2015;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2015;
      aControl.OnClick += OnClick_GAEBVorlauf_C2015;
      return aControl;
    }
    /// <summary>
    /// Starts the right column at x 340, 38 units right of the left column; with cx 32 the left
    /// buttons span 302 to 334, leaving 6 units between the columns. Rows and SubType values repeat
    /// the left column one for one, so C2016 pairs with C2010, C2017 with C2011, and so on up to
    /// C2021 with C2015.
    /// </summary>
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2016() {
      var aControl = FORM.Create_IVbsRadioButton("C2016");
      aControl.Text = "Material. . . .";
      aControl.x = 340;
      aControl.y = 44;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.SubType = 1;
      aControl.OnGetSource += Source_GAEBVorlauf_C2016;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2016;
      aControl.OnClick += OnClick_GAEBVorlauf_C2016;
      return aControl;
    }
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2017() {
      var aControl = FORM.Create_IVbsRadioButton("C2017");
      aControl.Text = "Material. . . .";
      aControl.x = 340;
      aControl.y = 58;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.SubType = 2;
      aControl.OnGetSource += Source_GAEBVorlauf_C2017;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2017;
      aControl.OnClick += OnClick_GAEBVorlauf_C2017;
      return aControl;
    }
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2018() {
      var aControl = FORM.Create_IVbsRadioButton("C2018");
      aControl.Text = "Material. . . .";
      aControl.x = 340;
      aControl.y = 72;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.SubType = 3;
      aControl.OnGetSource += Source_GAEBVorlauf_C2018;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2018;
      aControl.OnClick += OnClick_GAEBVorlauf_C2018;
      return aControl;
    }
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2019() {
      var aControl = FORM.Create_IVbsRadioButton("C2019");
      aControl.Text = "Material. . . .";
      aControl.x = 340;
      aControl.y = 86;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.SubType = 4;
      aControl.OnGetSource += Source_GAEBVorlauf_C2019;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2019;
      aControl.OnClick += OnClick_GAEBVorlauf_C2019;
      return aControl;
    }
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2020() {
      var aControl = FORM.Create_IVbsRadioButton("C2020");
      aControl.Text = "Material. . . .";
      aControl.x = 340;
      aControl.y = 100;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.SubType = 5;
      aControl.OnGetSource += Source_GAEBVorlauf_C2020;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2020;
      aControl.OnClick += OnClick_GAEBVorlauf_C2020;
      return aControl;
    }
    private craftsBase.Interfaces.IVbsRadioButton Create_GAEBVorlauf_IVbsRadioButton_2021() {
      var aControl = FORM.Create_IVbsRadioButton("C2021");
      aControl.Text = "Material. . . .";
      aControl.x = 340;
      aControl.y = 114;
      aControl.cx = 32;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      // SubType 6 at y 114 closes the right column, level with C2015 on the left.
      aControl.SubType = 6;
      aControl.OnGetSource += Source_GAEBVorlauf_C2021;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2021;
      aControl.OnClick += OnClick_GAEBVorlauf_C2021;
      return aControl;
    }
    /// <summary>
    /// Checkbox C2022 sits left of the edit column at x 196, and cx 71 takes it to 267, past the
    /// edits' x 260. The two do not overlap because its rows, y 128 to 136, fall between C2008
    /// (ending at 124) and C2035 (starting at 140). Moving it or resizing those edits can make them
    /// overlap.
    /// </summary>
    private craftsBase.Interfaces.IVbsCheckbox Create_GAEBVorlauf_IVbsCheckbox_2022() {
      var aControl = FORM.Create_IVbsCheckbox("C2022");
      aControl.Text = "REB Ausgabe 1979";
      aControl.x = 196;
      aControl.y = 128;
      aControl.cx = 71;
      aControl.cy = 8;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextAtLeft = true;
      aControl.OnGetSource += Source_GAEBVorlauf_C2022;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2022;
      // Like the radio buttons it uses OnClick, but it sets no SubType.
      aControl.OnClick += OnClick_GAEBVorlauf_C2022;
      return aControl;
    }
    /// <summary>
    /// From C2035 on, the edits stack in 14-unit steps at 140, 154, 168 and 182. Each is 12 high,
    /// so 2 units separate them. TextLimit 8 is the smallest limit among the edits.
    /// </summary>
    private craftsBase.Interfaces.IVbsEdit Create_GAEBVorlauf_IVbsEdit_2035() {
      var aControl = FORM.Create_IVbsEdit("C2035");
      aControl.Text = "DV-Nr.";
      aControl.x = 260;
      aControl.y = 140;
      aControl.cx = 36;
      aControl.cy = 12;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextLimit = 8;
      aControl.OnGetSource += Source_GAEBVorlauf_C2035;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2035;
      aControl.OnValidate2 += OnValidate_GAEBVorlauf_C2035;
      return aControl;
    }
    /// <summary>
    /// Wider than C2035 (60 versus 36), with TextLimit 15.
    /// </summary>
    private craftsBase.Interfaces.IVbsEdit Create_GAEBVorlauf_IVbsEdit_2036() {
      var aControl = FORM.Create_IVbsEdit("C2036");
      aControl.Text = "Vergabe-Nr.";
      aControl.x = 260;
      aControl.y = 154;
      aControl.cx = 60;
      aControl.cy = 12;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextLimit = 15;
      aControl.OnGetSource += Source_GAEBVorlauf_C2036;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2036;
      aControl.OnValidate2 += OnValidate_GAEBVorlauf_C2036;
      return aControl;
    }
    /// <summary>
    /// Unlike the other edits, C2034 sets no TextLimit, so its limit is whatever the edit returned
    /// by FORM already carries.
    /// </summary>
    private craftsBase.Interfaces.IVbsEdit Create_GAEBVorlauf_IVbsEdit_2034() {
      var aControl = FORM.Create_IVbsEdit("C2034");
      aControl.Text = "GAEB-LV-Name";
      aControl.x = 260;
      aControl.y = 168;
      aControl.cx = 60;
      aControl.cy = 12;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.OnGetSource += Source_GAEBVorlauf_C2034;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2034;
      aControl.OnValidate2 += OnValidate_GAEBVorlauf_C2034;
      return aControl;
    }
    /// <summary>
    /// Widest edit at 114 units, running from x 260 to 374, which is 2 units past the right radio
    /// column's end at 372. TextLimit 40 is the largest limit here.
    /// </summary>
    private craftsBase.Interfaces.IVbsEdit Create_GAEBVorlauf_IVbsEdit_2042() {
      var aControl = FORM.Create_IVbsEdit("C2042");
      aControl.Text = "GAEB-LV-Bezeichnung";
      aControl.x = 260;
      aControl.y = 182;
      aControl.cx = 114;
      aControl.cy = 12;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      aControl.TextLimit = 40;
      aControl.OnGetSource += Source_GAEBVorlauf_C2042;
      aControl.OnGetEnabled += Enable_GAEBVorlauf_C2042;
      aControl.OnValidate2 += OnValidate_GAEBVorlauf_C2042;
      return aControl;
    }
    /// <summary>
    /// The only control placed at negative coordinates: with cx 46 and cy 14 it spans x -48 to -2
    /// and y -16 to -2.
    /// </summary>
    private craftsBase.Interfaces.IVbsPushButton Create_GAEBVorlauf_IVbsPushButton_2009() {
      var aControl = FORM.Create_IVbsPushButton("C2009");
      aControl.Text = "Funktionen";
      aControl.x = -48;
      aControl.y = -16;
      aControl.cx = 46;
      aControl.cy = 14;
      aControl.Visible = true;
      aControl.Enabled = true;
      aControl.TabStop = true;
      // Only OnClick is subscribed. Unlike every other factory method here, it attaches no source
      // or enabled handler.
      aControl.OnClick += OnClick_GAEBVorlauf_C2009;
      return aControl;
    }
  }
}
