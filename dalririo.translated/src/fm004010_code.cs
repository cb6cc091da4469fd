/*
 * Runs a modal grid dialog over TMPLAGPOS for one document. The grid is restricted to the
 * 18-character key that OnInit builds from the parameters. The user may edit only the quantity
 * column. A computed column shows the stock of each article from the article master, and luStamm
 * fetches it through one shared record that it reuses when the article has not changed. Accept
 * asks whether to book the quantities as a stock receipt or issue. Yes sets m_Success before
 * closing, No closes without it, and Cancel leaves the form open.
 */
using System.Windows.Forms;
using craftsBase.Modules;
using saRecordLib;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saXmlHtmlParser;

namespace dalririo.translated
{
public class fm004010_code : CVbsFormModule
{
    public fm004010_code(CVbsBsh param_Bsh) : base(param_Bsh)
    {
    }

    // --------------------------------------------------------------------
    // Main
    // --------------------------------------------------------------------

    // Lokale Variablen
    private string m_BelegKey = "";


    /// <summary>
    /// Wraps DATA in a typed CtmpLagPos view on first access and reuses it afterwards, so the
    /// handlers can read and write TMPLAGPOS fields by name.
    /// </summary>
    private ItmpLagPos Data
    {
        get
        {
            if ((object)(m_DataProxy) == null)
            {
                m_DataProxy = new CtmpLagPos(DATA);
            }
            return m_DataProxy;
        }
    }

    private ItmpLagPos m_DataProxy;
    /// <summary>
    /// This is the single article master record, created in DalriRioMain and repositioned by
    /// luStamm. It acts as a one-entry cache of the article last looked up.
    /// </summary>
    private IStammpositionen m_recStamm;


    private FM004010_Parameters Param
    {
        get
        {
            // Returns null without parameters. Otherwise it casts, and the cast throws if PARAM is
            // not an FM004010_Parameters.
            if ((object)(PARAM) == null)
            {
                return null;
            }
            return (FM004010_Parameters)(PARAM);
        }
    }

    // --------------------------------------------------------------------
    // Ereignis: ModuleMain
    // --------------------------------------------------------------------
    public override void DalriRioMain()
    {
        FORM.Profile = @"..\VBS\FM004010.ini";
        FORM.GridColors = true;
        FORM.ValidateGrid = true;
        FORM.TableName = "TMPLAGPOS";
        FORM.GridName = "TMPLAGPOS";
        FORM.RecordFilter = false;
        // The filter length of 18 matches m_BelegKey, which Grid_GenKeyPrefix supplies as the key
        // prefix.
        FORM.KeyFilterLen = 18;
        FORM.SubFormVisible = false;
        FORM.GridVisible = true;
        m_recStamm = Create_Stammpositionen();
    }

    // --------------------------------------------------------------------
    // Ereignis: GetFormNo
    // --------------------------------------------------------------------
    public override int GetFormNo()
    {
        return 4010;
    }

    // --------------------------------------------------------------------
    // Ereignis: Form Init
    // --------------------------------------------------------------------
    public override void OnInit()
    {
        if (FORM.ParamExists == false)
        {
            MsgBox(@"Für dieses Formular sind Parameter erforderlich.");
            FORM.Close();
            return;
        }
        // The project is padded to 8 characters, the document type to 2 and the document number to
        // 8, giving 18. This must be built before the grid is set up below.
        m_BelegKey = CVbsBase.KeyStr(Param.m_PrjNr, 8) + CVbsBase.KeyStr(Param.m_BelArt, 2) + CVbsBase.KeyStr(Param.m_BelNr, 8);
        FORM.AcceptEnabled = true;
        FORM.InsertEnabled = false;
        FORM.DeleteEnabled = false;
        FORM.SaveEnabled = false;
        FORM.PrintEnabled = false;
        FORM.CreateToolbar();
        // The data is positioned on the first record of key 0, and the automatic pages are
        // requested, only when the grid setup succeeds.
        if (FORM.SetupGrid())
        {
            DATA.CurrentKey=0;
            DATA.GoTop();
            FORM.DlgPages = @"(auto)";
        }
    }

    // --------------------------------------------------------------------
    // Ereignis: Form Exit
    // --------------------------------------------------------------------
    public override void OnExit()
    {
        FORM.SetSubForm(@"", 0, 0);
    }

