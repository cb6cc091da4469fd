/*
 * Builds semicolon-separated lists of dialog pages from DlgPagesNames records for a form, a
 * subtype and a view. CalcFormPageTitles returns name=title pairs for subtype 0 and view 0.
 * CalcDlgPages returns the names of pages whose listed tables exist and whose listed rights the
 * user has. Those lists are kept in a static XML tree so each combination is computed only once.
 */
using System.Linq;
using System.Text;
using craftsBase.Modules;
using craftsBase.Client;

using craftsMgt;
using craftsMgt.Database;
using saXmlHtmlParser.Xml;

namespace calriDex.Revised
{
    public class DlgPageMap : CDalriRio
    {
        /// <summary>
        /// The cache is static, so every DlgPageMap instance shares it. Nothing here clears it, so
        /// a computed list keeps being returned even if tables or rights change later.
        /// </summary>
        private static IsaXmlItem xDlgPageMap = null;

        public DlgPageMap(CVbsFormModule Form)
        : base(Form)
        {
        }

        // public overrides

        public override void DalriRioMain()
        {
        }

        public override void OnInit()
        {

        }

        public override void OnDestroy()
        {

        }

        // public methods

        public string CalcFormPageTitles(int nForm)
        {
            StringBuilder sb = new StringBuilder();

            CDlgPagesNames rec = Create_DlgPagesNames();
            // Searches by the six-character form number alone. The loop stops at the first record
            // for another form or with a nonzero subtype or view. This means only the leading run
            // of subtype 0, view 0 records is read.
            rec.FindFirst(SYSTEM.FormatLong(nForm, 6), 6);
            while (rec.Recno != 0 && rec.m_DlgNr == nForm && rec.m_SubType == 0 && rec.m_View == 0)
            {
                if (rec.m_PageName != "" && rec.m_PageTitle != "")
                {
                    // Records missing either a name or a title are skipped. Output looks like
                    // "Kopf=Kopfdaten;Pos=Positionen;" with a trailing semicolon.
                    sb.Append(rec.m_PageName + "=" + rec.m_PageTitle + ";");
                }
                rec.GoNext();
            }

            return sb.ToString();
        }

        public string CalcDlgPages(int nForm, int nSubType, int nView)
        {
            if (xDlgPageMap == null)
            {
                xDlgPageMap = new CsaXmlItem();
                xDlgPageMap.Name = "Root";
            }

            // Key example: nForm 12, nSubType 0, nView 1 gives the node "Form12" with the child
            // "Pages_0_1".
            string bsKeyForm = "Form" + CStr(nForm);
            IsaXmlItem xForm = xDlgPageMap.FindItemName(bsKeyForm);
            if (xForm == null)
            {
                xForm = xDlgPageMap.AddStructure(bsKeyForm);
            }

            string bsKeyPages = "Pages_" + CStr(nSubType) + "_" + CStr(nView);
            IsaXmlItem xPages = xForm.FindItemName(bsKeyPages);
            if (xPages == null)
            {
                xPages = xForm.AddStructure(bsKeyPages);

                // The list is computed only when the child node is first created. Later calls
                // return the stored string, even when it is empty.
                xPages.Data = DoCalcDlgPages(nForm, nSubType, nView);
            }

            return xPages.DataAsString;
        }

        private string DoCalcDlgPages(int nForm, int nSubType, int nView)
        {
            StringBuilder sb = new StringBuilder();

            // The key is form (6), subtype (4) and view (4), and its full length is passed to
            // FindFirst, so all three parts must match.
            string bsFilter = SYSTEM.FormatLong(nForm, 6) + SYSTEM.FormatLong(nSubType, 4) + SYSTEM.FormatLong(nView, 4);
            CDlgPagesNames rec = Create_DlgPagesNames();
            rec.FindFirst(bsFilter, Len(bsFilter));
            while (rec.Recno != 0 && rec.m_DlgNr == nForm && rec.m_SubType == nSubType && rec.m_View == nView)
            {
                if (!rec.m_Hidden)
                {
                    bool fShow = true;

                    // test tables
                    int iPart = 0;
                    string bsPart;
                    bsPart = SYSTEM.Token(rec.m_TestTables, iPart, ASC(";"));
                    // SYSTEM.Token reads the semicolon-separated parts by index. The loop ends at
                    // the first empty part, so in "A;;B" table B is never tested. A single failing
                    // table hides the page, but the loop still checks the rest.
                    while (!string.IsNullOrEmpty(bsPart))
                    {
                        if (!BSH.TestTable(bsPart))
                        {
                            fShow = false;
                        }
                        iPart++;

                        bsPart = SYSTEM.Token(rec.m_TestTables, iPart, ASC(";"));
                    }
                    // test rights
                    iPart = 0;
                    // Rights work like tables: every right listed must pass BSH.Main.TestRight,
                    // and the loop also stops at the first empty part.
                    bsPart = SYSTEM.Token(rec.m_TestRights, iPart, ASC(";"));
                    while (!string.IsNullOrEmpty(bsPart))
                    {
                        if (!BSH.Main.TestRight(bsPart))
                        {
                            fShow = false;
                        }
                        iPart++;

                        bsPart = SYSTEM.Token(rec.m_TestRights, iPart, ASC(";"));
                    }

                    if (fShow)
                    {
                        // Visible page names are appended as "Name;", so the result carries a
                        // trailing semicolon or is "" if no page qualifies.
                        sb.Append(rec.m_PageName + ";");
                    }
                }
                rec.GoNext();
            }

            return sb.ToString();
        }

        public bool DialogSeitenVerwalten(int nDlgNr, int nSubType, int nView)
        {
            Confirm("", "TODO: DlgPageMap.DialogSeitenVerwalten");

            return false;
        }
    }
}
