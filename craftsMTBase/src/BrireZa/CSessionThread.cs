/*
 * Runs each form of a session on its own STA thread and drives it by polling VbsMessageStack for
 * JSON messages addressed to its ID. CSession.CreateThread builds a worker and calls Start. Main
 * then opens a private database, runs the startup routine, resolves the form module from the
 * CodeUnits table, creates the form and loops until aborted or closed, then releases everything in
 * reverse order. Modal dialogs and popup menus run nested polling loops on the same thread, so the
 * outer loop waits while they are open; each reports to its parent's page through messages
 * targeted at "web:" plus that page's ID. The thread-static Current links a worker to the one
 * whose thread created it, and MessagePageID follows that link.
 */
using System;
using System.Collections.Generic;
using System.Text;
using craftsBase.Client;
using craftsBase.Message;
using saRecordLib;
using craftsMgt;
using calriDex;
using calriDex.Revised;
using craftsMgt.Database;
using System.Threading;
using saXmlHtmlParser.Json;
using craftsBase.Interfaces;
using craftsClientBase;
using craftsBase.Modules;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using craftsMTBase.CraftsBase;

namespace craftsMTBase.BrireZa
{
    public class CSessionThread : ICraftsFormSite
    {
        CSession           m_Session     = null;
        String             m_ID          = null;
        bool               m_Running     = false;
        bool               m_Aborted     = false;
        bool               m_CloseRequested = false;
        int                m_FormNumber  = 0;
        String             m_Title       = null;
        CVbsDialogParameters m_VbsParameters = null;
        /// <summary>
        /// The dialog record crosses threads only as a table name and a record number; Main
        /// rebuilds it on this worker's own connection.
        /// </summary>
        int                  m_marshalledRecno     = 0;
        String               m_marshalledTableName = null;

        IsaDb22Env         m_Database    = null;
        ImplementCVbsBsh     m_BSH         = null;
        CVbsFormModule     m_VbsFormModule = null;
        ICraftsForm        m_AppForm     = null;
        List<CSessionThreadModal> m_ModalChilds = null;
        /// <summary>
        /// The worker current on the thread that constructed this one, or null when that thread
        /// runs no worker.
        /// </summary>
        CSessionThread       m_Opener      = null;
        // the worker whose thread runs here (set in Main)
        [ThreadStatic] static CSessionThread s_Current;

        /// <summary>
        /// Null on any thread that is not running a worker's Main.
        /// </summary>
        public static CSessionThread Current
        {
            get { return s_Current; }
        }
        /// <summary>
        /// The page that shows a message of the program raised in this worker's thread: its newest modal
        /// dialog or its own while its form stands, else the page of the worker that opened it.
        /// </summary>
        public  String MessagePageID
        {
            get
            {
                // With the form standing and two modals open this yields the newer modal's ID;
                // with no modal open it yields the worker's own ID.
                if (AppForm != null) return ((m_ModalChilds != null) && (m_ModalChilds.Count > 0)) ? m_ModalChilds[m_ModalChilds.Count - 1].ID : ID;
                // Before the form exists or after it is cleared, messages go to the opener's page,
                // followed recursively, or nowhere when there is no opener.
                return (m_Opener != null) ? m_Opener.MessagePageID : null;
            }
        }

