/*
 * Wraps a System.Timers.Timer so the control raises OnClick each time the interval elapses; it has
 * no client element, so its web view overrides do nothing and Visible and Enabled always read
 * false. m_TimerIsRunning records whether Start was called, which lets Stop and SetIntervall stop
 * only a running timer. After SetIntervall the timer stays stopped until Start is called again.
 * OnClick runs on the timer's own thread, since no SynchronizingObject is set.
 */
using craftsBase.Interfaces;
using saXmlHtmlParser.Json;
using System.Timers;

namespace craftsClientBase
{
    public class CVbsTimerControl : craftsControlBase, IVbsTimerControl
    {
        private bool m_TimerIsRunning;
        private Timer m_Timer = new Timer();

        public CVbsTimerControl(string bsName)
        {
            m_name = bsName;
            m_Timer.Elapsed += HandleTimerElapsed;
        }

        /// <summary>
        /// The finalizer stops a running timer so Elapsed stops firing once the control is
        /// collected.
        /// </summary>
        ~CVbsTimerControl()
        {
            Stop();
        }

        public event __OnClickHandler__ OnClick;

        private void HandleTimerElapsed(object sender, ElapsedEventArgs e)
        {
            if(OnClick != null)
                OnClick();
        }

        public bool TabStop { get; set; }

        /// <summary>
        /// Value in milliseconds; System.Timers.Timer throws for zero or less. A running timer is
        /// stopped and must be restarted with Start.
        /// </summary>
        public void SetIntervall(int n)
        {
            if(m_TimerIsRunning)
            {
                m_Timer.Stop();
                m_TimerIsRunning = false;
            }

            m_Timer.Interval = n;
        }

        /// <summary>
        /// Stopping before starting restarts the countdown from a full interval; with the default
        /// AutoReset the timer keeps firing until Stop.
        /// </summary>
        public void Start()
        {
            if(m_TimerIsRunning)
                m_Timer.Stop();

            m_Timer.Start();
            m_TimerIsRunning = true;
        }

        public void Stop()
        {
            if(m_TimerIsRunning)
            {
                m_Timer.Stop();
                m_TimerIsRunning = false;
            }
        }

        public int x { get; set; }
        public int y { get; set; }
        public int cx { get; set; }
        public int cy { get; set; }

        /// <summary>
        /// Always false, and assignments are ignored.
        /// </summary>
        public bool Visible
        {
            get { return false; }
            set { }
        }

        public bool Enabled
        {
            get { return false; }
            set { }
        }

        public string Text { get; set; }
        public craftsInputType InputType { get { return craftsInputType.TIMER; } set {} }

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;
        public override string typeName      { get { return "timerControl"; } }

        /*************************************************
        * 
        * Crafts Ui control functions overrides
        * 
       *************************************************/
        public override ICraftsControl CraftsControl { get { return this; } }
    
        /// <summary>
        /// Report success without contacting the client, since nothing is shown there.
        /// </summary>
        public override bool AddToWebView() { return true; }
        public override bool UpdateWebView() { return true; }
        public override bool HandleMessage(string msgName, JsonStructure msgParams) { return false; }    
        public override void SetFocus(bool bFocus) {}
        public override void UpdateContent() {}
        
    }   // of class CVbsTimerControl

}
