/*
 * Builds the "Zubehoer" subform for this form module. CreateSubForm_Zubehoer asks FORM for an
 * empty subform and then walks a fixed list of control ids. For each id, the
 * OnBeforeCreateSubFormControl hook can veto the control; otherwise the matching Create_Zubehoer_*
 * factory builds it, it is added, and it is reported to OnAfterCreateSubFormControl. Each factory
 * gets its control from FORM under the name "C" plus the id and sets its caption text, absolute
 * position and size. Edit and button factories also attach per-control handlers. The group boxes
 * form a grid of labelled frames, and each edit or button shown here sits inside the frame with
 * the same label.
 */
using System;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{public partial class fm004000_code: CVbsFormModule, Ifm004000_code
{
    // Child structure
    craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Zubehoer()
    {
        // Holds the subform from FORM.Create_SubForm. Every accepted control is added to it, and
        // it is returned at the end even if the hooks veto every control.
        craftsBase.Interfaces.ICraftsSubForm lo_Subform;

        lo_Subform = FORM.Create_SubForm("Zubehoer");
        // Each block follows the same pattern. If the before-hook, given the subform and the
        // numeric id, returns false, then neither the factory, nor AddControl, nor the after-hook
        // runs for that id. The after-hook runs only after AddControl, so it receives a control
        // already attached to the subform.
        if (OnBeforeCreateSubFormControl(lo_Subform, 1002))
        {
            // The id given to the hooks matches the factory's own id, because the factory names
            // its control "C" plus the same number (here "C1002").
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1002();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1002, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 1003))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1003();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1003, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 1004))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1004();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1004, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 1005))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1005();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1005, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 1006))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1006();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1006, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 1007))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1007();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1007, ao_ctrl);
        }
        // Group box 1001 is created after 1007, not in numeric order. The sequence of these
        // blocks, not the id values, decides the order in which AddControl receives the controls.
        if (OnBeforeCreateSubFormControl(lo_Subform, 1001))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1001();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1001, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 1008))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1008();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1008, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 1009))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1009();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1009, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 1010))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1010();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1010, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 1011))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1011();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1011, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 1012))
        {
            craftsBase.Interfaces.IVbsGroupbox ao_ctrl = Create_Zubehoer_IVbsGroupbox_1012();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 1012, ao_ctrl);
        }
        // All twelve group boxes come before any edit, button or text box, so each frame is
        // already on the subform when the field placed inside it is added.
        if (OnBeforeCreateSubFormControl(lo_Subform, 2002))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2002();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2002, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2003))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2003();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2003, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2004))
        {
            // Search button 2004 is added right after the Art.Nr. edit 2003 it sits beside. Button
            // 2008 follows the Einheit edit 2007 in the same way.
            craftsBase.Interfaces.IVbsIconButton ao_ctrl = Create_Zubehoer_IVbsIconButton_2004();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2004, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2005))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2005();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2005, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2006))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2006();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2006, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2007))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2007();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2007, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2008))
        {
            craftsBase.Interfaces.IVbsIconButton ao_ctrl = Create_Zubehoer_IVbsIconButton_2008();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2008, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2009))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2009();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2009, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2010))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2010();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2010, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2011))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2011();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2011, ao_ctrl);
        }
        // Control 2001 is the only text box in the list. It and ids 2014, 2013 and 2012 come last,
        // and those three are in descending order.
        if (OnBeforeCreateSubFormControl(lo_Subform, 2001))
        {
            craftsBase.Interfaces.IVbsTextBox ao_ctrl = Create_Zubehoer_IVbsTextBox_2001();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2001, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2014))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2014();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2014, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2013))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2013();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2013, ao_ctrl);
        }
        if (OnBeforeCreateSubFormControl(lo_Subform, 2012))
        {
            craftsBase.Interfaces.IVbsEdit ao_ctrl = Create_Zubehoer_IVbsEdit_2012();
            lo_Subform.AddControl(ao_ctrl);
            OnAfterCreateSubFormControl(lo_Subform, 2012, ao_ctrl);
        }
        // The returned subform holds only the controls whose before-hook returned true, in the
        // order of the blocks above.
        return lo_Subform;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1002()
    {
        // Group boxes are plain labelled frames: no handlers, TabStop, TextLimit or colors are set
        // on them.
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        // The name "C1002" pairs with id 1002 as used in CreateSubForm_Zubehoer.
        lo_ctrl = FORM.Create_IVbsGroupbox("C1002");
        lo_ctrl.Text = "Pos.Nr.";
        // Coordinates share one space with every other control in the subform. This frame spans x
        // 2 to 58 and y 2 to 30, which is the top-left cell of the grid.
        lo_ctrl.x = 2;
        lo_ctrl.y = 2;
        lo_ctrl.cx = 56;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1003()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1003");
        lo_ctrl.Text = "Art.Nr.";
        // Columns advance by the previous width plus a 2-unit gap: 2 + 56 + 2 = 60 here, then 60 +
        // 114 + 2 = 176 for Menge.
        lo_ctrl.x = 60;
        lo_ctrl.y = 2;
        // At 114 this is the widest frame, spanning 60 to 174. It contains both edit 2003 (64 to
        // 160) and search button 2004 (158 to 170).
        lo_ctrl.cx = 114;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1004()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1004");
        lo_ctrl.Text = "Menge";
        lo_ctrl.x = 176;
        lo_ctrl.y = 2;
        lo_ctrl.cx = 56;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1005()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1005");
        lo_ctrl.Text = "Aufwand";
        // The column step continues: 176 + 56 + 2 = 234. At 32 wide, the next column starts at 234
        // + 32 + 2 = 268.
        lo_ctrl.x = 234;
        lo_ctrl.y = 2;
        lo_ctrl.cx = 32;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1006()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1006");
        lo_ctrl.Text = "Einheit";
        lo_ctrl.x = 268;
        lo_ctrl.y = 2;
        lo_ctrl.cx = 56;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1007()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1007");
        lo_ctrl.Text = "Brutto EK";
        // The last column starts at 268 + 56 + 2 = 326 and ends at 382, which is the rightmost
        // edge of the grid.
        lo_ctrl.x = 326;
        lo_ctrl.y = 2;
        lo_ctrl.cx = 56;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1001()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1001");
        lo_ctrl.Text = "Rabatt 1";
        lo_ctrl.x = 2;
        // This is the second row. Rows are 28 tall with a 2-unit gap, so y runs 2, 32, 62. This
        // frame holds the Rabatt 1 edit 2010 at y 44.
        lo_ctrl.y = 32;
        lo_ctrl.cx = 56;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1008()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1008");
        lo_ctrl.Text = "Rabatt 2";
        lo_ctrl.x = 2;
        // The third row starts at 32 + 28 + 2 = 62, in the same x 2 column as Rabatt 1.
        lo_ctrl.y = 62;
        lo_ctrl.cx = 56;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1009()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1009");
        lo_ctrl.Text = "Preis Je";
        // Rows two and three use only the columns at x 2, 268 and 326. The columns at 60, 176 and
        // 234 appear only in the first row.
        lo_ctrl.x = 268;
        lo_ctrl.y = 32;
        lo_ctrl.cx = 56;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1010()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1010");
        lo_ctrl.Text = "";
        lo_ctrl.x = 268;
        lo_ctrl.y = 62;
        lo_ctrl.cx = 56;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1011()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1011");
        lo_ctrl.Text = "Netto EK";
        lo_ctrl.x = 326;
        lo_ctrl.y = 32;
        lo_ctrl.cx = 56;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Child structure
    craftsBase.Interfaces.IVbsGroupbox Create_Zubehoer_IVbsGroupbox_1012()
    {
        craftsBase.Interfaces.IVbsGroupbox lo_ctrl;

        lo_ctrl = FORM.Create_IVbsGroupbox("C1012");
        lo_ctrl.Text = "Nichteisen";
        lo_ctrl.x = 326;
        lo_ctrl.y = 62;
        lo_ctrl.cx = 56;
        lo_ctrl.cy = 28;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        return lo_ctrl;
    }

    // Text
    craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2002()
    {
        // Edit fields come from FORM.Create_IVbsEdit and, unlike the frames, carry handlers and a
        // TabStop setting.
        craftsBase.Interfaces.IVbsEdit lo_ctrl;

        lo_ctrl = FORM.Create_IVbsEdit("C2002");
        lo_ctrl.Text = "Pos Nr";
        // Edits sit at their frame's x plus 4 and y plus 12, and are usually the frame width minus
        // 8 wide. Here that gives 2 + 4 = 6, 2 + 12 = 14 and 56 - 8 = 48, so the field ends at 54,
        // inside the frame edge at 58.
        lo_ctrl.x = 6;
        lo_ctrl.y = 14;
        lo_ctrl.cx = 48;
        lo_ctrl.cy = 12;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        lo_ctrl.TabStop = true;
        // Handlers are added with +=, so each control built by this factory gets its own
        // subscriptions. This field sets no TextLimit or Decimals.
        lo_ctrl.OnGetSource += Source_Zubehoer_C2002;
        lo_ctrl.OnGetEnabled += Enable_Zubehoer_C2002;
        lo_ctrl.OnValidate2 += OnValidate_Zubehoer_C2002;
        return lo_ctrl;
    }

    // Text
    craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2003()
    {
        craftsBase.Interfaces.IVbsEdit lo_ctrl;

        lo_ctrl = FORM.Create_IVbsEdit("C2003");
        lo_ctrl.Text = "Art Nr.";
        lo_ctrl.x = 64;
        lo_ctrl.y = 14;
        lo_ctrl.cx = 96;
        lo_ctrl.cy = 12;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        lo_ctrl.TabStop = true;
        // TextLimit caps this field at 20 characters. Pos Nr and Einheit set no limit.
        lo_ctrl.TextLimit = 20;
        lo_ctrl.OnGetSource += Source_Zubehoer_C2003;
        lo_ctrl.OnGetEnabled += Enable_Zubehoer_C2003;
        lo_ctrl.OnValidate2 += OnValidate_Zubehoer_C2003;
        // Besides the source, enabled and validate handlers that every edit here gets, this field
        // and Einheit 2007 also subscribe OnProperties.
        lo_ctrl.OnProperties += OnProperties_Zubehoer_C2003;
        return lo_ctrl;
    }

    // Action
    craftsBase.Interfaces.IVbsIconButton Create_Zubehoer_IVbsIconButton_2004()
    {
        craftsBase.Interfaces.IVbsIconButton lo_ctrl;

        lo_ctrl = FORM.Create_IVbsIconButton("C2004");
        // For icon buttons, Text holds a relative icon file path rather than a caption. Both
        // buttons here use the same path.
        lo_ctrl.Text = "..\\icons\\32search.ico";
        // The button covers x 158 to 170 and y 14 to 26, at the right end of frame 1003 (60 to
        // 174), after edit 2003.
        lo_ctrl.x = 158;
        lo_ctrl.y = 14;
        lo_ctrl.cx = 12;
        lo_ctrl.cy = 12;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        // TabStop is false on both icon buttons and on the Aufwand edit 2006. Every other edit
        // here sets it true.
        lo_ctrl.TabStop = false;
        lo_ctrl.OnGetEnabled += Enable_Zubehoer_C2004;
        // Buttons get OnGetEnabled and OnClick but no source or validation handler.
        lo_ctrl.OnClick += OnClick_Zubehoer_C2004;
        return lo_ctrl;
    }

    // Text
    craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2005()
    {
        craftsBase.Interfaces.IVbsEdit lo_ctrl;

        lo_ctrl = FORM.Create_IVbsEdit("C2005");
        lo_ctrl.Text = "Menge";
        lo_ctrl.x = 180;
        lo_ctrl.y = 14;
        lo_ctrl.cx = 48;
        lo_ctrl.cy = 12;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        lo_ctrl.TabStop = true;
        // Menge accepts up to 12 characters with Decimals 3. Compare Brutto EK (14, 2), Rabatt 1
        // (6, 2) and Aufwand (6, no Decimals).
        lo_ctrl.TextLimit = 12;
        lo_ctrl.Decimals = 3;
        lo_ctrl.OnGetSource += Source_Zubehoer_C2005;
        lo_ctrl.OnGetEnabled += Enable_Zubehoer_C2005;
        lo_ctrl.OnValidate2 += OnValidate_Zubehoer_C2005;
        return lo_ctrl;
    }

    // Text
    craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2006()
    {
        craftsBase.Interfaces.IVbsEdit lo_ctrl;

        lo_ctrl = FORM.Create_IVbsEdit("C2006");
        lo_ctrl.Text = "Aufwand";
        lo_ctrl.x = 238;
        lo_ctrl.y = 14;
        // At 24 wide inside the 32-wide Aufwand frame, the field spans 234 + 4 = 238 to 262,
        // leaving 4 to the frame edge at 266.
        lo_ctrl.cx = 24;
        lo_ctrl.cy = 12;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        lo_ctrl.TabStop = false;
        lo_ctrl.TextLimit = 6;
        // BackColor packs three bytes into one int with shifts of 0, 8 and 16: 212 + 226 * 256 +
        // 226 * 65536 = 14869204. This is the only control here with a background color set.
        lo_ctrl.BackColor = (((212 << 0) | (226 << 8)) | (226 << 16));
        lo_ctrl.OnGetSource += Source_Zubehoer_C2006;
        lo_ctrl.OnGetEnabled += Enable_Zubehoer_C2006;
        lo_ctrl.OnValidate2 += OnValidate_Zubehoer_C2006;
        return lo_ctrl;
    }

    // Text
    craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2007()
    {
        craftsBase.Interfaces.IVbsEdit lo_ctrl;

        lo_ctrl = FORM.Create_IVbsEdit("C2007");
        lo_ctrl.Text = "Einheit";
        lo_ctrl.x = 272;
        lo_ctrl.y = 14;
        // Only 36 wide instead of frame width minus 8, so the field ends at 272 + 36 = 308,
        // exactly where icon button 2008 begins.
        lo_ctrl.cx = 36;
        lo_ctrl.cy = 12;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        lo_ctrl.TabStop = true;
        lo_ctrl.OnGetSource += Source_Zubehoer_C2007;
        lo_ctrl.OnGetEnabled += Enable_Zubehoer_C2007;
        lo_ctrl.OnValidate2 += OnValidate_Zubehoer_C2007;
        lo_ctrl.OnProperties += OnProperties_Zubehoer_C2007;
        return lo_ctrl;
    }

    // Action
    craftsBase.Interfaces.IVbsIconButton Create_Zubehoer_IVbsIconButton_2008()
    {
        craftsBase.Interfaces.IVbsIconButton lo_ctrl;

        lo_ctrl = FORM.Create_IVbsIconButton("C2008");
        lo_ctrl.Text = "..\\icons\\32search.ico";
        // The button covers 308 to 320 inside Einheit frame 1006 (268 to 324), directly after edit
        // 2007.
        lo_ctrl.x = 308;
        lo_ctrl.y = 14;
        lo_ctrl.cx = 12;
        lo_ctrl.cy = 12;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        lo_ctrl.TabStop = false;
        lo_ctrl.OnGetEnabled += Enable_Zubehoer_C2008;
        lo_ctrl.OnClick += OnClick_Zubehoer_C2008;
        return lo_ctrl;
    }

    // Text
    craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2009()
    {
        craftsBase.Interfaces.IVbsEdit lo_ctrl;

        lo_ctrl = FORM.Create_IVbsEdit("C2009");
        lo_ctrl.Text = "Brutto EK";
        // This follows the frame-offset rule for Brutto EK frame 1007: 326 + 4 = 330, 2 + 12 = 14
        // and width 56 - 8 = 48.
        lo_ctrl.x = 330;
        lo_ctrl.y = 14;
        lo_ctrl.cx = 48;
        lo_ctrl.cy = 12;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        lo_ctrl.TabStop = true;
        // Accepts up to 14 characters with 2 decimals, the longest numeric limit among these
        // edits.
        lo_ctrl.TextLimit = 14;
        lo_ctrl.Decimals = 2;
        lo_ctrl.OnGetSource += Source_Zubehoer_C2009;
        lo_ctrl.OnGetEnabled += Enable_Zubehoer_C2009;
        lo_ctrl.OnValidate2 += OnValidate_Zubehoer_C2009;
        return lo_ctrl;
    }

    // Text
    craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2010()
    {
        craftsBase.Interfaces.IVbsEdit lo_ctrl;

        lo_ctrl = FORM.Create_IVbsEdit("C2010");
        lo_ctrl.Text = "Rabatt 1";
        lo_ctrl.x = 6;
        // Placed in the second row: frame 1001 at y 32 plus 12 gives 44, and x 2 + 4 gives 6.
        lo_ctrl.y = 44;
        lo_ctrl.cx = 48;
        lo_ctrl.cy = 12;
        lo_ctrl.Visible = true;
        lo_ctrl.Enabled = true;
        lo_ctrl.TabStop = true;
        // Rabatt 1 accepts up to 6 characters with 2 decimals, the same limit as Aufwand but with
        // Decimals set.
        lo_ctrl.TextLimit = 6;
        lo_ctrl.Decimals = 2;
        lo_ctrl.OnGetSource += Source_Zubehoer_C2010;
        lo_ctrl.OnGetEnabled += Enable_Zubehoer_C2010;
        lo_ctrl.OnValidate2 += OnValidate_Zubehoer_C2010;
        return lo_ctrl;
    }
}
}