        public  CSession Session
        {
            get { return m_Session; }
        }
        public  String ID
        {
            get { return m_ID; }
        }
        public  bool Running
        {
            get { return m_Running; }
        }
        public  bool Aborted
        {
            get { return m_Aborted; }
        }
        public  bool FormStartPending
        {
            // True once Main has begun but before the form object is created, and again briefly at
            // the end after the form is cleared.
            get {   return Running  &&  (AppForm == null); }
        }
        public  int FormNumber
        {
            get { return m_FormNumber; }
        }
        public  String Title
        {
            get { return m_Title; }
        }
        public  IsaDb22Env Database
        {
            get { return m_Database; }
        }
        public  CVbsBsh BSH
        {
            get { return m_BSH; }
        }
        internal CSessionThread(CSession paramSession , int paramFormNumber , String paramTitle , CVbsDialogParameters paramVbsParameters)
        {
            m_Session   = paramSession;
            // Reads the creating thread's Current, so a worker started from another worker's
            // thread records that worker as its opener.
            m_Opener    = s_Current;
            m_ID = "{" + Guid.NewGuid().ToString() + "}";
            ErrorDisplay.ShowInfo("Thread " + ID + " is being prepared.");
            m_FormNumber = paramFormNumber;
            m_Title      = paramTitle;
            if (paramVbsParameters != null)
            {
                m_VbsParameters = paramVbsParameters.Clone(false);
                if (paramVbsParameters.m_Data != null)
                {
                    m_marshalledTableName = paramVbsParameters.m_Data.TableName;
                    m_marshalledRecno = paramVbsParameters.m_Data.Recno;
                }
            }
        }
        public bool Start()
        {
            // Start thread to show form and manage messages
            Thread thr = new Thread(_ThreadProc_);
            // The thread gets its own single-threaded apartment. It is not marked as background,
            // so it keeps the process alive until Main returns.
            thr.SetApartmentState(ApartmentState.STA);
            thr.Start(this);
            // Failures inside Main are handled on the new thread by removing this worker from the
            // session, not through this result.
            return true;
        }

        private static void _ThreadProc_(Object o)
        {
            ((CSessionThread)o).Main();
        }
        public  void Abort()
        {
            // Has effect only while Main runs. It sets a flag that the main, modal and popup loops
            // check between messages, and does not wait for them.
            if (Running)
            {
                ErrorDisplay.ShowInfo("Thread " + ID + " is being aborted.");
                m_Aborted = true;
            }
        }

        #region ICraftsFormSite implementation
        
        public ICraftsForm AppForm
        {
            get { return m_AppForm; }
        }
        public void ClosePage()
        {
            // Sets a flag read by the main loop, which ends after the current message.
            m_CloseRequested = true;
        }
        public void CloseModalPage()
        {
            ClosePage();
        }
        #endregion

