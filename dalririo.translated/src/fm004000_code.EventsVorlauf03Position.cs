/*
 * Event handlers for four subform pages of a document-editing form: Vorlauf03 with print and
 * layout options, the grid page Page1002, the Position page for a single line item, and ZwiSu.
 * Handlers are grouped by page and control number: Source_ returns what a control shows, Enable_
 * says whether it can be edited (mostly oBTree.IsEditable()), and OnValidate_, OnClick_ and
 * OnChange_ apply an edit. Vorlauf03 edits write straight into oBTree's records mVorlauf,
 * mVorlaufEx, mVorlaufPrt or mFsAd and then call the matching Update method. Position and ZwiSu
 * edits instead look up the row record through LuData(Data.m_RefKey) and pass the raw value to
 * oBTree.OnFieldValidate, refreshing DATA and dependent controls only when that returns true.
 * oBTree is shared state that must be set before most handlers run, because they dereference it
 * without a null check.
 */
namespace dalririo.translated
{
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using craftsMgt.Database;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF800004AD11"), ClassInterface(ClassInterfaceType.None)]
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Backing field for oBTree, the document object whose records nearly every handler here
        /// reads and writes.
        /// </summary>
        private TmpBelMain _oBTree;
        /// <summary>
        /// Used by OnClick_Vorlauf03_C2015 to refresh the toolbar after a new print form is loaded,
        /// so it must be assigned before that button can be clicked.
        /// </summary>
        public ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// Position record used only by the short-text box 2015 handlers; the other Position fields
        /// locate their record through LuData(Data.m_RefKey) instead.
        /// </summary>
        private IBelPos _recCurrPos;

        /// <summary>
        /// Plain pass-through with no validation; assigning null is accepted here but makes the
        /// handlers that dereference oBTree throw.
        /// </summary>
        public TmpBelMain oBTree // TmpBelMain
        {
            get
            {
                return _oBTree;
            }
            set
            {
                _oBTree = value;
            }
        }

        /// <summary>
        /// Plain pass-through; the caller must keep it pointing at the row currently shown, because
        /// Source_ and OnKillFocus_Position_C2015 read and write text through it.
        /// </summary>
        public IBelPos recCurrPos // Position
        {
            get
            {
                return _recCurrPos;
            }
            set
            {
                _recCurrPos = value;
            }
        }

        /// <summary>
        /// Returns false unconditionally, for every row of grid 2011.
        /// </summary>
        public bool OnDelete_Text02_C2011() // BelPos Gitter BelegErlaeuterung
        {
            return false;
        }

