/*
 * Runs a modal dialog that lets the user pick measurement headers and construction sections of one
 * document. It requires an fm004007_Parameters object whose m_BelegKey and lists the caller has
 * prepared. The Aufmass page shows two grids over BELAUFMASSE and BELBAUABSCHNITTE, and both are
 * filtered by the document key their source handlers return. On selection the records already in
 * m_AList and m_BList are marked. Accept copies the marks back into those lists, sets m_Success
 * and ends the dialog. Cancel ends it without setting the flag.
 */
using System.Linq;
using System.Windows.Forms;
using craftsBase.Modules;
using saRecordLib;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saXmlHtmlParser;
using saScriptLib = craftsMgt.saScriptLib;

namespace dalririo.translated
{
public class fm004007_code : CVbsFormModule
{
    public fm004007_code(CVbsBsh param_Bsh) : base(param_Bsh)
    {
    }

    // --------------------------------------------------------------------
    // Main
    // --------------------------------------------------------------------

    // Lokale Variablen
    private fm004007_Parameters Param
    {
        // Returns null when no parameter object exists. Otherwise it casts, and the cast throws if
        // PARAM is of another type.
        get
        {
            if ((object)(PARAM) == null)
            {
                return null;
            }
            return (fm004007_Parameters)(PARAM);
        }
    }

    // --------------------------------------------------------------------
    // Ereignis: ModuleMain
    // --------------------------------------------------------------------
    public override void DalriRioMain()
    {
        FORM.Messages = true;
        FORM.Profile = @"..\VBS\FM004007.ini";
        // The form consists only of its sub-form page. The main grid is hidden.
        FORM.SubFormVisible = true;
        FORM.GridVisible = false;
        FORM.ToolSpace = 0;
    }

    // --------------------------------------------------------------------
    // Ereignis: GetFormNo
    // --------------------------------------------------------------------
    public override int GetFormNo()
    {
        return 4007;
    }

    // --------------------------------------------------------------------
    // Ereignis: Form Init
    // --------------------------------------------------------------------
    public override void OnInit()
    {
        // Without parameters there is no document key and there are no lists to work on, so the
        // form tells the user and closes before any command is enabled.
        if (FORM.ParamExists == false)
        {
            Confirm("", @"Für dieses Formular sind Parameter erforderlich.");
            FORM.Close();
            return;
        }
        // Only Accept is enabled. OnCmdAccept checks this flag, and the Übernehmen button takes
        // its enabled state from it.
        FORM.AcceptEnabled = true;
        FORM.InsertEnabled = false;
        FORM.DeleteEnabled = false;
        FORM.SaveEnabled = false;
        FORM.PrintEnabled = false;
        FORM.DlgPages = @"(auto)";
    }

    // --------------------------------------------------------------------
    // Ereignis: Form Exit
    // --------------------------------------------------------------------
    public override void OnExit()
    {
        FORM.SetSubForm("", 0, 0);
    }

    // --------------------------------------------------------------------
    // Ereignis: Befehl: Accept
    // --------------------------------------------------------------------
    public override void OnCmdAccept()
    {
        // ------------------------------------------------------------------------
        // Sub: Prozedur: CopyMarkedList
        // ------------------------------------------------------------------------
        void CopyMarkedList(IsaGridRecord grid, saScriptLib.IsaLongList lTo)
        {
            // With no marked list, lTo keeps its previous contents. Otherwise lTo is emptied and
            // refilled, so it ends up holding exactly the current marks.
            if ((object)grid.MarkedList != null)
            {
                saScriptLib.IsaLongList lFrom = (saScriptLib.IsaLongList)grid.MarkedList;
                lTo.DropAll();
                for (int i = 1; i <= lFrom.Count; i += 1)
                {
                    // Positions are zero-based while i counts from 1. With three marked records, i
                    // runs from 1 to 3 and CurrPos from 0 to 2.
                    lFrom.CurrPos=(i - 1);
                    lTo.Append(lFrom.Value);
                }
            }
        }

        if (FORM.AcceptEnabled)
        {
            // Grid 2001 lists the measurement headers and grid 2002 the sections, matching the two
            // lists that InitList fills.
            CopyMarkedList(GetSubFormGrid(2001), Param.m_AList);
            CopyMarkedList(GetSubFormGrid(2002), Param.m_BList);
            // The flag is set before EndModal so that the caller can tell acceptance apart from
            // cancelling.
            Param.m_Success = true;
            FORM.EndModal();
        }
    }

