/*
 * A modal form, number 4015, lets the user choose a start and end position number within a
 * document passed in through fm004015_Result. SelectVonBisPosNr builds the result, runs the form
 * with it and returns it only if success was set. DalriRioMain creates two position cursors, rVon
 * and rBis. The validation handlers of the two number fields look up the typed text in the
 * document, move these cursors so that rBis does not sort before rVon by m_LfdNr, and enable
 * Accept. OnCmdAccept copies both cursors into the result and ends the dialog, while Cancel ends
 * it without setting success.
 */
namespace dalririo.translated
{
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using craftsMgt.Database;
    using saRecordLib;

    public class fm004015_code : CVbsFormModule
    {
        /// <summary>
        /// The validation handlers treat Recno 0 on these cursors as no position chosen yet.
        /// </summary>
        private IBelPos rVon;
        private IBelPos rBis;

        public fm004015_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Yields null when no parameter was passed; a parameter of another type makes the cast
        /// throw.
        /// </summary>
        private fm004015_Result Param
        {
            get
            {
                if (PARAM == null)
                    return null;
                return (fm004015_Result)PARAM;
            }
        }

        public override void DalriRioMain()
        {
            FORM.Messages = true;
            FORM.Profile = @"..\VBS\FM004015.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 0;
            FORM.PageTitles = @"Page1001=Allgemein;";
            // The Source and OnValidate handlers read both cursors without null checks, so they
            // depend on these being created here.
            rVon = Create_BelPos(true);
            rBis = Create_BelPos(true);
        }

        public override int GetFormNo()
        {
            return 4015;
        }

        public override void OnInit()
        {
            // Without a parameter there is no document to search and no result to fill, so the
            // form reports this and closes.
            if (!FORM.ParamExists)
            {
                Meckern(@"Dieses Formular erwartet Parameter.");
                FORM.Close();
                return;
            }
            // Accept starts disabled and is switched on only after a position was found, and the
            // Übernehmen button's enabled state follows this flag.
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.DlgPages = @"(auto)";
            return;
        }
        
        public override void OnExit()
        {
            FORM.SetSubForm(@"", 0, 0);
            return;
        }
        
        public override void OnCmdAccept()
        {
            // OnCmdAccept can also be reached through the command itself, so the AcceptEnabled
            // check keeps an empty range from being reported as success.
            if (FORM.ParamExists && FORM.AcceptEnabled)
            {
                Param.SetRecVonPosNr(rVon);
                Param.SetRecBisPosNr(rBis);
                Param.SetSuccess(true);
                FORM.EndModal();
            }
            return;
        }

        /// <summary>
        /// Returns null when there is no parameter, no document, or the text is blank after
        /// right-trimming, so "   " gives null. Otherwise the untrimmed text goes to
        /// PositionsNummerSuchen.
        /// </summary>
        private IBelPos FindePosition(string mNewText)
        {
            if (FORM.ParamExists
                && !SYSTEM.IsEmpty(Param.m_Beleg)
                && RTrim(mNewText) != @""
                )
            {
                return Param.m_Beleg.PositionsNummerSuchen(mNewText);
            }
            else
            {
                return null;
            }
        }
        
        private void Meckern(string cText)
        {
            Confirm(@"", cText);
        }

        public override string GetAutoDlgPages()
        {
            return @"Page1001;";
        }

        /// <summary>
        /// Only Page1001 is built; any other name yields null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            if (bsName == @"Page1001")
            {
                return CreateSubForm_Page1001();
            }
            else
            {
                return null;
            }
        }
        
        private void UpdateSubform()
        {
            // The validation handlers call this too, so the check avoids refreshing when no sub
            // form is shown.
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }

        public void OnSelect_Page1001()
        {
            FORM.SetSubForm(@"Page1001", 0, 0);
            UpdateSubform();
            return;
        }

        /// <summary>
        /// Each number and description field reads the current cursor through its Source getter, so
        /// after a cursor moves, UpdateSubform shows the new number and description.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            var fAny12 = FORM.Create_SubForm(@"Page1001");

            {
                var fLocalScopeVar7 = FORM.Create_IVbsGroupbox(@"C1009", 2, 2, -2, 70, @"Positionen markieren");
                fAny12.AddControl(fLocalScopeVar7);
            }

            {
                var fLocalScopeVar8 = FORM.Create_IVbsStatic(@"C1001", 8, 16, 70, 8, @"Von Positionsnummer");
                fAny12.AddControl(fLocalScopeVar8);
            }

            {
                var fLocalScopeVar1 = FORM.Create_IVbsEdit(@"C2001", 80, 14, 46, 12, @"VonPosNr");
                fLocalScopeVar1.OnGetSource += Source_Page1001_C2001;
                fLocalScopeVar1.OnValidate2 += OnValidate_Page1001_C2001;
                fAny12.AddControl(fLocalScopeVar1);
            }

            {
                var fLocalScopeVar9 = FORM.Create_IVbsStatic(@"C1002", 8, 30, 70, 8, @"Von Bezeichnung");
                fAny12.AddControl(fLocalScopeVar9);
            }

            {
                var fLocalScopeVar2 = FORM.Create_IVbsEdit(@"C2002", 80, 28, 96, 12, @"VonBez");
                // Display only; the description follows the start cursor.
                fLocalScopeVar2.Enabled = false;
                fLocalScopeVar2.OnGetSource += Source_Page1001_C2002;
                fAny12.AddControl(fLocalScopeVar2);
            }

