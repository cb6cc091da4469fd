/*
 * Runs a single-page dialog that takes one source file and passes it through the LV loader and
 * reader to produce a converted intermediate file in a local temp location. Its buttons copy
 * either the source or that intermediate file to a name the user picks, then hand the result to a
 * profile-based mail send. The source path comes from one of two places: the form parameter, which
 * also makes the dialog modal and supplies the document name and mail record, or the import file
 * picker. Import results live in the m_ fields, which DoImport resets and refills. The page's edit
 * fields and button enable states read these fields back through the Source_ and Enable_ callbacks
 * wired when the subform is built, so UpdateSubform must follow each state change before the page
 * shows it.
 */
using Microsoft.CSharp;
using System;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using craftsBase;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saDtaConvert2;
using saPdfLib;
using saRecordLib;
using saXmlHtmlParser;

namespace dalririo.translated
{
    // Form: FM000231
    // Konvertiert eine GAEB-Datei in ein anderes GAEB-Format
    // ------------------------------------------
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004B0C1"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class fm000231_code : CVbsFormModule, Ifm000231_code
    {
        public fm000231_code(CVbsBsh param_Bsh)
            : base(param_Bsh)
        {
        }

        /// <summary>
        /// Read only in OnInit, and only after FORM.ParamExists has confirmed that a parameter
        /// object was passed.
        /// </summary>
        private CVbsGaebSaveParameters Param
        {
            get { return (CVbsGaebSaveParameters)PARAM; }
        }

        /// <summary>
        /// True only when the form was opened with a parameter. It selects EndModal over Close and
        /// turns off the import command.
        /// </summary>
        private bool bModal { get; set; }
        /// <summary>
        /// Created in DalriRioMain and released in OnExit. DoImport uses it to classify the source
        /// file's type.
        /// </summary>
        public GAEBFileSelect oFSelect { get; set; }
        private string m_SrcFile { get; set; }
        /// <summary>
        /// Set only after DoImport has written the converted temp file, and empty otherwise. The
        /// GAEB 2000 button is enabled only while it is set.
        /// </summary>
        private string m_Gaeb2kFile { get; set; }
        /// <summary>
        /// Type string from the file selector. It is compared with "GaebXml", "Gaeb2000" and
        /// "Gaeb90" to decide which export buttons act and how.
        /// </summary>
        private string m_Version { get; set; }
        private string m_Title { get; set; }
        private string m_Name { get; set; }
        /// <summary>
        /// Both values are read from the reader after conversion and reset to 0 at the start of
        /// each import. The recommended value also names the temp file and gates the GAEB 90
        /// button.
        /// </summary>
        private int m_OrgDP { get; set; }
        private int m_RecommendedDP { get; set; }
        /// <summary>
        /// Starts false. While false, the GAEB 90 button is enabled only for sources whose version
        /// is already Gaeb90.
        /// </summary>
        private bool m_EnableGaeb90 { get; set; }
        /// <summary>
        /// Record from the form parameter, and null without one. It is passed to the mail send
        /// after each copy.
        /// </summary>
        private IBelege recAmvz { get; set; }

        /// <summary>
        /// Sets form options and puts each conversion field back to its default. m_Name gets a
        /// fixed label, so Kopieren proposes that label rather than the source's stem unless a
        /// parameter or the user changes it.
        /// </summary>
        public override void DalriRioMain()
        {
            //(override)
            bModal = false;
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000231.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 8;
            FORM.PageTitles = "Page1001=GAEB;";
            this.oFSelect = new GAEBFileSelect(this);
            this.m_SrcFile = "";
            this.m_Gaeb2kFile = "";
            this.m_Version = "";
            this.m_Title = "";
            this.m_Name = "GAEB-Dokument";
            this.m_OrgDP = 0;
            this.m_RecommendedDP = 0;
            this.m_EnableGaeb90 = false;
            this.recAmvz = null;
        }

        private fm000231_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            //(theClass fm000231_code)
            return 231;
        }

