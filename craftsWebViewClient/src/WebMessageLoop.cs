/*
 * Polls the shared message stack every 200 ms for web messages queued under one target name and
 * hands them to the site. The Windows Forms timer runs each poll on the UI thread. A tick reads
 * until the stack returns null, collects everything into one JSON array and makes a single
 * ForwardWebMessages call, or no call when nothing was queued.
 */
using craftsBase.Message;

using saXmlHtmlParser.Json;
using System;
using System.Windows.Forms;

namespace craftsWebViewClient
{
    internal class WebMessageLoop
    {
        private string m_TargetName;
        private IWebMessageLoopSite m_Site;

        public WebMessageLoop(string TargetName, IWebMessageLoopSite Site)
        {
            m_TargetName = TargetName;
            m_Site = Site;

            var m_MsgTimer = new System.Windows.Forms.Timer();
            m_MsgTimer.Tick += M_MsgTimer_Tick;
            m_MsgTimer.Interval = 200;
            m_MsgTimer.Start();
        }

        /// <summary>
        /// The timer is stopped while draining and forwarding, so no tick can run inside a forward
        /// that is slow or pumps messages. Restarting it puts the next poll a full interval after
        /// this one ends.
        /// </summary>
        private void M_MsgTimer_Tick(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Timer)sender).Stop();

            // Ermittelt die aktuell abgelegten Meldungen.
            // -------------------------------------------------------------------------
            var m_JsonMessage = VbsMessageStack.GetWebMessage(m_TargetName);
            if (m_JsonMessage != null)
            {
                // Es wurden mehrere Nachrichten für diese Seite abgelegt und werden nun alle in einer sendet   
                var m_JsonMessages = new JsonArray();

                while (m_JsonMessage != null)
                {
                    m_JsonMessages.Add(m_JsonMessage);
                    m_JsonMessage = VbsMessageStack.GetWebMessage(m_TargetName);
                }
                // The array is passed by reference, but this loop makes no further use of it after
                // the call.
                m_Site.ForwardWebMessages(ref m_JsonMessages);
            }
            // -----------------------------------------------------------------------

            ((System.Windows.Forms.Timer)sender).Start();
        }
    }
}