            {
                var fLocalScopeVar10 = FORM.Create_IVbsStatic(@"C1003", 8, 44, 70, 8, @"Bis Positionsnummer");
                fAny12.AddControl(fLocalScopeVar10);
            }

            {
                var fLocalScopeVar3 = FORM.Create_IVbsEdit(@"C2003", 80, 42, 46, 12, @"VonPosNr");
                fLocalScopeVar3.OnGetSource += Source_Page1001_C2003;
                fLocalScopeVar3.OnValidate2 += OnValidate_Page1001_C2003;
                fAny12.AddControl(fLocalScopeVar3);
            }

            {
                var fLocalScopeVar11 = FORM.Create_IVbsStatic(@"C1004", 8, 58, 70, 8, @"Bis Bezeichnung");
                fAny12.AddControl(fLocalScopeVar11);
            }

            {
                var fLocalScopeVar4 = FORM.Create_IVbsEdit(@"C2004", 80, 56, 96, 12, @"VonBez");
                fLocalScopeVar4.Enabled = false;
                fLocalScopeVar4.OnGetSource += Source_Page1001_C2004;
                fAny12.AddControl(fLocalScopeVar4);
            }

            {
                var fLocalScopeVar6 = FORM.Create_IVbsPushButton(@"C2011", -96, 74, 46, 14, @"Übernehmen");
                fLocalScopeVar6.OnClick += OnClick_Page1001_C2011;
                // Ties the button's enabled state to FORM.AcceptEnabled.
                fLocalScopeVar6.OnGetEnabled += OnGetEnabled_Page1001_C2011;
                fAny12.AddControl(fLocalScopeVar6);
            }

            {
                var fLocalScopeVar5 = FORM.Create_IVbsPushButton(@"C2012", -48, 74, 46, 14, @"Abbrechen");
                fLocalScopeVar5.OnClick += OnClick_Page1001_C2012;
                fAny12.AddControl(fLocalScopeVar5);
            }

            return fAny12;
        }

        public object Source_Page1001_C2001()
        {
            return rVon.m_PosNr;
        }

        /// <summary>
        /// The control id 2001 matches the C2001 edit field.
        /// </summary>
        public void OnValidate_Page1001_C2001()
        {
            string cPos = FORM.SubForm.GetControlData(2001);
            IBelPos rFound = FindePosition(cPos);
            if (!SYSTEM.IsEmpty(rFound))
            {
                rVon.SeekTo(rFound.Recno);
                // When no end is chosen yet, or the end's m_LfdNr compares less than or equal to
                // the start's, the end moves to the start. For example, start moved to "0005" with
                // end at "0003" sets the end to the start's record. The comparison is on strings.
                if (rBis.Recno == 0
                    || StringCompare(rBis.m_LfdNr, rVon.m_LfdNr) <= 0
                    )
                {
                    rBis.SeekTo(rFound.Recno);
                }
                FORM.AcceptEnabled = true;
            }
            else
            {
                // On a failed lookup both cursors and the Accept flag stay as they were.
                Meckern(@"Die Positionsnummer '"+cPos+@"' ist nicht vorhanden.");
            }
            UpdateSubform();
        }

        public object Source_Page1001_C2002()
        {
            return rVon.m_Ktxt1;
        }
        
        public object Source_Page1001_C2003()
        {
            return rBis.m_PosNr;
        }

        public void OnValidate_Page1001_C2003()
        {
            string cPos = FORM.SubForm.GetControlData(2003);
            IBelPos rFound = FindePosition(cPos);
            if (!SYSTEM.IsEmpty(rFound))
            {
                // When no start exists yet, the typed number becomes both start and end.
                if (rVon.Recno == 0)
                {
                    rVon.SeekTo(rFound.Recno);
                    rBis.SeekTo(rFound.Recno);
                    FORM.AcceptEnabled = true;
                    UpdateSubform();
                    return;
                }
                // Accepts the end when the start's m_LfdNr compares at most the found one. With
                // start "0005", "0007" is taken and "0003" is rejected with a message naming both
                // numbers, leaving rBis unchanged.
                if (StringCompare(rVon.m_LfdNr, rFound.m_LfdNr) <= 0)
                {
                    rBis.SeekTo(rFound.Recno);
                    FORM.AcceptEnabled = true;
                    UpdateSubform();
                    return;
                }
                Meckern(@"Bis Positionsnummer darf nicht '"+cPos+@"' sein, wenn Von Positionsnummer '"+rVon.m_PosNr+@"' ist.");
            }
            else
            {
                Meckern(@"Die Positionsnummer '"+cPos+@"' ist nicht vorhanden.");
            }
        }

        public object Source_Page1001_C2004()
        {
            return rBis.m_Ktxt1;
        }
        
        private bool OnGetEnabled_Page1001_C2011()
        {
            return FORM.AcceptEnabled;
        }
        
        public void OnClick_Page1001_C2011()
        {
            OnCmdAccept();
            return;
        }

        public void OnClick_Page1001_C2012()
        {
            // Ends without SetSuccess, so m_Success stays false and SelectVonBisPosNr returns
            // null.
            FORM.EndModal();
            return;
        }

        internal new static fm004015_Result SelectVonBisPosNr(
            TmpBelMain oBeleg
            )
        {
            // The result object is both the input carrying the document and the output the form
            // fills on accept.
            var fResult = new fm004015_Result();
            fResult.SetBeleg(oBeleg);
            oBeleg.FormModule.RunModalPage(4015, fResult);
            // After RunModalPage returns, a result without success means the user did not accept,
            // and the caller receives null.
            if (!fResult.m_Success)
            {
                return null;
            }
            return fResult;
        }
    }
}
