/*
 * Builds the controls of one form page: numeric edits, checkboxes and two search icon buttons,
 * with one private factory method per control. Each method asks this.FORM to create the control
 * under an id made of "C" and a number. It then sets the caption, position, size, state and any
 * input limits, subscribes handlers whose names repeat the page and control id, and returns the
 * control. The #undef must come before the first using, and it drops the DEBUG symbol for this
 * file only.
 */
#undef DEBUG
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo
{
  namespace translated
  {
    public partial class fm000068_code : craftsBase.Modules.CVbsFormModule, Ifm000068_code
    {

//
//Die Seiten-Controls
//

private IVbsEdit Create_Page1002_IVbsEdit_2005()
{
  // Every factory here follows the same steps: create the control through FORM, set Text, place it
  // with x and y, size it with cx and cy, set Visible, Enabled and TabStop, set any input limits,
  // then attach handlers. The handler names are written out by hand, so changing the id C2005 also
  // means renaming both handler references below.
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2005");
  ctl.Text = "BruttoEk";
  // The edits are laid out in columns at x 34, 110, 186, 254 and 330. Rows step by 14 from y 14 to
  // 84, so with cy 12 each row leaves a gap of 2 between fields.
  ctl.x = 34;
  ctl.y = 56;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = true;
  // TextLimit and Decimals are the only input limits set, and they differ per field: 10 here, 6
  // for both Rabatt fields, and 12 for C2028.
  ctl.TextLimit = 10;
  ctl.Decimals = 2;
  // OnGetSource and OnValidate2 take the delegate types __OnGetSourceHandler__ and
  // __OnValidate2Handler__, so the handler methods must match those signatures.
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2005);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2005);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2006()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2006");
  ctl.Text = "Rabatt1";
  ctl.x = 34;
  ctl.y = 70;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = true;
  ctl.TextLimit = 6;
  ctl.Decimals = 2;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2006);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2006);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2007()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2007");
  ctl.Text = "Rabatt2";
  ctl.x = 34;
  ctl.y = 84;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = true;
  ctl.TextLimit = 6;
  ctl.Decimals = 2;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2007);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2007);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2008()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2008");
  ctl.Text = "Ek Netto";
  ctl.x = 110;
  ctl.y = 14;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  // The middle-column fields have TabStop false and a fill colour. The tab stops on this page are
  // the three edits at x 34, C2012, the checkboxes C2014, C2021 and C2022, and the edits C2029,
  // C2032 and C2019.
  ctl.TabStop = false;
  ctl.TextLimit = 10;
  ctl.Decimals = 2;
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2008);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2008);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2009()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2009");
  ctl.Text = "NE";
  ctl.x = 110;
  ctl.y = 28;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  // No TextLimit is set for C2009, so it keeps whatever default Create_IVbsEdit gives. The same
  // holds for C2010, C2011, C2015, C2016, C2018, C2019, C2020, C2023 and the four KG fields.
  ctl.Decimals = 2;
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2009);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2009);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2010()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2010");
  ctl.Text = "Zubeh.";
  ctl.x = 110;
  ctl.y = 42;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  ctl.Decimals = 2;
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2010);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2010);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2011()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2011");
  ctl.Text = "EK ges.";
  ctl.x = 110;
  ctl.y = 56;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  ctl.Decimals = 2;
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2011);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2011);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2036()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2036");
  ctl.Text = "Soll EK je 1";
  ctl.x = 110;
  ctl.y = 70;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  ctl.TextLimit = 14;
  // C2036 is the only field here with 4 decimals, and its TextLimit of 14 is the widest on the
  // page.
  ctl.Decimals = 4;
  // Two fill colours are used, both passed as plain integers: 12632256 on most non-tab fields, and
  // 14869204 on C2036, C2028 and C2013.
  ctl.BackColor = 14869204;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2036);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2036);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2028()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2028");
  ctl.Text = "Menge";
  ctl.x = 110;
  ctl.y = 84;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  // C2028 shares the 14869204 fill with C2036 and C2013 but keeps 2 decimals, with a TextLimit of
  // 12.
  ctl.TextLimit = 12;
  ctl.Decimals = 2;
  ctl.BackColor = 14869204;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2028);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2028);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2012()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2012");
  ctl.Text = "Minuten";
  ctl.x = 186;
  ctl.y = 14;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  // C2012 is the only tab stop in the x 186 column. The edits below it, C2013 and C2015, are
  // filled and left out of the tab order.
  ctl.TabStop = true;
  ctl.TextLimit = 10;
  ctl.Decimals = 2;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2012);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2012);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2013()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2013");
  ctl.Text = "EK-Min";
  ctl.x = 186;
  ctl.y = 28;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  ctl.TextLimit = 6;
  ctl.Decimals = 2;
  ctl.BackColor = 14869204;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2013);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2013);
  return ctl;
}
private IVbsCheckbox Create_Page1002_IVbsCheckbox_2014()
{
  IVbsCheckbox ctl = this.FORM.Create_IVbsCheckbox("C2014");
  ctl.Text = "abweichend von FS";
  ctl.x = 159;
  // Checkboxes are 8 high, so y 44 centres this one in the 12-high row at y 42: 42 + (12 − 8) / 2
  // = 44. The same offset gives y 16 and y 72 for the rows at 14 and 70.
  ctl.y = 44;
  ctl.cx = 65;
  ctl.cy = 8;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = true;
  ctl.TextAtLeft = true;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2014);
  // Checkboxes attach OnClick instead of OnValidate2, alongside the same OnGetSource hook that the
  // edits use.
  ctl.OnClick += new __OnClickHandler__(OnClick_Page1002_C2014);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2015()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2015");
  ctl.Text = "EK-Lohn";
  ctl.x = 186;
  ctl.y = 56;
  ctl.cx = 38;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  ctl.Decimals = 2;
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2015);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2015);
  return ctl;
}
private IVbsCheckbox Create_Page1002_IVbsCheckbox_2035()
{
  IVbsCheckbox ctl = this.FORM.Create_IVbsCheckbox("C2035");
  ctl.Text = "VK 2 voreingestellt";
  ctl.x = 159;
  ctl.y = 72;
  ctl.cx = 65;
  ctl.cy = 8;
  ctl.Visible = true;
  ctl.Enabled = true;
  // C2035 is the only checkbox left out of the tab order.
  ctl.TabStop = false;
  ctl.TextAtLeft = true;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2035);
  ctl.OnClick += new __OnClickHandler__(OnClick_Page1002_C2035);
  return ctl;
}
private IVbsCheckbox Create_Page1002_IVbsCheckbox_2021()
{
  IVbsCheckbox ctl = this.FORM.Create_IVbsCheckbox("C2021");
  ctl.Text = "Material berechnen";
  ctl.x = 240;
  ctl.y = 16;
  ctl.cx = 60;
  ctl.cy = 8;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = true;
  ctl.TextAtLeft = true;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2021);
  ctl.OnClick += new __OnClickHandler__(OnClick_Page1002_C2021);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2016()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2016");
  ctl.Text = "EK Mat";
  ctl.x = 254;
  ctl.y = 28;
  ctl.cx = 46;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  ctl.Decimals = 2;
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2016);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2016);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2029()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2029");
  ctl.Text = "KGMat";
  ctl.x = 254;
  ctl.y = 42;
  // C2029, C2031 and the search button C2030 sit side by side on row 42. C2029 runs from 254 to
  // 254 + 12 = 266, then after a gap of 2, C2031 runs from 268 to 268 + 22 = 290, where the button
  // starts; the button ends at 302.
  ctl.cx = 12;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = true;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2029);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2029);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2031()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2031");
  ctl.Text = "KGMatPro";
  ctl.x = 268;
  ctl.y = 42;
  ctl.cx = 22;
  ctl.cy = 12;
  ctl.Visible = true;
  // C2031 is created disabled as well as out of the tab order, unlike the other filled fields,
  // which stay enabled. C2033 is set up the same way.
  ctl.Enabled = false;
  ctl.TabStop = false;
  ctl.Decimals = 2;
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2031);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2031);
  return ctl;
}
private IVbsIconButton Create_Page1002_IVbsIconButton_2030()
{
  IVbsIconButton ctl = this.FORM.Create_IVbsIconButton("C2030");
  // For icon buttons, Text holds a relative path to an .ico file rather than a caption. Both
  // buttons use the same path.
  ctl.Text = "..\\icons\\32search.ico";
  ctl.x = 290;
  ctl.y = 42;
  ctl.cx = 12;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  // Icon buttons get only an OnClick handler, with no OnGetSource.
  ctl.OnClick += new __OnClickHandler__(OnClick_Page1002_C2030);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2018()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2018");
  ctl.Text = "VK1 Mat";
  ctl.x = 254;
  ctl.y = 56;
  ctl.cx = 46;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  ctl.Decimals = 2;
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2018);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2018);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2019()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2019");
  ctl.Text = "VK2 Mat";
  ctl.x = 254;
  ctl.y = 70;
  ctl.cx = 46;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  // C2019 is the one field in the x 254 column that is in the tab order and has no fill colour.
  ctl.TabStop = true;
  ctl.Decimals = 2;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2019);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2019);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2020()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2020");
  ctl.Text = "VKE Mat";
  ctl.x = 254;
  ctl.y = 84;
  ctl.cx = 46;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  // C2020 sets neither TextLimit nor Decimals, so both stay at the control's defaults.
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2020);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2020);
  return ctl;
}
private IVbsCheckbox Create_Page1002_IVbsCheckbox_2022()
{
  IVbsCheckbox ctl = this.FORM.Create_IVbsCheckbox("C2022");
  ctl.Text = "Lohn berechnen";
  ctl.x = 323;
  ctl.y = 16;
  ctl.cx = 53;
  ctl.cy = 8;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = true;
  ctl.TextAtLeft = true;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2022);
  ctl.OnClick += new __OnClickHandler__(OnClick_Page1002_C2022);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2023()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2023");
  ctl.Text = "EK Lohn";
  ctl.x = 330;
  ctl.y = 28;
  ctl.cx = 46;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  ctl.Decimals = 2;
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2023);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2023);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2032()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2032");
  ctl.Text = "KGLohn";
  // The group at x 330 repeats the x 254 group's layout. C2032, C2033 and C2034 start at 330, 344
  // and 366 on row 42, with the same widths of 12, 22 and 12 and the same gap of 2 after the first
  // field.
  ctl.x = 330;
  ctl.y = 42;
  ctl.cx = 12;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = true;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2032);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2032);
  return ctl;
}
private IVbsEdit Create_Page1002_IVbsEdit_2033()
{
  IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2033");
  ctl.Text = "KGLohnPro";
  ctl.x = 344;
  ctl.y = 42;
  ctl.cx = 22;
  ctl.cy = 12;
  ctl.Visible = true;
  // Like C2031, C2033 is created disabled and out of the tab order, next to the tab-stop field
  // C2032.
  ctl.Enabled = false;
  ctl.TabStop = false;
  ctl.Decimals = 2;
  ctl.BackColor = 12632256;
  ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2033);
  ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2033);
  return ctl;
}
private IVbsIconButton Create_Page1002_IVbsIconButton_2034()
{
  IVbsIconButton ctl = this.FORM.Create_IVbsIconButton("C2034");
  ctl.Text = "..\\icons\\32search.ico";
  ctl.x = 366;
  // The second search button ends at 366 + 12 = 378, which puts the right edge of this group 2
  // further out than its checkbox and edits at 376.
  ctl.y = 42;
  ctl.cx = 12;
  ctl.cy = 12;
  ctl.Visible = true;
  ctl.Enabled = true;
  ctl.TabStop = false;
  ctl.OnClick += new __OnClickHandler__(OnClick_Page1002_C2034);
  return ctl;
}
    }
  }
}
