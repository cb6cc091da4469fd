/*
 * Builds the controls of two subforms, Standort and Mieter, for the fm002710 form module. Each
 * Create_ method asks base.FORM for a new control under a string ID. It then sets the control's
 * caption or icon path, position, size, visibility and enabled state, hooks its event handlers,
 * and returns it unattached. CreateSubForm_Mieter makes the Mieter subform and walks its controls
 * in ascending ID order. OnBeforeCreateSubFormControl can veto each one; otherwise its factory
 * builds it, subFrm adds it, and OnAfterCreateSubFormControl receives it.
 */
namespace dalririo.translated
{
    using craftsBase.Interfaces;

    /// <summary>
    /// Module for fm002710
    /// </summary>
    public partial class fm002710_code : craftsBase.Modules.CVbsFormModule, Ifm002710_code
    {
        /// <summary>
        /// Caption for the Standort right-column telephone edit. Its x=256 plus width 40 ends at
        /// 296, where the C2007 edit begins. Its y=16 sits 2 below that edit's y=14, which centres
        /// the 8-high text on the 12-high box.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Standort_IVbsStatic_1005()
        {
            // The same string IDs, such as C1005 and C2001, are created in both subforms, so an ID
            // names a control only together with its subform.
            craftsBase.Interfaces.IVbsStatic _cntrl = base.FORM.Create_IVbsStatic("C1005");
            _cntrl.Text = "Telefon";
            _cntrl.x = 256;
            _cntrl.y = 16;
            _cntrl.cx = 40;
            _cntrl.cy = 8;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            // Marks the control as display-only text; none of the Static labels in this file hook
            // any event handlers.
            _cntrl.InputType = craftsInputType.Static;
            return _cntrl;
        }


        /// <summary>
        /// Standort number field. Unlike the other edits except the Mieter number field, it caps
        /// input at 15 characters. Its right edge (50 + 60 = 110) is where the C2009 search button
        /// starts.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Standort_IVbsEdit_2001()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2001");
            _cntrl.Text = "Nummer";
            _cntrl.x = 50;
            _cntrl.y = 14;
            _cntrl.cx = 60;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.TextLimit = 15;
            // Every edit field in this file sets this same BackColor value and the icon buttons
            // set none, so changing it here alone makes this field differ from the rest.
            _cntrl.BackColor = 12632256;
            // Each edit in the file gets its own pair of source and validation handlers, named
            // after its subform and ID, so no two edits share a handler.
            _cntrl.OnGetSource += Source_Standort_C2001;
            _cntrl.OnValidate2 += OnValidate_Standort_C2001;
            return _cntrl;
        }


        /// <summary>
        /// Search button beside the Standort number. Text holds a relative icon path rather than a
        /// caption, and the 12 x 12 size matches the edit height so it lines up in the y=14 row.
        /// </summary>
        private craftsBase.Interfaces.IVbsIconButton Create_Standort_IVbsIconButton_2009()
        {
            craftsBase.Interfaces.IVbsIconButton _cntrl = base.FORM.Create_IVbsIconButton("C2009");
            _cntrl.Text = "..\\icons\\32search.ico";
            _cntrl.x = 110;
            _cntrl.y = 14;
            _cntrl.cx = 12;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            // Kept out of the tab order here, whereas the Mieter search button (C2002) sets
            // TabStop to true.
            _cntrl.TabStop = false;
            // Only this button hooks OnGetEnabled, so its enabled state is also asked of
            // Enable_Standort_C2009; the Mieter button has no such hook.
            _cntrl.OnGetEnabled += Enable_Standort_C2009;
            _cntrl.OnClick += OnClick_Standort_C2009;
            _cntrl.OnProperties += OnProperties_Standort_C2009;
            return _cntrl;
        }