        /// <summary>
        /// With a parameter, the dialog becomes modal and converts the passed file at once. Without
        /// one, it posts the import command so the file picker opens.
        /// </summary>
        public override void OnInit()
        {
            //(theClass fm000231_code)
            if (FORM.ParamExists)
            {
                this.bModal = true;
                this.m_SrcFile = this.Param.m_SrcFile;
                this.m_Name = this.Param.m_Name;
                this.recAmvz = this.Param.m_recAmvz;
            }
            // The record commands are switched off. Only import stays available, and only in the
            // non-modal case.
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.ImportEnabled = ! this.bModal;
            FORM.DlgPages = "(auto)";
            // Needed for the picker path, where no import has run yet and the page must still show
            // the current field values.
            this.UpdateSubform();
            if (this.m_SrcFile != "")
            {
                this.DoImport();
            }
            else
            {
                FORM.PostEvent("OnCmdImport");
            }
        }

        public override void OnExit()
        {
            //(theClass fm000231_code)
            this.oFSelect = null;
        }

        /// <summary>
        /// The status line shows the source path. Controls pull their values and enable states
        /// through the callbacks registered in the Create_ methods, so calling this is what makes
        /// field changes visible.
        /// </summary>
        public void UpdateSubform()
        {
            FORM.StatusText = this.GetStatusText();
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }

        /// <summary>
        /// Accept only ends a modal instance; a non-modal one stays open.
        /// </summary>
        public override void OnCmdAccept()
        {
            //(theClass fm000231_code)
            if (this.bModal)
            {
                FORM.EndModal();
            }
        }

        /// <summary>
        /// Each attempt clears the previous results first, so a failed import leaves no old temp
        /// path, DP values or title behind, and each exit path calls UpdateSubform. The steps run
        /// in a fixed order: load, settings, reader, convert, read metadata, save.
        /// </summary>
        public void DoImport()
        {
            //(theClass fm000231_code)
            IsaLVLoader oLVLoader = null;
            IsaGaebSettings saGaebSettings = null;
            IsaLVReader reader = null;
            IsaGaeb2kHandler saGaebTransfer = null;
            string bsTempFile = "";
            // The version is taken from the file selector before any conversion step, so it stays
            // set even when a later step fails.
            this.m_Version = this.oFSelect.GetGaebType(this.m_SrcFile);
            this.m_Gaeb2kFile = "";
            this.m_OrgDP = 0;
            this.m_RecommendedDP = 0;
            this.m_Title = "";
            oLVLoader = new saLVLoader();
            // An empty loader means the converter is not available, and the user is told it must
            // be installed.
            if (SYSTEM.IsEmpty(oLVLoader))
            {
                Confirm("", "Der telvovia-LV-Konverter muss installiert sein.");
                this.UpdateSubform();
                return;
            }
            if (!oLVLoader.LoadFile(this.m_SrcFile))
            {
                Confirm("", "Die Datei konnte nicht geladen werden.");
                this.UpdateSubform();
                return;
            }
            saGaebSettings = new saGaebTransferSettings();
            // A missing settings object ends the import without a message, unlike the other
            // failure paths.
            if (SYSTEM.IsEmpty(saGaebSettings))
            {
                this.UpdateSubform();
                return;
            }
            reader = oLVLoader.GetLVReader();
            // Conversion failure shows up as an empty handler. The reader's own messages are shown
            // with the error.
            saGaebTransfer = reader.KonvertToGaeb2k();
            if (SYSTEM.IsEmpty(saGaebTransfer))
            {
                Confirm2("", "Fehler bei der Konvertierung", reader.GetMessages());
                this.UpdateSubform();
                return;
            }
            this.m_OrgDP = reader.GetOrgDP();
            this.m_RecommendedDP = reader.GetRecommendedDP();
            this.m_Title = reader.GetTitle();
            // The temp name is built from the recommended DP. For example, a recommended DP of 84
            // asks for a local temp name based on "p84".
            bsTempFile = BSH.Main.GetLocalTempName("p" + (this.m_RecommendedDP).ToString());
            if (!saGaebTransfer.SaveToFile(bsTempFile))
            {
                Confirm2("", "Fehler beim Schreiben der Zwischendatei", bsTempFile);
                this.UpdateSubform();
                return;
            }
            // Stored only after SaveToFile reports success, so a non-empty m_Gaeb2kFile points at
            // a file this method has written.
            this.m_Gaeb2kFile = bsTempFile;
            this.UpdateSubform();
        }

