/*
 * Shows a waiting page while an IDS request fetches its basket, polling once a second until the
 * response arrives. OnInit takes the request from the form parameter. OnSelect_Page1001 activates
 * the page, starts timer control 2005, opens the prepared URL and starts a worker thread with
 * execution disabled. Each timer tick stops the timer, raises m_Counter, posts UpdateCounter to
 * refresh the shown values, and then either posts OnBasketReceived, which closes the form, or
 * restarts the timer. OnExit stops the thread, and the cancel button closes the form the same way
 * a received basket does.
 */
using System;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsBase;
using craftsMgt;
using craftsMgt.Database;
using saXmlHtmlParser;
using saPdfLib;
using saRecordLib;
using craftsReport;

namespace dalririo.translated {
    public class fm000088_code : CVbsFormModule {

        // Anfrage für IDS-Gruppe (aufgerufen als Modal)
        private craftsMgtIDSRequest m_idsRequest;

        // Wartet auf Response
        private craftsMgtIDSFormThread m_Thread;

        // Zähler von wie oft die Basket-Response geprüft wurde
        private int m_Counter;

        public fm000088_code(CVbsBsh param_Bsh) : base(param_Bsh) {
        }

        //==============================================================================
        // Allgemeine [Event]-Routinen
        //==============================================================================

        public override void DalriRioMain()
        {
            // Sets the form up to show the subform instead of the grid, with one page titled for
            // Page1001, the same name that CreateSubFormByName and GetAutoDlgPages use.
            base.FORM.Profile = @"..\VBS\FM000088.ini";
            base.FORM.SubFormVisible = true;
            base.FORM.GridVisible = false;
            base.FORM.ToolSpace = 2;
            base.FORM.PageTitles = "Page1001=IDS Anfrage;";
        }

        public override int GetFormNo() => 88;

        public override void OnInit()
        {
        if (base.FORM.ParamExists) {
        // The cast expects the caller to pass a craftsMgtIDSRequest. Without a parameter,
        // m_idsRequest stays null and CloseMySelf closes the form instead of ending a modal loop.
        m_idsRequest = (craftsMgtIDSRequest)(object)base.FORM.PARAM;
        }
        base.FORM.DlgPages = "(auto)";
        }

        public override void OnExit()
        {
        // Detaches the subform first and then stops the polling thread. Clearing m_Thread means a
        // second OnExit finds null and stops nothing.
        base.FORM.SetSubForm("", 0);

        if (m_Thread != null) {
        m_Thread.Stop();
        m_Thread = null;
        }
        }

        public override ICraftsSubForm CreateSubFormByName(string bsName) {
            // Page1001 is the only page this form builds; any other name gives null.
            if (bsName == "Page1001") return CreateSubForm_Page1001();
            return null;
        }

        public override string GetAutoDlgPages() {
            return "Page1001;";
        }

        /// <summary>
        /// Refreshes the wait-time and query fields (2002, 2003). It runs as the UpdateCounter
        /// event that every timer tick posts.
        /// </summary>
        public void UpdateCounter() {
            base.FORM.SubForm.UpdateItem(2002);
            base.FORM.SubForm.UpdateItem(2003);
        }

        // BSH: Meldung vom Wartezyklus

        public void OnBasketReceived() {
            // Reached through the event that the timer tick posts once ReceiveBasketOK is true.
            CloseMySelf();
        }

        // Formular schließen

        private void CloseMySelf() {
            // A request passed as a parameter means the form was opened modally, so the modal loop
            // is ended; otherwise the form window is closed.
            if (m_idsRequest != null) {
                base.FORM.EndModal();
            } else {
                base.FORM.Close();
            }
        }

        // Einstiegspunkt Abfrage starten

