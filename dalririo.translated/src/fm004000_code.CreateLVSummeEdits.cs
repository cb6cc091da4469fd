/*
 * Builds the controls of the LVSumme panel on the form: labelled group-box frames, edit fields,
 * one checkbox and three icon buttons. Each factory asks the shared FORM for a control under a
 * fixed id string, sets its text, position, size and flags, subscribes handlers of this partial
 * class, and returns it. The frames form a grid: top-left corners at x 2, 60, 118, 176, 268, 326
 * and y 2, 32, 62, each 56 by 28. Most edits sit inside a frame, offset 4 right and 12 down from
 * its corner. The factories share only FORM and set no fields, so the caller must keep each
 * returned control.
 */
using System.Runtime.InteropServices.ComTypes;
using System.Linq.Expressions;
using System.Xml.Xsl;
using craftsBase.Modules;
using craftsBase.Interfaces;

#pragma warning disable IDE1006 // Naming rule violation
namespace dalririo.translated {
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code {

        /// <summary>
        /// Frames the discount-percent field: its corner 268,32 plus the usual 4,12 offset gives
        /// 272,44, which is exactly where the edit C2007 is placed, so moving this box means moving
        /// that edit too.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1004() {
            // The result is dereferenced on the next line without a check, so this factory relies
            // on FORM.Create_IVbsGroupbox returning a control for "C1004"; a null would throw
            // NullReferenceException at the Text assignment.
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1004 = FORM.Create_IVbsGroupbox("C1004");
            _Create_LVSumme_IVbsGroupbox_1004.Text = "Rabatt %";
            _Create_LVSumme_IVbsGroupbox_1004.x = 268;
            _Create_LVSumme_IVbsGroupbox_1004.y = 32;
            _Create_LVSumme_IVbsGroupbox_1004.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1004.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1004.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1004.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1004;
        }
        /// <summary>
        /// Sits one column right of C1004: 268 + 56 width + 2 gap = 326, the same 58-unit step the
        /// left columns use. Its inner edit C2008 lands at 326+4, 32+12 = 330,44.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1005() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1005 = FORM.Create_IVbsGroupbox("C1005");
            _Create_LVSumme_IVbsGroupbox_1005.Text = "Rabatt";
            _Create_LVSumme_IVbsGroupbox_1005.x = 326;
            _Create_LVSumme_IVbsGroupbox_1005.y = 32;
            _Create_LVSumme_IVbsGroupbox_1005.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1005.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1005.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1005.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1005;
        }
        /// <summary>
        /// Top-left cell of the grid at 2,2; the read-only edit C2001 sits inside it at 6,14.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1009() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1009 = FORM.Create_IVbsGroupbox("C1009");
            _Create_LVSumme_IVbsGroupbox_1009.Text = "Minuten";
            _Create_LVSumme_IVbsGroupbox_1009.x = 2;
            _Create_LVSumme_IVbsGroupbox_1009.y = 2;
            _Create_LVSumme_IVbsGroupbox_1009.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1009.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1009.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1009.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1009;
        }
        /// <summary>
        /// Second column of the top row: 2 + 56 + 2 = 60, holding the edit C2003 at 64,14.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1008() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1008 = FORM.Create_IVbsGroupbox("C1008");
            _Create_LVSumme_IVbsGroupbox_1008.Text = "EK Anteil Fremd";
            _Create_LVSumme_IVbsGroupbox_1008.x = 60;
            _Create_LVSumme_IVbsGroupbox_1008.y = 2;
            _Create_LVSumme_IVbsGroupbox_1008.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1008.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1008.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1008.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1008;
        }
        /// <summary>
        /// Third column of the top row at x 118, framing the edit C2002 at 122,14.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1002() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1002 = FORM.Create_IVbsGroupbox("C1002");
            _Create_LVSumme_IVbsGroupbox_1002.Text = "EK Mat.+Fremd";
            _Create_LVSumme_IVbsGroupbox_1002.x = 118;
            _Create_LVSumme_IVbsGroupbox_1002.y = 2;
            _Create_LVSumme_IVbsGroupbox_1002.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1002.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1002.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1002.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1002;
        }
        /// <summary>
        /// Fourth column of the top row at x 176; its right edge 176 + 56 = 232 is the right edge
        /// of the left block, which the wide box C1015 below also ends on.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1003() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1003 = FORM.Create_IVbsGroupbox("C1003");
            _Create_LVSumme_IVbsGroupbox_1003.Text = "EK Lohn";
            _Create_LVSumme_IVbsGroupbox_1003.x = 176;
            _Create_LVSumme_IVbsGroupbox_1003.y = 2;
            _Create_LVSumme_IVbsGroupbox_1003.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1003.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1003.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1003.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1003;
        }
        /// <summary>
        /// Starts the second row: 2 + 28 height + 2 gap = 32. It frames the narrow edit C2012 and
        /// the icon button C2017 side by side.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1012() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1012 = FORM.Create_IVbsGroupbox("C1012");
            _Create_LVSumme_IVbsGroupbox_1012.Text = "Kostenstelle";
            _Create_LVSumme_IVbsGroupbox_1012.x = 2;
            _Create_LVSumme_IVbsGroupbox_1012.y = 32;
            _Create_LVSumme_IVbsGroupbox_1012.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1012.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1012.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1012.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1012;
        }
        /// <summary>
        /// Second row, second column, framing the edit C2013 at 64,44 and the button C2023 at
        /// 100,44.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1013() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1013 = FORM.Create_IVbsGroupbox("C1013");
            _Create_LVSumme_IVbsGroupbox_1013.Text = "Kostenträger";
            _Create_LVSumme_IVbsGroupbox_1013.x = 60;
            _Create_LVSumme_IVbsGroupbox_1013.y = 32;
            _Create_LVSumme_IVbsGroupbox_1013.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1013.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1013.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1013.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1013;
        }
        /// <summary>
        /// Second row, third column, framing the edit C2014 at 122,44 and the button C2020 at
        /// 158,44; the button ends at 170, inside this box's right edge at 174.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1014() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1014 = FORM.Create_IVbsGroupbox("C1014");
            _Create_LVSumme_IVbsGroupbox_1014.Text = "Buchungsgruppe";
            _Create_LVSumme_IVbsGroupbox_1014.x = 118;
            _Create_LVSumme_IVbsGroupbox_1014.y = 32;
            _Create_LVSumme_IVbsGroupbox_1014.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1014.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1014.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1014.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1014;
        }
        /// <summary>
        /// Second row, fourth column at 176,32; like every frame here it is a fixed 56 by 28 cell
        /// whose right edge is 232.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1016() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1016 = FORM.Create_IVbsGroupbox("C1016");
            _Create_LVSumme_IVbsGroupbox_1016.Text = "MWSt. Kennz.";
            _Create_LVSumme_IVbsGroupbox_1016.x = 176;
            _Create_LVSumme_IVbsGroupbox_1016.y = 32;
            _Create_LVSumme_IVbsGroupbox_1016.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1016.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1016.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1016.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1016;
        }
        /// <summary>
        /// Third row: 32 + 28 + 2 = 62. Placed in the right block at x 326, it frames the read-only
        /// edit C2010 at 330,74.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1010() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1010 = FORM.Create_IVbsGroupbox("C1010");
            _Create_LVSumme_IVbsGroupbox_1010.Text = "Preis";
            _Create_LVSumme_IVbsGroupbox_1010.x = 326;
            _Create_LVSumme_IVbsGroupbox_1010.y = 62;
            _Create_LVSumme_IVbsGroupbox_1010.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1010.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1010.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1010.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1010;
        }
        /// <summary>
        /// Third row at x 268, framing the read-only edit C2011 at 272,74 next to C1010.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1011() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1011 = FORM.Create_IVbsGroupbox("C1011");
            _Create_LVSumme_IVbsGroupbox_1011.Text = "DB1";
            _Create_LVSumme_IVbsGroupbox_1011.x = 268;
            _Create_LVSumme_IVbsGroupbox_1011.y = 62;
            _Create_LVSumme_IVbsGroupbox_1011.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1011.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1011.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1011.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1011;
        }
        /// <summary>
        /// Leftmost cell of the third row at 2,62, the same column as C1009 and C1012.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1017() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1017 = FORM.Create_IVbsGroupbox("C1017");
            _Create_LVSumme_IVbsGroupbox_1017.Text = "Gemeinkosten";
            _Create_LVSumme_IVbsGroupbox_1017.x = 2;
            _Create_LVSumme_IVbsGroupbox_1017.y = 62;
            _Create_LVSumme_IVbsGroupbox_1017.cx = 56;
            _Create_LVSumme_IVbsGroupbox_1017.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1017.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1017.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1017;
        }
        /// <summary>
        /// The only frame wider than 56: cx 172 runs from x 60 to 232, covering the three cells at
        /// 60, 118 and 176 (172 = 3 × 56 + 2 × 2 gaps), so it must not share the third row with
        /// frames in those columns.
        /// </summary>
        IVbsGroupbox? Create_LVSumme_IVbsGroupbox_1015() {
            IVbsGroupbox? _Create_LVSumme_IVbsGroupbox_1015 = FORM.Create_IVbsGroupbox("C1015");
            _Create_LVSumme_IVbsGroupbox_1015.Text = "Rechenweg für Teilrechnungen / MWSt. / Betragszeilen";
            _Create_LVSumme_IVbsGroupbox_1015.x = 60;
            _Create_LVSumme_IVbsGroupbox_1015.y = 62;
            _Create_LVSumme_IVbsGroupbox_1015.cx = 172;
            _Create_LVSumme_IVbsGroupbox_1015.cy = 28;
            _Create_LVSumme_IVbsGroupbox_1015.Visible = true;
            _Create_LVSumme_IVbsGroupbox_1015.Enabled = true;
            return _Create_LVSumme_IVbsGroupbox_1015;
        }
        /// <summary>
        /// Read-only display edit: TabStop false keeps it out of keyboard navigation, BackColor
        /// 12632256 gives it the same colour as the other display-only edits, and only a source
        /// handler is attached. There is no OnGetEnabled or OnValidate2, unlike the editable fields
        /// further down.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2001() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2001 = FORM.Create_IVbsEdit("C2001");
            _Create_LVSumme_IVbsEdit_2001.Text = "Minuten";
            _Create_LVSumme_IVbsEdit_2001.x = 6;
            _Create_LVSumme_IVbsEdit_2001.y = 14;
            _Create_LVSumme_IVbsEdit_2001.cx = 48;
            _Create_LVSumme_IVbsEdit_2001.cy = 12;
            _Create_LVSumme_IVbsEdit_2001.Visible = true;
            _Create_LVSumme_IVbsEdit_2001.Enabled = true;
            _Create_LVSumme_IVbsEdit_2001.TabStop = false;
            _Create_LVSumme_IVbsEdit_2001.BackColor = 12632256;
            // The handler is subscribed with += on this new instance only, so calling the factory
            // again yields another control with its own subscription.
            _Create_LVSumme_IVbsEdit_2001.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2001);
            return _Create_LVSumme_IVbsEdit_2001;
        }
        /// <summary>
        /// Display edit for the C1008 cell at 64,14, set up the same way as C2001: no tab stop, the
        /// same BackColor, only a source handler.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2003() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2003 = FORM.Create_IVbsEdit("C2003");
            _Create_LVSumme_IVbsEdit_2003.Text = "Fremd";
            _Create_LVSumme_IVbsEdit_2003.x = 64;
            _Create_LVSumme_IVbsEdit_2003.y = 14;
            _Create_LVSumme_IVbsEdit_2003.cx = 48;
            _Create_LVSumme_IVbsEdit_2003.cy = 12;
            _Create_LVSumme_IVbsEdit_2003.Visible = true;
            _Create_LVSumme_IVbsEdit_2003.Enabled = true;
            _Create_LVSumme_IVbsEdit_2003.TabStop = false;
            _Create_LVSumme_IVbsEdit_2003.BackColor = 12632256;
            _Create_LVSumme_IVbsEdit_2003.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2003);
            return _Create_LVSumme_IVbsEdit_2003;
        }
        /// <summary>
        /// Display edit in the C1002 cell at 122,14 (118 + 4), again with no tab stop and only
        /// OnGetSource.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2002() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2002 = FORM.Create_IVbsEdit("C2002");
            _Create_LVSumme_IVbsEdit_2002.Text = "Ek Mat";
            _Create_LVSumme_IVbsEdit_2002.x = 122;
            _Create_LVSumme_IVbsEdit_2002.y = 14;
            _Create_LVSumme_IVbsEdit_2002.cx = 48;
            _Create_LVSumme_IVbsEdit_2002.cy = 12;
            _Create_LVSumme_IVbsEdit_2002.Visible = true;
            _Create_LVSumme_IVbsEdit_2002.Enabled = true;
            _Create_LVSumme_IVbsEdit_2002.TabStop = false;
            _Create_LVSumme_IVbsEdit_2002.BackColor = 12632256;
            _Create_LVSumme_IVbsEdit_2002.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2002);
            return _Create_LVSumme_IVbsEdit_2002;
        }
        /// <summary>
        /// Display edit in the C1003 cell at 180,14 (176 + 4); together with the three before it,
        /// it fills the left half of the top row.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2004() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2004 = FORM.Create_IVbsEdit("C2004");
            _Create_LVSumme_IVbsEdit_2004.Text = "Ek Lohn";
            _Create_LVSumme_IVbsEdit_2004.x = 180;
            _Create_LVSumme_IVbsEdit_2004.y = 14;
            _Create_LVSumme_IVbsEdit_2004.cx = 48;
            _Create_LVSumme_IVbsEdit_2004.cy = 12;
            _Create_LVSumme_IVbsEdit_2004.Visible = true;
            _Create_LVSumme_IVbsEdit_2004.Enabled = true;
            _Create_LVSumme_IVbsEdit_2004.TabStop = false;
            _Create_LVSumme_IVbsEdit_2004.BackColor = 12632256;
            _Create_LVSumme_IVbsEdit_2004.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2004);
            return _Create_LVSumme_IVbsEdit_2004;
        }
        /// <summary>
        /// First editable field: TabStop true, no BackColor override, a text limit and two
        /// decimals, and three handlers for source, enabled state and validation. It sits at
        /// 272,14, in the right block's top row above C2007.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2005() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2005 = FORM.Create_IVbsEdit("C2005");
            _Create_LVSumme_IVbsEdit_2005.Text = "VK Mat";
            _Create_LVSumme_IVbsEdit_2005.x = 272;
            _Create_LVSumme_IVbsEdit_2005.y = 14;
            _Create_LVSumme_IVbsEdit_2005.cx = 48;
            _Create_LVSumme_IVbsEdit_2005.cy = 12;
            _Create_LVSumme_IVbsEdit_2005.Visible = true;
            _Create_LVSumme_IVbsEdit_2005.Enabled = true;
            _Create_LVSumme_IVbsEdit_2005.TabStop = true;
            // TextLimit and Decimals are set together on each amount edit in this file. The
            // 14-character limit must hold the whole typed value, including the decimal separator
            // and the two decimal places.
            _Create_LVSumme_IVbsEdit_2005.TextLimit = 14;
            _Create_LVSumme_IVbsEdit_2005.Decimals = 2;
            _Create_LVSumme_IVbsEdit_2005.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2005);
            // Enabled is set to true above while an enable handler is also subscribed; the two are
            // configured independently, so changing the flag here leaves the handler in place and
            // the reverse.
            _Create_LVSumme_IVbsEdit_2005.OnGetEnabled += new __OnGetEnabledHandler__(Enable_LVSumme_C2005);
            // Validation is hooked through OnValidate2 with its own delegate type,
            // __OnValidate2Handler__, which is distinct from the source and enable delegates.
            _Create_LVSumme_IVbsEdit_2005.OnValidate2 += new __OnValidate2Handler__(OnValidate_LVSumme_C2005);
            return _Create_LVSumme_IVbsEdit_2005;
        }
        /// <summary>
        /// Editable field at 330,14, one column right of C2005 (272 + 58). It uses the same
        /// 14-character, 2-decimal setup and the same three-handler pattern.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2006() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2006 = FORM.Create_IVbsEdit("C2006");
            _Create_LVSumme_IVbsEdit_2006.Text = "VK Lohn";
            _Create_LVSumme_IVbsEdit_2006.x = 330;
            _Create_LVSumme_IVbsEdit_2006.y = 14;
            _Create_LVSumme_IVbsEdit_2006.cx = 48;
            _Create_LVSumme_IVbsEdit_2006.cy = 12;
            _Create_LVSumme_IVbsEdit_2006.Visible = true;
            _Create_LVSumme_IVbsEdit_2006.Enabled = true;
            _Create_LVSumme_IVbsEdit_2006.TabStop = true;
            _Create_LVSumme_IVbsEdit_2006.TextLimit = 14;
            _Create_LVSumme_IVbsEdit_2006.Decimals = 2;
            _Create_LVSumme_IVbsEdit_2006.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2006);
            _Create_LVSumme_IVbsEdit_2006.OnGetEnabled += new __OnGetEnabledHandler__(Enable_LVSumme_C2006);
            _Create_LVSumme_IVbsEdit_2006.OnValidate2 += new __OnValidate2Handler__(OnValidate_LVSumme_C2006);
            return _Create_LVSumme_IVbsEdit_2006;
        }
        /// <summary>
        /// Editable discount field inside the C1004 frame. Its TextLimit of 6 is much tighter than
        /// the 14 used for the amounts: a value such as 100.00 already fills all six characters.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2007() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2007 = FORM.Create_IVbsEdit("C2007");
            _Create_LVSumme_IVbsEdit_2007.Text = "Rabatt";
            _Create_LVSumme_IVbsEdit_2007.x = 272;
            _Create_LVSumme_IVbsEdit_2007.y = 44;
            _Create_LVSumme_IVbsEdit_2007.cx = 48;
            _Create_LVSumme_IVbsEdit_2007.cy = 12;
            _Create_LVSumme_IVbsEdit_2007.Visible = true;
            _Create_LVSumme_IVbsEdit_2007.Enabled = true;
            _Create_LVSumme_IVbsEdit_2007.TabStop = true;
            // Keep this limit consistent with the Decimals value below: with 2 decimals and a
            // separator, only three characters remain for the integer part.
            _Create_LVSumme_IVbsEdit_2007.TextLimit = 6;
            _Create_LVSumme_IVbsEdit_2007.Decimals = 2;
            _Create_LVSumme_IVbsEdit_2007.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2007);
            _Create_LVSumme_IVbsEdit_2007.OnGetEnabled += new __OnGetEnabledHandler__(Enable_LVSumme_C2007);
            _Create_LVSumme_IVbsEdit_2007.OnValidate2 += new __OnValidate2Handler__(OnValidate_LVSumme_C2007);
            return _Create_LVSumme_IVbsEdit_2007;
        }
        /// <summary>
        /// Editable field inside the C1005 frame at 330,44, sized and limited like the other amount
        /// edits (14 characters, 2 decimals), with its own source, enable and validate handlers.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2008() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2008 = FORM.Create_IVbsEdit("C2008");
            _Create_LVSumme_IVbsEdit_2008.Text = "Rabatt DM";
            _Create_LVSumme_IVbsEdit_2008.x = 330;
            _Create_LVSumme_IVbsEdit_2008.y = 44;
            _Create_LVSumme_IVbsEdit_2008.cx = 48;
            _Create_LVSumme_IVbsEdit_2008.cy = 12;
            _Create_LVSumme_IVbsEdit_2008.Visible = true;
            _Create_LVSumme_IVbsEdit_2008.Enabled = true;
            _Create_LVSumme_IVbsEdit_2008.TabStop = true;
            _Create_LVSumme_IVbsEdit_2008.TextLimit = 14;
            _Create_LVSumme_IVbsEdit_2008.Decimals = 2;
            _Create_LVSumme_IVbsEdit_2008.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2008);
            _Create_LVSumme_IVbsEdit_2008.OnGetEnabled += new __OnGetEnabledHandler__(Enable_LVSumme_C2008);
            _Create_LVSumme_IVbsEdit_2008.OnValidate2 += new __OnValidate2Handler__(OnValidate_LVSumme_C2008);
            return _Create_LVSumme_IVbsEdit_2008;
        }
        /// <summary>
        /// The checkbox sits at 238,16, in the gap between the left block's right edge at 232 and
        /// the right block at 268. Its size, 24 by 8, is smaller than the 48-by-12 edits. It reacts
        /// through OnClick rather than OnValidate2 and is not a tab stop.
        /// </summary>
        IVbsCheckbox? Create_LVSumme_IVbsCheckbox_2009() {
            IVbsCheckbox? _Create_LVSumme_IVbsCheckbox_2009 = FORM.Create_IVbsCheckbox("C2009");
            _Create_LVSumme_IVbsCheckbox_2009.Text = "VK2";
            _Create_LVSumme_IVbsCheckbox_2009.x = 238;
            _Create_LVSumme_IVbsCheckbox_2009.y = 16;
            _Create_LVSumme_IVbsCheckbox_2009.cx = 24;
            _Create_LVSumme_IVbsCheckbox_2009.cy = 8;
            _Create_LVSumme_IVbsCheckbox_2009.Visible = true;
            _Create_LVSumme_IVbsCheckbox_2009.Enabled = true;
            _Create_LVSumme_IVbsCheckbox_2009.TabStop = false;
            _Create_LVSumme_IVbsCheckbox_2009.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2009);
            _Create_LVSumme_IVbsCheckbox_2009.OnClick += new __OnClickHandler__(OnClick_LVSumme_C2009);
            return _Create_LVSumme_IVbsCheckbox_2009;
        }
        /// <summary>
        /// Display edit in the C1011 frame at 272,74 (268 + 4, 62 + 12), set up like the top-row
        /// display edits: no tab stop, the same BackColor, only OnGetSource.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2011() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2011 = FORM.Create_IVbsEdit("C2011");
            _Create_LVSumme_IVbsEdit_2011.Text = "PosDB1";
            _Create_LVSumme_IVbsEdit_2011.x = 272;
            _Create_LVSumme_IVbsEdit_2011.y = 74;
            _Create_LVSumme_IVbsEdit_2011.cx = 48;
            _Create_LVSumme_IVbsEdit_2011.cy = 12;
            _Create_LVSumme_IVbsEdit_2011.Visible = true;
            _Create_LVSumme_IVbsEdit_2011.Enabled = true;
            _Create_LVSumme_IVbsEdit_2011.TabStop = false;
            _Create_LVSumme_IVbsEdit_2011.BackColor = 12632256;
            _Create_LVSumme_IVbsEdit_2011.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2011);
            return _Create_LVSumme_IVbsEdit_2011;
        }
        /// <summary>
        /// Display edit in the C1010 frame at 330,74, the last read-only field. It mirrors C2011
        /// one column to the right.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2010() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2010 = FORM.Create_IVbsEdit("C2010");
            _Create_LVSumme_IVbsEdit_2010.Text = "PosPreis";
            _Create_LVSumme_IVbsEdit_2010.x = 330;
            _Create_LVSumme_IVbsEdit_2010.y = 74;
            _Create_LVSumme_IVbsEdit_2010.cx = 48;
            _Create_LVSumme_IVbsEdit_2010.cy = 12;
            _Create_LVSumme_IVbsEdit_2010.Visible = true;
            _Create_LVSumme_IVbsEdit_2010.Enabled = true;
            _Create_LVSumme_IVbsEdit_2010.TabStop = false;
            _Create_LVSumme_IVbsEdit_2010.BackColor = 12632256;
            _Create_LVSumme_IVbsEdit_2010.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2010);
            return _Create_LVSumme_IVbsEdit_2010;
        }
        /// <summary>
        /// Editable field narrowed to cx 34 so the search button C2017 fits beside it in the same
        /// 56-wide frame: 6 + 34 = 40, the button starts at 42 and ends at 54, and the frame ends
        /// at 58. Unlike the amount edits, it sets no TextLimit or Decimals.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2012() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2012 = FORM.Create_IVbsEdit("C2012");
            _Create_LVSumme_IVbsEdit_2012.Text = "KST";
            _Create_LVSumme_IVbsEdit_2012.x = 6;
            _Create_LVSumme_IVbsEdit_2012.y = 44;
            _Create_LVSumme_IVbsEdit_2012.cx = 34;
            _Create_LVSumme_IVbsEdit_2012.cy = 12;
            _Create_LVSumme_IVbsEdit_2012.Visible = true;
            _Create_LVSumme_IVbsEdit_2012.Enabled = true;
            _Create_LVSumme_IVbsEdit_2012.TabStop = true;
            _Create_LVSumme_IVbsEdit_2012.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2012);
            _Create_LVSumme_IVbsEdit_2012.OnGetEnabled += new __OnGetEnabledHandler__(Enable_LVSumme_C2012);
            _Create_LVSumme_IVbsEdit_2012.OnValidate2 += new __OnValidate2Handler__(OnValidate_LVSumme_C2012);
            return _Create_LVSumme_IVbsEdit_2012;
        }
        /// <summary>
        /// For this icon button, Text holds a relative path to an icon file rather than a caption;
        /// the escaped backslashes become single separators in the string. The button is not a tab
        /// stop and has both an enable handler and a click handler.
        /// </summary>
        IVbsIconButton? Create_LVSumme_IVbsIconButton_2017() {
            IVbsIconButton? _Create_LVSumme_IVbsIconButton_2017 = FORM.Create_IVbsIconButton("C2017");
            _Create_LVSumme_IVbsIconButton_2017.Text = "..\\icons\\32search.ico";
            _Create_LVSumme_IVbsIconButton_2017.x = 42;
            _Create_LVSumme_IVbsIconButton_2017.y = 44;
            _Create_LVSumme_IVbsIconButton_2017.cx = 12;
            _Create_LVSumme_IVbsIconButton_2017.cy = 12;
            _Create_LVSumme_IVbsIconButton_2017.Visible = true;
            _Create_LVSumme_IVbsIconButton_2017.Enabled = true;
            _Create_LVSumme_IVbsIconButton_2017.TabStop = false;
            _Create_LVSumme_IVbsIconButton_2017.OnGetEnabled += new __OnGetEnabledHandler__(Enable_LVSumme_C2017);
            _Create_LVSumme_IVbsIconButton_2017.OnClick += new __OnClickHandler__(OnClick_LVSumme_C2017);
            return _Create_LVSumme_IVbsIconButton_2017;
        }
        /// <summary>
        /// Second narrow editable field, 34 wide, at 64,44 inside C1013. It leaves x 100 free for
        /// the icon button C2023, following the same edit-plus-button layout as C2012 and C2017.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2013() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2013 = FORM.Create_IVbsEdit("C2013");
            _Create_LVSumme_IVbsEdit_2013.Text = "KTR";
            _Create_LVSumme_IVbsEdit_2013.x = 64;
            _Create_LVSumme_IVbsEdit_2013.y = 44;
            _Create_LVSumme_IVbsEdit_2013.cx = 34;
            _Create_LVSumme_IVbsEdit_2013.cy = 12;
            _Create_LVSumme_IVbsEdit_2013.Visible = true;
            _Create_LVSumme_IVbsEdit_2013.Enabled = true;
            _Create_LVSumme_IVbsEdit_2013.TabStop = true;
            _Create_LVSumme_IVbsEdit_2013.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2013);
            _Create_LVSumme_IVbsEdit_2013.OnGetEnabled += new __OnGetEnabledHandler__(Enable_LVSumme_C2013);
            _Create_LVSumme_IVbsEdit_2013.OnValidate2 += new __OnValidate2Handler__(OnValidate_LVSumme_C2013);
            return _Create_LVSumme_IVbsEdit_2013;
        }
        /// <summary>
        /// Uses the same relative icon path as C2017. Unlike C2017 and C2020, this button is a tab
        /// stop, and this factory subscribes only its enable handler.
        /// </summary>
        IVbsIconButton? Create_LVSumme_IVbsIconButton_2023() {
            IVbsIconButton? _Create_LVSumme_IVbsIconButton_2023 = FORM.Create_IVbsIconButton("C2023");
            _Create_LVSumme_IVbsIconButton_2023.Text = "..\\icons\\32search.ico";
            _Create_LVSumme_IVbsIconButton_2023.x = 100;
            _Create_LVSumme_IVbsIconButton_2023.y = 44;
            _Create_LVSumme_IVbsIconButton_2023.cx = 12;
            _Create_LVSumme_IVbsIconButton_2023.cy = 12;
            _Create_LVSumme_IVbsIconButton_2023.Visible = true;
            _Create_LVSumme_IVbsIconButton_2023.Enabled = true;
            _Create_LVSumme_IVbsIconButton_2023.TabStop = true;
            _Create_LVSumme_IVbsIconButton_2023.OnGetEnabled += new __OnGetEnabledHandler__(Enable_LVSumme_C2023);
            return _Create_LVSumme_IVbsIconButton_2023;
        }
        /// <summary>
        /// Third narrow editable field, at 122,44 inside C1014. It sets a 10-character TextLimit
        /// but no Decimals, unlike the amount edits.
        /// </summary>
        IVbsEdit? Create_LVSumme_IVbsEdit_2014() {
            IVbsEdit? _Create_LVSumme_IVbsEdit_2014 = FORM.Create_IVbsEdit("C2014");
            _Create_LVSumme_IVbsEdit_2014.Text = "Buchungsgruppe";
            _Create_LVSumme_IVbsEdit_2014.x = 122;
            _Create_LVSumme_IVbsEdit_2014.y = 44;
            _Create_LVSumme_IVbsEdit_2014.cx = 34;
            _Create_LVSumme_IVbsEdit_2014.cy = 12;
            _Create_LVSumme_IVbsEdit_2014.Visible = true;
            _Create_LVSumme_IVbsEdit_2014.Enabled = true;
            _Create_LVSumme_IVbsEdit_2014.TabStop = true;
            _Create_LVSumme_IVbsEdit_2014.TextLimit = 10;
            _Create_LVSumme_IVbsEdit_2014.OnGetSource += new __OnGetSourceHandler__(Source_LVSumme_C2014);
            _Create_LVSumme_IVbsEdit_2014.OnGetEnabled += new __OnGetEnabledHandler__(Enable_LVSumme_C2014);
            _Create_LVSumme_IVbsEdit_2014.OnValidate2 += new __OnValidate2Handler__(OnValidate_LVSumme_C2014);
            return _Create_LVSumme_IVbsEdit_2014;
        }
        /// <summary>
        /// Placed right after the C2014 edit: 122 + 34 + 2 = 158. It is set up like C2017, with no
        /// tab stop and both enable and click handlers, and it completes the third edit-plus-search
        /// pair in the second row.
        /// </summary>
        IVbsIconButton? Create_LVSumme_IVbsIconButton_2020() {
            IVbsIconButton? _Create_LVSumme_IVbsIconButton_2020 = FORM.Create_IVbsIconButton("C2020");
            _Create_LVSumme_IVbsIconButton_2020.Text = "..\\icons\\32search.ico";
            _Create_LVSumme_IVbsIconButton_2020.x = 158;
            _Create_LVSumme_IVbsIconButton_2020.y = 44;
            _Create_LVSumme_IVbsIconButton_2020.cx = 12;
            _Create_LVSumme_IVbsIconButton_2020.cy = 12;
            _Create_LVSumme_IVbsIconButton_2020.Visible = true;
            _Create_LVSumme_IVbsIconButton_2020.Enabled = true;
            _Create_LVSumme_IVbsIconButton_2020.TabStop = false;
            _Create_LVSumme_IVbsIconButton_2020.OnGetEnabled += new __OnGetEnabledHandler__(Enable_LVSumme_C2020);
            _Create_LVSumme_IVbsIconButton_2020.OnClick += new __OnClickHandler__(OnClick_LVSumme_C2020);
            return _Create_LVSumme_IVbsIconButton_2020;
        }
    }
}
#pragma warning restore IDE1006 // Naming rule violation