        /// <summary>
        /// A cancelled picker returns an empty name and leaves the current source and results
        /// untouched. Otherwise the new path is stored and DoImport is posted as an event rather
        /// than called directly.
        /// </summary>
        public override void OnCmdImport()
        {
            //(theClass fm000231_code)
            string bsFile = "";
            GAEBFileSelect oFSelect = new GAEBFileSelect(this);
            bsFile = CVbsBase.CStr(oFSelect.SelectImportFileName());
            if (bsFile != "")
            {
                this.m_SrcFile = bsFile;
                FORM.PostEvent("DoImport");
            }
        }

        /// <summary>
        /// Empty until a source file has been chosen or passed in.
        /// </summary>
        public string GetStatusText()
        {
            string result = "";
            result = this.m_SrcFile;
            return result;
        }

        /// <summary>
        /// Only a source already in XML qualifies. The XML button copies that source unchanged, and
        /// no conversion to XML happens here.
        /// </summary>
        public bool IsXmlPossible()
        {
            bool result = false;
            result = this.m_Version == "GaebXml";
            return result;
        }

        /// <summary>
        /// True exactly when a converted temp file has been written by the last import.
        /// </summary>
        public bool IsGaeb2kPossible()
        {
            bool result = false;
            result = this.m_Gaeb2kFile != "";
            return result;
        }

        /// <summary>
        /// A Gaeb90 source is accepted at once. Any other source needs the enable flag, a converted
        /// file, and a recommended DP in a fixed range.
        /// </summary>
        public bool IsGaeb90Possible()
        {
            bool result = false;
            if (this.m_Version == "Gaeb90")
            {
                return true;
            }
            if (!this.m_EnableGaeb90)
            {
                return false;
            }
            if (!this.IsGaeb2kPossible())
            {
                return false;
            }
            // The closed range 81 to 88: for example, DP 84 passes, while 80 and 89 fail.
            result = this.m_RecommendedDP >= 81 && ! (this.m_RecommendedDP > 88);
            return result;
        }

        /// <summary>
        /// Proposes a target named name.ext, where name is m_Name if set, else the source's stem,
        /// and ext is the source's extension. For example, source plan.xml with m_Name
        /// "GAEB-Dokument" proposes GAEB-Dokument.xml.
        /// </summary>
        public bool Kopieren(string bsSrcFile)
        {
            bool result = false;
            string bsExt = "";
            string bsName = "";
            string bsTarget = "";
            DocHelper oDoc = new DocHelper(this);
            bsExt = oDoc.FileExtension(bsSrcFile);
            bsName = oDoc.FileStammName(bsSrcFile);
            if (this.m_Name != "")
            {
                bsName = this.m_Name;
            }
            bsTarget = bsName + "." + bsExt;
            bsTarget = BSH.AskSaveFileName((CVbsFormModule)this, bsTarget, bsExt);
            // An empty answer from the save dialog means cancel, and nothing is copied or sent.
            if (CVbsBase.Len(bsTarget) != 0)
            {
                // Both paths are resolved in full and compared case-insensitively, so picking the
                // source itself is recognised even when typed differently. In that case the file
                // is neither deleted nor copied, but it is still sent.
                bool bSameFile = string.Equals(Path.GetFullPath(bsSrcFile), Path.GetFullPath(bsTarget), StringComparison.OrdinalIgnoreCase);
                if (System.IO.File.Exists(bsTarget))
                {
                    // Declining to overwrite cancels the whole copy. The existing file is deleted
                    // before the copy takes place, not overwritten by it, unless it is the source.
                    if (Confirm2("YesNo", "Die bereits existierende Zieldatei ersetzen?", bsTarget) != "Yes")
                    {
                        return false;
                    }
                    if (!bSameFile)
                    {
                        craftsMgt.craftsMgtTools.DeleteFile(bsTarget);
                    }
                }
                try
                {
                    if (!bSameFile)
                    {
                        // The overwrite flag is true, though an existing target other than the
                        // source has already been deleted above.
                        System.IO.File.Copy(bsSrcFile, bsTarget, true);
                    }
                    // The mail send gets the target path even when no copy was needed. An
                    // exception from either the copy or the send lands in the catch below.
                    BSH.Main.SendMailWithProfile((CVbsFormModule)this, "", "", bsTarget, "", (IsaRecord)recAmvz);
                }
                catch (Exception)
                {
                    // The message names the target path, not the source.
                    Confirm2("", "Fehler beim Kopieren der Datei.", bsTarget);
                }
            }
            return result;
        }

