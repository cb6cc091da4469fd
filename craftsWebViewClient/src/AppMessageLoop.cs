/*
 * Polls the shared message stack every 200 ms for app messages queued under one target name and
 * passes them to the site in batches. Each tick drains the stack for that name into one JSON array
 * and calls ForwardAppMessages once. When nothing is queued, the site is not called.
 */
using craftsBase.Message;

using saXmlHtmlParser.Json;
using System;
using System.Windows.Forms;

namespace craftsWebViewClient
{
    internal class AppMessageLoop
    {
        string m_TargetName;
        IAppMessageLoopSite m_Site;
        public AppMessageLoop(string TargetName, IAppMessageLoopSite Site)
        {
            m_TargetName = TargetName;
            m_Site = Site;

            var m_MsgTimer = new System.Windows.Forms.Timer();
            m_MsgTimer.Tick += M_MsgTimer_Tick;
            m_MsgTimer.Interval = 200;
            m_MsgTimer.Start();
        }

        /// <summary>
        /// Stopping the timer during the drain stops a further tick from starting inside a forward
        /// that runs long or pumps messages. The restart counts the next 200 ms from the end of
        /// this tick.
        /// </summary>
        private void M_MsgTimer_Tick(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Timer)sender).Stop();

            // -----------------------------------------------------------------------
            var m_JsonMessage = VbsMessageStack.GetAppMessage(m_TargetName);
            if (m_JsonMessage != null)
            {
                // Es wurden mehrere Nachrichten für diese Seite abgelegt und werden nun alle in einer sendet   
                var m_JsonMessages = new JsonArray();

                while (m_JsonMessage != null)
                {
                    m_JsonMessages.Add(m_JsonMessage);
                    m_JsonMessage = VbsMessageStack.GetAppMessage(m_TargetName);
                }
                m_Site.ForwardAppMessages(ref m_JsonMessages);
            }
            // -----------------------------------------------------------------------

            ((System.Windows.Forms.Timer)sender).Start();
        }
    }
}
