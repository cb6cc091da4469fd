using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;

namespace dalririo.translated
{
    public partial class fm000890_code : CVbsFormModule, Ifm000890_code
    {
        // === Control-Factory Methoden fuer Subform Page1002 ===
        // Bildet die GUI-Datenbank-Schnittstelle fuer Subform Page1002.
        // - Legt alle Ausgabes-Objekte an
        // - Registriert die Eingabe-Objekt-Methoden
        private ICraftsSubForm CreateSubForm_Page1002()
        {
            ICraftsSubForm l_Subform;

            // The subform name "Page1002" ties these controls to their page. All control names
            // below are created on FORM and only become part of this page through AddControl.
            l_Subform = FORM.Create_SubForm("Page1002");
            // The group box is added first, so it is in place before the labels and fields laid
            // out inside its bounds.
            if (OnBeforeCreateSubFormControl(l_Subform, 1001)) { 
                IVbsGroupbox l_Group = Create_Page1002_IVbsGroupbox_1001();
                l_Subform.AddControl(l_Group);
                OnAfterCreateSubFormControl(l_Subform, 1001, l_Group);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 1002)) { 
                IVbsStatic l_Text = Create_Page1002_IVbsStatic_1002();
                l_Subform.AddControl(l_Text);
                OnAfterCreateSubFormControl(l_Subform, 1002, l_Text);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 1003)) { 
                IVbsStatic l_Text = Create_Page1002_IVbsStatic_1003();
                l_Subform.AddControl(l_Text);
                OnAfterCreateSubFormControl(l_Subform, 1003, l_Text);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 1004)) { 
                IVbsStatic l_Text = Create_Page1002_IVbsStatic_1004();
                l_Subform.AddControl(l_Text);
                OnAfterCreateSubFormControl(l_Subform, 1004, l_Text);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 1005)) { 
                IVbsStatic l_Text = Create_Page1002_IVbsStatic_1005();
                l_Subform.AddControl(l_Text);
                OnAfterCreateSubFormControl(l_Subform, 1005, l_Text);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 1006)) { 
                IVbsStatic l_Text = Create_Page1002_IVbsStatic_1006();
                l_Subform.AddControl(l_Text);
                OnAfterCreateSubFormControl(l_Subform, 1006, l_Text);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 1007)) { 
                IVbsStatic l_Text = Create_Page1002_IVbsStatic_1007();
                l_Subform.AddControl(l_Text);
                OnAfterCreateSubFormControl(l_Subform, 1007, l_Text);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 1008)) { 
                IVbsStatic l_Text = Create_Page1002_IVbsStatic_1008();
                l_Subform.AddControl(l_Text);
                OnAfterCreateSubFormControl(l_Subform, 1008, l_Text);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 1009)) { 
                IVbsStatic l_Text = Create_Page1002_IVbsStatic_1009();
                l_Subform.AddControl(l_Text);
                OnAfterCreateSubFormControl(l_Subform, 1009, l_Text);
            }
            // Ids 1001–1009 are the frame and labels, and ids 2001 upward are the bound edit
            // fields. Keep new controls in the matching number range, since the hooks only see the
            // id.
            if (OnBeforeCreateSubFormControl(l_Subform, 2001)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2001();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2001, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2002)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2002();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2002, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2003)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2003();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2003, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2004)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2004();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2004, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2005)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2005();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2005, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2006)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2006();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2006, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2007)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2007();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2007, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2008)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2008();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2008, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2009)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2009();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2009, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2010)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2010();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2010, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2011)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2011();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2011, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2012)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2012();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2012, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2013)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2013();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2013, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2014)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2014();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2014, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2015)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2015();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2015, l_Edit);
            }
            if (OnBeforeCreateSubFormControl(l_Subform, 2016)) { 
                IVbsEdit l_Edit = Create_Page1002_IVbsEdit_2016();
                l_Subform.AddControl(l_Edit);
                OnAfterCreateSubFormControl(l_Subform, 2016, l_Edit);
            }
            // Controls skipped by OnBeforeCreateSubFormControl are simply absent. The subform is
            // returned even if every control was vetoed.
            return l_Subform;
        }
        
        // Control: Kundenanschrift
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control Kundenanschrift
        // - Definiert die Grafischen Eigenschaften des Controls
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1001()
        {
            IVbsGroupbox l_Gui;

            // The frame spans x 2 to 256 (2 + 254). The right-hand fields end at 250 (212 + 38),
            // which leaves the same 6-unit margin as the labels' left edge at x 6.
            l_Gui = FORM.Create_IVbsGroupbox("C1001");
            l_Gui.Text = "Kundenanschrift";
            l_Gui.x = 2;
            l_Gui.y = 2;
            l_Gui.cx = 254;
            l_Gui.cy = -2;
            l_Gui.Visible = true;
            l_Gui.Enabled = true;
            return l_Gui;
        }
        
        // Control: Kunde
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control Kunde
        // - Definiert die Grafischen Eigenschaften des Controls
        private IVbsStatic Create_Page1002_IVbsStatic_1002()
        {
            IVbsStatic l_Gui;

            // Labels sit on a 14-unit row grid (y 17, 31, 45, …) with height 8. The edits beside
            // them use y two lower and height 12, so both are centred on the same line. For
            // example, 17 + 4 = 21 and 15 + 6 = 21.
            l_Gui = FORM.Create_IVbsStatic("C1002");
            l_Gui.Text = "Kunde";
            l_Gui.x = 6;
            l_Gui.y = 17;
            l_Gui.cx = 30;
            l_Gui.cy = 8;
            l_Gui.Visible = true;
            l_Gui.Enabled = true;
            // Marked as a label input type, so this control only carries caption text and has no
            // data binding or events.
            l_Gui.InputType = craftsInputType.Static;
            return l_Gui;
        }
        
        // Control: Vorname
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control Vorname
        // - Definiert die Grafischen Eigenschaften des Controls
        private IVbsStatic Create_Page1002_IVbsStatic_1003()
        {
            IVbsStatic l_Gui;

            l_Gui = FORM.Create_IVbsStatic("C1003");
            l_Gui.Text = "Vorname";
            l_Gui.x = 6;
            l_Gui.y = 31;
            l_Gui.cx = 30;
            l_Gui.cy = 8;
            l_Gui.Visible = true;
            l_Gui.Enabled = true;
            l_Gui.InputType = craftsInputType.Static;
            return l_Gui;
        }
        
        // Control: Name
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control Name
        // - Definiert die Grafischen Eigenschaften des Controls
        private IVbsStatic Create_Page1002_IVbsStatic_1004()
        {
            IVbsStatic l_Gui;

            l_Gui = FORM.Create_IVbsStatic("C1004");
            l_Gui.Text = "Name";
            l_Gui.x = 6;
            l_Gui.y = 45;
            l_Gui.cx = 30;
            l_Gui.cy = 8;
            l_Gui.Visible = true;
            l_Gui.Enabled = true;
            l_Gui.InputType = craftsInputType.Static;
            return l_Gui;
        }
        
        // Control: Strasse
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control Strasse
        // - Definiert die Grafischen Eigenschaften des Controls
        private IVbsStatic Create_Page1002_IVbsStatic_1005()
        {
            IVbsStatic l_Gui;

            // The street label is at y 73 rather than 59. The row at 57 holds the NA2 field, which
            // has no label of its own and shares the Name label above it.
            l_Gui = FORM.Create_IVbsStatic("C1005");
            l_Gui.Text = "Strasse";
            l_Gui.x = 6;
            l_Gui.y = 73;
            l_Gui.cx = 30;
            l_Gui.cy = 8;
            l_Gui.Visible = true;
            l_Gui.Enabled = true;
            l_Gui.InputType = craftsInputType.Static;
            return l_Gui;
        }
        
        // Control: Plz / Ort
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control Plz / Ort
        // - Definiert die Grafischen Eigenschaften des Controls
        private IVbsStatic Create_Page1002_IVbsStatic_1006()
        {
            IVbsStatic l_Gui;

            l_Gui = FORM.Create_IVbsStatic("C1006");
            l_Gui.Text = "Plz / Ort";
            l_Gui.x = 6;
            l_Gui.y = 87;
            l_Gui.cx = 30;
            l_Gui.cy = 8;
            l_Gui.Visible = true;
            l_Gui.Enabled = true;
            l_Gui.InputType = craftsInputType.Static;
            return l_Gui;
        }
        
        // Control: Telefon
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control Telefon
        // - Definiert die Grafischen Eigenschaften des Controls
        private IVbsStatic Create_Page1002_IVbsStatic_1007()
        {
            IVbsStatic l_Gui;

            l_Gui = FORM.Create_IVbsStatic("C1007");
            // The right-hand column starts at x 136 and reuses the left column's row positions.
            // Telefon lines up with the Vorname row, and Fax and E-Mail line up with the street
            // and postcode rows.
            l_Gui.Text = "Telefon";
            l_Gui.x = 136;
            l_Gui.y = 31;
            l_Gui.cx = 30;
            l_Gui.cy = 8;
            l_Gui.Visible = true;
            l_Gui.Enabled = true;
            l_Gui.InputType = craftsInputType.Static;
            return l_Gui;
        }
        
        // Control: Fax
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control Fax
        // - Definiert die Grafischen Eigenschaften des Controls
        private IVbsStatic Create_Page1002_IVbsStatic_1008()
        {
            IVbsStatic l_Gui;

            l_Gui = FORM.Create_IVbsStatic("C1008");
            l_Gui.Text = "Fax";
            l_Gui.x = 136;
            l_Gui.y = 73;
            l_Gui.cx = 30;
            l_Gui.cy = 8;
            l_Gui.Visible = true;
            l_Gui.Enabled = true;
            l_Gui.InputType = craftsInputType.Static;
            return l_Gui;
        }
        
        // Control: E-Mail
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control E-Mail
        // - Definiert die Grafischen Eigenschaften des Controls
        private IVbsStatic Create_Page1002_IVbsStatic_1009()
        {
            IVbsStatic l_Gui;

            l_Gui = FORM.Create_IVbsStatic("C1009");
            l_Gui.Text = "E-Mail";
            l_Gui.x = 136;
            l_Gui.y = 87;
            l_Gui.cx = 30;
            l_Gui.cy = 8;
            l_Gui.Visible = true;
            l_Gui.Enabled = true;
            l_Gui.InputType = craftsInputType.Static;
            return l_Gui;
        }
        
        // Control: NR
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control NR
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2001()
        {
            IVbsEdit l_Gui;

            // Every edit field below follows the same read-only pattern. Enabled = false blocks
            // input, TabStop = false keeps the field out of keyboard navigation, and the shared
            // BackColor value gives all of them the same appearance. Change these together if a
            // field is ever made editable.
            l_Gui = FORM.Create_IVbsEdit("C2001");
            // Text here is the field's own name, not a caption. The visible caption comes from the
            // matching label control.
            l_Gui.Text = "NR";
            l_Gui.x = 33;
            l_Gui.y = 15;
            l_Gui.cx = 50;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            // Use the same BackColor value on all edits on this page so they look alike.
            l_Gui.BackColor = 12632256;
            // OnGetSource supplies the displayed value even though the field is disabled. Without
            // this handler the field would stay empty.
            l_Gui.OnGetSource += Source_Page1002_C2001;
            // The validation handler is still attached although the user cannot edit the field.
            // Removing it would drop whatever checking runs when values are loaded or committed.
            l_Gui.OnValidate2 += OnValidate_Page1002_C2001;
            return l_Gui;
        }
        
        // Control: VN
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control VN
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2002()
        {
            IVbsEdit l_Gui;

            // Name fields are 90 wide and end at x 123 (33 + 90), the same right edge that PLZ and
            // ORT share below.
            l_Gui = FORM.Create_IVbsEdit("C2002");
            l_Gui.Text = "VN";
            l_Gui.x = 33;
            l_Gui.y = 29;
            l_Gui.cx = 90;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2002;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2002;
            return l_Gui;
        }
        
        // Control: NA
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control NA
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2003()
        {
            IVbsEdit l_Gui;

            l_Gui = FORM.Create_IVbsEdit("C2003");
            l_Gui.Text = "NA";
            l_Gui.x = 33;
            l_Gui.y = 43;
            l_Gui.cx = 90;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2003;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2003;
            return l_Gui;
        }
        
        // Control: NA2
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control NA2
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2004()
        {
            IVbsEdit l_Gui;

            l_Gui = FORM.Create_IVbsEdit("C2004");
            l_Gui.Text = "NA2";
            l_Gui.x = 33;
            l_Gui.y = 57;
            l_Gui.cx = 90;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2004;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2004;
            return l_Gui;
        }
        
        // Control: STR
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control STR
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2005()
        {
            IVbsEdit l_Gui;

            l_Gui = FORM.Create_IVbsEdit("C2005");
            l_Gui.Text = "STR";
            l_Gui.x = 33;
            l_Gui.y = 71;
            l_Gui.cx = 90;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2005;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2005;
            return l_Gui;
        }
        
        // Control: PLZ
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control PLZ
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2006()
        {
            IVbsEdit l_Gui;

            l_Gui = FORM.Create_IVbsEdit("C2006");
            l_Gui.Text = "PLZ";
            l_Gui.x = 33;
            l_Gui.y = 85;
            // PLZ plus ORT fill one name-field width. PLZ covers 33–65 and ORT 67–123, with a
            // 2-unit gap between them.
            l_Gui.cx = 32;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2006;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2006;
            return l_Gui;
        }
        
        // Control: ORT
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control ORT
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2007()
        {
            IVbsEdit l_Gui;

            l_Gui = FORM.Create_IVbsEdit("C2007");
            l_Gui.Text = "ORT";
            // ORT starts 2 units after PLZ ends (33 + 32 = 65), on the same row y 85.
            l_Gui.x = 67;
            l_Gui.y = 85;
            l_Gui.cx = 56;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2007;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2007;
            return l_Gui;
        }
        
        // Control: T1
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control T1
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2008()
        {
            IVbsEdit l_Gui;

            l_Gui = FORM.Create_IVbsEdit("C2008");
            l_Gui.Text = "T1";
            // T fields run from x 160 to 210, and the paired K fields from 212 to 250. Each T/K
            // pair shares a row, so widening T1 requires moving K1 and shrinking it to stay inside
            // the frame.
            l_Gui.x = 160;
            l_Gui.y = 29;
            l_Gui.cx = 50;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2008;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2008;
            return l_Gui;
        }
        
        // Control: K1
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control K1
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2009()
        {
            IVbsEdit l_Gui;

            l_Gui = FORM.Create_IVbsEdit("C2009");
            l_Gui.Text = "K1";
            // K1 sits on the same row as T1 (y 29). Its right edge at 250 is the rightmost field
            // edge inside the frame.
            l_Gui.x = 212;
            l_Gui.y = 29;
            l_Gui.cx = 38;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2009;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2009;
            return l_Gui;
        }
        
        // Control: T2
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control T2
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2010()
        {
            IVbsEdit l_Gui;

            l_Gui = FORM.Create_IVbsEdit("C2010");
            l_Gui.Text = "T2";
            // T2 sits one row below T1, with the same 14-unit step used in the left column.
            l_Gui.x = 160;
            l_Gui.y = 43;
            l_Gui.cx = 50;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2010;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2010;
            return l_Gui;
        }
        
        // Control: K2
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control K2
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2011()
        {
            IVbsEdit l_Gui;

            l_Gui = FORM.Create_IVbsEdit("C2011");
            l_Gui.Text = "K2";
            l_Gui.x = 212;
            l_Gui.y = 43;
            l_Gui.cx = 38;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2011;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2011;
            return l_Gui;
        }
        
        // Control: T3
        // Bildet die Gui-Datenbank-Schnittstelle fuer das Control T3
        // - Definiert die Grafischen Eigenschaften des Controls
        // - Registriert alle Events, die fuer das Control benoetigt werden.
        private IVbsEdit Create_Page1002_IVbsEdit_2012()
        {
            IVbsEdit l_Gui;

            l_Gui = FORM.Create_IVbsEdit("C2012");
            l_Gui.Text = "T3";
            // T3 continues the T/K rows at y 57. The fields that follow it keep to the same
            // 14-unit row grid.
            l_Gui.x = 160;
            l_Gui.y = 57;
            l_Gui.cx = 50;
            l_Gui.cy = 12;
            l_Gui.Visible = true;
            l_Gui.Enabled = false;
            l_Gui.TabStop = false;
            l_Gui.BackColor = 12632256;
            l_Gui.OnGetSource += Source_Page1002_C2012;
            l_Gui.OnValidate2 += OnValidate_Page1002_C2012;
            return l_Gui;
        }
    }
}