        /// <summary>
        /// Shows the page and refreshes it so its controls read the current field values.
        /// </summary>
        public void OnSelect_Page1001()
        {
            //(theClass fm000231_code, (Event converted to OnSelect procedure call))

            FORM.SetSubForm("Page1001", 0, 0);
            this.UpdateSubform();
        }

        public object Source_Page1001_C2005()
        {
            //(theClass fm000231_code)
            object result = null;
            result = "";
            return result;
        }

        /// <summary>
        /// Enabled only for sources of version GaebXml.
        /// </summary>
        public bool Enable_Page1001_C2005()
        {
            bool result = false;
            result = IsXmlPossible();
            return result;
        }

        /// <summary>
        /// Copies the unchanged source; no converted file is involved for XML.
        /// </summary>
        public void OnClick_Page1001_C2005()
        {
            //(theClass fm000231_code)
            if (this.m_Version == "GaebXml")
            {
                this.Kopieren(this.m_SrcFile);
            }
        }

        public object Source_Page1001_C2003()
        {
            //(theClass fm000231_code)
            object result = null;
            result = "";
            return result;
        }

        /// <summary>
        /// Enabled only while a converted temp file exists.
        /// </summary>
        public bool Enable_Page1001_C2003()
        {
            bool result = false;
            result = this.IsGaeb2kPossible();
            return result;
        }

        /// <summary>
        /// A source already in Gaeb2000 is copied as it is, and any other version uses the
        /// converted temp file. Because the button is enabled only when a temp file exists, both
        /// branches need a successful import first.
        /// </summary>
        public void OnClick_Page1001_C2003()
        {
            //(theClass fm000231_code)
            if (this.m_Version == "Gaeb2000")
            {
                this.Kopieren(this.m_SrcFile);
                return;
            }
            if (this.m_Gaeb2kFile != "")
            {
                this.Kopieren(this.m_Gaeb2kFile);
            }
        }

        public object Source_Page1001_C2002()
        {
            //(theClass fm000231_code)
            object result = null;
            result = "";
            return result;
        }

        /// <summary>
        /// The enable state follows IsGaeb90Possible, including its DP range check.
        /// </summary>
        public bool Enable_Page1001_C2002()
        {
            bool result = false;
            result = this.IsGaeb90Possible();
            return result;
        }

        public void OnClick_Page1001_C2002()
        {
            //(theClass fm000231_code)
        }

        public object Source_Page1001_C2001()
        {
            //(theClass fm000231_code)
            object result = null;
            result = "";
            return result;
        }

        /// <summary>
        /// Ends a modal instance with EndModal and closes a non-modal one with Close.
        /// </summary>
        public void OnClick_Page1001_C2001()
        {
            //(theClass fm000231_code)
            if (this.bModal)
            {
                FORM.EndModal();
                return;
            }
            FORM.Close();
        }

        /// <summary>
        /// Shows the source path, the same text as the status line.
        /// </summary>
        public object Source_Page1001_C2004()
        {
            //(theClass fm000231_code)
            object result = null;
            result = this.m_SrcFile;
            return result;
        }

        /// <summary>
        /// Empty until an import has written the temp file.
        /// </summary>
        public object Source_Page1001_C2008()
        {
            //(theClass fm000231_code)
            object result = null;
            result = this.m_Gaeb2kFile;
            return result;
        }

        public object Source_Page1001_C2007()
        {
            //(theClass fm000231_code)
            object result = null;
            result = this.m_Version;
            return result;
        }