        public void Main()
        {
            // Set first so that Abort takes effect during the whole start-up.
            m_Running = true;
            // Workers constructed on this thread from here on take this one as their opener.
            s_Current = this;
            ErrorDisplay.ShowInfo("Thread " + ID + " is startig.");
            // --- regist thread ---
            VbsMessageStack.RegisterTarget(ID);

            // --- open database ---
            m_Database = Session.Service.OpenDatabase();
            // Each failure branch unregisters the target, releases what was built so far in
            // reverse order, removes the worker from the session and clears Running.
            if (m_Database==null)
            {
                VbsMessageStack.UnregisterTarget(ID);
                ErrorDisplay.Show("The database could not be opened.");
                Session.RemoveThread(this);
                m_Running = false;
                return;
            }
            // --- construct BSH and execute OnStartMandant() ---
            m_BSH = new ImplementCVbsBsh(this);
            // OnStartMandant receives false and must return true for the form to be created.
            if (!new telvoViaStartup(m_BSH).OnStartMandant(false))
            {
                VbsMessageStack.UnregisterTarget(ID);
                ErrorDisplay.Show("OnStartMandant could not be executed.");
                m_BSH.Cleanup();
                m_Database.Close();
                Session.RemoveThread(this); 
                m_Running = false; 
                return;
            }

            // --- resolve form module ---
            m_VbsFormModule = createFormModule(FormNumber , ref m_Title);
            if (m_VbsFormModule == null)
            {
                VbsMessageStack.UnregisterTarget(ID);
                ErrorDisplay.Show("CreateFormModule(" + FormNumber.ToString() + ") returned an empty result.");
                m_BSH.Cleanup();
                m_Database.Close();
                Session.RemoveThread(this);
                m_Running = false; 
                return;
            }

            // --- tweak dialog parameters ---
            if ((m_VbsParameters != null) && !String.IsNullOrEmpty(m_marshalledTableName))
            {
                // Rebuilds the dialog record on this thread's database, positioned at the record
                // number taken in the constructor.
                m_VbsParameters.m_Data = Database.CreateRecord(m_marshalledTableName);
                m_VbsParameters.m_Data.SeekTo(m_marshalledRecno);
            }

            // --- create app form instance ---
            m_AppForm = new CraftsFormHelper(m_VbsFormModule, m_VbsParameters, this, m_ID, m_Title);

            // --- show form ---
            m_BSH.OnShowMdiDocument += new ImplementCVbsBsh.__OnShowMdiDocument__(M_BSH_OnShowMdiDocument);

            // --- start message loop ---
            ErrorDisplay.ShowInfo("Thread " + ID + " start of message loop.");
            // Handles one message at a time on this thread and sleeps 10 ms whenever none is
            // waiting.
            while (!Aborted  &&  !m_CloseRequested)
            {
                JsonStructure msg = VbsMessageStack.GetAppMessage(ID);
                if (msg != null)
                {
                    String m = msg.GetString("msg");
                    MessageLog.Append(GetType().Name, m , msg);
                    switch (m)
                    {
                        case "closeRequested" :   HandleCloseRequested();     break;
                        // The site closing ends the form without asking QueryCloseEnabled; any
                        // message not named here goes to the form.
                        case "webSiteClosing" :   ClosePage();   break;
                        default               :   m_AppForm.HandleMessage(msg);       break;
                    }
                }
                else Thread.Sleep(10);
            }
            ErrorDisplay.ShowInfo("Thread " + ID + " end of message loop.");

            // --- close form instance ---
            m_AppForm.CallOnExit();

            // --- Notify client ---
            if (m_CloseRequested) PostMessage_FormClosed();

            // --- clean up ---
            ErrorDisplay.ShowInfo("Thread " + ID + " is terminating.");
            // Cleanup runs in this order: form exit, an optional formClosed notice, BSH cleanup,
            // database close, then target removal.
            m_BSH.Cleanup();
            m_Database.Close();
            m_Database = null;
            // Messages posted for the web side, such as formClosed, may still be queued. This
            // waits up to 500 × 10 ms, about five seconds, for them to be collected before the
            // target is unregistered.
            for (int i=500; i>0; i--) 
            {   if (!VbsMessageStack.HasWebMessages(ID)) break ;
                Thread.Sleep(10);
            }
            VbsMessageStack.UnregisterTarget(ID);
            ErrorDisplay.ShowInfo("Thread " + ID + " has terminated.");
            // An aborted worker stays in the session list. Only a worker that ended on a close
            // request removes itself, which closes the session if it was the last one.
            if (!Aborted) 
            {   ErrorDisplay.ShowInfo("Thread " + ID + " requests to remove.");
                Session.RemoveThread(this);
            }
            m_AppForm = null;
            m_VbsFormModule = null;
            m_VbsParameters = null;
            m_Running = false;
        }

        private void M_BSH_OnShowMdiDocument(CSessionThread newThread)
        {
            // Called when the BSH shows a new document in another worker; it tells this worker's
            // page the new dialog's ID.
            JsonStructure m = new JsonStructure();
            m.Add("target", "web:" + ID);
            m.Add("msg", "newFormCreated");
            m.Add("sessionId", Session.ID);
            m.Add("dialogId", newThread.m_ID);
            VbsMessageStack.PostMessage(ref m);
        }

        private void PostMessage_FormClosed()
        {
            // Sent only when the loop ended on a close request, not on abort.
            JsonStructure m = new JsonStructure();
            m.Add("target", "web:" + ID);
            m.Add("msg", "formClosed");
            m.Add("sessionId", Session.ID);
            VbsMessageStack.PostMessage(ref m);
        }

        private void HandleCloseRequested()
        {
            ErrorDisplay.ShowInfo("Thread " + ID + " close requested.");
            Object canClose = m_AppForm.InvokeModuleMemberByName("QueryCloseEnabled", null, false);
            // Only an explicit false from the form vetoes closing; null or any non-bool result
            // lets it close.
            if ((canClose is bool) && !(bool)canClose) return;
            ClosePage();
        }

