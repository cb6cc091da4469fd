/*
 * Builds the "Objekt" sub-form of this form module and fills it with group boxes, labels, edit
 * fields and icon buttons. The sub-form comes from FORM, and then each control passes through the
 * same three steps: a before-hook decides whether to build it, a factory method creates and
 * configures it, and an after-hook receives the finished instance. Each factory sets the control's
 * caption or text, position, size, visibility and enabled state. Edit fields and buttons also get
 * a tab stop and event handlers, so those are wired before the control reaches AddControl or the
 * after-hook.
 */
namespace dalririo.translated
{
    using System.Runtime.CompilerServices;
    using craftsBase.Modules;
    using craftsBase.Interfaces;

    public partial class fm002706_code : CVbsFormModule, Ifm002706_code
    {
        /// <summary>
        /// The control ids run in sequence through OnBeforeCreateSubFormControl. When the hook
        /// returns false for an id, that control's factory is never called, it is not added, and
        /// the after-hook does not run for it. The sub-form is returned even if every hook
        /// declines, so callers can get back a sub-form with no controls. The order of these
        /// blocks, not the numeric ids, fixes the order in which AddControl and the hooks see the
        /// controls.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Objekt()
        {
            ICraftsSubForm subForm = base.FORM.Create_SubForm("Objekt");
            // Each hex id equals the decimal suffix of its factory and control name, e.g. 0x3e9 is
            // 1001 and selects Create_Objekt_IVbsGroupbox_1001, which builds "C1001". Group boxes
            // and labels use ids from 1001, and edits and buttons use ids from 2001.
            if (OnBeforeCreateSubFormControl(subForm, 0x3e9))
            {
                IVbsGroupbox item = this.Create_Objekt_IVbsGroupbox_1001();
                subForm.AddControl(item);
                OnAfterCreateSubFormControl(subForm, 0x3e9, item);
            }
            // Both group boxes are added before any of the labels and edits positioned inside
            // their bounds.
            if (OnBeforeCreateSubFormControl(subForm, 0x3ea))
            {
                IVbsGroupbox box2 = this.Create_Objekt_IVbsGroupbox_1002();
                subForm.AddControl(box2);
                OnAfterCreateSubFormControl(subForm, 0x3ea, box2);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3eb))
            {
                IVbsStatic static2 = this.Create_Objekt_IVbsStatic_1003();
                subForm.AddControl(static2);
                OnAfterCreateSubFormControl(subForm, 0x3eb, static2);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3ec))
            {
                IVbsStatic static3 = this.Create_Objekt_IVbsStatic_1004();
                subForm.AddControl(static3);
                OnAfterCreateSubFormControl(subForm, 0x3ec, static3);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3ed))
            {
                IVbsStatic static4 = this.Create_Objekt_IVbsStatic_1005();
                subForm.AddControl(static4);
                OnAfterCreateSubFormControl(subForm, 0x3ed, static4);
            }
            // Id 0x3f4 (1012) is taken out of numeric order, between 1005 and 1006. Its label sits
            // at y 73, between "Name" at y 45 and "Plz / Ort" at y 87, so the left column's labels
            // are added top to bottom.
            if (OnBeforeCreateSubFormControl(subForm, 0x3f4))
            {
                IVbsStatic static5 = this.Create_Objekt_IVbsStatic_1012();
                subForm.AddControl(static5);
                OnAfterCreateSubFormControl(subForm, 0x3f4, static5);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3ee))
            {
                IVbsStatic static6 = this.Create_Objekt_IVbsStatic_1006();
                subForm.AddControl(static6);
                OnAfterCreateSubFormControl(subForm, 0x3ee, static6);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3ef))
            {
                IVbsStatic static7 = this.Create_Objekt_IVbsStatic_1007();
                subForm.AddControl(static7);
                OnAfterCreateSubFormControl(subForm, 0x3ef, static7);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3f0))
            {
                IVbsStatic static8 = this.Create_Objekt_IVbsStatic_1008();
                subForm.AddControl(static8);
                OnAfterCreateSubFormControl(subForm, 0x3f0, static8);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3f1))
            {
                IVbsStatic static9 = this.Create_Objekt_IVbsStatic_1009();
                subForm.AddControl(static9);
                OnAfterCreateSubFormControl(subForm, 0x3f1, static9);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3f2))
            {
                IVbsStatic static10 = this.Create_Objekt_IVbsStatic_1010();
                subForm.AddControl(static10);
                OnAfterCreateSubFormControl(subForm, 0x3f2, static10);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3f3))
            {
                IVbsStatic static11 = this.Create_Objekt_IVbsStatic_1011();
                subForm.AddControl(static11);
                OnAfterCreateSubFormControl(subForm, 0x3f3, static11);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3f5))
            {
                IVbsStatic static12 = this.Create_Objekt_IVbsStatic_1013();
                subForm.AddControl(static12);
                OnAfterCreateSubFormControl(subForm, 0x3f5, static12);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3f6))
            {
                IVbsStatic static13 = this.Create_Objekt_IVbsStatic_1014();
                subForm.AddControl(static13);
                OnAfterCreateSubFormControl(subForm, 0x3f6, static13);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x3f7))
            {
                IVbsStatic static14 = this.Create_Objekt_IVbsStatic_1015();
                subForm.AddControl(static14);
                OnAfterCreateSubFormControl(subForm, 0x3f7, static14);
            }
            // First input control: 0x7d1 is 2001. From here on, ids come from the 2000 range.
            if (OnBeforeCreateSubFormControl(subForm, 0x7d1))
            {
                IVbsEdit edit = this.Create_Objekt_IVbsEdit_2001();
                subForm.AddControl(edit);
                OnAfterCreateSubFormControl(subForm, 0x7d1, edit);
            }
            // Button 2005 (0x7d5) is added straight after edit 2001 and ahead of 2002. It is the
            // button laid out beside that edit, at x 84 = 33 + 50 + 1.
            if (OnBeforeCreateSubFormControl(subForm, 0x7d5))
            {
                IVbsIconButton button = this.Create_Objekt_IVbsIconButton_2005();
                subForm.AddControl(button);
                OnAfterCreateSubFormControl(subForm, 0x7d5, button);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7d2))
            {
                IVbsEdit edit2 = this.Create_Objekt_IVbsEdit_2002();
                subForm.AddControl(edit2);
                OnAfterCreateSubFormControl(subForm, 0x7d2, edit2);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7d3))
            {
                IVbsEdit edit3 = this.Create_Objekt_IVbsEdit_2003();
                subForm.AddControl(edit3);
                OnAfterCreateSubFormControl(subForm, 0x7d3, edit3);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7d4))
            {
                IVbsEdit edit4 = this.Create_Objekt_IVbsEdit_2004();
                subForm.AddControl(edit4);
                OnAfterCreateSubFormControl(subForm, 0x7d4, edit4);
            }
            // 2008 (0x7d8) is added before 2006 and 2007. Moving a block changes the order the
            // hooks receive ids and the order of AddControl calls.
            if (OnBeforeCreateSubFormControl(subForm, 0x7d8))
            {
                IVbsEdit edit5 = this.Create_Objekt_IVbsEdit_2008();
                subForm.AddControl(edit5);
                OnAfterCreateSubFormControl(subForm, 0x7d8, edit5);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7d6))
            {
                IVbsEdit edit6 = this.Create_Objekt_IVbsEdit_2006();
                subForm.AddControl(edit6);
                OnAfterCreateSubFormControl(subForm, 0x7d6, edit6);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7d7))
            {
                IVbsEdit edit7 = this.Create_Objekt_IVbsEdit_2007();
                subForm.AddControl(edit7);
                OnAfterCreateSubFormControl(subForm, 0x7d7, edit7);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7d9))
            {
                IVbsEdit edit8 = this.Create_Objekt_IVbsEdit_2009();
                subForm.AddControl(edit8);
                OnAfterCreateSubFormControl(subForm, 0x7d9, edit8);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7da))
            {
                IVbsEdit edit9 = this.Create_Objekt_IVbsEdit_2010();
                subForm.AddControl(edit9);
                OnAfterCreateSubFormControl(subForm, 0x7da, edit9);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7db))
            {
                IVbsEdit edit10 = this.Create_Objekt_IVbsEdit_2011();
                subForm.AddControl(edit10);
                OnAfterCreateSubFormControl(subForm, 0x7db, edit10);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7dc))
            {
                IVbsEdit edit11 = this.Create_Objekt_IVbsEdit_2012();
                subForm.AddControl(edit11);
                OnAfterCreateSubFormControl(subForm, 0x7dc, edit11);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7dd))
            {
                IVbsEdit edit12 = this.Create_Objekt_IVbsEdit_2013();
                subForm.AddControl(edit12);
                OnAfterCreateSubFormControl(subForm, 0x7dd, edit12);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7de))
            {
                IVbsEdit edit13 = this.Create_Objekt_IVbsEdit_2014();
                subForm.AddControl(edit13);
                OnAfterCreateSubFormControl(subForm, 0x7de, edit13);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7df))
            {
                IVbsEdit edit14 = this.Create_Objekt_IVbsEdit_2015();
                subForm.AddControl(edit14);
                OnAfterCreateSubFormControl(subForm, 0x7df, edit14);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7e0))
            {
                IVbsEdit edit15 = this.Create_Objekt_IVbsEdit_2016();
                subForm.AddControl(edit15);
                OnAfterCreateSubFormControl(subForm, 0x7e0, edit15);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7e1))
            {
                IVbsEdit edit16 = this.Create_Objekt_IVbsEdit_2017();
                subForm.AddControl(edit16);
                OnAfterCreateSubFormControl(subForm, 0x7e1, edit16);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7e2))
            {
                IVbsEdit edit17 = this.Create_Objekt_IVbsEdit_2018();
                subForm.AddControl(edit17);
                OnAfterCreateSubFormControl(subForm, 0x7e2, edit17);
            }
            // Button 2027 (0x7eb) is placed between edits 2018 and 2019 rather than at the end of
            // the 2000 range.
            if (OnBeforeCreateSubFormControl(subForm, 0x7eb))
            {
                IVbsIconButton button2 = this.Create_Objekt_IVbsIconButton_2027();
                subForm.AddControl(button2);
                OnAfterCreateSubFormControl(subForm, 0x7eb, button2);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7e3))
            {
                IVbsEdit edit18 = this.Create_Objekt_IVbsEdit_2019();
                subForm.AddControl(edit18);
                OnAfterCreateSubFormControl(subForm, 0x7e3, edit18);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7e4))
            {
                IVbsEdit edit19 = this.Create_Objekt_IVbsEdit_2020();
                subForm.AddControl(edit19);
                OnAfterCreateSubFormControl(subForm, 0x7e4, edit19);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7e5))
            {
                IVbsEdit edit20 = this.Create_Objekt_IVbsEdit_2021();
                subForm.AddControl(edit20);
                OnAfterCreateSubFormControl(subForm, 0x7e5, edit20);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7e7))
            {
                IVbsEdit edit21 = this.Create_Objekt_IVbsEdit_2023();
                subForm.AddControl(edit21);
                OnAfterCreateSubFormControl(subForm, 0x7e7, edit21);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7e8))
            {
                IVbsEdit edit22 = this.Create_Objekt_IVbsEdit_2024();
                subForm.AddControl(edit22);
                OnAfterCreateSubFormControl(subForm, 0x7e8, edit22);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7e9))
            {
                IVbsEdit edit23 = this.Create_Objekt_IVbsEdit_2025();
                subForm.AddControl(edit23);
                OnAfterCreateSubFormControl(subForm, 0x7e9, edit23);
            }
            if (OnBeforeCreateSubFormControl(subForm, 0x7ea))
            {
                IVbsEdit edit24 = this.Create_Objekt_IVbsEdit_2026();
                subForm.AddControl(edit24);
                OnAfterCreateSubFormControl(subForm, 0x7ea, edit24);
            }
            // The caller gets the same sub-form instance that FORM created, with whatever controls
            // the hooks allowed.
            return subForm;
        }

        /// <summary>
        /// Right group box, placed at x 258 (0x102) and 120 wide, so it spans 258 to 378. The left
        /// box ends at 2 + 254 = 256, which leaves a two-unit gap. Labels inside this box sit at x
        /// 262 (0x106), four units in from its edge.
        /// </summary>
        private IVbsGroupbox Create_Objekt_IVbsGroupbox_1001()
        {
            IVbsGroupbox box = base.FORM.Create_IVbsGroupbox("C1001");
            box.Text = "Rechnungsempfänger";
            box.x = 0x102;
            box.y = 2;
            box.cx = 120;
            box.cy = -2;
            box.Visible = true;
            box.Enabled = true;
            return box;
        }

        /// <summary>
        /// Left group box, at x 2 and 254 (0xfe) wide. Its labels use x 6, four units in, for the
        /// first column and x 136 (0x88) for the second.
        /// </summary>
        private IVbsGroupbox Create_Objekt_IVbsGroupbox_1002()
        {
            IVbsGroupbox box = base.FORM.Create_IVbsGroupbox("C1002");
            box.Text = "Mieter";
            box.x = 2;
            box.y = 2;
            box.cx = 0xfe;
            box.cy = -2;
            box.Visible = true;
            box.Enabled = true;
            return box;
        }

        /// <summary>
        /// Every label here is 30 by 8, and rows are 14 units apart: y 17, 31, 45, 59, 73, 87 (0x11
        /// to 0x57). The edit beside this row is at y 15 and 12 high, so the label's 17 to 25 band
        /// leaves 2 units above and below inside the edit's 15 to 27 band.
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1003()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1003");
            label.Text = "Mieter-Nr.";
            label.x = 6;
            label.y = 0x11;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            // Every label factory in this file sets InputType to Static; the edit and button
            // factories set TabStop instead.
            label.InputType = craftsInputType.Static;
            return label;
        }

        private IVbsStatic Create_Objekt_IVbsStatic_1004()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1004");
            label.Text = "Vorname";
            label.x = 6;
            label.y = 0x1f;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// Third row (y 45) of the left column.
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1005()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1005");
            label.Text = "Name";
            label.x = 6;
            label.y = 0x2d;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// Bottom row (y 87) of the left box's first column; "Strasse" (C1012) sits one row above
        /// it at y 73.
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1006()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1006");
            label.Text = "Plz / Ort";
            label.x = 6;
            label.y = 0x57;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// Second column of the left box at x 136, on the same row as "Vorname" (y 31).
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1007()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1007");
            label.Text = "Telefon";
            label.x = 0x88;
            label.y = 0x1f;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// Shares row y 73 with "Strasse" in the first column.
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1008()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1008");
            label.Text = "Fax";
            label.x = 0x88;
            label.y = 0x49;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// Shares row y 87 with "Plz / Ort" in the first column.
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1009()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1009");
            label.Text = "E-Mail";
            label.x = 0x88;
            label.y = 0x57;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// The right box's labels at x 262 fill consecutive rows from y 17 to y 73: this one, then
        /// C1011, C1013, C1014 and C1015.
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1010()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1010");
            label.Text = "Empf.-Nr.";
            label.x = 0x106;
            label.y = 0x11;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        private IVbsStatic Create_Objekt_IVbsStatic_1011()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1011");
            label.Text = "Name";
            label.x = 0x106;
            label.y = 0x1f;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// Although numbered 1012, this label belongs to the left column at y 73. That is why
        /// CreateSubForm_Objekt adds it before 1006.
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1012()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1012");
            label.Text = "Strasse";
            label.x = 6;
            label.y = 0x49;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// Row y 45 of the right box, under "Name" (C1011).
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1013()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1013");
            label.Text = "Strasse";
            label.x = 0x106;
            label.y = 0x2d;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// Row y 59 of the right box.
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1014()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1014");
            label.Text = "Plz / Ort";
            label.x = 0x106;
            label.y = 0x3b;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// Last row of the right box at y 73, matching the Fax row in the left box.
        /// </summary>
        private IVbsStatic Create_Objekt_IVbsStatic_1015()
        {
            IVbsStatic label = base.FORM.Create_IVbsStatic("C1015");
            label.Text = "Telefon";
            label.x = 0x106;
            label.y = 0x49;
            label.cx = 30;
            label.cy = 8;
            label.Visible = true;
            label.Enabled = true;
            label.InputType = craftsInputType.Static;
            return label;
        }

        /// <summary>
        /// Builds the first input field at x 33 (0x21), y 15, 50 by 12, with a tab stop. Text
        /// starts as "AdrNr". Both handlers are attached before the edit is returned, so the
        /// after-hook in CreateSubForm_Objekt already receives a wired control.
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2001()
        {
            IVbsEdit edit = base.FORM.Create_IVbsEdit("C2001");
            edit.Text = "AdrNr";
            edit.x = 0x21;
            edit.y = 15;
            edit.cx = 50;
            edit.cy = 12;
            edit.Visible = true;
            edit.Enabled = true;
            edit.TabStop = true;
            // Source_Objekt_C2001 is subscribed to OnGetSource through the __OnGetSourceHandler__
            // delegate. Its name repeats the sub-form and control name, as the other handler names
            // in this file do.
            __OnGetSourceHandler__ handler = new __OnGetSourceHandler__(Source_Objekt_C2001);
            edit.OnGetSource += handler;
            // Validation goes through OnValidate2 rather than another event, with
            // OnValidate_Objekt_C2001 as the target.
            __OnValidate2Handler__ handler2 = new __OnValidate2Handler__(OnValidate_Objekt_C2001);
            edit.OnValidate2 += handler2;
            return edit;
        }

        /// <summary>
        /// Builds a 12 by 12 icon button at x 84 (0x54), y 15, which matches the top and height of
        /// edit C2001 next to it. Text holds a relative path to an .ico file instead of a caption,
        /// and the visible hint is supplied through Tooltip.
        /// </summary>
        private IVbsIconButton Create_Objekt_IVbsIconButton_2005()
        {
            IVbsIconButton button = base.FORM.Create_IVbsIconButton("C2005");
            button.Text = @"..\icons\32kunde.ico";
            button.Tooltip = "Mieternummer suchen";
            button.x = 0x54;
            button.y = 15;
            button.cx = 12;
            button.cy = 12;
            button.Visible = true;
            button.Enabled = true;
            button.TabStop = true;
            // Each call to this factory creates a new button and subscribes OnClick_Objekt_C2005
            // to that instance only, so building the sub-form again does not stack handlers on an
            // existing button.
            __OnClickHandler__ handler = new __OnClickHandler__(OnClick_Objekt_C2005);
            button.OnClick += handler;
            // Besides the click, the button also routes its OnProperties event, to
            // OnProperties_Objekt_C2005.
            __OnPropertiesHandler__ handler2 = new __OnPropertiesHandler__(OnProperties_Objekt_C2005);
            button.OnProperties += handler2;
            return button;
        }
    }
}