        /// <summary>
        /// Shows the original and recommended DP as "org (recommended)", for example "83 (84)".
        /// Before any import both are 0, giving "0 (0)".
        /// </summary>
        public object Source_Page1001_C2010()
        {
            //(theClass fm000231_code)
            object result = null;
            result = (this.m_OrgDP).ToString() + " (" + (this.m_RecommendedDP).ToString() + ")";
            return result;
        }

        public object Source_Page1001_C2009()
        {
            //(theClass fm000231_code)
            object result = null;
            result = this.m_Title;
            return result;
        }

        public object Source_Page1001_C2006()
        {
            //(theClass fm000231_code)
            object result = null;
            result = this.m_Name;
            return result;
        }

        /// <summary>
        /// The name typed into C2006 is copied into m_Name on validation, so the next Kopieren
        /// proposes it as the target base name. An empty entry makes Kopieren fall back to the
        /// source's stem.
        /// </summary>
        public void OnValidate_Page1001_C2006()
        {
            //(theClass fm000231_code)
            int nControlNo = 0;
            string bsNewData = "";
            nControlNo = 2006;
            bsNewData = (this.FORM.SubForm).GetControlData(nControlNo);
            this.m_Name = bsNewData;
        }

        /// <summary>
        /// Only Page1001 is known here; any other name yields null.
        /// </summary>
        public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName)
        {
            if (bsName == "Page1001")
            {
                return this.CreateSubForm_Page1001();
            }
            return null;
        }

        /// <summary>
        /// Lists the same single page as the PageTitles entry set in DalriRioMain.
        /// </summary>
        public override string GetAutoDlgPages()
        {
            return "Page1001;";
        }

        /// <summary>
        /// Each control is created only if OnBeforeCreateSubFormControl allows its number; it is
        /// then added and reported to OnAfterCreateSubFormControl. Each number matches the
        /// control's C-prefixed name and the suffix of its callbacks.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1001()
        {
            craftsBase.Interfaces.ICraftsSubForm result = FORM.Create_SubForm("Page1001");
            if (OnBeforeCreateSubFormControl(result, 1001))
            {
                craftsBase.Interfaces.IVbsGroupbox newControl = this.Create_Page1001_IVbsGroupbox_1001();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 1001, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 1002))
            {
                craftsBase.Interfaces.IVbsStatic newControl = this.Create_Page1001_IVbsStatic_1002();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 1002, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 1004))
            {
                craftsBase.Interfaces.IVbsStatic newControl = this.Create_Page1001_IVbsStatic_1004();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 1004, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 1005))
            {
                craftsBase.Interfaces.IVbsStatic newControl = this.Create_Page1001_IVbsStatic_1005();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 1005, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 1006))
            {
                craftsBase.Interfaces.IVbsStatic newControl = this.Create_Page1001_IVbsStatic_1006();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 1006, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 2005))
            {
                craftsBase.Interfaces.IVbsPushButton newControl = this.Create_Page1001_IVbsPushButton_2005();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 2005, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 2003))
            {
                craftsBase.Interfaces.IVbsPushButton newControl = this.Create_Page1001_IVbsPushButton_2003();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 2003, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 2002))
            {
                craftsBase.Interfaces.IVbsPushButton newControl = this.Create_Page1001_IVbsPushButton_2002();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 2002, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 2001))
            {
                craftsBase.Interfaces.IVbsPushButton newControl = this.Create_Page1001_IVbsPushButton_2001();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 2001, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 2004))
            {
                craftsBase.Interfaces.IVbsEdit newControl = this.Create_Page1001_IVbsEdit_2004();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 2004, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 2008))
            {
                craftsBase.Interfaces.IVbsEdit newControl = this.Create_Page1001_IVbsEdit_2008();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 2008, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 2007))
            {
                craftsBase.Interfaces.IVbsEdit newControl = this.Create_Page1001_IVbsEdit_2007();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 2007, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 2010))
            {
                craftsBase.Interfaces.IVbsEdit newControl = this.Create_Page1001_IVbsEdit_2010();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 2010, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 2009))
            {
                craftsBase.Interfaces.IVbsEdit newControl = this.Create_Page1001_IVbsEdit_2009();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 2009, newControl);
            }
            if (OnBeforeCreateSubFormControl(result, 2006))
            {
                craftsBase.Interfaces.IVbsEdit newControl = this.Create_Page1001_IVbsEdit_2006();
                result.AddControl(newControl);
                OnAfterCreateSubFormControl(result, 2006, newControl);
            }
            return result;
        }

        /// <summary>
        /// The group box frames the whole page and carries its heading.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            craftsBase.Interfaces.IVbsGroupbox newControl = FORM.Create_IVbsGroupbox("C1001");
            newControl.Text = "GAEB Formatumwandlung";
            newControl.x    = 2;
            newControl.y    = 2;
            newControl.cx   = -2;
            newControl.cy   = -18;
            newControl.Visible = true;
            newControl.Enabled = true;
            return newControl;
        }

        /// <summary>
        /// Labels sit at x 8 in rows 14 apart (18, 32, 46, 60). Each label is 2 units below the top
        /// of the edit beside it at x 50 (16, 30, 44, 58).
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1002()
        {
            craftsBase.Interfaces.IVbsStatic newControl = FORM.Create_IVbsStatic("C1002");
            newControl.Text = "Dateiname";
            newControl.x    = 8;
            newControl.y    = 18;
            newControl.cx   = 40;
            newControl.cy   = 8;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return newControl;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1004()
        {
            craftsBase.Interfaces.IVbsStatic newControl = FORM.Create_IVbsStatic("C1004");
            newControl.Text = "Zwischendatei";
            newControl.x    = 8;
            newControl.y    = 32;
            newControl.cx   = 40;
            newControl.cy   = 8;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return newControl;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1005()
        {
            craftsBase.Interfaces.IVbsStatic newControl = FORM.Create_IVbsStatic("C1005");
            newControl.Text = "Ursprung";
            newControl.x    = 8;
            newControl.y    = 46;
            newControl.cx   = 40;
            newControl.cy   = 8;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return newControl;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1006()
        {
            craftsBase.Interfaces.IVbsStatic newControl = FORM.Create_IVbsStatic("C1006");
            newControl.Text = "Dokument";
            newControl.x    = 8;
            newControl.y    = 60;
            newControl.cx   = 40;
            newControl.cy   = 8;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return newControl;
        }

        /// <summary>
        /// The four buttons share y -16 and width 46. Their x values step by 48 (-192, -144, -96,
        /// -48), leaving 2 units between neighbours.
        /// </summary>
        private craftsBase.Interfaces.IVbsPushButton Create_Page1001_IVbsPushButton_2005()
        {
            craftsBase.Interfaces.IVbsPushButton newControl = FORM.Create_IVbsPushButton("C2005");
            newControl.Text = "GAEB XML";
            newControl.x    = -192;
            newControl.y    = -16;
            newControl.cx   = 46;
            newControl.cy   = 14;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.TabStop = true;
            // The enable state is also supplied by this callback, which reports IsXmlPossible.
            newControl.OnGetEnabled += Enable_Page1001_C2005;
            newControl.OnClick += OnClick_Page1001_C2005;
            return newControl;
        }

        private craftsBase.Interfaces.IVbsPushButton Create_Page1001_IVbsPushButton_2003()
        {
            craftsBase.Interfaces.IVbsPushButton newControl = FORM.Create_IVbsPushButton("C2003");
            newControl.Text = "GAEB 2000";
            newControl.x    = -144;
            newControl.y    = -16;
            newControl.cx   = 46;
            newControl.cy   = 14;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.TabStop = true;
            // The enable callback reports IsGaeb2kPossible, so the button follows m_Gaeb2kFile.
            newControl.OnGetEnabled += Enable_Page1001_C2003;
            newControl.OnClick += OnClick_Page1001_C2003;
            return newControl;
        }

        private craftsBase.Interfaces.IVbsPushButton Create_Page1001_IVbsPushButton_2002()
        {
            craftsBase.Interfaces.IVbsPushButton newControl = FORM.Create_IVbsPushButton("C2002");
            newControl.Text = "GAEB 90";
            newControl.x    = -96;
            newControl.y    = -16;
            newControl.cx   = 46;
            newControl.cy   = 14;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.TabStop = true;
            // The enable callback reports IsGaeb90Possible.
            newControl.OnGetEnabled += Enable_Page1001_C2002;
            newControl.OnClick += OnClick_Page1001_C2002;
            return newControl;
        }

        /// <summary>
        /// The close button has no enable callback and keeps its fixed Enabled value.
        /// </summary>
        private craftsBase.Interfaces.IVbsPushButton Create_Page1001_IVbsPushButton_2001()
        {
            craftsBase.Interfaces.IVbsPushButton newControl = FORM.Create_IVbsPushButton("C2001");
            newControl.Text = "Schließen";
            newControl.x    = -48;
            newControl.y    = -16;
            newControl.cx   = 46;
            newControl.cy   = 14;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.TabStop = true;
            newControl.OnClick += OnClick_Page1001_C2001;
            return newControl;
        }

        /// <summary>
        /// Display field fed by Source_Page1001_C2004. It has no validate handler, so nothing typed
        /// here is written back to the form state.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2004()
        {
            craftsBase.Interfaces.IVbsEdit newControl = FORM.Create_IVbsEdit("C2004");
            newControl.Text = "Dateiname";
            newControl.x    = 50;
            newControl.y    = 16;
            newControl.cx   = -8;
            newControl.cy   = 12;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.TabStop = false;
            newControl.BackColor = 12632256;
            newControl.OnGetSource += Source_Page1001_C2004;
            return newControl;
        }

        /// <summary>
        /// Shows the temp path produced by DoImport.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2008()
        {
            craftsBase.Interfaces.IVbsEdit newControl = FORM.Create_IVbsEdit("C2008");
            newControl.Text = "Zwischendatei";
            newControl.x    = 50;
            newControl.y    = 30;
            newControl.cx   = -8;
            newControl.cy   = 12;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.TabStop = true;
            newControl.BackColor = 12632256;
            newControl.OnGetSource += Source_Page1001_C2008;
            return newControl;
        }

        /// <summary>
        /// C2007, C2010 and C2009 share row 44. C2010 starts at 92 = 50 + 40 + 2, and C2009 at 134
        /// = 92 + 40 + 2.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2007()
        {
            craftsBase.Interfaces.IVbsEdit newControl = FORM.Create_IVbsEdit("C2007");
            newControl.Text = "Version";
            newControl.x    = 50;
            newControl.y    = 44;
            newControl.cx   = 40;
            newControl.cy   = 12;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.TabStop = true;
            newControl.BackColor = 12632256;
            newControl.OnGetSource += Source_Page1001_C2007;
            return newControl;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2010()
        {
            craftsBase.Interfaces.IVbsEdit newControl = FORM.Create_IVbsEdit("C2010");
            newControl.Text = "Datenphase";
            newControl.x    = 92;
            newControl.y    = 44;
            newControl.cx   = 40;
            newControl.cy   = 12;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.TabStop = true;
            newControl.BackColor = 12632256;
            newControl.OnGetSource += Source_Page1001_C2010;
            return newControl;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2009()
        {
            craftsBase.Interfaces.IVbsEdit newControl = FORM.Create_IVbsEdit("C2009");
            newControl.Text = "Titel";
            newControl.x    = 134;
            newControl.y    = 44;
            newControl.cx   = -8;
            newControl.cy   = 12;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.TabStop = true;
            newControl.BackColor = 12632256;
            newControl.OnGetSource += Source_Page1001_C2009;
            return newControl;
        }

        /// <summary>
        /// This is the only edit with a validate handler and a 50-character limit, and it uses its
        /// own BackColor. It is the one field whose value flows back into the form state.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2006()
        {
            craftsBase.Interfaces.IVbsEdit newControl = FORM.Create_IVbsEdit("C2006");
            newControl.Text = "Dokument";
            newControl.x    = 50;
            newControl.y    = 58;
            newControl.cx   = -8;
            newControl.cy   = 12;
            newControl.Visible = true;
            newControl.Enabled = true;
            newControl.TabStop = false;
            newControl.TextLimit = 50;
            newControl.BackColor = 14869204;
            newControl.OnGetSource += Source_Page1001_C2006;
            newControl.OnValidate2 += OnValidate_Page1001_C2006;
            return newControl;
        }
    }
}
