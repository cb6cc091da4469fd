/*
 * Represents one logged-in user of the service and owns the workers that each run a form.
 * CService.CreateSession builds it; Start then checks the credentials against the Benutzer table
 * and creates the worker list that CreateThread requires. Each worker that ends normally removes
 * itself through RemoveThread, and removing the last one closes the session, which takes it out of
 * the service. The overridden properties pass the user, the client and the service settings on to
 * the base class.
 */
using System;
using System.Collections.Generic;
using craftsBase.Client;
using craftsBase.Message;
using saRecordLib;
using craftsMgt;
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
    public class CSession : CVbsSessionData
    {
        CService           m_Service     = null;
        String             m_ID          = null;
        List<CSessionThread> m_Threads       = null;
        String             m_userName    = null;
        String             m_clientId    = null;
        public CService Service
        {
            get { return m_Service; }
        }
        public String ID
        {
            get { return m_ID; }
        }
        public bool IsInactive
        {
            // True before Start and whenever the last worker has been removed.
            get { return (m_Threads == null)  ||  (m_Threads.Count < 1);  }
        }
        internal CSession(CService paramService) : base()
        {
            m_Service = paramService;
            // The ID is a GUID in braces, unique for each session.
            m_ID = "{" + Guid.NewGuid().ToString() + "}";
        }
        /// <summary>
        /// Returns true only when the given password matches the stored web password (hashed or encrypted).
        /// Workers can be created only after this has been called.
        /// </summary>
        public bool Start(String User, String Pwd, String clientId)
        {
            // The worker list is created here, before the database and credential checks.
            m_Threads = new List<CSessionThread>();
            // User must not be null. The name is kept trimmed and upper-cased, while the record
            // lookup below uses User as given.
            m_userName = User.Trim().ToUpperInvariant();
            m_clientId = clientId;
            IsaDb22Env Database = Service.OpenDatabase();
            if (Database == null)
            {
                ErrorDisplay.Show("Service.OpenDatabase() == null");
                return false;
            }
            CTalbeto_Benutzer recUser = new CTalbeto_Benutzer(Database.CreateRecord("Benutzer"));
            if (recUser.innerRecord == null)
            {
                ErrorDisplay.Show("recUser.innerRecord == null");
                Database.Close();
                return false;
            }
            // An unknown user leaves the stored password empty, so the check below compares
            // against the empty string.
            String WebPwd = recUser.FindFirst(CVbsBase.KeyStr(User, 20) , 20 ) ? recUser.m_WebPwd : "";
            // The login name, padded to 16 with spaces turned into 'x', is the key with which form 113
            // encrypted passwords stored before they were hashed.
            String LogName = CVbsBase.KeyStr(recUser.m_LogName , 16).Replace(' ' , 'x');
            // The connection is closed before comparing, because only the two strings already read
            // are needed.
            Database.Close();
            // The stored password is a salted hash (form 113) or, stored before that, the encrypted
            // password; plain text is never stored or compared.
            if (new craftsMgtPublicTools().VerifyPassword(Pwd , WebPwd) || WebPwd == new craftsMgtPublicTools().EncryptString(Pwd , LogName , null))
            {
                ErrorDisplay.ShowInfo("Session " + ID + " wurde gestartet."); 
                return true;
            }
            else
            {
                return false;
            }
        }
        public  CSessionThread CreateThread(int FormNumber , String Title , CVbsDialogParameters VbsParameters)
        {
            // Returns null before Start and when the worker's start reports failure.
            if (m_Threads == null) return null; // not started
            // Form 0 stands for the configured start form. With the default "85;Startseite" this
            // gives form 85, title Startseite and no dialog parameters. The setting must contain a
            // ';', or indexing s[1] fails.
            if (FormNumber == 0)
            {
                String[] s = Service.GetProfileValue("StartForm").Split(';');
                FormNumber = craftsMgtTools.StringToInt(s[0]);
                Title = s[1];
                VbsParameters = null;
            }
            CSessionThread Thread = new CSessionThread(this , FormNumber , Title , VbsParameters);
            // Added before Start so that a worker failing early in Main finds itself in the list
            // when it calls RemoveThread from its own thread.
            m_Threads.Add(Thread);
            if (!Thread.Start())
            {
                RemoveThread(Thread);
                return null;
            }
            return Thread;
        }
        public void RemoveThread(CSessionThread thr)
        {
            if ((m_Threads != null) && (m_Threads.Contains(thr)))
            {
                m_Threads.Remove(thr);
                ErrorDisplay.ShowInfo("Thread " + thr.ID + " wurde entfernt.");
            }
            // Runs even when thr was not in the list. When no worker remains the session closes,
            // which aborts nothing and removes the session from the service.
            if (IsInactive) Close();
        }
        /// <summary>
        /// Only sets each worker's abort flag; their loops end on their own threads, and aborted
        /// workers do not remove themselves from the list.
        /// </summary>
        public  void Abort()
        {
            ErrorDisplay.ShowInfo("Abort Session Begin " + ID);
            if (m_Threads != null) foreach(CSessionThread Thread in m_Threads)  Thread.Abort();
            ErrorDisplay.ShowInfo("Abort Session End " + ID);
        }
        public  void Close()
        {
            Abort();
            // After this the service no longer lists the session; its worker list stays as it was.
            m_Service.RemoveSession(this);
        }

        public override String sqlConnectString
        {
            // Each read decrypts the service setting anew.
            get { return Service.SqlConnectString; }
        }
        public override String userName
        {
            get { return m_userName; }
        }

        public override String clientId
        {
            get { return m_clientId; }
        }

        public override String configName
        {
            get { return Service.Name; }
        }

        public override String workDir
        {
            get { return Service.WorkFolder; }
        }

        public override String tempPath
        {
            get { return Service.tempPath; }
        }

        public override String tempPrefix
        {
            get { return Service.tempPrefix;  }
        }

    }
}    
