/*
 * Implements the CVbsBsh host services for the WebView2 client. It opens forms as modal windows or
 * as tab documents, starts Windows Explorer for links, files and folders, and shows print
 * previews. Menu choices and file and folder dialogs are handed to craftsMgt helpers. The thread
 * data and the main object are each built once in the constructor, and the ThreadData and Main
 * properties return those same objects. Every form is created through CreateForm, which looks up
 * the form number in the CodeUnits table, creates the module, and wraps it in a CraftsFormControl.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using craftsBase.Client;
using craftsBase.Message;
using craftsBase.Modules;

using craftsMgt.Database;
using craftsMgt;

using calriDex;

using saPdfLib;
using saRecordLib;

namespace craftsWebViewClient.craftsBase
{
    internal class ImplementCVbsBsh : CVbsBsh
    {
        public override string BreakText { get; set; } = "";

        private CVbsThreadData m_ThreadData;

        private ImplementCVbsMain m_Main;

        // internal //
        internal ImplementCVbsBsh()
        {
            m_ThreadData = new ImplementCVbsThreadData();
            // ImplementCVbsMain passes this instance to its base constructor, and its
            // BSH.ThreadData lookups depend on that.
            m_Main = new ImplementCVbsMain(this);
        }

        // public //
        public override CVbsThreadData ThreadData
        {
            get
            {
                return m_ThreadData;
            }
        }

        public override CVbsMain Main
        {
            get
            {
                return m_Main;
            }
        }

        // overrides //
        public override void RunModalPage(CVbsFormModule ParentForm, int FormNumber, Object Parameters)
        {
            // CreateForm returns null when the form number is unknown or the module cannot be
            // created, so no window opens in that case. ShowDialog blocks until the ModalForm is
            // closed.
            CraftsFormControl dialog = CreateForm(FormNumber, Parameters);

            if (null != dialog)
            {
                ModalForm ourForm = new ModalForm(dialog);

                ourForm.ShowDialog();
            }
        }

        public override void RunMdiDocument(int FormNumber, object Parameters, string bsTitle)
        {
            // activateExisting is true here, so if a tab with the same title already exists,
            // CreateForm selects it and returns null, and no second tab is added.
            CraftsFormControl dialog = CreateForm(FormNumber, Parameters, bsTitle, true);

            if (null != dialog)
            {
                MainForm.CurrentForm.AddForm(dialog); 
            }
        }

        public override int GetMenuChoice(CVbsFormModule ParentForm, string bsOptions)
        {
            return craftsMgtSimpleMenu.GetChoice(ParentForm, bsOptions, 0);
        }

        public override string AskOpenFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt, bool disableModify)
        {
            return craftsMgtTools.AskOpenFileName(cDefName, cDefExt);
        }

        public override string AskSaveFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt)
        {
            return craftsMgtTools.AskSaveFileName(cDefName, cDefExt);
        }

        public override string AskPathName(CVbsFormModule ParentForm)
        {
            return craftsMgtTools.AskPathName(null, null);
        }

        public override void OpenHyperLink(CVbsFormModule ParentForm, string bsLink, bool bInNewTab, bool bIsExtern)
        {
            // Double quotes are removed from the link before it is wrapped in quotes, so the link
            // cannot end the quoted argument early. A null link becomes an empty argument.
            string cCommand = "/open,\"" + (bsLink ?? string.Empty).Replace("\"", string.Empty) + "\"";
            
            using (Process myP = new Process())
            {
                myP.StartInfo.UseShellExecute = true;
                myP.StartInfo.FileName = "explorer.exe";
                myP.StartInfo.Arguments = cCommand;

                if (false == myP.Start())
                {
                    // The error is reported only when a parent form is given; with no parent form,
                    // a failed start shows nothing.
                    if(null != ParentForm)
                        ParentForm.Confirm2("", "Fehler bei OpenExternalHyperLink", bsLink);

                }
            }
        }

        public override void OpenExternalDocument(CVbsFormModule ParentForm, string bsFileName)
        {
            // The name is made absolute, with a relative name resolved against the process's
            // current directory, and its folder becomes Explorer's working directory.
            var fileName = Path.GetFullPath(bsFileName);
            var directory = Path.GetDirectoryName(fileName);

            string cCommand = "/open,\"" + fileName + "\"";

            using (Process myP = new Process())
            {
                myP.StartInfo.UseShellExecute = false;
                myP.StartInfo.FileName = "explorer.exe";
                myP.StartInfo.Arguments = cCommand;

                myP.StartInfo.WorkingDirectory = directory;

                if (false == myP.Start())
                {
                    if (null != ParentForm)
                        ParentForm.Confirm2("", "Fehler bei OpenExternalDocument", bsFileName + "\r\n" + directory);
                }
            }
        }
        public override void ShowFileInBrowser(CVbsFormModule ParentForm, string bsFileName)
        {
            var fileName = Path.GetFullPath(bsFileName);
            var directory = Path.GetDirectoryName(fileName);

            // The /select switch opens the containing folder with the file highlighted instead of
            // opening the file itself.
            string cCommand = "/select,\"" + fileName + "\"";

            using (Process myP = new Process())
            {
                myP.StartInfo.UseShellExecute = false;
                myP.StartInfo.FileName = "explorer.exe";
                myP.StartInfo.Arguments = cCommand;

                myP.StartInfo.WorkingDirectory = directory;

                if (false == myP.Start())
                {
                    if (null != ParentForm)
                        ParentForm.Confirm2("", "Fehler bei ShowFileInBrowser", bsFileName + "\r\n" + directory);
                }
            }
        }

        public override void ShowFolderInBrowser(CVbsFormModule ParentForm, string bsFolderName)
        {
            // A folder is opened the same way as a document: Explorer is started with /open and
            // the folder's full path, and the folder's parent becomes the working directory.
            OpenExternalDocument(ParentForm, bsFolderName);
        }


        public override void BreakStart(CVbsFormModule ParentForm, bool bEnableBreak)
        {
        }

        public override void BreakExit(bool bWait4Confirm)
        {
            // The completion message appears only when the caller asks to wait for confirmation.
            if (true == bWait4Confirm)
            {
                MessageBox.Show("Verarbeitung beendet");
            }
        }

        public override double BreakPercent { get; set; }

        /// <summary>
        /// This always returns false, so callers that poll for a user break never see one.
        /// </summary>
        public override bool BreakState
        {
            get 
            { 
                return false; 
            }
        }

        #region PrtFile

        public override void ViewPrtFile(global::craftsBase.Modules.CVbsFormModule ParentForm, string bsName, bool bUnlink)
        {
            saPdfLibEnv njCreator = new saPdfLibEnv();

            // The preview object gets the licence expiration date from the main object before the
            // preview dialog is shown.
            njCreator.SetLicenseDate(((CVbsMain)m_Main).GetLicenceExpirationDate());

            bool bResult = njCreator.ShowPreviewDialog(bsName, false, bUnlink);

            // If the preview fails, a message naming the file is shown.
            if (false == bResult)
            {
                MessageBox.Show("craftsWebViewBsh::ViewPrtFile\r\n" + bsName);
            }
        }

        public override void PrintPrtFile(global::craftsBase.Modules.CVbsFormModule ParentForm, string bsName, string cDeviceName)
        {
            MessageBox.Show("TODO: craftsWebViewBsh::PrintPrtFile\r\n" + bsName);
        }

        #endregion

        // internal //
        internal CraftsFormControl CreateForm(int FormNumber, Object Parameters, string bsTitle=null, bool activateExisting=false)
        {
            CCodeUnits codeUnit = new CCodeUnits(CreateRecord("CodeUnits"));
            // The key is the form number right-aligned in six characters; for example, 42 becomes
            // four spaces followed by "42".
            string bsKey        = FormNumber.ToString().PadLeft(6);

            if(false == codeUnit.FindFirst(bsKey, 6))
            {
                ErrorDisplay.Show("Tabelle CodeUnits kann keine Instanz erstellen.", null); 
                return null;
            }
            // If no title is given, the description from the CodeUnits record is used. This title
            // is also what an existing tab is matched against.
            if (string.IsNullOrEmpty(bsTitle))
                bsTitle = codeUnit.m_Descr;

            if (activateExisting)
            {
                // find and select or do create
                var tabPage = MainForm.FindFormByTitle(bsTitle);
                // An existing tab is brought to the front and null is returned, which callers
                // treat as nothing to show.
                if (null != tabPage)
                {
                    ((TabControl)tabPage.Parent).SelectedTab = tabPage;
                    return null;
                }
            }

            CVbsFormModule formModule = FormInstance.CreateInstance(FormNumber, this);

            if (null == formModule)
            {
                string bsMessage = "Ein Dialog vom Typ " + FormNumber.ToString() + " kann nicht erstellt werden.";
                string bsDialog = "craftsWebViewClient.craftsWebViewBsh.CreateForm";
                ErrorDisplay.Show(bsMessage, bsDialog);
                return null;
            }

            // The control's constructor runs the module's main routine and starts the web view, so
            // the returned control is already active.
            return new CraftsFormControl(formModule, Parameters, bsTitle);
        }



        #region internal methods

        private void ShowNotImplemetedMessage(string bsName)
        {
            global::craftsBase.Client.ErrorDisplay.Show("Die Funktion craftsWebViewBsh." + bsName + " ist nicht implementiert.");
        }

        #endregion
    }
}
