/*
 * Drives a grid form over the ZAHLBELEGE table with filter state, two temporary tables and record
 * actions. DalriRioMain sets form properties, opens the temp tables under aliases and creates
 * helper records. OnInit then picks modal or normal mode from the dialog parameters, settles the
 * booking date and sets up the grid. Grid events lead to the context menu, save or accept,
 * printing and header clicks. The filter fields are shared by OnCmdPrint and Grid_OnHdrClk, the
 * tmpmahn table by menu item 1006 and the header click, and OnExit closes both temp tables.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Modules;

namespace dalririo.translated
{
using dalririo.translated.fm000890_code_classes;

[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004BC81")]
[ClassInterface(ClassInterfaceType.None)]
public partial class fm000890_code : CVbsFormModule, Ifm000890_code
{
  /// <summary>
  /// Backing field for Data. It stays null until first use and then holds one wrapper that is
  /// reused on every later access.
  /// </summary>
  private craftsMgt.Database.IZahlBelege m_DataProxy;
  public fm000890_code(CVbsBsh param_Bsh) : base(param_Bsh)
  {
  }
  private craftsMgt.Database.IZahlBelege Data
  {
    get
    {
      // The wrapper is built only once, around the DATA object present at first access. Later
      // changes to DATA do not rebuild it.
      if (m_DataProxy == null)
      {
        m_DataProxy = new craftsMgt.Database.CZahlBelege((saRecordLib.IsaRecord)this.DATA);
      }
      return m_DataProxy;
    }
  }
  private CVbsDialogParameters Param
  {
    get
    {
      // Returns null when the form has no dialog parameters. OnInit reads it only after checking
      // FORM.ParamExists.
      if (PARAM == null)
      {
        return null;
      }
      return (CVbsDialogParameters)(object)PARAM;
    }
  }
  /// <summary>
  /// Set to true only in OnInit when parameters exist. It decides between accept and
  /// save/print/export, and what a double-click does.
  /// </summary>
  private bool bModal { get; set; }
  private craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
  /// <summary>
  /// Holds a date string. "00.00.0000" marks it as not yet chosen while OnInit works out the real
  /// value.
  /// </summary>
  private string mBuchDatum { get; set; }
  private string mToSearch { get; set; }
  private craftsMgt.Database.IZahlBelege mRecSearch { get; set; }
  private string mTempMahnTableName { get; set; }
  private string mTempVertTableName { get; set; }
  private craftsMgt.Database.IMahnplan recPlan { get; set; }
  private craftsMgt.Database.IBelege lookupBeleg { get; set; }
  private craftsMgt.Database.IBelAdresse lookupBelAdr { get; set; }
  private craftsMgt.Database.IAdressen lookupKunde { get; set; }
  /// <summary>
  /// Starts as a single space rather than empty. An empty value blocks sorting in Grid_OnHdrClk,
  /// "G" prints as Status=2, and any other non-empty value prints as Status=1.
  /// </summary>
  private string mFilterStatus { get; set; }
  private string mFilterArt { get; set; }
  private string mFilterProjekt { get; set; }
  private string mFilterStufe { get; set; }
  private string mFilterKunde { get; set; }
  private string mFilterKonto { get; set; }
  private bool mFilterFaellig { get; set; }
  private bool bFreieSuche { get; set; }
  private bool bBuchblatt { get; set; }
  private BuchEingabe oEingabe { get; set; }
  private Mahnwesen oMahnwesen { get; set; }
  private IQfwHelper oQfwHelper { get; set; }
  private string iconPath { get; set; }
  private craftsMgt.Database.IStatusfelder recLuBelegStatus { get; set; }
  private string m_BauPhaseList { get; set; }
  public override void DalriRioMain()
  {
    mToSearch = "";
    mRecSearch = Create_ZahlBelege();
		FORM.Messages = true;
		FORM.Profile = "..\\VBS\\FM000890.ini";
		FORM.GridColors = true;
		FORM.ValidateGrid = true;
		FORM.TableName = "ZAHLBELEGE";
		FORM.GridName = "ZAHLUNGSÜBERWACHUNG";
		FORM.RecordFilter = false;
		FORM.KeyFilterLen = 1;
		FORM.SubFormVisible = true;
		FORM.GridVisible = true;
		FORM.PageTitles = "Page1001= Posten ;Page1002= Kunde ;Page1003=gesamt offen;Page1004= Umsatz ;";
    mTempMahnTableName = "tmpmahn";
    // Opens a temp table from its structure file under the path from GetFoxPath, then renames it
    // to the alias "tmpmahn". Later TestTable, CloseTable and CreateRecord calls find it by that
    // alias.
    this.BSH.ChangeTableAlias(this.BSH.OpenTempTable(this.BSH.Main.GetFoxPath() + "tmpmahn.STR"), mTempMahnTableName);
    mTempVertTableName = "tmpvert";
    this.BSH.ChangeTableAlias(this.BSH.OpenTempTable(this.BSH.Main.GetFoxPath() + "tmpvert.STR"), mTempVertTableName);
    recPlan = Create_Mahnplan();
    lookupBeleg = Create_Belege();
    lookupBelAdr = Create_BelAdresse();
    lookupKunde = Create_Adressen();
    // The single space counts as non-empty, so header sorting stays allowed and printing adds
    // Status=1 until the menu sets another value.
    mFilterStatus = " ";
		mFilterArt = "";
		mFilterProjekt = "";
		mFilterStufe = "";
		mFilterKunde = "";
		mFilterKonto = "";
		mFilterFaellig = false;
		bFreieSuche = true;
		bBuchblatt = false;
		// oMahnwesen is created here, but it gets the form only in OnInit, after SetupGrid
		// succeeds.
		oMahnwesen = new Mahnwesen(this);
    oQfwHelper = CQfwHelper.CreateInstance(this.BSH, "ZahlBelege");
    iconPath = this.BSH.Main.GetIconPath();
		recLuBelegStatus = Create_Statusfelder();
		m_BauPhaseList = "";
	}

	fm000890_code ThisObject() { return this; }

	public override Int32 GetFormNo()
	{
    return 890;
  }

	/// <summary>
	/// oEingabe is created first because Param.m_Betrag may be copied into it. The date comes from
	/// the parameter, otherwise from a prompt shown only with the Buchblatt right and option 9800
	/// equal to 1. Otherwise it comes from DateStr("H"). Example: no parameters and no right leaves
	/// "00.00.0000", which is then replaced by DateStr("H").
	/// </summary>
	public override void OnInit()
	{
    oEingabe = new BuchEingabe(this);
    mBuchDatum = "00.00.0000";
		if (FORM.ParamExists)
		{
			bModal = true;
			mBuchDatum = this.BSH.DateStr(Param.m_Datum);
			if (Param.m_DebKonto != "")
			{
        mFilterKonto = KeyStr(Param.m_DebKonto, 8);
      }
			if (Param.m_Betrag != 0)
			{
        oEingabe.nBetrag = Param.m_Betrag;
      }
		}
		if (mBuchDatum == "00.00.0000")
		{
			if (this.BSH.Main.TestRight("Buchblatt") && this.BSH.GetFs99OptLong(9800) == 1)
			{
        mBuchDatum = this.BSH.Main.BuchDateInput(this, mBuchDatum, false);
      }
			// A prompt that returns the sentinel or "01.01.1900" is treated as no answer and falls
			// back to the same default.
			if (mBuchDatum == "00.00.0000" || mBuchDatum == "01.01.1900")
			{
        mBuchDatum = this.BSH.DateStr("H");
      }
		}
    FORM.CreateToolbar();
		Toolbar = FORM.Toolbar ;
    Toolbar.UpdateControls();
    // In modal mode only Accept is enabled and Save, Print and Export are off. Delete is enabled
    // in both modes and Insert in neither.
    FORM.AcceptEnabled = bModal;
		FORM.InsertEnabled = false;
		FORM.DeleteEnabled = true;
		FORM.SaveEnabled = !bModal;
		FORM.PrintEnabled = !bModal;
		FORM.ExportEnabled = !bModal;
		if (FORM.SetupGrid())
		{
			// Key 6 with its marked column is the same pair Grid_OnHdrClk restores for column 1002
			// (nBreak 1), so the grid opens in that sort.
			DATA.CurrentKey = 6;
			MarkColumnByKey(DATA.CurrentKey);
			DATA.GoTop();
			FORM.DlgPages = "Page1001;Page1002;Page1003;";
			if (!SYSTEM.IsEmpty(oMahnwesen))
			{
        oMahnwesen.SetForm(FORM);
      }
			// Runs only after a successful grid setup when parameters were passed, for example
			// after a debtor account was copied into mFilterKonto.
			if (FORM.ParamExists)
			{
        SelectDataKey(false);
      }
		}
	}

	public override void OnExit()
	{
    // Temp tables are closed only if TestTable still finds them, so an alias that is already
    // closed is skipped.
    FORM.SetSubForm("", 0, 0);
    oEingabe = null;
    // OnExit calls oMahnwesen directly, so DalriRioMain must have run for it to be set.
    oMahnwesen.SetForm(null);
    if (this.BSH.TestTable(mTempVertTableName))
		{
      this.BSH.CloseTable(mTempVertTableName);
    }
    if (this.BSH.TestTable(mTempMahnTableName))
		{
      this.BSH.CloseTable(mTempMahnTableName);
    }
    oQfwHelper = null;
	}

	public void UpdateSubform()
	{
		if (FORM.SubFormPresent)
		{
      FORM.SubForm.UpdateControls();
    }
	}

  /// <summary>
  /// On every row change it updates the status text, hands the current record and bBuchblatt to
  /// oEingabe, and redraws the subform if one is present.
  /// </summary>
  public override void   Grid_OnRecordChange()
	{
		FORM.StatusText = GetStatusText();
		oEingabe.OnDataChange(DATA, bBuchblatt);
		UpdateSubform();
	}

	public override void   Grid_OnAfterDelete()
	{
    Grid_OnRecordChange();
  }

	/// <summary>
	/// Builds a menu string of "id text;" entries in which "-;" separates groups. Items 1002 and
	/// 1004 get a leading "-" in modal mode, and 1005 and 1006 swap the "-" depending on whether
	/// the status is "G".
	/// </summary>
	public override void   Grid_OnProperties()
	{
		craftsMgt.Database.IBelege recBelege;
		craftsMgt.Database.ItmpMahn recMahn;
		string sExec = "";
		string sMenu = "";
		Int32 lIndex = 0;
		Int32 nRecno = 0;
	  // Refresh comes first so that the status tests below read the current record's values.
	  DATA.Refresh();
		sMenu = "1001 Filter...;-;";
		sMenu += IIF(bModal, "1002 -Beleg bearbeiten;", "1002 Beleg bearbeiten;");
		sMenu += "1003 Beleg aktualisieren;";
		sMenu += IIF(bModal, "1004 -Beleg mahnen;", "1004 Beleg mahnen;");
		sMenu += IIF(Data.m_Status == "G", "1006 -Beleg abschliessen;", "1006 Beleg abschliessen;");
		sMenu += IIF(Data.m_Status == "G", "1005 Beleg aktivieren;", "1005 -Beleg aktivieren;");
		sMenu += "-;" + "1000 Abbrechen;";
		lIndex = GetMenuChoice(sMenu);
		switch (lIndex)
		{
		case 1001:
			OnCmdFilter();
			break;
		case 1002:
			// The lookup key joins 8 + 2 + 8 characters into 18, which matches the length given to
			// FindFirst. The document opens only when its phase starts with "0" or "3". Other
			// phases do nothing and show no message.
			sExec = KeyStr(Data.m_PRJNR, 8) + KeyStr(Data.m_BELART, 2) + KeyStr(Data.m_BELNR, 8);
			recBelege = Create_Belege();
			if (((saRecordLib.IsaRecord)recBelege).FindFirst(sExec, 18))
			{
				if (KeyStr(recBelege.m_PHASE, 1) == "0" || KeyStr(recBelege.m_PHASE, 1) == "3")
				{
          this.BSH.BelegBearbeiten(recBelege.m_PRJNR, recBelege.m_BELEGART, recBelege.m_BELEGNR);
        }
			} else
			{
        Confirm("", "Beleg existiert nicht.");
      }
			break;
		case 1003:
			BelBuch recCalc = new BelBuch(this);
			if ("Yes" == Confirm("YesNo", "Beleg aktualisieren ?"))
			{
				WaitCount += 1;
				sExec = KeyStr(Data.m_PRJNR, 8) + KeyStr(Data.m_BELART, 2) + KeyStr(Data.m_BELNR, 8);
				recBelege = Create_Belege();
				// The update is skipped when the document is missing or its phase starts with "1".
				// DATA is refreshed either way afterwards.
				if (((saRecordLib.IsaRecord)recBelege).FindFirst(sExec, 18) && KeyStr(recBelege.m_PHASE, 1) != "1")
				{
          recCalc.MahnwesenAktualisieren(recBelege, true, true);
        }
				WaitCount = WaitCount - 1;
			}
			recCalc = null;
			DATA.Refresh();
			break;
		case 1004:
			if ("Yes" == Confirm("YesNo", "Beleg mahnen ?"))
			{
				// Any earlier tmpMahnAktuell is closed first, so the open below creates a fresh
				// table under that alias.
				if (this.BSH.TestTable("tmpMahnAktuell"))
				{
          this.BSH.CloseTable("tmpMahnAktuell");
        }
        this.BSH.ChangeTableAlias(this.BSH.OpenTempTable(this.BSH.Main.GetFoxPath() + "tmpmahn.STR"), "tmpMahnAktuell");
				if (this.BSH.TestTable("tmpMahnAktuell"))
				{
					recMahn = new craftsMgt.Database.CtmpMahn(this.BSH.CreateRecord("tmpMahnAktuell"));
					((saRecordLib.IsaRecord)recMahn).SeekTo(0);
          recMahn.o_PRJNR = Data.m_PRJNR;
          recMahn.o_BELART = Data.m_BELART;
          recMahn.o_BELNR = Data.m_BELNR;
          ((saRecordLib.IsaRecord)recMahn).Insert();
          // The one-row list is processed in this order: edit, sort, then mahnen. After that the
          // table is closed, DATA refreshed and MDI form 21 opened.
          oMahnwesen.MahnlisteBearbeiten("tmpMahnAktuell");
          oMahnwesen.MahnlisteSortierenEx("tmpMahnAktuell", false);
          oMahnwesen.MahnlisteMahnen("tmpMahnAktuell");
          this.BSH.CloseTable("tmpMahnAktuell");
          DATA.Refresh();
          this.BSH.RunMdiForm(21);
				} else
				{
          Confirm("", "Temp-Tabelle nicht vorhanden.");
        }
			}
			break;
		case 1005:
			// The status is checked again, so choosing this item on a record not marked "G" does
			// nothing.
			if (Data.m_Status == "G" && "Yes" == Confirm("YesNo", "Beleg aktivieren?"))
			{
        oMahnwesen.StatusAendern(Data.m_PRJNR, Data.m_BELART, Data.m_BELNR, true);
        // The status filter is reset to its single-space start value before SelectDataKey(true)
        // runs.
        mFilterStatus = " ";
        SelectDataKey(true);
        DATA.Refresh();
			}
			break;
		case 1006:
			if ("Yes" == Confirm("YesNo", "Beleg abschliessen ?"))
			{
				recMahn = new craftsMgt.Database.CtmpMahn(this.BSH.CreateRecord(mTempMahnTableName));
				sExec = KeyStr(Data.m_PRJNR, 8) + KeyStr(Data.m_BELART, 2) + KeyStr(Data.m_BELNR, 8);
				if (((saRecordLib.IsaRecord)recMahn).FindFirst(sExec, 18))
				{
					// Each Delete removes one row with the 18-character key, and FindFirst repeats
					// until none is left, so duplicates in tmpmahn are cleared too.
					while (((saRecordLib.IsaRecord)recMahn).FindFirst(sExec, 18))
					{
            ((saRecordLib.IsaRecord)recMahn).Delete();
					}
				}
        oMahnwesen.StatusAendern(Data.m_PRJNR, Data.m_BELART, Data.m_BELNR, false);
        // After the status change the cursor moves to the next record and keeps its Recno. GoTop
        // followed by SeekTo then positions the grid on that following record.
        DATA.GoNext();
        nRecno = DATA.Recno;
        DATA.GoTop();
        DATA.SeekTo(nRecno);
			}
			break;
		default:
			break;
		}
	}

	public override void   Grid_OnPrint()
	{
    OnCmdPrint();
  }

	public override void   Grid_OnDblClk()
	{
		// In modal mode a double-click accepts the row. Otherwise it refreshes the row state and
		// books it through OnCmdSave.
		if (bModal)
		{
      OnCmdAccept();
    } else
		{
      Grid_OnRecordChange();
      OnCmdSave();
    }
	}

  public override void   OnCmdInsert()
	{
		if (FORM.InsertEnabled && FORM.GridVisible)
		{
      DATA.Insert();
    }
	}

	public override void   OnCmdDelete()
	{
		if (FORM.DeleteEnabled && FORM.GridVisible)
		{
      DATA.Delete();
    }
	}

  public override void   OnCmdSave()
	{
		if (FORM.SaveEnabled && FORM.GridVisible)
		{
			// Saving does nothing when no record is current (Recno 0) or when the record's status
			// is "G".
			if (DATA.Recno == 0)
			{
				return;
			}
			if (Data.m_Status == "G")
			{
				return;
			}
      OnBuchen();
      DATA.Refresh();
      FORM.SubForm.UpdateControls();
    }
	}

	/// <summary>
	/// The menu lists Berichte records whose m_Nr starts with "089", and each menu id is m_Nr cast
	/// to a number. Example: an m_Nr that casts to 891 gives id 891, which lies inside 890..899 and
	/// becomes nPrintID. "100 Abbrechen" and other ids leave 0, so no report runs.
	/// </summary>
	public override void   OnCmdPrint()
	{
		string sFilter = "";
		string sMenu = "";
		Int32 nPrintID = 0;
		Int32 nTempID = 0;
		craftsMgt.Database.IBerichte recBer = Create_Berichte();
		if (FORM.PrintEnabled)
		{
      sMenu = "";
			((saRecordLib.IsaRecord)recBer).FindFirst("089", 3);
			while (((saRecordLib.IsaRecord)recBer).Recno > 0 && Left(recBer.m_Nr, 3) == "089")
			{
        sMenu = sMenu + LTrim(SYSTEM.FormatLong(SYSTEM.CastLong(recBer.m_Nr), 8)) + " " + recBer.m_Nr + "   " + recBer.m_Titel + ";";
        ((saRecordLib.IsaRecord)recBer).GoNext();
			}
      sMenu += "-;" + "100 Abbrechen;";
      nTempID = GetMenuChoice(sMenu);
			if (nTempID >= 890 && nTempID <= 899)
			{
				nPrintID = nTempID;
			}
			// The filter string gathers "Name=value;" pairs. Example: status " " and BelArt "R"
			// give "Status=1;BelArt=R;".
			if (mFilterStatus != "")
			{
        sFilter = sFilter + "Status=" + IIF(mFilterStatus == "G", "2", "1") + ";";
      }
			if (mFilterArt != "")
			{
        sFilter = sFilter + "BelArt=" + mFilterArt + ";";
      }
			if (mFilterProjekt != "")
			{
        sFilter = sFilter + "PrjNr=" + mFilterProjekt + ";";
      }
			if (mFilterStufe != "")
			{
        sFilter = sFilter + "MahnStufe=" + mFilterStufe + ";";
      }
			if (mFilterKunde != "")
			{
        sFilter = sFilter + "KdNr=" + mFilterKunde + ";";
      }
		}
		if (nPrintID > 0)
		{
      this.BSH.ReportCall(this, nPrintID, CStr(sFilter));
    }
	}

  public override void   OnCmdAccept()
	{
		// The row is accepted only when Accept is enabled, the grid is visible and a record is
		// current. Its Recno is written back to Param.m_Data together with the success flag.
		if (FORM.AcceptEnabled && FORM.GridVisible && ((saRecordLib.IsaRecord)Data).Recno > 0)
		{
      DATA.Update();
			if (FORM.ParamExists)
			{
        Param.m_Data.SeekTo(DATA.Recno);
        Param.m_Success = true;
			}
    }
    // A modal dialog closes here even when nothing was accepted.
    if (bModal)
		{
      FORM.EndModal();
    }
	}

	/// <summary>
	/// Columns 2002 and 2004 toggle the tmpmahn list: if it has rows they are all removed, and only
	/// if it is empty is it filled. Any other column changes the sort order, subject to the guards
	/// below.
	/// </summary>
	public override void   Grid_OnHdrClk()
	{
		Int32 nBreak = 0;
		craftsMgt.Database.IZahlBelege recBelegSuche;
		craftsMgt.Database.ItmpMahn recMahn;
		Int32 i_SelectPos = 0;
		string sExec = "";
		bool bCondition = false;
		craftsMgt.saScriptLib.IsaLongList loMarkedList;
		if (DATA.CurrentColumn == 2002 || DATA.CurrentColumn == 2004)
		{
			WaitCount += 1;
			recBelegSuche = Create_ZahlBelege();
			recMahn = new craftsMgt.Database.CtmpMahn(this.BSH.CreateRecord(mTempMahnTableName));
			((saRecordLib.IsaRecord)recMahn).GoTop();
			if (((saRecordLib.IsaRecord)recMahn).Recno > 0)
			{
				// Each Delete is followed by GoTop, so the loop ends when the table has no current
				// record left (Recno 0).
				while (((saRecordLib.IsaRecord)recMahn).Recno > 0)
				{
					((saRecordLib.IsaRecord)recMahn).Delete();
					((saRecordLib.IsaRecord)recMahn).GoTop();
				}
			} else if (bFreieSuche && mToSearch != "")
			{
				// With a search text, only marked rows are added, and only when the grid shows
				// marked rows only. The loop counts from 1 while CurrPos is 0-based, hence
				// i_SelectPos - 1.
				if (DATA.MarkedOnly)
				{
					loMarkedList = (craftsMgt.saScriptLib.IsaLongList)(object)DATA.MarkedList;
					if (!SYSTEM.IsEmpty(loMarkedList))
					{
						for (i_SelectPos = 1; i_SelectPos <= loMarkedList.Count; i_SelectPos ++)
						{
							loMarkedList.CurrPos = i_SelectPos - 1;
							((saRecordLib.IsaRecord)recBelegSuche).SeekTo(loMarkedList.Value);
							if (GetBelegStatus(recBelegSuche) == 1)
							{
								sExec = KeyStr(recBelegSuche.m_PRJNR, 8) + KeyStr(recBelegSuche.m_BELART, 2) + KeyStr(recBelegSuche.m_BELNR, 8);
								if (!((saRecordLib.IsaRecord)recMahn).FindFirst(sExec, 18))
								{
                  ((saRecordLib.IsaRecord)recMahn).SeekTo(0);
                  recMahn.o_PRJNR = recBelegSuche.m_PRJNR;
                  recMahn.o_BELART = recBelegSuche.m_BELART;
                  recMahn.o_BELNR = recBelegSuche.m_BELNR;
                  ((saRecordLib.IsaRecord)recMahn).Insert();
								}
							}
						}
					}
				}
			} else
			{
				((saRecordLib.IsaRecord)recBelegSuche).CurrentKey = 6;
				// The scan starts at the first key-6 entry that begins with a space and stops at
				// the first record whose status is "G". Each candidate needs GetBelegStatus equal
				// to 1 and must match every non-empty filter.
				if (((saRecordLib.IsaRecord)recBelegSuche).FindFirst(" ", 1))
				{
					while (((saRecordLib.IsaRecord)recBelegSuche).Recno > 0 && recBelegSuche.m_Status != "G")
					{
						sExec = KeyStr(recBelegSuche.m_PRJNR, 8) + KeyStr(recBelegSuche.m_BELART, 2) + KeyStr(recBelegSuche.m_BELNR, 8);
						bCondition = false;
						if (GetBelegStatus(recBelegSuche) == 1)
            {
              bCondition = true;
            }
						if (mFilterProjekt != "")
            {
              bCondition = bCondition && BTrim(recBelegSuche.m_PRJNR) == BTrim(mFilterProjekt);
            }
						if (mFilterKunde != "")
            {
              bCondition = bCondition && BTrim(recBelegSuche.m_ADRESSNR) == BTrim(mFilterKunde);
            }
						if (mFilterArt != "")
            {
              bCondition = bCondition && BTrim(recBelegSuche.m_BELART) == BTrim(mFilterArt);
            }
						if (mFilterStufe != "")
            {
              // The stage filter is compared as a number after CastLong, not as text.
              bCondition = bCondition && recBelegSuche.m_MahnStufe == SYSTEM.CastLong(mFilterStufe);
            }
						// The 18-character key lookup stops the same document from being added
						// twice.
						if (bCondition && !((saRecordLib.IsaRecord)recMahn).FindFirst(sExec, 18))
						{
              ((saRecordLib.IsaRecord)recMahn).SeekTo(0);
              recMahn.o_PRJNR = recBelegSuche.m_PRJNR;
              recMahn.o_BELART = recBelegSuche.m_BELART;
              recMahn.o_BELNR = recBelegSuche.m_BELNR;
              ((saRecordLib.IsaRecord)recMahn).Insert();
						}
            ((saRecordLib.IsaRecord)recBelegSuche).GoNext();
					}
				}
			}
			WaitCount = WaitCount - 1;
      DATA.GoTop();
      return;
		}
		// Sorting needs a non-empty status filter and no active type, stage, customer or project
		// filter. Any search text is cleared and the toolbar reset before the order changes.
		if (mFilterStatus == "")
		{
      Confirm("", "Sortierung nur für Status (offene Belege) möglich.");
      return;
    }
    if (mFilterArt != "" || mFilterStufe != "" || mFilterKunde != "" || mFilterProjekt != "")
		{
      Confirm("", "Filter ist noch gültig.");
      return;
    }
    if (mToSearch != "")
		{
			mToSearch = "";
      OnSearchData(mToSearch);
      FORM.Toolbar.SetControlText(2002, "Alle");
      FORM.Toolbar.UpdateControls();
    }
    // The column maps to an nBreak value, and that value maps to a marked column and a key.
    // Example: column 1004 gives nBreak 3, which marks 1004 with key 7. SeekTo(DATA.Recno) keeps
    // the same record current in the new order.
    switch (DATA.CurrentColumn)
    {
      case 1002:
			nBreak = 1;
			break;
      case 1003:
			nBreak = 2;
			break;
      case 1004:
			nBreak = 3;
			break;
      case 1005:
			nBreak = 4;
			break;
      case 1013:
			nBreak = 5;
			break;
      case 1016:
			nBreak = 6;
			break;
      case 1021:
			nBreak = 7;
			break;
      case 1022:
			nBreak = 8;
			break;
      case 1023:
			nBreak = 12;
			break;
      case 1024:
			nBreak = 9;
			break;
      case 2003:
			nBreak = 10;
			break;
      case 2007:
			nBreak = 11;
			break;
      case 2008:
			DATA.MarkColumn(2008);
			DATA.CurrentKey = 5;
			DATA.SeekTo(DATA.Recno);
			break;
      case 2013:
			DATA.MarkColumn(2013);
			DATA.CurrentKey = 3;
			DATA.SeekTo(DATA.Recno);
			break;
      case 2015:
			DATA.MarkColumn(2015);
			DATA.CurrentKey = 2;
			DATA.SeekTo(DATA.Recno);
			break;
      case 2017:
			DATA.MarkColumn(2017);
			DATA.CurrentKey = 4;
			DATA.SeekTo(DATA.Recno);
			break;
      case 2019:
			nBreak = 13;
			break;
      default:
        break;
    }
		switch (nBreak)
		{
      case 1:
        DATA.MarkColumn(1002);
        DATA.CurrentKey = 6;
        DATA.SeekTo(DATA.Recno);
        break;
      case 2:
        DATA.MarkColumn(1003);
        DATA.CurrentKey = 2;
        DATA.SeekTo(DATA.Recno);
        break;
      case 3:
        DATA.MarkColumn(1004);
        DATA.CurrentKey = 7;
        DATA.SeekTo(DATA.Recno);
        break;
      case 4:
        DATA.MarkColumn(1005);
        DATA.CurrentKey = 9;
        DATA.SeekTo(DATA.Recno);
        break;
      case 5:
        DATA.MarkColumn(1013);
        DATA.CurrentKey = 11;
        DATA.SeekTo(DATA.Recno);
        break;
      case 6:
        DATA.MarkColumn(1016);
        DATA.CurrentKey = 8;
        DATA.SeekTo(DATA.Recno);
        break;
      case 7:
        DATA.MarkColumn(1021);
        DATA.CurrentKey = 3;
        DATA.SeekTo(DATA.Recno);
        break;
      case 8:
        DATA.MarkColumn(1022);
        DATA.CurrentKey = 4;
        DATA.SeekTo(DATA.Recno);
        break;
      case 9:
        DATA.MarkColumn(1024);
        DATA.CurrentKey = 5;
        DATA.SeekTo(DATA.Recno);
        break;
      case 10:
        DATA.MarkColumn(2003);
        DATA.CurrentKey = 10;
        DATA.SeekTo(DATA.Recno);
        break;
      case 11:
        DATA.MarkColumn(2007);
        DATA.CurrentKey = 8;
        DATA.SeekTo(DATA.Recno);
        break;
      case 13:
        DATA.MarkColumn(2019);
        DATA.CurrentKey = 7;
        DATA.SeekTo(DATA.Recno);
        break;
      default:
        break;
    }
	}
}
}