    // --------------------------------------------------------------------
    // Auto-Page
    // --------------------------------------------------------------------
    public override string GetAutoDlgPages()
    {
        return @"Aufmass;";
    }
    public override ICraftsSubForm CreateSubFormByName(string bsName)
    {
        if (bsName == @"Aufmass")
        {
            return CreateSubForm_Aufmass();
        }
        return null;
    }
    /// <summary>
    /// Shows the Aufmass page and marks every record number already in the parameter lists, so the
    /// grids open with the caller's selection.
    /// </summary>
    public void OnSelect_Aufmass()
    {
        // ------------------------------------------------------------------------
        // Sub: Prozedur: UpdateGrid
        // ------------------------------------------------------------------------
        void UpdateGrid(IsaGridRecord mGrid, saScriptLib.IsaLongList mList)
        {
            for (int i = 1; i <= mList.Count; i += 1)
            {
                mList.CurrPos=(i - 1);
                mGrid.SetRecordMarked(mList.Value, true);
            }
        }

        FORM.SetSubForm("Aufmass", 0, 0);
        UpdateGrid(GetSubFormGrid(2001), Param.m_AList);
        UpdateGrid(GetSubFormGrid(2002), Param.m_BList);
        FORM.SubForm.UpdateControls();
    }
    private ICraftsSubForm CreateSubForm_Aufmass()
    {
        ICraftsSubForm m_SfPage = FORM.Create_SubForm("Aufmass");
        // A key filter length of 18 together with Source_Aufmass_C2001 returning m_BelegKey limits
        // the grid to this document's headers.
        IVbsSubFormGrid m_SfGrid2001 = FORM.Create_IVbsSubFormGrid("C2001", 2, 2, 160, -18, @"..\VBS\FM004007.INI;Aufmass;C2001;");
        m_SfGrid2001.TableName = "BELAUFMASSE";
        m_SfGrid2001.CurrentKey = 0;
        m_SfGrid2001.KeyFilterLen = 18;
        // The insert and delete handlers return false, so the grids only allow selecting, not
        // changing rows.
        m_SfGrid2001.OnInsert += OnInsert_Aufmass_C2001;
        m_SfGrid2001.OnDelete += OnDelete_Aufmass_C2001;
        m_SfGrid2001.OnGetSource += Source_Aufmass_C2001;
        m_SfGrid2001.OnAfterInit();
        m_SfPage.AddControl(m_SfGrid2001);
        IVbsSubFormGrid m_SfGrid2002 = FORM.Create_IVbsSubFormGrid("C2002", 164, 2, -2, -18, @"..\VBS\FM004007.INI;Aufmass;C2002;");
        m_SfGrid2002.TableName = "BELBAUABSCHNITTE";
        m_SfGrid2002.CurrentKey = 0;
        m_SfGrid2002.KeyFilterLen = 18;
        m_SfGrid2002.OnInsert += OnInsert_Aufmass_C2002;
        m_SfGrid2002.OnDelete += OnDelete_Aufmass_C2002;
        m_SfGrid2002.OnGetSource += Source_Aufmass_C2002;
        m_SfGrid2002.OnAfterInit();
        m_SfPage.AddControl(m_SfGrid2002);
        IVbsPushButton m_SfPage_C2011 = FORM.Create_IVbsPushButton("C2011", -96, -16, 46, 14, @"Übernehmen");
        m_SfPage_C2011.OnClick += OnClick_Page1001_C2011;
        // The button is enabled exactly when Accept is enabled, and clicking it runs OnCmdAccept.
        m_SfPage_C2011.OnGetEnabled += OnGetEnabled_Page1001_C2011;
        m_SfPage.AddControl(m_SfPage_C2011);
        IVbsPushButton m_SfPage_C2012 = FORM.Create_IVbsPushButton("C2012", -48, -16, 46, 14, @"Abbrechen");
        // Cancel ends the dialog with m_Success still false.
        m_SfPage_C2012.OnClick += OnClick_Page1001_C2012;
        m_SfPage.AddControl(m_SfPage_C2012);
        return m_SfPage;
    }
    public object Source_Aufmass_C2001()
    {
        return Param.m_BelegKey;
    }
    public bool OnInsert_Aufmass_C2001()
    {
        return false;
    }
    public bool OnDelete_Aufmass_C2001()
    {
        return false;
    }
    public object Source_Aufmass_C2002()
    {
        return Param.m_BelegKey;
    }
    public bool OnInsert_Aufmass_C2002()
    {
        return false;
    }
    public bool OnDelete_Aufmass_C2002()
    {
        return false;
    }
    private bool OnGetEnabled_Page1001_C2011()
    {
        return FORM.AcceptEnabled;
    }
    public void OnClick_Page1001_C2011()
    {
        OnCmdAccept();
    }
    public void OnClick_Page1001_C2012()
    {
        FORM.EndModal();
    }
}

}