        /// <summary>
        /// Row filter for grid 2011: the grid's current record is wrapped as a dimension record and
        /// kept only when x_DimValue is exactly four characters long and starts with "B0". For
        /// example "B012" passes, while "B01" (too short), "B0123" (too long) and "C012" fail.
        /// </summary>
        public bool RecFilter_Text02_C2011() // BelPos Gitter BelegErlaeuterung
        {
            IBelPosDimension recTx = new CBelPosDimension((saRecordLib.IsaRecord)GetSubFormGrid(2011)); // BelegErlaeuterung Grid
            // Filter-Anweisung für ein Bild im Beleg - Beginnt bei B0
            if (CVbsBase.Len(recTx.x_DimValue) == 4 && CVbsBase.Left(recTx.x_DimValue, 2) == "B0")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Loads the Vorlauf03 page and then fills its controls. SetSubForm must come first,
        /// because the following lines act on FORM.SubForm; UserData is set before UpdateControls
        /// so the controls are filled with that helper already attached.
        /// </summary>
        public void OnSelect_Vorlauf03() // Vorlauf03 
        {
            FORM.SetSubForm("Vorlauf03", 382, 240);
            // Toggle checkboxes repeatedly without re-entrancy problem
            FORM.SubForm.UserData = new fm004000_code_classes.NoAutoUpdatePage(this);
            FORM.SubForm.UpdateControls();
            // The status bar shows the page name.
            FORM.StatusText = "Vorlauf03";
        }

        /// <summary>
        /// The number is formatted with SYSTEM.FormatLong(…, 3) and any leading spaces are removed
        /// with LTrim, so the box shows e.g. "40" rather than a padded string.
        /// </summary>
        public object Source_Vorlauf03_C2001()
        {
            return CVbsBase.LTrim(SYSTEM.FormatLong(oBTree.mVorlaufEx.m_CxLstgPos, 3));
        } // Auftragsnummernposition Long


        public bool Enable_Vorlauf03_C2001()
        {
            return oBTree.IsEditable();
        } // Auftragsnummernposition Long

        /// <summary>
        /// Reads the box text, converts it with SYSTEM.CastLong and stores it only when the result
        /// is at least 20. Input "15" is silently dropped and the record keeps its old value; input
        /// "40" is stored and persisted. Whatever CastLong yields for non-numeric text is subject
        /// to the same threshold.
        /// </summary>
        public void OnValidate_Vorlauf03_C2001() // Auftragsnummernposition Long
        {
            int n;
            string s;
            int pos;

            n = 2001; s = FORM.SubForm.GetControlData(n);
            pos = SYSTEM.CastLong(s);
            // Values below 20 leave mVorlaufEx untouched and nothing is persisted.
            if (pos >= 20)
            {
                oBTree.mVorlaufEx.m_CxLstgPos = pos;
                // Persists the extended options record right away; no preview invalidation happens
                // on this path.
                oBTree.UpdateVorlaufEx();
            }
        }

        public object Source_Vorlauf03_C2002()
        {
            return CVbsBase.LTrim(SYSTEM.FormatLong(oBTree.mVorlaufEx.m_CxTextPos, 3));
        } // Vorlaufposition Langtext Long


        public bool Enable_Vorlauf03_C2002()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Langtext Long

        /// <summary>
        /// Same rule as control 2001, applied to m_CxTextPos: only values of 20 or more are stored
        /// and persisted.
        /// </summary>
        public void OnValidate_Vorlauf03_C2002() // Vorlaufposition Langtext Long
        {
            int n;
            string s;
            int pos;

            n = 2002; s = FORM.SubForm.GetControlData(n);
            pos = SYSTEM.CastLong(s);
            if (pos >= 20)
            {
                oBTree.mVorlaufEx.m_CxTextPos = pos;
                oBTree.UpdateVorlaufEx();
            }
        }

        public object Source_Vorlauf03_C2003()
        {
            return CVbsBase.LTrim(SYSTEM.FormatLong(oBTree.mVorlaufEx.m_CxVtNtPos, 3));
        } // Vorlaufposition VT/NT Long


        public bool Enable_Vorlauf03_C2003()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition VT/NT Long

        /// <summary>
        /// Same threshold of 20 as controls 2001 and 2002, here for m_CxVtNtPos.
        /// </summary>
        public void OnValidate_Vorlauf03_C2003() // Vorlaufposition VT/NT Long
        {
            int n;
            string s;
            int pos;

            n = 2003; s = FORM.SubForm.GetControlData(n);
            pos = SYSTEM.CastLong(s);
            if (pos >= 20)
            {
                oBTree.mVorlaufEx.m_CxVtNtPos = pos;
                oBTree.UpdateVorlaufEx();
            }
        }

        public object Source_Vorlauf03_C2004()
        {
            return CVbsBase.LTrim(SYSTEM.FormatLong(oBTree.mVorlaufEx.m_CxAufmass, 3));
        } // Vorlaufposition Aufmass Long


        public bool Enable_Vorlauf03_C2004()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Aufmass Long

        /// <summary>
        /// Same threshold of 20, here for m_CxAufmass.
        /// </summary>
        public void OnValidate_Vorlauf03_C2004() // Vorlaufposition Aufmass Long
        {
            int n;
            string s;
            int pos;

            n = 2004; s = FORM.SubForm.GetControlData(n);
            pos = SYSTEM.CastLong(s);
            if (pos >= 20)
            {
                oBTree.mVorlaufEx.m_CxAufmass = pos;
                oBTree.UpdateVorlaufEx();
            }
        }

        /// <summary>
        /// The displayed value is whatever SelectVorlaufTextArtCombo returns for control 2005.
        /// </summary>
        public object Source_Vorlauf03_C2005()
        {
            return SelectVorlaufTextArtCombo(FORM.SubForm.Control(2005));
        } // Vorlaufposition Kurztext Combo


        public bool Enable_Vorlauf03_C2005()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Kurztext Combo

        /// <summary>
        /// Stores the new short-text choice and persists it. Unlike the checkbox toggles further
        /// down, it also clears the position-text cache before invalidating the preview.
        /// </summary>
        public void OnChange_Vorlauf03_C2005() // Vorlaufposition Kurztext Combo
        {
            IVbsCombobox cmbVorlaufTextArt = GetComboBox(FORM.SubForm, 2005);
            // The combo's selected index itself is stored, so reordering the combo entries would
            // change what existing stored values mean.
            oBTree.mVorlauf.m_DRKTEXT = cmbVorlaufTextArt.CbSelectedIndex;
            oBTree.UpdateVorlauf();
            oBTree.ClearPosTextCache();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2027()
        {
            return SelectDruckBelegNrCombo(FORM.SubForm.Control(2027));
        } // Vorlaufposition Endnummer Combo


        public bool Enable_Vorlauf03_C2027()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Endnummer Combo

        /// <summary>
        /// Nothing is written to oBTree here directly; the combo is passed to the same helper its
        /// Source_ handler uses, and that helper's return value is discarded.
        /// </summary>
        public void OnChange_Vorlauf03_C2027() // Vorlaufposition Endnummer Combo
        {
            IVbsCombobox cmbDruckBelegNr = GetComboBox(FORM.SubForm, 2027);
            SelectDruckBelegNrCombo(cmbDruckBelegNr);
        }

        /// <summary>
        /// Shows number and first name line of the own-address record mFsAd, joined by one space,
        /// e.g. "100 Name".
        /// </summary>
        public object Source_Vorlauf03_C2006()
        {
            return oBTree.mFsAd.m_Nr + " " + oBTree.mFsAd.m_Name1;
        } // Vorlaufposition Eigene Angabe


        /// <summary>
        /// Empty, so text typed into 2006 is not stored; the own address changes only through the
        /// search button 2007.
        /// </summary>
        public void OnValidate_Vorlauf03_C2006() // Vorlaufposition Eigene Angabe
        {
        }

        public object Source_Vorlauf03_C2007()
        {
            return "";
        } // Vorlaufposition Eigene Angabe-Suchlupe


        public bool Enable_Vorlauf03_C2007()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Eigene Angabe-Suchlupe

        /// <summary>
        /// Opens the address search, preselected with the current own-address number. When a record
        /// comes back, mFsAd is moved to that record's Recno, its number is copied into m_EIGANSCH,
        /// mVorlauf is persisted and control 2006 is redrawn. An empty result leaves everything
        /// unchanged.
        /// </summary>
        public void OnClick_Vorlauf03_C2007() // Vorlaufposition Eigene Angabe-Suchlupe
        {
            IAnschriften recAn = BSH.Main.Search_Anschrift(this, oBTree.mFsAd.m_Nr);
            if (!SYSTEM.IsEmpty(recAn))
            {
                ((saRecordLib.IsaRecord)oBTree.mFsAd).SeekTo(((saRecordLib.IsaRecord)recAn).Recno);
                // Must run after SeekTo, so m_EIGANSCH receives the number of the newly selected
                // address rather than the old one.
                oBTree.mVorlauf.m_EIGANSCH = oBTree.mFsAd.m_Nr;
                oBTree.UpdateVorlauf();
                // Only 2006 is redrawn, because it is the one control here that reads mFsAd.
                FORM.SubForm.UpdateItem(2006);
            }
        }

        /// <summary>
        /// Shows the name from the print settings record mVorlaufPrt.
        /// </summary>
        public object Source_Vorlauf03_C2014()
        {
            return oBTree.mVorlaufPrt.m_FormName;
        } // Vorlaufposition Formularname


        /// <summary>
        /// Empty, so edits in 2014 are not stored; the form only changes through button 2015.
        /// </summary>
        public void OnValidate_Vorlauf03_C2014() // Vorlaufposition Formularname
        {
        }

        public object Source_Vorlauf03_C2015()
        {
            return "";
        } // Vorlaufposition Formularauswahl Button


        /// <summary>
        /// Chooses or edits the print form. When m_DefForm is 0, a menu comes first: 101 opens form
        /// fno for editing and reloads it, then returns without the preview and control refresh
        /// below; 102 falls through to the selection dialog; any other choice returns. When
        /// m_DefForm is not 0, the selection dialog opens directly with the current form number
        /// preselected.
        /// </summary>
        public void OnClick_Vorlauf03_C2015() // Vorlaufposition Formularauswahl Button
        {
            int fno;
            fno = oBTree.mVorlaufPrt.m_FormNr;

            // Favoriten Standardformular
            if (oBTree.mVorlaufPrt.m_DefForm == 0)
            {
                // The case values match the leading numbers of the menu entries; 100 and any
                // unlisted result take the default branch and leave.
                switch (GetMenuChoice("101 Eigenschaften;102 anderes Formular;-;100 Abbrechen;"))
                {
                    case 101:
                        BSH.Main.BelegFormularBearbeiten(fno);          // F3 Formular bearbeiten
                        // Reloads the same form number so the edited form's settings take effect
                        // in oBTree.
                        oBTree.FormularLadenByFormNo(fno);
                        return;
                    case 102:
                        break;
                    default:
                        return;
                }
                // After choosing 102 the dialog is called with 0 instead of the current form
                // number.
                fno = 0;
            }

            fno = BSH.Main.SelectBelForm(this, fno); // Form in VS-Select übernehmen = this
            // A result of 0 or less means no form was chosen; nothing is loaded or refreshed.
            if (fno > 0)
            {
                oBTree.FormularLadenByFormNo(fno);
                oBTree.InvalidatePreview();
                oBTree.SetPreviewValid();
                // Toolbar must be non-null here, and both the toolbar and the Vorlauf03 controls
                // are refreshed because the loaded form changes what they show.
                Toolbar.UpdateControls();
                FORM.SubForm.UpdateControls();
            }
        }

        /// <summary>
        /// Checked when m_DefForm is 0; the value comes only from that field.
        /// </summary>
        public object Source_Vorlauf03_C2009()
        {
            return oBTree.mVorlaufPrt.m_DefForm == 0;
        } // Vorlaufposition Formularauswahl Radiobutton Standard


        public bool Enable_Vorlauf03_C2009()
        {
            return FormularIndividuellEnabled();
        } // Vorlaufposition Formularauswahl Radiobutton Standard

        /// <summary>
        /// Empty, so clicking does not change m_DefForm here.
        /// </summary>
        public void OnClick_Vorlauf03_C2009() // Vorlaufposition Formularauswahl Radiobutton Standard
        {
        }

        public object Source_Vorlauf03_C2017()
        {
            return oBTree.mVorlauf.m_DRKFFTITEL;
        } // Vorlaufposition Formularfeld FftTitel


        public bool Enable_Vorlauf03_C2017()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld FftTitel

        /// <summary>
        /// Pattern shared by the mVorlauf checkboxes that follow: invert the flag, persist
        /// mVorlauf, then invalidate the preview so the next preview reflects the change.
        /// </summary>
        public void OnClick_Vorlauf03_C2017() // Vorlaufposition Formularfeld FftTitel
        {
            oBTree.mVorlauf.m_DRKFFTITEL = !oBTree.mVorlauf.m_DRKFFTITEL;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2018()
        {
            return oBTree.mVorlauf.m_DRKTITSUMM;
        } // Vorlaufposition Formularfeld TitelSumme


        public bool Enable_Vorlauf03_C2018()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld TitelSumme

        /// <summary>
        /// Same toggle, persist and preview-invalidate sequence for m_DRKTITSUMM.
        /// </summary>
        public void OnClick_Vorlauf03_C2018() // Vorlaufposition Formularfeld TitelSumme
        {
            oBTree.mVorlauf.m_DRKTITSUMM = !oBTree.mVorlauf.m_DRKTITSUMM;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2019()
        {
            return oBTree.mVorlauf.m_TITELZUS;
        } // Vorlaufposition Formularfeld TitelZus


        public bool Enable_Vorlauf03_C2019()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld TitelZus

        /// <summary>
        /// Same toggle sequence for m_TITELZUS.
        /// </summary>
        public void OnClick_Vorlauf03_C2019() // Vorlaufposition Formularfeld TitelZus
        {
            oBTree.mVorlauf.m_TITELZUS = !oBTree.mVorlauf.m_TITELZUS;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2016()
        {
            return oBTree.mVorlauf.m_UEBERTRAG;
        } // Vorlaufposition Formularfeld Uebertrag


        public bool Enable_Vorlauf03_C2016()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld Uebertrag


        /// <summary>
        /// Same toggle sequence for m_UEBERTRAG.
        /// </summary>
        public void OnClick_Vorlauf03_C2016() // Vorlaufposition Formularfeld Uebertrag
        {
            oBTree.mVorlauf.m_UEBERTRAG = !oBTree.mVorlauf.m_UEBERTRAG;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2020()
        {
            return oBTree.mVorlauf.m_DRKNETTO;
        } // Vorlaufposition Formularfeld DrkNetto


        public bool Enable_Vorlauf03_C2020()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld DrkNetto


        /// <summary>
        /// Same toggle sequence for m_DRKNETTO.
        /// </summary>
        public void OnClick_Vorlauf03_C2020() // Vorlaufposition Formularfeld DrkNetto
        {
            oBTree.mVorlauf.m_DRKNETTO = !oBTree.mVorlauf.m_DRKNETTO;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        /// <summary>
        /// Inverted display: the box is checked when m_DRKNULLWER is false.
        /// </summary>
        public object Source_Vorlauf03_C2023()
        {
            return !oBTree.mVorlauf.m_DRKNULLWER;
        } // Vorlaufposition Formularfeld Nullwertpos


        public bool Enable_Vorlauf03_C2023()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld Nullwertpos


        /// <summary>
        /// Flipping the stored flag also flips the inverted display: stored true shows unchecked;
        /// after a click it is false and shows checked.
        /// </summary>
        public void OnClick_Vorlauf03_C2023() // Vorlaufposition Formularfeld Nullwertpos
        {
            oBTree.mVorlauf.m_DRKNULLWER = !oBTree.mVorlauf.m_DRKNULLWER;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2024()
        {
            return oBTree.mVorlauf.m_DRKAUFMASS;
        } // Vorlaufposition Formularfeld Aufmaß


        public bool Enable_Vorlauf03_C2024()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld Aufmaß


        /// <summary>
        /// Same toggle sequence for m_DRKAUFMASS.
        /// </summary>
        public void OnClick_Vorlauf03_C2024() // Vorlaufposition Formularfeld Aufmaß
        {
            oBTree.mVorlauf.m_DRKAUFMASS = !oBTree.mVorlauf.m_DRKAUFMASS;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2008()
        {
            return oBTree.mVorlauf.m_DRKLM;
        } // Vorlaufposition Formularfeld LeistungsMenge


        public bool Enable_Vorlauf03_C2008()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld LeistungsMenge


        /// <summary>
        /// Same toggle sequence for m_DRKLM.
        /// </summary>
        public void OnClick_Vorlauf03_C2008() // Vorlaufposition Formularfeld LeistungsMenge
        {
            oBTree.mVorlauf.m_DRKLM = !oBTree.mVorlauf.m_DRKLM;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2010()
        {
            return oBTree.mVorlauf.m_DRKARTNR;
        } // Vorlaufposition Formularfeld Artikelnummer


        public bool Enable_Vorlauf03_C2010()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld Artikelnummer


        /// <summary>
        /// Same toggle sequence for m_DRKARTNR.
        /// </summary>
        public void OnClick_Vorlauf03_C2010() // Vorlaufposition Formularfeld Artikelnummer
        {
            oBTree.mVorlauf.m_DRKARTNR = !oBTree.mVorlauf.m_DRKARTNR;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2011()
        {
            return oBTree.mVorlauf.m_DRKUPOS;
        } // Vorlaufposition Formularfeld LvUpos


        public bool Enable_Vorlauf03_C2011()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld LvUpos


        /// <summary>
        /// Same toggle sequence for m_DRKUPOS.
        /// </summary>
        public void OnClick_Vorlauf03_C2011() // Vorlaufposition Formularfeld LvUpos
        {
            oBTree.mVorlauf.m_DRKUPOS = !oBTree.mVorlauf.m_DRKUPOS;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2012()
        {
            return oBTree.mVorlauf.m_DRKUPOSPR;
        } // Vorlaufposition Formularfeld LvUpos-Preis


        public bool Enable_Vorlauf03_C2012()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld LvUpos-Preis


        /// <summary>
        /// Same toggle sequence for m_DRKUPOSPR.
        /// </summary>
        public void OnClick_Vorlauf03_C2012() // Vorlaufposition Formularfeld LvUpos-Preis
        {
            oBTree.mVorlauf.m_DRKUPOSPR = !oBTree.mVorlauf.m_DRKUPOSPR;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2013()
        {
            return oBTree.mVorlauf.m_DRKZUBEHOE;
        } // Vorlaufposition Formularfeld LvZubehoer


        public bool Enable_Vorlauf03_C2013()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld LvZubehoer


        /// <summary>
        /// Same toggle sequence for m_DRKZUBEHOE.
        /// </summary>
        public void OnClick_Vorlauf03_C2013() // Vorlaufposition Formularfeld LvZubehoer
        {
            oBTree.mVorlauf.m_DRKZUBEHOE = !oBTree.mVorlauf.m_DRKZUBEHOE;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2021()
        {
            return oBTree.mVorlauf.m_DRKVORTEXT;
        } // Vorlaufposition Formularfeld VorText


        public bool Enable_Vorlauf03_C2021()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld VorText


        /// <summary>
        /// Same toggle sequence for m_DRKVORTEXT.
        /// </summary>
        public void OnClick_Vorlauf03_C2021() // Vorlaufposition Formularfeld VorText
        {
            oBTree.mVorlauf.m_DRKVORTEXT = !oBTree.mVorlauf.m_DRKVORTEXT;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        public object Source_Vorlauf03_C2022()
        {
            return oBTree.mVorlauf.m_DRKNACTEXT;
        } // Vorlaufposition Formularfeld NacGText


        public bool Enable_Vorlauf03_C2022()
        {
            return oBTree.IsEditable();
        } // Vorlaufposition Formularfeld NacGText


        /// <summary>
        /// Same toggle sequence for m_DRKNACTEXT.
        /// </summary>
        public void OnClick_Vorlauf03_C2022() // Vorlaufposition Formularfeld NacGText
        {
            oBTree.mVorlauf.m_DRKNACTEXT = !oBTree.mVorlauf.m_DRKNACTEXT;
            oBTree.UpdateVorlauf();
            oBTree.InvalidatePreview();
        }

        /// <summary>
        /// Bit 2 of m_DrkFlags1. The controls map to bits out of order: 2025 is bit 2, 2026 bit 1,
        /// 2028 bit 3, 2029 bit 4, 2030 bit 5, 2032 bit 6 and 2034 bit 7.
        /// </summary>
        public object Source_Vorlauf03_C2025()
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 2);
        }


        /// <summary>
        /// Reads the bit, writes its inverse back with bSetBit and persists mVorlaufEx; unlike the
        /// mVorlauf checkboxes, it does not invalidate the preview.
        /// </summary>
        public void OnClick_Vorlauf03_C2025()
        {
            oBTree.mVorlaufEx.m_DrkFlags1 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags1, 2, !SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 2));
            oBTree.UpdateVorlaufEx();
        }

        public object Source_Vorlauf03_C2026()
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 1);
        }


        /// <summary>
        /// Same bit toggle as 2025, on bit 1.
        /// </summary>
        public void OnClick_Vorlauf03_C2026()
        {
            oBTree.mVorlaufEx.m_DrkFlags1 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags1, 1, !SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 1));
            oBTree.UpdateVorlaufEx();
        }

        public object Source_Vorlauf03_C2028()
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 3);
        }


        /// <summary>
        /// Same bit toggle, on bit 3.
        /// </summary>
        public void OnClick_Vorlauf03_C2028()
        {
            oBTree.mVorlaufEx.m_DrkFlags1 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags1, 3, !SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 3));
            oBTree.UpdateVorlaufEx();
        }

        public object Source_Vorlauf03_C2029()
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 4);
        }


        /// <summary>
        /// Same bit toggle, on bit 4.
        /// </summary>
        public void OnClick_Vorlauf03_C2029()
        {
            oBTree.mVorlaufEx.m_DrkFlags1 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags1, 4, !SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 4));
            oBTree.UpdateVorlaufEx();
        }

        public object Source_Vorlauf03_C2030()
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 5);
        }


        /// <summary>
        /// Same bit toggle, on bit 5.
        /// </summary>
        public void OnClick_Vorlauf03_C2030()
        {
            oBTree.mVorlaufEx.m_DrkFlags1 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags1, 5, !SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 5));
            oBTree.UpdateVorlaufEx();
        }

        public object Source_Vorlauf03_C2032()
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 6);
        }


        /// <summary>
        /// Same bit toggle, on bit 6 of m_DrkFlags1; control 2035 uses bit 6 of the separate word
        /// m_DrkFlags2.
        /// </summary>
        public void OnClick_Vorlauf03_C2032()
        {
            oBTree.mVorlaufEx.m_DrkFlags1 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags1, 6, !SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 6));
            oBTree.UpdateVorlaufEx();
        }

        public object Source_Vorlauf03_C2034()
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 7);
        }


        public void OnClick_Vorlauf03_C2034()
        {
            oBTree.mVorlaufEx.m_DrkFlags1 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags1, 7, !SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 7));
            oBTree.UpdateVorlaufEx();
        }

        public object Source_Vorlauf03_C2035() // Vorlaufposition Formularfeld Flag (DrkFlags2; Bit 6; Position)
        {
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 6);
        }

        public bool Enable_Vorlauf03_C2035() // Vorlaufposition Formularfeld Flag (DrkFlags2; Bit 6; Position)
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Same inversion as the m_DrkFlags1 toggles; reading the bit into b first does not change
        /// the result.
        /// </summary>
        public void OnClick_Vorlauf03_C2035() // Vorlaufposition Formularfeld Flag (DrkFlags2; Bit 6; Position)
        {
            bool b;
            b = SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 6);
            oBTree.mVorlaufEx.m_DrkFlags2 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags2, 6, !(b));
            oBTree.UpdateVorlaufEx();
        }

        /// <summary>
        /// Shown with CStr and no FormatLong or LTrim, unlike the column position boxes 2001 to
        /// 2004.
        /// </summary>
        public object Source_Vorlauf03_C2033() // Positions-Kennung Formularfeld Long
        {
            return CVbsBase.CStr(oBTree.mVorlaufEx.m_DictPlane);
        }

        public bool Enable_Vorlauf03_C2033() // Positions-Kennung Formularfeld Long
        {
            return oBTree.IsEditable();
        }

        public void OnValidate_Vorlauf03_C2033() // Positions-Kennung Formularfeld Long
        {
            int n;
            string s;

            n = 2033;
            s = FORM.SubForm.GetControlData(n);
            // Takes any value CastLong returns, with no range check. Like the column positions,
            // the extended options record is persisted afterwards.
            oBTree.mVorlaufEx.m_DictPlane = SYSTEM.CastLong(s);
            oBTree.UpdateVorlaufEx();
        }

        public object Source_Vorlauf03_C2031()
        {
            return "";
        } // Vorlaufposition Formularfeld Leerzeichen


        /// <summary>
        /// Always disabled; the control has an empty value and an empty click handler.
        /// </summary>
        public bool Enable_Vorlauf03_C2031()
        {
            return false;
        } // Vorlaufposition Formularfeld Leerzeichen

        public void OnClick_Vorlauf03_C2031() // Vorlaufposition Formularfeld Leerzeichen
        {
        }

        /// <summary>
        /// Loads Page1002 with 0, 0 and hands the refresh to UpdateSubform, without the UserData
        /// helper that Vorlauf03 sets.
        /// </summary>
        public void OnSelect_Page1002() // Page1002 
        {
            FORM.SetSubForm("Page1002", 0, 0); 
            UpdateSubform();
        }

        /// <summary>
        /// The value depends on both oBTree.mBelegKey and the current row's Data.m_RefKey, joined
        /// with +.
        /// </summary>
        public object Source_Page1002_C2001()
        {
            return oBTree.mBelegKey + Data.m_RefKey;
        } // BelPos Raumbezug aggregierter Schluessel

        /// <summary>
        /// Empty, so edits to this column are not stored.
        /// </summary>
        public void OnValidate_Page1002_C2001() // BelPos Raumbezug aggregierter Schluessel
        {
        }

        /// <summary>
        /// Returns false for every row of grid 2001.
        /// </summary>
        public bool OnInsert_Page1002_C2001() // BelPos Raumbezug aggregierter Schluessel
        {
            return false;
        }

        public bool OnDelete_Page1002_C2001() // BelPos Raumbezug aggregierter Schluessel
        {
            return false;
        }

        /// <summary>
        /// Keeps only rows of grid 2001 whose record x_SatzArt equals BSA_ZUBEHOER.
        /// </summary>
        public bool RecFilter_Page1002_C2001() // BelPos Raumbezug aggregierter Schluessel
        {
            return new CBelPos((saRecordLib.IsaRecord)GetSubFormGrid(2001)).x_SatzArt == BSA_ZUBEHOER;
        }

        /// <summary>
        /// Same load-then-UpdateSubform sequence as Page1002.
        /// </summary>
        public void OnSelect_Position() // Position 
        {
            FORM.SetSubForm("Position", 0, 0); 
            UpdateSubform();
        }

        /// <summary>
        /// Position fields are read by field name from the record keyed by the current row's
        /// m_RefKey, so each name must match the one its OnValidate_ handler passes to
        /// OnFieldValidate.
        /// </summary>
        public object Source_Position_C2001()
        {
            return LuDataField(Data.m_RefKey, "PosNr");
        } // BelPos PosNr

        public bool Enable_Position_C2001() // BelPos PosNr
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Validation pattern for the Position page: the raw text goes to OnFieldValidate together
        /// with the row record, and the display is refreshed only when it returns true. PosNr alone
        /// calls RefreshEx(true, false); the price-related fields call RefreshEx(false, true).
        /// </summary>
        public void OnValidate_Position_C2001() // BelPos PosNr
        {
            int n;
            string s;
            IBelPos rec;

            n = 2001; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "PosNr", s))
            {
                DATA.Refresh();
                DATA.RefreshEx(true, false);
            }
        }

        public object Source_Position_C2013()
        {
            return LuDataField(Data.m_RefKey, "Nachtrag");
        } // BelPos Nachtrag

        public bool Enable_Position_C2013() // BelPos Nachtrag
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Nachtrag refreshes DATA only, with no RefreshEx call and no dependent controls.
        /// </summary>
        public void OnValidate_Position_C2013() // BelPos Nachtrag
        {
            int n;
            string s;
            IBelPos rec;

            n = 2013; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "Nachtrag", s))
            {
                DATA.Refresh();
            }
        }

        public object Source_Position_C2002()
        {
            return LuDataField(Data.m_RefKey, "ArtNr");
        } // BelPos ArtNr

        public bool Enable_Position_C2002() // BelPos ArtNr
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Changing ArtNr redraws the unit (2006), EP (2008), material (2009), time (2010),
        /// discount amount (2012), price (2014) and short text (2015), then relinks the preview,
        /// since a new article can change all of them.
        /// </summary>
        public void OnValidate_Position_C2002() // BelPos ArtNr
        {
            int n;
            string s;
            IBelPos rec;

            n = 2002; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "ArtNr", s))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2006);
                FORM.SubForm.UpdateItem(2008);
                FORM.SubForm.UpdateItem(2009);
                FORM.SubForm.UpdateItem(2010);
                FORM.SubForm.UpdateItem(2012);
                FORM.SubForm.UpdateItem(2014);
                FORM.SubForm.UpdateItem(2015);
                RefreshAndLinkPreview(DATA);
            }
        }

        /// <summary>
        /// Runs the article search button's handler and puts the focus back on the ArtNr box.
        /// </summary>
        public void OnProperties_Position_C2002() // BelPos ArtNr
        {
            OnClick_Position_C2003();
            FORM.SubForm.FocusControl = 2002;
        }

        public object Source_Position_C2003()
        {
            return "";
        } // BelPos ArtNr eigene Suchlupe

        public bool Enable_Position_C2003() // BelPos ArtNr eigene Suchlupe
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// RefreshEx(true, true) and the preview relink run whether or not the search changed the
        /// position.
        /// </summary>
        public void OnClick_Position_C2003() // BelPos ArtNr eigene Suchlupe
        {
            OnSearchArtikelNr();
            DATA.RefreshEx(true, true);

            RefreshAndLinkPreview(DATA);
            FORM.SubForm.FocusControl = 2002;
        }

        public object Source_Position_C2004()
        {
            return LuDataField(Data.m_RefKey, "Menge");
        } // BelPos Menge

        public bool Enable_Position_C2004() // BelPos Menge
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// A new quantity redraws the discount amount (2012) and the price (2014).
        /// </summary>
        public void OnValidate_Position_C2004() // BelPos Menge
        {
            int n;
            string s;
            IBelPos rec;

            n = 2004; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "Menge", s))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2012);
                FORM.SubForm.UpdateItem(2014);
            }
        }

        public object Source_Position_C2005()
        {
            return LuDataField(Data.m_RefKey, "Aufwand");
        } // BelPos Aufwand

        public bool Enable_Position_C2005() // BelPos Aufwand
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// A new Aufwand redraws EP (2008), the discount amount (2012) and the price (2014).
        /// </summary>
        public void OnValidate_Position_C2005() // BelPos Aufwand
        {
            int n;
            string s;
            IBelPos rec;

            n = 2005; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "Aufwand", s))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2008);
                FORM.SubForm.UpdateItem(2012);
                FORM.SubForm.UpdateItem(2014);
            }
        }

        public object Source_Position_C2006()
        {
            return LuDataField(Data.m_RefKey, "Me");
        } // BelPos Me

        public bool Enable_Position_C2006() // BelPos Me
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Unit changes redraw no other controls.
        /// </summary>
        public void OnValidate_Position_C2006() // BelPos Me
        {
            int n;
            string s;
            IBelPos rec;

            n = 2006; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "Me", s))
            {
                DATA.Refresh();
            }
        }

        /// <summary>
        /// Opens the unit choice via the 2007 handler and returns the focus to 2006.
        /// </summary>
        public void OnProperties_Position_C2006() // BelPos Me
        {
            OnClick_Position_C2007();
            FORM.SubForm.FocusControl = 2006;
        }

        public object Source_Position_C2007()
        {
            return "";
        } // BelPos Me eigene Suchlupe

        public bool Enable_Position_C2007() // BelPos Me eigene Suchlupe
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Writes the chosen unit directly to the record and bypasses OnFieldValidate; it is the
        /// only Position handler here that does so. A negative choice leaves the record untouched,
        /// although pos is still looked up.
        /// </summary>
        public void OnClick_Position_C2007() // BelPos Me eigene Suchlupe
        {
            int c;
            IBelPos pos;
            c = BSH.Main.GetMeChoice(this);
            pos = LuData(Data.m_RefKey);
            if (c >= 0)
            {
                // Order matters: set the text, mark the record unsaved, write it with Update, then
                // flag oBTree as modified before the display refresh.
                pos.o_Me = BSH.Main.GetMeText(c);
                pos.o_Saved = false;
                ((saRecordLib.IsaRecord)pos).Update();
                oBTree.modified = true;
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2006);
            }
        }

        public object Source_Position_C2009()
        {
            return LuDataField(Data.m_RefKey, "EkMat");
        } // BelPos Mat

        public bool Enable_Position_C2009() // BelPos Mat
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Material changes redraw EP (2008), the discount amount (2012) and the price (2014).
        /// </summary>
        public void OnValidate_Position_C2009() // BelPos Mat
        {
            int n;
            string s;
            IBelPos rec;

            n = 2009; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "EkMat", s))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2008);
                FORM.SubForm.UpdateItem(2012);
                FORM.SubForm.UpdateItem(2014);
            }
        }

        public object Source_Position_C2010()
        {
            return LuDataField(Data.m_RefKey, "Zeit");
        } // BelPos Zeit

        public bool Enable_Position_C2010() // BelPos Zeit
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Time changes redraw the same three controls as material: 2008, 2012 and 2014.
        /// </summary>
        public void OnValidate_Position_C2010() // BelPos Zeit
        {
            int n;
            string s;
            IBelPos rec;

            n = 2010; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "Zeit", s))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2008);
                FORM.SubForm.UpdateItem(2012);
                FORM.SubForm.UpdateItem(2014);
            }
        }

        public object Source_Position_C2008()
        {
            return LuDataField(Data.m_RefKey, "PosEP");
        } // BelPos EP

        public bool Enable_Position_C2008() // BelPos EP
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// A new EP redraws material (2009), time (2010), the discount amount (2012) and the price
        /// (2014), but not 2008 itself.
        /// </summary>
        public void OnValidate_Position_C2008() // BelPos EP
        {
            int n;
            string s;
            IBelPos rec;

            n = 2008; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "PosEP", s))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2009);
                FORM.SubForm.UpdateItem(2010);
                FORM.SubForm.UpdateItem(2012);
                FORM.SubForm.UpdateItem(2014);
            }
        }

        public object Source_Position_C2011()
        {
            return LuDataField(Data.m_RefKey, "RabattVH");
        } // BelPos Rabatt VH%

        public bool Enable_Position_C2011() // BelPos Rabatt VH%
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// A new discount percentage redraws the discount amount (2012) and the price (2014).
        /// </summary>
        public void OnValidate_Position_C2011() // BelPos Rabatt VH%
        {
            int n;
            string s;
            IBelPos rec;

            n = 2011; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "RabattVH", s))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2012);
                FORM.SubForm.UpdateItem(2014);
            }
        }

        public object Source_Position_C2012()
        {
            return LuDataField(Data.m_RefKey, "RabattDM");
        } // BelPos Rabatt DM

        public bool Enable_Position_C2012() // BelPos Rabatt DM
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// The two discount boxes update each other: a new amount redraws the percentage (2011) and
        /// the price (2014).
        /// </summary>
        public void OnValidate_Position_C2012() // BelPos Rabatt DM
        {
            int n;
            string s;
            IBelPos rec;

            n = 2012; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "RabattDM", s))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2011);
                FORM.SubForm.UpdateItem(2014);
            }
        }

        public object Source_Position_C2014()
        {
            return LuDataField(Data.m_RefKey, "PosPreis");
        } // BelPos Einzelpreis

        public bool Enable_Position_C2014() // BelPos Einzelpreis
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// A new price redraws EP, material, time and the discount amount, the reverse direction of
        /// the EP update.
        /// </summary>
        public void OnValidate_Position_C2014() // BelPos Einzelpreis
        {
            int n;
            string s;
            IBelPos rec;

            n = 2014; s = FORM.SubForm.GetControlData(n);
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "PosPreis", s))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2008);
                FORM.SubForm.UpdateItem(2009);
                FORM.SubForm.UpdateItem(2010);
                FORM.SubForm.UpdateItem(2012);
            }
        }

        /// <summary>
        /// Uses recCurrPos rather than LuData; the third argument is true only when the row's
        /// Data.m_Ebene is 0.
        /// </summary>
        public object Source_Position_C2015() // BelPos Kurztext
        {
            return TextBoxSetup(recCurrPos, 2015, Data.m_Ebene == 0);
        }

        /// <summary>
        /// Clearing Modify on entry means OnKillFocus sees only edits made during this focus.
        /// </summary>
        public void OnSetFocus_Position_C2015() // BelPos Kurztext
        {
            FORM.SubForm.GetTextBox(2015).Modify = false;
        }

        /// <summary>
        /// Saves the short text through oBTree.SetPosText only when the box was edited; otherwise
        /// nothing is written or refreshed.
        /// </summary>
        public void OnKillFocus_Position_C2015() // BelPos Kurztext
        {
            IVbsTextBox txbText;
            txbText = FORM.SubForm.GetTextBox(2015);
            if (txbText.Modify)
            {
                oBTree.SetPosText(recCurrPos, txbText.Text);
                DATA.Refresh();
                RefreshAndLinkPreview(DATA);
            }
        }

        public void OnSelect_ZwiSu() // ZwiSu 
        {
            FORM.SetSubForm("ZwiSu", 0, 0); 
            UpdateSubform();
        }

        public object Source_ZwiSu_C2001()
        {
            return LuDataField(Data.m_RefKey, "MatJN");
        } // BelPos Ja/Nein

        /// <summary>
        /// Toggles MatJN through the same OnFieldValidate path as the text fields, passing the
        /// inverse of the current value; for example m_MatJN true sends false. Control 2007 is
        /// redrawn only when validation succeeds.
        /// </summary>
        public void OnClick_ZwiSu_C2001() // BelPos Ja/Nein
        {
            IBelPos rec;
            rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "MatJN", (object)!rec.m_MatJN))
            {
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2007);
            }
        }

        /// <summary>
        /// Display only: the matching OnValidate_ handler below is empty, so edits are not stored.
        /// </summary>
        public object Source_ZwiSu_C2003()
        {
            return LuDataField(Data.m_RefKey, "EkMat");
        } // BelPos ZwiSu EkMat

        public void OnValidate_ZwiSu_C2003() // BelPos ZwiSu EkMat
        {
        }

        /// <summary>
        /// Shows AufMat of the current row's record.
        /// </summary>
        public object Source_ZwiSu_C2005()
        {
            return LuDataField(Data.m_RefKey, "AufMat");
        } // BelPos ZwiSuAufMat
    }
}