        /// <summary>
        /// Name row at y=28, 14 below the number row. The name, street and place fields all end at
        /// the right edge 50 + 110 = 160.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Standort_IVbsEdit_2002()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2002");
            _cntrl.Text = "Name";
            _cntrl.x = 50;
            _cntrl.y = 28;
            _cntrl.cx = 110;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Standort_C2002;
            _cntrl.OnValidate2 += OnValidate_Standort_C2002;
            return _cntrl;
        }


        /// <summary>
        /// Second name line at y=42. The edit rows step by 14 (14, 28, 42, 56, 70), leaving 2 units
        /// between the 12-high boxes.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Standort_IVbsEdit_2003()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2003");
            _cntrl.Text = "Name 2";
            _cntrl.x = 50;
            _cntrl.y = 42;
            _cntrl.cx = 110;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Standort_C2003;
            _cntrl.OnValidate2 += OnValidate_Standort_C2003;
            return _cntrl;
        }


        private craftsBase.Interfaces.IVbsEdit Create_Standort_IVbsEdit_2004()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2004");
            _cntrl.Text = "Straße";
            _cntrl.x = 50;
            _cntrl.y = 56;
            _cntrl.cx = 110;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Standort_C2004;
            _cntrl.OnValidate2 += OnValidate_Standort_C2004;
            return _cntrl;
        }


        /// <summary>
        /// Postcode and place share the y=70 row. Plz spans 50 to 80, a 2-unit gap follows, and Ort
        /// spans 82 to 82 + 78 = 160, matching the right edge of the name and street fields.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Standort_IVbsEdit_2005()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2005");
            _cntrl.Text = "Plz";
            _cntrl.x = 50;
            _cntrl.y = 70;
            _cntrl.cx = 30;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Standort_C2005;
            _cntrl.OnValidate2 += OnValidate_Standort_C2005;
            return _cntrl;
        }


        /// <summary>
        /// Place field starting after the postcode gap; keep x + cx at 160 when resizing either
        /// half of the row.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Standort_IVbsEdit_2006()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2006");
            _cntrl.Text = "Ort";
            _cntrl.x = 82;
            _cntrl.y = 70;
            _cntrl.cx = 78;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Standort_C2006;
            _cntrl.OnValidate2 += OnValidate_Standort_C2006;
            return _cntrl;
        }


        /// <summary>
        /// Right-column telephone edit in the same y=14 row as the number field. It and C2008 hook
        /// OnProperties, unlike the left-column Standort edits.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Standort_IVbsEdit_2007()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2007");
            _cntrl.Text = "Telefon";
            _cntrl.x = 296;
            _cntrl.y = 14;
            _cntrl.cx = 80;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Standort_C2007;
            _cntrl.OnValidate2 += OnValidate_Standort_C2007;
            _cntrl.OnProperties += OnProperties_Standort_C2007;
            return _cntrl;
        }


        /// <summary>
        /// Second telephone field directly below at y=28, with the same x and width so the column
        /// stays aligned.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Standort_IVbsEdit_2008()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2008");
            _cntrl.Text = "Tel1Kurz";
            _cntrl.x = 296;
            _cntrl.y = 28;
            _cntrl.cx = 80;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Standort_C2008;
            _cntrl.OnValidate2 += OnValidate_Standort_C2008;
            _cntrl.OnProperties += OnProperties_Standort_C2008;
            return _cntrl;
        }


        /// <summary>
        /// Creates the Mieter subform and fills it control by control. When
        /// OnBeforeCreateSubFormControl returns false for an ID, that control is never built or
        /// added. The controls after it are created as usual and keep their own fixed positions.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Mieter()
        {
            craftsBase.Interfaces.ICraftsSubForm subFrm = base.FORM.Create_SubForm("Mieter");
            // The before-hook runs before the control exists, so it can decide only from the
            // subform and the numeric ID.
            if (OnBeforeCreateSubFormControl(subFrm, 1001))
            {
                // IVbsGroupbox: fx=Objektdaten - Mieter
                craftsBase.Interfaces.IVbsGroupbox _cntrl = Create_Mieter_IVbsGroupbox_1001();
                // Adding first means the after-hook receives a control that is already attached to
                // subFrm.
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 1001, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 1002))
            {
                // IVbsStatic: fx=Nummer
                craftsBase.Interfaces.IVbsStatic _cntrl = Create_Mieter_IVbsStatic_1002();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 1002, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 1003))
            {
                // IVbsStatic: fx=Name
                craftsBase.Interfaces.IVbsStatic _cntrl = Create_Mieter_IVbsStatic_1003();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 1003, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 1004))
            {
                // IVbsStatic: fx=Straße
                craftsBase.Interfaces.IVbsStatic _cntrl = Create_Mieter_IVbsStatic_1004();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 1004, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 1005))
            {
                // IVbsStatic: fx=Plz / Ort
                craftsBase.Interfaces.IVbsStatic _cntrl = Create_Mieter_IVbsStatic_1005();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 1005, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 1006))
            {
                // IVbsStatic: fx=Telefon
                craftsBase.Interfaces.IVbsStatic _cntrl = Create_Mieter_IVbsStatic_1006();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 1006, _cntrl);
            }

            // Edit IDs start at 2001, but Mieter numbers differ from Standort: the search button
            // is C2002 here and Name is C2003. Logic keyed on the numeric ID must therefore use
            // each subform's own numbering.
            if (OnBeforeCreateSubFormControl(subFrm, 2001))
            {
                // IVbsEdit: fx=Nummer
                craftsBase.Interfaces.IVbsEdit _cntrl = Create_Mieter_IVbsEdit_2001();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 2001, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 2002))
            {
                // IVbsIconButton: fx=..\icons\32search.ico
                craftsBase.Interfaces.IVbsIconButton _cntrl = Create_Mieter_IVbsIconButton_2002();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 2002, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 2003))
            {
                // IVbsEdit: fx=Name
                craftsBase.Interfaces.IVbsEdit _cntrl = Create_Mieter_IVbsEdit_2003();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 2003, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 2004))
            {
                // IVbsEdit: fx=Name 2
                craftsBase.Interfaces.IVbsEdit _cntrl = Create_Mieter_IVbsEdit_2004();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 2004, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 2005))
            {
                // IVbsEdit: fx=Straße
                craftsBase.Interfaces.IVbsEdit _cntrl = Create_Mieter_IVbsEdit_2005();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 2005, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 2006))
            {
                // IVbsEdit: fx=Plz
                craftsBase.Interfaces.IVbsEdit _cntrl = Create_Mieter_IVbsEdit_2006();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 2006, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 2007))
            {
                // IVbsEdit: fx=Ort
                craftsBase.Interfaces.IVbsEdit _cntrl = Create_Mieter_IVbsEdit_2007();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 2007, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 2008))
            {
                // IVbsEdit: fx=Telefon
                craftsBase.Interfaces.IVbsEdit _cntrl = Create_Mieter_IVbsEdit_2008();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 2008, _cntrl);
            }

            if (OnBeforeCreateSubFormControl(subFrm, 2009))
            {
                // IVbsEdit: fx=Tel1Kurz
                craftsBase.Interfaces.IVbsEdit _cntrl = Create_Mieter_IVbsEdit_2009();
                subFrm.AddControl(_cntrl);
                OnAfterCreateSubFormControl(subFrm, 2009, _cntrl);
            }

            // Returned holding only the controls whose before-hook allowed them, in the order they
            // were added.
            return subFrm;
        }


        /// <summary>
        /// Frame around the Mieter fields, placed at 2,2. The negative cx and cy are handed to the
        /// control as they stand.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Mieter_IVbsGroupbox_1001()
        {
            craftsBase.Interfaces.IVbsGroupbox _cntrl = base.FORM.Create_IVbsGroupbox("C1001");
            _cntrl.Text = "Objektdaten - Mieter";
            _cntrl.x = 2;
            _cntrl.y = 2;
            _cntrl.cx = -2;
            _cntrl.cy = -2;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            return _cntrl;
        }


        /// <summary>
        /// Mieter labels use x=8 and width 40, ending at 48, which leaves 2 units before the edits
        /// at x=50. Each label's y is its row's edit y plus 2, so 16 goes with 14.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Mieter_IVbsStatic_1002()
        {
            craftsBase.Interfaces.IVbsStatic _cntrl = base.FORM.Create_IVbsStatic("C1002");
            _cntrl.Text = "Nummer";
            _cntrl.x = 8;
            _cntrl.y = 16;
            _cntrl.cx = 40;
            _cntrl.cy = 8;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.InputType = craftsInputType.Static;
            return _cntrl;
        }


        /// <summary>
        /// The name label at y=30 is the only one for the two name rows; the Name 2 row at y=42 has
        /// no label of its own.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Mieter_IVbsStatic_1003()
        {
            craftsBase.Interfaces.IVbsStatic _cntrl = base.FORM.Create_IVbsStatic("C1003");
            _cntrl.Text = "Name";
            _cntrl.x = 8;
            _cntrl.y = 30;
            _cntrl.cx = 40;
            _cntrl.cy = 8;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.InputType = craftsInputType.Static;
            return _cntrl;
        }


        /// <summary>
        /// The street label jumps to y=58 past the unlabelled Name 2 row, matching the street edit
        /// at y=56 plus 2.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Mieter_IVbsStatic_1004()
        {
            craftsBase.Interfaces.IVbsStatic _cntrl = base.FORM.Create_IVbsStatic("C1004");
            _cntrl.Text = "Straße";
            _cntrl.x = 8;
            _cntrl.y = 58;
            _cntrl.cx = 40;
            _cntrl.cy = 8;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.InputType = craftsInputType.Static;
            return _cntrl;
        }


        /// <summary>
        /// A single label covers the shared postcode and place row at y=70.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Mieter_IVbsStatic_1005()
        {
            craftsBase.Interfaces.IVbsStatic _cntrl = base.FORM.Create_IVbsStatic("C1005");
            _cntrl.Text = "Plz / Ort";
            _cntrl.x = 8;
            _cntrl.y = 72;
            _cntrl.cx = 40;
            _cntrl.cy = 8;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.InputType = craftsInputType.Static;
            return _cntrl;
        }


        /// <summary>
        /// Same position as the Standort telephone label, so both subforms lay out their right
        /// column alike.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Mieter_IVbsStatic_1006()
        {
            craftsBase.Interfaces.IVbsStatic _cntrl = base.FORM.Create_IVbsStatic("C1006");
            _cntrl.Text = "Telefon";
            _cntrl.x = 256;
            _cntrl.y = 16;
            _cntrl.cx = 40;
            _cntrl.cy = 8;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.InputType = craftsInputType.Static;
            return _cntrl;
        }


        /// <summary>
        /// Mieter number field with the same geometry and 15-character cap as the Standort number
        /// field, but its own handlers.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mieter_IVbsEdit_2001()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2001");
            _cntrl.Text = "Nummer";
            _cntrl.x = 50;
            _cntrl.y = 14;
            _cntrl.cx = 60;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.TextLimit = 15;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Mieter_C2001;
            _cntrl.OnValidate2 += OnValidate_Mieter_C2001;
            return _cntrl;
        }


        /// <summary>
        /// The Mieter search button takes ID C2002, so the Mieter edits after it are numbered one
        /// higher than their Standort counterparts.
        /// </summary>
        private craftsBase.Interfaces.IVbsIconButton Create_Mieter_IVbsIconButton_2002()
        {
            craftsBase.Interfaces.IVbsIconButton _cntrl = base.FORM.Create_IVbsIconButton("C2002");
            _cntrl.Text = "..\\icons\\32search.ico";
            _cntrl.x = 110;
            _cntrl.y = 14;
            _cntrl.cx = 12;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            // Unlike the Standort button, this one is a tab stop and hooks no OnGetEnabled
            // handler.
            _cntrl.TabStop = true;
            _cntrl.OnClick += OnClick_Mieter_C2002;
            _cntrl.OnProperties += OnProperties_Mieter_C2002;
            return _cntrl;
        }


        /// <summary>
        /// Mieter name field; its geometry matches Standort C2002, and only the ID and handlers
        /// differ.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mieter_IVbsEdit_2003()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2003");
            _cntrl.Text = "Name";
            _cntrl.x = 50;
            _cntrl.y = 28;
            _cntrl.cx = 110;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Mieter_C2003;
            _cntrl.OnValidate2 += OnValidate_Mieter_C2003;
            return _cntrl;
        }


        private craftsBase.Interfaces.IVbsEdit Create_Mieter_IVbsEdit_2004()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2004");
            _cntrl.Text = "Name 2";
            _cntrl.x = 50;
            _cntrl.y = 42;
            _cntrl.cx = 110;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Mieter_C2004;
            _cntrl.OnValidate2 += OnValidate_Mieter_C2004;
            return _cntrl;
        }


        /// <summary>
        /// Street row at y=56, ending at 160 like the name rows.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mieter_IVbsEdit_2005()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2005");
            _cntrl.Text = "Straße";
            _cntrl.x = 50;
            _cntrl.y = 56;
            _cntrl.cx = 110;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Mieter_C2005;
            _cntrl.OnValidate2 += OnValidate_Mieter_C2005;
            return _cntrl;
        }


        /// <summary>
        /// Postcode spans 50 to 80, with the place field following at 82 in the same row.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mieter_IVbsEdit_2006()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2006");
            _cntrl.Text = "Plz";
            _cntrl.x = 50;
            _cntrl.y = 70;
            _cntrl.cx = 30;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Mieter_C2006;
            _cntrl.OnValidate2 += OnValidate_Mieter_C2006;
            return _cntrl;
        }


        /// <summary>
        /// Place field ending at 82 + 78 = 160, level with the fields above.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mieter_IVbsEdit_2007()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2007");
            _cntrl.Text = "Ort";
            _cntrl.x = 82;
            _cntrl.y = 70;
            _cntrl.cx = 78;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Mieter_C2007;
            _cntrl.OnValidate2 += OnValidate_Mieter_C2007;
            return _cntrl;
        }


        /// <summary>
        /// Mieter telephone at x=296, starting where its label ends (256 + 40). Like the Standort
        /// telephone edits, it also hooks OnProperties.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mieter_IVbsEdit_2008()
        {
            craftsBase.Interfaces.IVbsEdit _cntrl = base.FORM.Create_IVbsEdit("C2008");
            _cntrl.Text = "Telefon";
            _cntrl.x = 296;
            _cntrl.y = 14;
            _cntrl.cx = 80;
            _cntrl.cy = 12;
            _cntrl.Visible = true;
            _cntrl.Enabled = true;
            _cntrl.TabStop = true;
            _cntrl.BackColor = 12632256;
            _cntrl.OnGetSource += Source_Mieter_C2008;
            _cntrl.OnValidate2 += OnValidate_Mieter_C2008;
            _cntrl.OnProperties += OnProperties_Mieter_C2008;
            return _cntrl;
        }

    }
}
