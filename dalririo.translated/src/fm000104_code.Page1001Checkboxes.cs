/*
 * Builds the controls of page 1001: three checkboxes and one push button. Each factory creates its
 * control through the form under a fixed id, sets a fixed position and size, makes it visible,
 * enabled and a tab stop, hooks it to handler methods of this partial class, and returns it to the
 * caller.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;


namespace dalririo.translated
{
    public partial class fm000104_code : CVbsFormModule, Ifm000104_code
    {

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2021()
        {
            // The id C2021 recurs in the names of the Source_ and OnClick_ handlers bound below,
            // so a renamed id should keep its handler names in step.
            var objControl = base.FORM.Create_IVbsCheckbox("C2021");
            objControl.Text = "5057: Keine Warnung beim Öffnen verbuchter Belege";
            objControl.x = 7;
            // Rows sit at y = -54 and -46, which is 8 apart, equal to cy, so C2021 and C2020 touch
            // without overlap.
            objControl.y = -54;
            objControl.cx = 213;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += Source_Page1001_C2021;
            objControl.OnClick += OnClick_Page1001_C2021;
            return objControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2020()
        {
            var objControl = base.FORM.Create_IVbsCheckbox("C2020");
            objControl.Text = "5370: Testsystem (Verbuchte Belege dürfen gelöscht oder gespeichert werden.)";
            objControl.x = 7;
            objControl.y = -46;
            objControl.cx = 213;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += Source_Page1001_C2020;
            // C2020 is the only control here that also binds an OnGetEnabled handler, in addition
            // to the fixed Enabled = true set above.
            objControl.OnGetEnabled += Enable_Page1001_C2020;
            objControl.OnClick += OnClick_Page1001_C2020;
            return objControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2023()
        {
            var objControl = base.FORM.Create_IVbsCheckbox("C2023");
            objControl.Text = "5290: Unser Zeichen bei Verarbeitung mitnehmen";
            objControl.x = 7;
            // At y = -30, C2023 sits 16 below C2020, so one 8-unit row stays empty between them.
            objControl.y = -30;
            objControl.cx = 213;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += Source_Page1001_C2023;
            objControl.OnClick += OnClick_Page1001_C2023;
            return objControl;
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2019()
        {
            var objControl = base.FORM.Create_IVbsPushButton("C2019");
            objControl.Text = "Standardwerte setzen";
            objControl.x = -82;
            objControl.y = -16;
            objControl.cx = 80;
            objControl.cy = 14;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            // Unlike the checkboxes, the button binds no OnGetSource handler and reacts only
            // through OnClick.
            objControl.OnClick += OnClick_Page1001_C2019;
            return objControl;
        }
    }
}