        public bool RunModal(int FormNumber, Object Parameters)
        {   
            // Blocks this worker's thread until the modal's loop ends. Returns false only when the
            // form module cannot be made, and true however the modal ended.
            if (m_ModalChilds == null) m_ModalChilds = new List<CSessionThreadModal>();
            // An empty title lets createFormModule take the description from CodeUnits.
            String Title = "";
            CVbsFormModule FormModule = createFormModule(FormNumber , ref Title);
            if (FormModule == null) return false; 
            // Modals stack: the new one reports to the newest open modal, or to this worker's page
            // when none is open.
            String parentID = (m_ModalChilds.Count > 0) ? m_ModalChilds[m_ModalChilds.Count - 1].ID : ID; 
            CSessionThreadModal Modal = new CSessionThreadModal(this , parentID);
            m_ModalChilds.Add(Modal);
            Modal.Run(FormModule, Title, Parameters);
            m_ModalChilds.Remove(Modal);
            return true;
        }
        public int RunPopup(CVbsPopupMenuParameters Parameters)
        {
            // The popup reads and posts through the page of the newest modal, or through this
            // worker's page.
            String parentID = ((m_ModalChilds != null) && (m_ModalChilds.Count > 0))    ?    m_ModalChilds[m_ModalChilds.Count - 1].ID    :    ID ; 
            CSessionThreadPopup Popup = new CSessionThreadPopup(this , parentID);
            Popup.Run(Parameters);
            // Holds the chosen value, or whatever the caller set if the worker was aborted before
            // a choice arrived.
            return Parameters.m_Result;
        }
        private CVbsFormModule createFormModule(int FormNumber , ref String paramTitle)
        {
            CCodeUnits recCodeUnit = new CCodeUnits(Database.CreateRecord("CodeUnits"));
            // CodeUnits keys are six characters, right-aligned: form 85 is looked up as four
            // spaces followed by 85.
            if (!recCodeUnit.FindFirst(FormNumber.ToString().PadLeft(6) , 6))
            {
                ErrorDisplay.Show("Table CodeUnits contains no record with Nr == " + FormNumber.ToString() + ".");
                return null;
            }
            CVbsFormModule VbsFormModule = FormInstance.CreateInstance(FormNumber , BSH);
            if (VbsFormModule == null)
            {
                // A missing instance is reported but still returned as null, after the title has
                // been filled in.
                String msg = "A dialog of type 300 " + FormNumber.ToString() + " cannot be created.";
                String method = "craftsWebViewClient.craftsWebViewBsh.CreateForm";
                ErrorDisplay.Show(msg , method);
            }
            // Only an empty title is replaced, so a title passed in by the caller is kept.
            if (String.IsNullOrEmpty(paramTitle)) paramTitle = recCodeUnit.m_Descr;
            return VbsFormModule;
        }
    }

    /// <summary>
    /// A modal dialog with its own message target, run on the parent worker's thread; it ends on a
    /// close request or when the parent worker is aborted.
    /// </summary>
    internal class CSessionThreadModal : ICraftsFormSite
    {
        CSessionThread      m_Thread        = null;
        String              m_ID            = null;
        String              m_ParentID      = null;
        bool                m_CloseRequested = false;
        ICraftsForm         m_AppForm       = null;

        public String ID
        {
            get { return m_ID; }
        }
        String ParentID
        {
            get { return m_ParentID; }
        }

        internal CSessionThreadModal(CSessionThread paramThread, String paramParentID)
        {
            m_Thread = paramThread;
            m_ID = "{" + Guid.NewGuid().ToString() + "}";
            m_ParentID = paramParentID;
            ErrorDisplay.ShowInfo("Modal " + ID + " is being prepared.");
        }
        public ICraftsForm AppForm
        {
            get { return m_AppForm; }
        }
        public void ClosePage()
        {
            m_CloseRequested = true;
        }
        public void CloseModalPage()
        {
            ClosePage();
        }

        #region ICraftsFormSite implementation

