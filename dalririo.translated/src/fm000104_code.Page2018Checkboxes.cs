/*
 * Builds the controls of form page 2018: one push button and fourteen checkboxes, each made by its
 * own private factory method. Each factory asks this.FORM to create a control under a string id
 * such as "C2002", then sets its label, position, size, visibility, enabled state and tab stop,
 * attaches event handlers whose names carry the same id suffix, and returns the control to the
 * caller. Checkboxes get both an OnGetSource and an OnClick handler, while the button gets only
 * OnClick. The checkboxes form a single column laid out by their y values, which do not follow the
 * id numbers.
 */
namespace dalririo.translated
{
    // *****************************************************
    // Moduldefinition
    // *****************************************************
    public partial class fm000104_code : craftsBase.Modules.CVbsFormModule, Ifm000104_code
    {

        // Button Erzeuge Button im "Form" 2018": Standardwerte setzen
        private craftsBase.Interfaces.IVbsPushButton Create_Page2018_IVbsPushButton_2001()
        {
            craftsBase.Interfaces.IVbsPushButton P;
            // The id "C2001" passed to FORM matches the suffix of the handler
            // OnClick_Page2018_C2001, which keeps control and handler easy to pair up.
            P = this.FORM.Create_IVbsPushButton("C2001");
            P.Text = "Standardwerte setzen";
            // Both x and y are negative here, while every checkbox on this page uses positive x
            // and y; FORM receives the values as given.
            P.x = -82;
            P.y = -16;
            P.cx = 80;
            P.cy = 14;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            // Only a click handler is attached; unlike every checkbox below, the button has no
            // OnGetSource handler.
            P.OnClick += OnClick_Page2018_C2001;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 7051: Import auf Konzeptbelege zulassen
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2002()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            // Each checkbox id is unique on the page and equals the method's numeric suffix, here
            // 2002.
            P = this.FORM.Create_IVbsCheckbox("C2002");
            P.Text = "7051: Import auf Konzeptbelege zulassen";
            P.x = 8;
            // Rows step by 8 in y, equal to cy = 8, so each checkbox sits directly under the
            // previous one: 14, 22, 30, 38 and so on.
            P.y = 14;
            // Every checkbox shares x = 8, cx = -8 and cy = 8; only y, text and the enabled and
            // visible flags differ between them.
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            // OnGetSource is subscribed before OnClick in every checkbox factory here, each
            // pointing at a handler with the same id suffix.
            P.OnGetSource += Source_Page2018_C2002;
            P.OnClick += OnClick_Page2018_C2002;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 7052: Belegnummernvergabe überspringen
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2003()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2003");
            P.Text = "7052: Belegnummernvergabe überspringen";
            P.x = 8;
            // Second row: 14 + 8 = 22.
            P.y = 22;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2003;
            P.OnClick += OnClick_Page2018_C2003;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 7053: automatisches Anfügen der MWSt.-Zeile
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2004()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2004");
            P.Text = "7053: automatisches Anfügen der MWSt.-Zeile";
            P.x = 8;
            // Third row: 22 + 8 = 30.
            P.y = 30;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2004;
            P.OnClick += OnClick_Page2018_C2004;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 7054: automatisches Anfügen einer Floskel
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2005()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2005");
            P.Text = "7054: automatisches Anfügen einer Floskel";
            P.x = 8;
            // Fourth row: 30 + 8 = 38.
            P.y = 38;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2005;
            P.OnClick += OnClick_Page2018_C2005;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 5035: EP Anteile beim Export aufgliedern
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2007()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            // Although its id is 2007, this checkbox takes row y = 46, above C2006 at 54, so
            // screen order is set by y and not by id.
            P = this.FORM.Create_IVbsCheckbox("C2007");
            P.Text = "5035: EP Anteile beim Export aufgliedern";
            P.x = 8;
            // Fifth row: 38 + 8 = 46.
            P.y = 46;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2007;
            P.OnClick += OnClick_Page2018_C2007;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 5308: GAEB 2000 als GAEB XML3.1 einlesen
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2006()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2006");
            P.Text = "5308: GAEB 2000 als GAEB XML3.1 einlesen";
            P.x = 8;
            // Sixth row: 46 + 8 = 54, still reserved even though the control is hidden.
            P.y = 54;
            P.cx = -8;
            P.cy = 8;
            // C2006 is created hidden yet left enabled with TabStop set and both handlers
            // attached; the next row, C2008, still starts at 62, leaving y = 54 empty on screen.
            P.Visible = false;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2006;
            P.OnClick += OnClick_Page2018_C2006;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 5312: GAEB XML unterdrücke STLBBau
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2008()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2008");
            P.Text = "5312: GAEB XML unterdrücke STLBBau";
            P.x = 8;
            // Seventh row: 54 + 8 = 62.
            P.y = 62;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2008;
            P.OnClick += OnClick_Page2018_C2008;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 5313: GAEB XML unterdrücke StLNo
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2009()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2009");
            P.Text = "5313: GAEB XML unterdrücke StLNo";
            P.x = 8;
            // Eighth row: 62 + 8 = 70.
            P.y = 70;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2009;
            P.OnClick += OnClick_Page2018_C2009;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 5416: GAEB XML unterdrücke WICNo
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2015()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2015");
            P.Text = "5416: GAEB XML unterdrücke WICNo";
            P.x = 8;
            // C2015 sits at 78, between C2009 and C2010, again showing that ids do not give the
            // layout order.
            P.y = 78;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2015;
            P.OnClick += OnClick_Page2018_C2015;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 5323: Nach Einlesung immer Aufgliederung nach EFB aktivieren
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2010()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2010");
            P.Text = "5323: Nach Einlesung immer Aufgliederung nach EFB aktivieren";
            P.x = 8;
            // Tenth row: 78 + 8 = 86.
            P.y = 86;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2010;
            P.OnClick += OnClick_Page2018_C2010;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 5338: Vorschau beim Verpreisen von GAEB reaktivieren
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2011()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2011");
            P.Text = "5338: Vorschau beim Verpreisen von GAEB reaktivieren";
            P.x = 8;
            // Eleventh row: 86 + 8 = 94.
            P.y = 94;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2011;
            P.OnClick += OnClick_Page2018_C2011;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 5339: Bedarfspositionen mit Gesamtpreis textlich kennzeichnen
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2012()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2012");
            P.Text = "5339: Bedarfspositionen mit Gesamtpreis textlich kennzeichnen";
            P.x = 8;
            // Last row of the contiguous run: 94 + 8 = 102.
            P.y = 102;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            P.Enabled = true;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2012;
            P.OnClick += OnClick_Page2018_C2012;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 5412: D89 im Format GAEB 2000 erstellen
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2013()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2013");
            P.Text = "5412: D89 im Format GAEB 2000 erstellen";
            P.x = 8;
            // The y value jumps from 102 to 118, leaving one empty row at 110 between this pair
            // and the checkboxes above.
            P.y = 118;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            // C2013 is shown but disabled, while its OnGetSource and OnClick handlers are still
            // subscribed as for the enabled checkboxes.
            P.Enabled = false;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2013;
            P.OnClick += OnClick_Page2018_C2013;
            return P;
        }

        // Checkbox Erzeuge Checkbox im "Form" 2018": 5413: D80..88 im Format GAEB 2000 erstellen
        private craftsBase.Interfaces.IVbsCheckbox Create_Page2018_IVbsCheckbox_2014()
        {
            craftsBase.Interfaces.IVbsCheckbox P;
            P = this.FORM.Create_IVbsCheckbox("C2014");
            P.Text = "5413: D80..88 im Format GAEB 2000 erstellen";
            P.x = 8;
            // Follows directly under C2013: 118 + 8 = 126.
            P.y = 126;
            P.cx = -8;
            P.cy = 8;
            P.Visible = true;
            // Disabled like C2013, so this pair is the only visible but disabled group on the
            // page.
            P.Enabled = false;
            P.TabStop = true;
            P.OnGetSource += Source_Page2018_C2014;
            // Handlers are attached even though the control starts disabled; any later change of
            // Enabled needs no re-wiring here.
            P.OnClick += OnClick_Page2018_C2014;
            return P;
        }

    }
}
