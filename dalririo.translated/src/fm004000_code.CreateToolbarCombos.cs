/*
 * Builds the form's toolbar controls: seven comboboxes, one edit field, one push button and one
 * timer. Each control has its own factory method, which creates it through FORM's Create_ method
 * with a "C" id string. The method then sets caption text, position, size, visibility, enabled
 * state and tab stop, and binds the control to handler methods of this partial class. The six
 * filter comboboxes form two groups of type, filter and value at y 26, placed so that each box
 * ends where the next begins. These methods only return configured controls; nothing here calls
 * them or adds the controls anywhere.
 */
using System.Runtime.InteropServices;
using craftsBase.Modules;
using craftsBase.Interfaces;
using System.Drawing.Text;
using System.Resources;
using System.Web.UI.WebControls;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        #region craftsExpressLibrary Build
        /*
        _=======================================================================================================
        Strukturblock: Toolbar
        _=======================================================================================================
        */
        IVbsCombobox Create_Toolbar_IVbsCombobox_2037()
        {
            // First filter group, type box: x 146 plus width 30 ends at 176, where the Filter 1
            // box starts. Unlike the filter and value boxes, it wires no OnClick handler, only
            // source and change handlers.
            IVbsCombobox p= FORM.Create_IVbsCombobox("C2037");
            p.Text = "FilterType1";
            p.x = 146;
            p.y = 26;
            p.cx = 30;
            p.cy = 100;
            p.Visible = true;
            p.Enabled = true;
            p.TabStop = true;
            // Handlers are attached before the return, so the caller receives a control already
            // bound to the Source_ and OnChange_ methods whose names end in the same C2037 id.
            p.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2037);
            p.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2037);
            return p;
        }
        IVbsCombobox Create_Toolbar_IVbsCombobox_2033()
        {
            IVbsCombobox p= FORM.Create_IVbsCombobox("C2033");
            p.Text = "Filter 1";
            // Starts at 176, the right edge of C2037 (146 + 30), and spans 40 units to 216, where
            // the Filterwert 1 box begins.
            p.x = 176;
            p.y = 26;
            p.cx = 40;
            p.cy = 100;
            p.Visible = true;
            p.Enabled = true;
            p.TabStop = true;
            p.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2033);
            p.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2033);
            p.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2033);
            return p;
        }
        IVbsCombobox Create_Toolbar_IVbsCombobox_2034()
        {
            IVbsCombobox p= FORM.Create_IVbsCombobox("C2034");
            p.Text = "Filterwert 1";
            // 216 + 40 = 256 ends the first group; the second group starts at 262, which leaves a
            // six-unit gap between the two.
            p.x = 216;
            p.y = 26;
            p.cx = 40;
            p.cy = 100;
            p.Visible = true;
            p.Enabled = true;
            p.TabStop = true;
            p.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2034);
            p.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2034);
            p.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2034);
            return p;
        }
        IVbsCombobox Create_Toolbar_IVbsCombobox_2039()
        {
            IVbsCombobox p= FORM.Create_IVbsCombobox("C2039");
            p.Text = "FilterType 2";
            // The second filter group repeats the first group's layout shifted right by 116 (146
            // to 262, 176 to 292, 216 to 332) with the same widths of 30, 40 and 40.
            p.x = 262;
            p.y = 26;
            p.cx = 30;
            p.cy = 100;
            p.Visible = true;
            p.Enabled = true;
            p.TabStop = true;
            p.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2039);
            p.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2039);
            return p;
        }
        IVbsCombobox Create_Toolbar_IVbsCombobox_2035()
        {
            IVbsCombobox p= FORM.Create_IVbsCombobox("C2035");
            p.Text = "Filter 2";
            p.x = 292;
            p.y = 26;
            p.cx = 40;
            p.cy = 100;
            p.Visible = true;
            p.Enabled = true;
            p.TabStop = true;
            p.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2035);
            p.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2035);
            p.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2035);
            return p;
        }
        IVbsCombobox Create_Toolbar_IVbsCombobox_2036()
        {
            IVbsCombobox p= FORM.Create_IVbsCombobox("C2036");
            p.Text = "Filterwert 2";
            p.x = 332;
            p.y = 26;
            p.cx = 40;
            p.cy = 100;
            p.Visible = true;
            p.Enabled = true;
            p.TabStop = true;
            p.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2036);
            p.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2036);
            p.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2036);
            return p;
        }
        IVbsCombobox Create_Toolbar_IVbsCombobox_2038()
        {
            IVbsCombobox p= FORM.Create_IVbsCombobox("C2038");
            p.Text = "KGruppe-Filter";
            // A negative x places this box to the left of the filter groups' origin; with width 40
            // it spans from -126 to -86.
            p.x = -126;
            p.y = 26;
            p.cx = 40;
            p.cy = 100;
            p.Visible = true;
            p.Enabled = true;
            p.TabStop = true;
            p.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2038);
            p.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2038);
            p.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2038);
            return p;
        }
        IVbsEdit Create_Toolbar_IVbsEdit_2032()
        {
            IVbsEdit p= FORM.Create_IVbsEdit("C2032");
            p.Text = "Artikel Nr. Filter";
            // The edit spans from -62 to -2 (width 60), so it sits right of the KGruppe box, which
            // ends at -86, and ends just before x 0.
            p.x = -62;
            p.y = 26;
            p.cx = 60;
            // Every combobox here uses cy 100, while this edit is only 12 high.
            p.cy = 12;
            p.Visible = true;
            p.Enabled = true;
            p.TabStop = true;
            // Entry is capped at 20 characters; input goes through the OnValidate2 handler, and
            // OnProperties is bound as a third handler.
            p.TextLimit = 20;
            p.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2032);
            p.OnValidate2 += new __OnValidate2Handler__(OnValidate_Toolbar_C2032);
            p.OnProperties += new __OnPropertiesHandler__(OnProperties_Toolbar_C2032);
            return p;
        }
        IVbsPushButton Create_Toolbar_IVbsPushButton_2003()
        {
            // Created invisible, disabled and out of the tab order, so it only shows or responds
            // once other code changes these properties, although its OnClick handler is bound now.
            IVbsPushButton p= FORM.Create_IVbsPushButton("C2003");
            p.Text = "Kontextbutton";
            p.x = 318;
            p.y = 12;
            p.cx = 46;
            p.cy = 14;
            p.Visible = false;
            p.Enabled = false;
            p.TabStop = false;
            p.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2003);
            return p;
        }
        IVbsTimerControl Create_Toolbar_IVbsTimerControl_2041()
        {
            // Given the button's 46 by 14 size at 326,10, so its area overlaps the button at
            // 318,12.
            IVbsTimerControl p= FORM.Create_IVbsTimerControl("C2041");
            p.Text = "UpdateTimer";
            p.x = 326;
            p.y = 10;
            p.cx = 46;
            p.cy = 14;
            p.Visible = false;
            // Unlike the button, the timer is hidden but enabled, and its only bound handler is
            // OnClick_Toolbar_C2041.
            p.Enabled = true;
            p.TabStop = false;
            p.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2041);
            return p;
        }
        #endregion
    }
}