        public void OnSelect_Page1001() {
            // Activates the page built by CreateSubForm_Page1001 and refreshes its controls, so
            // the timer control 2005 fetched next belongs to this page.
            base.FORM.SetSubForm("Page1001", 0);
            base.FORM.SubForm.UpdateControls();

            // Zeitgeber einstellen
            ICraftsSubForm cs;
            IVbsTimerControl tc;
            cs = base.FORM.SubForm;
            // The timer starts before the request is prepared, so polling runs even when no URL
            // comes back. Each tick is handled by OnClick_Page1001_C2005.
            tc = cs.GetTimerControl(2005);
            tc.SetIntervall(1000); // jede Sekunde
            tc.Start();

            // Sofort Abfrage starten, wenn Web-URL vorhanden
            string head;
            // PrepareExecute returns the URL to open. An empty or null result skips both the
            // hyperlink and the thread, which leaves only the timer polling ReceiveBasketOK.
            head = m_idsRequest.PrepareExecute();
            if (!string.IsNullOrEmpty(head)) {
                base.BSH.OpenHyperLink(this, head, true, true);

                // Thread für Verarbeitung mit NICHT AKTIV
                m_Thread = new craftsMgtIDSFormThread(m_idsRequest);
                m_Thread.DisableExecute = true;
                // Kept in m_Thread so that OnExit can stop it.
                m_Thread.Start();
            }
        }

        //==============================================================================
        // Subform: Page1001
        //==============================================================================