        internal void Run(CVbsFormModule FormModule, String Title, Object Parameters)
        {
            // --- create app form instance ---
            m_AppForm = new CraftsFormHelper(FormModule, Parameters, this, ID, Title);
            // Registered after the form object exists and before modalBegin is posted to the
            // parent page.
            VbsMessageStack.RegisterTarget(ID);
            // --- start message loop ---
            PostMessage_ModalBegin();
            ErrorDisplay.ShowInfo("Modal " + ID + " start of message loop.");
            while (!m_Thread.Aborted && !m_CloseRequested)
            {
                JsonStructure msg = VbsMessageStack.GetAppMessage(ID);
                if (msg != null)
                {
                    String m = msg.GetString("msg");
                    MessageLog.Append(GetType().Name, m , msg);
                    // Unlike the main loop, webSiteClosing has no case here and goes to the form.
                    if (m == "closeRequested") HandleCloseRequested();
                    else                       m_AppForm.HandleMessage(msg);

                }
                else Thread.Sleep(10);
            }
            ErrorDisplay.ShowInfo("Modal " + ID + " end of message loop.");

            // --- close form instance ---
            m_AppForm.CallOnExit();

            // --- clean up ---
            PostMessage_ModalEnd();
            // modalEnd is posted before the target is unregistered, with no wait for queued
            // messages as the main worker has.
            VbsMessageStack.UnregisterTarget(ID);
            m_AppForm = null;
            ErrorDisplay.ShowInfo("Modal " + ID + " is finished.");
        }
        private void PostMessage_ModalBegin()
        {
            JsonStructure m = new JsonStructure();
            m.Add("target", "web:" + ParentID);
            m.Add("msg", "modalBegin");
            m.Add("dialogId", ID);
            VbsMessageStack.PostMessage(ref m);
        }
        private void PostMessage_ModalEnd()
        {
            JsonStructure m = new JsonStructure();
            m.Add("target", "web:" + ParentID);
            m.Add("msg", "modalEnd");
            m.Add("dialogId", ID);
            VbsMessageStack.PostMessage(ref m);
        }
        #endregion

        private void HandleCloseRequested()
        {
            ErrorDisplay.ShowInfo("Modal " + ID + " close requested.");
            Object canClose = m_AppForm.InvokeModuleMemberByName("QueryCloseEnabled" , null , false );
            if ((canClose is bool) && !(bool)canClose) return;
            CloseModalPage();
        }
    }

    /// <summary>
    /// A popup menu shown on an existing page: it has no target of its own and reads the messages
    /// addressed to that page.
    /// </summary>
    internal class CSessionThreadPopup
    {
        CSessionThread m_Thread   = null;
        String         m_dialogID = null;

        public String dialogID
        {
            get { return m_dialogID; }
        }
        internal CSessionThreadPopup(CSessionThread paramThread, String paramDialogID)
        {
            m_Thread = paramThread;
            m_dialogID = paramDialogID;
            ErrorDisplay.ShowInfo("Popup at " + dialogID + " is being prepared.");
        }
        internal void Run(CVbsPopupMenuParameters Parameters)
        {
            PostMessage_PopupBegin(Parameters.m_bsOptions);
            bool wait = true;
            // Ends on the first onPopupMenuChoice or on the parent worker's abort; any other
            // message read in between is consumed and dropped.
            while (wait && !m_Thread.Aborted)
            {
                JsonStructure msg = VbsMessageStack.GetAppMessage(dialogID);
                if (msg != null)
                {
                    String m = msg.GetString("msg");
                    if (m == "onPopupMenuChoice")
                    {
                        // The choice string is converted with StringToInt and stored in the
                        // caller's parameters object.
                        Parameters.m_Result = craftsMgtTools.StringToInt(msg.GetString("choice"));
                        wait = false;
                    }  
                }
                else Thread.Sleep(10);
            }

            // --- clean up ---
            PostMessage_PopupEnd();
        }
        private void PostMessage_PopupBegin(String optionString)
        {
            JsonStructure m = new JsonStructure();
            m.Add("target", "web:" + dialogID);
            m.Add("msg", "popupBegin");
            m.Add("optionString", optionString);
            VbsMessageStack.PostMessage(ref m);
        }
        private void PostMessage_PopupEnd()
        {
            JsonStructure m = new JsonStructure();
            m.Add("target", "web:" + dialogID);
            m.Add("msg", "popupEnd");
            VbsMessageStack.PostMessage(ref m);
        }

    }
}