    // --------------------------------------------------------------------
    // Ereignis: Befehl: Accept
    // --------------------------------------------------------------------
    public override void OnCmdAccept()
    {
        // Document types ending in 2 ask about a receipt and all others about an issue. For
        // example, "12" gives 12 % 10 = 2 and the receipt question, while "11" gives 1 and the
        // issue question.
        string sFrage = SYSTEM.CastLong(Param.m_BelArt) % 10 == 2 ? @"Sollen die gutgeschriebenen Artikelmengen im Lager als Zugang registriert werden ?" : @"Sollen die Artikelmengen im Lager als Abgang registriert werden ?";
        string sMeld = @"Es werden Artikelbewegungssätze geführt und die Bestandsmengen geändert.";
        // When system option 6166 is 1, a line break and a blank line are added before the note
        // that the movements are booked immediately.
        if (BSH.GetFs99OptLong(6166) == 1)
        {
            sMeld = sMeld + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(10) + @"Die Bewegungen werden sofort direkt verbucht.";
        }
        // Cancel matches neither branch, so the form stays open. No closes it with m_Success
        // unchanged.
        var switchExpr = Confirm2("YesNoCancel", sFrage, sMeld);
        if (switchExpr == "Yes")
        {
            Param.m_Success = true;
            FORM.EndModal();
            return;
        }
        if (switchExpr == "No")
        {
            FORM.EndModal();
        }
    }







    public IStammpositionen luStamm(string mArtnr)
    {
        // The cached record is searched again only when its country code plus article number
        // differ from the requested value. Repeated rows for the same article therefore cost no
        // lookup.
        if ((m_recStamm.m_Lkz + m_recStamm.m_Artnr) != mArtnr)
        {
            m_recStamm.FindFirst(CVbsBase.KeyStr(mArtnr, 20), 20);
        }
        return m_recStamm;
    }

    // --------------------------------------------------------------------
    // Ereignis: Grid DeleteRecord
    // --------------------------------------------------------------------
    public override bool Grid_OnDeleteRecord()
    {
        // OnInit sets DeleteEnabled to false, so deletion is refused. Only when it is enabled is
        // the user asked.
        if (FORM.DeleteEnabled == false)
        {
            return false;
        }
        return AskDelete("");
    }

    // --------------------------------------------------------------------
    // Ereignis: Grid InsertRecord
    // --------------------------------------------------------------------
    public override bool Grid_OnInsertRecord()
    {
        return false;
    }

    // --------------------------------------------------------------------
    // Ereignis: Grid GenKeyPrefix
    // --------------------------------------------------------------------
    public override string Grid_GenKeyPrefix()
    {
        // New grid keys start with the document key, matching the 18-character filter.
        return m_BelegKey;
    }

    // --------------------------------------------------------------------
    // Ereignis: Grid Validate
    // --------------------------------------------------------------------
    public override bool Grid_OnValidate()
    {
        // Only the quantity column 1006 is stored. Its text is converted to a double and written
        // at once. Input in other columns is accepted without being stored here.
        if (DATA.InputCol == 1006)
        {
            Data.m_Menge = SYSTEM.CastDouble(DATA.InputText);
            DATA.Update();
        }
        return true;
    }

    // --------------------------------------------------------------------
    // Ereignis: Grid CalcUserCol
    // --------------------------------------------------------------------
    public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
    {
        if (nColId == 2003)
        {
            // Column 2003 shows the stock of the row's article from the article master, formatted
            // to width 10 with two decimals and left-trimmed.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(luStamm(Data.x_ArtNr).m_Lagbest, 10, 2));
        }
        return "";
    }

    public override ICraftsSubForm CreateSubFormByName(string bsName)
    {
        if (bsName == @"Toolbar")
        {
            return CreateSubForm_Toolbar();
        }
        return null;
    }
    // --------------------------------------------------------------------
    // Auto-Page
    // --------------------------------------------------------------------
    public override string GetAutoDlgPages()
    {
        return @"";
    }
    private ICraftsSubForm CreateSubForm_Toolbar()
    {
        ICraftsSubForm m_SfPage = FORM.Create_SubForm("Toolbar");
        IVbsPushButton m_SfPage_C2001 = FORM.Create_IVbsPushButton("C2001", -48, 2, 46, 14, @"Übernehmen");
        // The toolbar button calls OnCmdAccept directly, so it asks the same booking question as
        // the Accept command.
        m_SfPage_C2001.OnClick += OnCmdAccept;
        m_SfPage.AddControl(m_SfPage_C2001);
        return m_SfPage;
    }
}

}