        private ICraftsSubForm CreateSubForm_Page1001() {
            ICraftsSubForm f;
            IVbsGroupbox g1;
            IVbsStatic s1;
            IVbsStatic s2;
            IVbsStatic s3;
            IVbsEdit e1;
            IVbsEdit e2;
            IVbsEdit e3;
            IVbsPushButton b1;
            IVbsTimerControl t1;
            // Adds the controls in a fixed order: group box, three labels, three edit fields, the
            // cancel button and the hidden timer. The numbers in the control names match the ids
            // that GetTimerControl(2005) and UpdateItem(2002/2003) look up.
            f = base.FORM.Create_SubForm("Page1001");
            g1 = Create_Page1001_IVbsGroupbox_1001(); f.AddControl(g1);
            s1 = Create_Page1001_IVbsStatic_1002(); f.AddControl(s1);
            s2 = Create_Page1001_IVbsStatic_1003(); f.AddControl(s2);
            s3 = Create_Page1001_IVbsStatic_1004(); f.AddControl(s3);
            e1 = Create_Page1001_IVbsEdit_2001(); f.AddControl(e1);
            e2 = Create_Page1001_IVbsEdit_2002(); f.AddControl(e2);
            e3 = Create_Page1001_IVbsEdit_2003(); f.AddControl(e3);
            b1 = Create_Page1001_IVbsPushButton_2004(); f.AddControl(b1);
            t1 = Create_Page1001_IVbsTimerControl_2005(); f.AddControl(t1);
            return f;
        }

        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001() {
            IVbsGroupbox g;
            g = base.FORM.Create_IVbsGroupbox("C1001");
            g.Text = "Auf IDS-Anfrage warten...";
            g.x = 2;
            g.y = 2;
            g.cx = -2;
            g.cy = 58;
            g.Visible = true;
            g.Enabled = true;
            return g;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1002() {
            IVbsStatic s;
            s = base.FORM.Create_IVbsStatic("C1002");
            s.Text = "Antwort URI";
            s.x = 8;
            s.y = 16;
            s.cx = 40;
            s.cy = 8;
            s.Visible = true;
            s.Enabled = true;
            s.InputType = craftsInputType.Static;
            return s;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1003() {
            IVbsStatic s;
            s = base.FORM.Create_IVbsStatic("C1003");
            s.Text = "Wartezeit";
            s.x = 8;
            s.y = 30;
            s.cx = 40;
            s.cy = 8;
            s.Visible = true;
            s.Enabled = true;
            s.InputType = craftsInputType.Static;
            return s;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1004() {
            IVbsStatic s;
            s = base.FORM.Create_IVbsStatic("C1004");
            s.Text = "Abfragen";
            s.x = 8;
            s.y = 44;
            s.cx = 40;
            s.cy = 8;
            s.Visible = true;
            s.Enabled = true;
            s.InputType = craftsInputType.Static;
            return s;
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2001() {
            IVbsEdit e;
            e = base.FORM.Create_IVbsEdit("C2001");
            e.Text = "Antwort URI";
            e.x = 50;
            e.y = 14;
            e.cx = -8;
            e.cy = 12;
            e.Visible = true;
            e.Enabled = true;
            e.TabStop = true;
            e.BackColor = 12632256;
            // The field shows whatever ReceiveBasketURI holds each time the control asks for its
            // value.
            e.OnGetSource += Source_Page1001_C2001;
            return e;
        }

        private Object Source_Page1001_C2001() {
            return m_idsRequest.ReceiveBasketURI;
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2002() {
            IVbsEdit e;
            e = base.FORM.Create_IVbsEdit("C2002");
            e.Text = "Wartezeit";
            e.x = 50;
            e.y = 28;
            e.cx = 30;
            e.cy = 12;
            e.Visible = true;
            e.Enabled = true;
            e.TabStop = true;
            e.BackColor = 12632256;
            e.OnGetSource += Source_Page1001_C2002;
            return e;
        }

        private Object Source_Page1001_C2002() {
            // Returned as text, so the field reads 0, 1, 2 … as ticks pass, about one per second
            // while the timer runs.
            return m_Counter.ToString();
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2003() {
            IVbsEdit e;
            e = base.FORM.Create_IVbsEdit("C2003");
            e.Text = "Abfragen";
            e.x = 50;
            e.y = 42;
            e.cx = 30;
            e.cy = 12;
            e.Visible = true;
            e.Enabled = true;
            e.TabStop = true;
            e.BackColor = 12632256;
            e.OnGetSource += Source_Page1001_C2003;
            return e;
        }

        private Object Source_Page1001_C2003() {
            return "";
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2004() {
            IVbsPushButton b;
            b = base.FORM.Create_IVbsPushButton("C2004");
            b.Text = "Abbrechen";
            b.x = -48;
            b.y = 62;
            b.cx = 46;
            b.cy = 14;
            b.Visible = true;
            b.Enabled = true;
            b.TabStop = true;
            // Cancel takes the same close path as a received basket, so a modal caller gets
            // EndModal in both cases.
            b.OnClick += CloseMySelf;
            return b;
        }

        private IVbsTimerControl Create_Page1001_IVbsTimerControl_2005() {
            IVbsTimerControl t;
            t = base.FORM.Create_IVbsTimerControl("C2005");
            t.Text = "Zeitgeber";
            t.x = 32;
            t.y = 16;
            t.cx = 46;
            t.cy = 14;
            // The timer is an invisible control, and its OnClick handler serves as the tick event.
            t.Visible = false;
            t.Enabled = true;
            t.TabStop = false;
            t.OnClick += OnClick_Page1001_C2005;
            return t;
        }

        /// <summary>
        /// Handles one timer tick. The timer is stopped first so no tick starts while this one
        /// runs, and it restarts only if no basket has arrived, so polling ends at the first
        /// successful check. Example: if the basket is there at the third tick, m_Counter becomes
        /// 3, OnBasketReceived is posted and the timer stays stopped.
        /// </summary>
        private void OnClick_Page1001_C2005() {
        ICraftsSubForm cs;
        IVbsTimerControl tc;
        cs = base.FORM.SubForm;
        tc = cs.GetTimerControl(2005);
        tc.Stop();

        // den Zähler aktualisieren damit der User sieht, dass hier was geschieht
        m_Counter = m_Counter + 1;
        // BSH: sub UpdateCounter
        base.FORM.PostEvent("UpdateCounter");

        // hat der CraftsThread den Korb empfangen?
        if (m_idsRequest.ReceiveBasketOK) {
        base.FORM.PostEvent("OnBasketReceived");
        } else {
        tc.Start();
        }
        }
    }
}
