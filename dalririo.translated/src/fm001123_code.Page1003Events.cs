/*
 * Handles the control events of the Page1002, Toolbar and Page1003 subforms of this form module
 * and builds the controls of Page1001. Source_ methods supply each control's displayed value from
 * m_ fields. OnValidate, OnChange and OnClick handlers write input through the matching o_ fields
 * of Kopf, Data or recAbruf and then call Update. The recAbruf position (Recno > 0) is state
 * shared by the Toolbar date field, the Toolbar button 2006 and grid 2015, so handlers that move
 * recAbruf also call Toolbar.UpdateControls and DATA.GoTop. CreateSubFormByName picks a builder by
 * page name, and each builder adds its controls one by one through the before/after hooks.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using System.Windows.Forms;

namespace dalririo.translated
{
  public partial class fm001123_code : CVbsFormModule, Ifm001123_code
  {
    /// <summary>
    /// Reads the text of control 2010 on the current subform and upper-cases it with CVbsBase.UCase
    /// before assigning it to Data.m_LVNR, so input "ab12" is stored as "AB12". DATA.Update is then
    /// called.
    /// </summary>
    public void OnValidate_Page1002_C2010()
    {
      int bID = 0;
      string str = "";
      bID = 2010;
      string controlData = this.FORM.SubForm.GetControlData(bID);
      this.Data.m_LVNR = CVbsBase.UCase(controlData);
      this.DATA.Update();
    }

    /// <summary>
    /// Value for grid 2013: KeyStr of Kopf.m_NRHW with 15 followed by KeyStr of Data.m_POSNRHW with
    /// 10. The 15 is the same width used for m_NRHW in Source_Page1003_C2015 and
    /// OnInsert_Page1003_C2015.
    /// </summary>
    public object Source_Page1002_C2013()
    {
      return CVbsBase.KeyStr(this.Kopf.m_NRHW, 15) + CVbsBase.KeyStr(this.Data.m_POSNRHW, 10);
    }

    /// <summary>
    /// Empty, so edits made in grid 2013 are not written to any record by this handler.
    /// </summary>
    public void OnValidate_Page1002_C2013()
    {
    }

    /// <summary>
    /// Both the insert and the delete handler for grid 2013 return false without touching any
    /// record.
    /// </summary>
    public bool OnInsert_Page1002_C2013()
    {
      return false;
    }

    public bool OnDelete_Page1002_C2013()
    {
      return false;
    }

    /// <summary>
    /// Installs the "Toolbar" subform, passing 0 and 0, then calls UpdateSubform so its controls
    /// show current values.
    /// </summary>
    public void OnSelect_Toolbar()
    {
      this.FORM.SetSubForm("Toolbar", 0, 0);
      this.UpdateSubform();
    }

    public object Source_Toolbar_C2004()
    {
      // The entries and the selection of combo 2004 come from SelectStatusCombo.
      return this.SelectStatusCombo(this.GetComboBox(this.Toolbar, 2004));
    }

    /// <summary>
    /// Maps the selected index of combo 2004 to a status code. Indices 0 to 4 give "AN", "PA",
    /// "TB", "BE" and "AB" in that order. Any other index, including -1, gives "BS"; for example,
    /// index 3 stores "BE". Because the mapping is by position, reordering the combo entries
    /// changes which code is saved.
    /// </summary>
    public void OnChange_Toolbar_C2004()
    {
      switch (this.GetComboBox(this.Toolbar, 2004).CbSelectedIndex)
      {
        case 0:
          this.Kopf.o_STATUS = "AN";
          break;
        case 1:
          this.Kopf.o_STATUS = "PA";
          break;
        case 2:
          this.Kopf.o_STATUS = "TB";
          break;
        case 3:
          this.Kopf.o_STATUS = "BE";
          break;
        case 4:
          this.Kopf.o_STATUS = "AB";
          break;
        default:
          this.Kopf.o_STATUS = "BS";
          break;
      }
      // Kopf.Update runs for every branch, including the default.
      this.Kopf.Update();
    }

    public object Source_Toolbar_C2005()
    {
      return "";
    }

    /// <summary>
    /// Button 2005 has an empty source value; clicking it only runs OnCmdExport.
    /// </summary>
    public void OnClick_Toolbar_C2005()
    {
      this.OnCmdExport();
    }

    /// <summary>
    /// Shows Kopf.m_LKZ. The validate handler below is empty, so edits are not stored.
    /// </summary>
    public object Source_Toolbar_C2002() => (object) this.Kopf.m_LKZ;

    public void OnValidate_Toolbar_C2002()
    {
    }

    /// <summary>
    /// Lieferant() is called each time the control reads its value. Its m_Name1 is only displayed,
    /// because the validate handler is empty.
    /// </summary>
    public object Source_Toolbar_C2003() => (object) this.Lieferant().m_Name1;

    public void OnValidate_Toolbar_C2003()
    {
    }

    public object Source_Toolbar_C2001()
    {
      // While a recAbruf record is positioned (Recno > 0), this shows recAbruf.m_Datum; otherwise
      // it shows Kopf.m_TERMIN. Since IIF is a method call, both values are read before it
      // chooses.
      return this.IIF(this.recAbruf.Recno > 0, this.recAbruf.m_Datum, this.Kopf.m_TERMIN);
    }

    /// <summary>
    /// The date is editable only when Recno &lt;= 0, that is, only while it shows Kopf.m_TERMIN.
    /// That is why OnValidate_Toolbar_C2001 writes only to Kopf.
    /// </summary>
    public bool Enable_Toolbar_C2001() => this.recAbruf.Recno <= 0;

    public void OnValidate_Toolbar_C2001()
    {
      int bID = 0;
      string str = "";
      bID = 2001;
      // Reads from the Toolbar subform, not from FORM.SubForm, and converts the text with
      // BSH.DateStr before storing it in Kopf.o_TERMIN.
      string controlData = this.Toolbar.GetControlData(bID);
      this.Kopf.o_TERMIN = this.BSH.DateStr(controlData);
      this.Kopf.Update();
    }

    /// <summary>
    /// Yields true while recAbruf is positioned on a record, which is the same test that disables
    /// date field 2001.
    /// </summary>
    public object Source_Toolbar_C2006() => (object) (this.recAbruf.Recno > 0);

    public void OnClick_Toolbar_C2006()
    {
      // Does nothing when no recAbruf record is positioned.
      if (this.recAbruf.Recno <= 0)
        return;
      // Seeks recAbruf to 0. UpdateControls then makes fields 2001 and 2006 re-read their sources,
      // and DATA is moved to its first record.
      this.recAbruf.SeekTo(0);
      this.Toolbar.UpdateControls();
      this.DATA.GoTop();
    }

    public void OnSelect_Page1003()
    {
      // Hides the grid before Page1003 is installed, passing 382 and 118 to SetSubForm.
      this.FORM.GridVisible = false;
      this.FORM.SetSubForm("Page1003", 382, 118);
      // A new Page1003 object is attached as UserData before UpdateControls, so it is in place
      // when the controls fill themselves.
      this.FORM.SubForm.UserData = new fm001123_code_classes.Page1003(this);
      this.FORM.SubForm.UpdateControls();
    }

    public object Source_Page1003_C2001()
    {
      // The entries and selection of combo 2001 come from SelectGaebAnfrArt.
      return this.SelectGaebAnfrArt(this.FORM.SubForm.Control(2001));
    }

    public void OnChange_Page1003_C2001()
    {
      IVbsCombobox craftsControl = this.GetComboBox(this.FORM.SubForm, 2001);
      // Stores the selected text of combo 2001, not its index, in Kopf.o_AnfrArt.
      this.Kopf.o_AnfrArt = craftsControl.CbSelectedText;
      this.Kopf.Update();
    }

    public object Source_Page1003_C2002() => (object) this.Kopf.m_VersArt;

    public void OnValidate_Page1003_C2002()
    {
      int bID = 0;
      string str = "";
      bID = 2002;
      string controlData = this.FORM.SubForm.GetControlData(bID);
      // Stored exactly as typed, without the upper-casing applied to field 2004.
      this.Kopf.o_VersArt = controlData;
      this.Kopf.Update();
    }

    public void OnProperties_Page1003_C2002()
    {
      string MenuString = "";
      // Menu ids 101 and 102 set a fixed shipping text, and 100 is the cancel entry.
      MenuString = "101 Lieferung;102 Abholung;-;100 Abbrechen;";
      // Any result other than 101 or 102, including 100, leaves Kopf unchanged. After Update,
      // UpdateItem(2002) refreshes only this field, so the edit box shows the chosen text.
      switch (this.GetMenuChoice(MenuString))
      {
        case 101:
          this.Kopf.o_VersArt = "Lieferung";
          this.Kopf.Update();
          this.FORM.SubForm.UpdateItem(2002);
          break;
        case 102:
          this.Kopf.o_VersArt = "Abholung";
          this.Kopf.Update();
          this.FORM.SubForm.UpdateItem(2002);
          break;
      }
    }

    /// <summary>
    /// Display only; there is no validate handler for 2003.
    /// </summary>
    public object Source_Page1003_C2003() => (object) this.Kopf.m_NRGH;

    public object Source_Page1003_C2004() => (object) this.Kopf.m_ABNr;

    public void OnValidate_Page1003_C2004()
    {
      int bID = 0;
      string str = "";
      bID = 2004;
      string controlData = this.FORM.SubForm.GetControlData(bID);
      // Upper-cased like m_LVNR, so "ab-1" is stored as "AB-1".
      this.Kopf.o_ABNr = CVbsBase.UCase(controlData);
      this.Kopf.Update();
    }

    public object Source_Page1003_C2005() => (object) this.Kopf.m_AbgabeDatum;

    public void OnValidate_Page1003_C2005()
    {
      int bID = 0;
      string str = "";
      bID = 2005;
      string controlData = this.FORM.SubForm.GetControlData(bID);
      // Converted with BSH.DateStr, the same as the Toolbar date field.
      this.Kopf.o_AbgabeDatum = this.BSH.DateStr(controlData);
      this.Kopf.Update();
    }

    /// <summary>
    /// Display only; no handler shown here writes m_PrBindDatum.
    /// </summary>
    public object Source_Page1003_C2006() => (object) this.Kopf.m_PrBindDatum;

    public object Source_Page1003_C2007()
    {
      // The entries and selection of combo 2007 come from SelectGaebPhase.
      return this.SelectGaebPhase(this.FORM.SubForm.Control(2007));
    }

    public void OnChange_Page1003_C2007()
    {
      IVbsCombobox craftsControl = this.GetComboBox(this.FORM.SubForm, 2007);
      // Index 0 clears Kopf.m_KzGaeb. If it is already 0, the method returns early, which skips
      // the recalculation.
      if (craftsControl.CbSelectedIndex == 0)
      {
        if (this.Kopf.m_KzGaeb == 0L)
          return;
        this.Kopf.o_KzGaeb = 0;
        this.Kopf.Update();
        // After the flag changes, AllesNeuRechnen runs, and DATA is then re-sought to its own
        // Recno so the current record is read again.
        this.AllesNeuRechnen();
        this.DATA.SeekTo(this.DATA.Recno);
      }
      else
      {
        // When the flag goes from 0 to a non-zero value, it is first set to 93 and a full
        // recalculation and re-seek run. Only then is the selected value stored. Changes between
        // two non-zero entries store the value without recalculating.
        if (this.Kopf.m_KzGaeb == 0L)
        {
          this.Kopf.o_KzGaeb = 93;
          this.Kopf.Update();
          this.AllesNeuRechnen();
          this.DATA.SeekTo(this.DATA.Recno);
        }
        // The selected text is converted with CastLong. For example, with m_KzGaeb at 0 and an
        // entry whose text is "84", the recalculation runs with 93, and then 84 is stored.
        this.Kopf.o_KzGaeb = this.SYSTEM.CastLong(craftsControl.CbSelectedText);
        this.Kopf.Update();
      }
    }

    public object Source_Page1003_C2009()
    {
      // Shown through SYSTEM.FormatLong, with 1 as the second argument.
      return this.SYSTEM.FormatLong(this.Kopf.m_nTitel, 1);
    }

    public void OnValidate_Page1003_C2009()
    {
      int bID = 0;
      string str = "";
      bID = 2009;
      string controlData = this.FORM.SubForm.GetControlData(bID);
      // The typed text goes through SYSTEM.CastLong before being stored in o_nTitel.
      this.Kopf.o_nTitel = this.SYSTEM.CastLong(controlData);
      this.Kopf.Update();
    }

    public object Source_Page1003_C2008() => (object) this.Kopf.m_OZMaske;

    public void OnValidate_Page1003_C2008()
    {
      int bID = 0;
      string str = "";
      bID = 2008;
      string controlData = this.FORM.SubForm.GetControlData(bID);
      // The mask text is stored as typed. Button 2010 is what applies it.
      this.Kopf.o_OZMaske = controlData;
      this.Kopf.Update();
    }

    /// <summary>
    /// Button 2010 has an empty source value.
    /// </summary>
    public object Source_Page1003_C2010() => (object) "";

    public void OnClick_Page1003_C2010()
    {
      // Calls oUGL.OzMaskeAnwenden, then re-seeks DATA to its current Recno and refreshes it, the
      // same re-read done after AllesNeuRechnen.
      this.oUGL.OzMaskeAnwenden();
      this.DATA.SeekTo(this.DATA.Recno);
      this.DATA.Refresh();
    }

    /// <summary>
    /// Check box shows Kopf.m_ReplArtNr. Each click stores its negation and calls Update, so two
    /// clicks restore the original value. Controls 2012, 2013, 2014 and 2016 follow the same
    /// pattern.
    /// </summary>
    public object Source_Page1003_C2011() => (object) this.Kopf.m_ReplArtNr;

    public void OnClick_Page1003_C2011()
    {
      this.Kopf.o_ReplArtNr = !this.Kopf.m_ReplArtNr;
      this.Kopf.Update();
    }

    /// <summary>
    /// Toggles m_ReplKtxt1 on each click.
    /// </summary>
    public object Source_Page1003_C2012() => (object) this.Kopf.m_ReplKtxt1;

    public void OnClick_Page1003_C2012()
    {
      this.Kopf.o_ReplKtxt1 = !this.Kopf.m_ReplKtxt1;
      this.Kopf.Update();
    }

    /// <summary>
    /// Toggles m_ReplKtxt2 on each click.
    /// </summary>
    public object Source_Page1003_C2013() => (object) this.Kopf.m_ReplKtxt2;

    public void OnClick_Page1003_C2013()
    {
      this.Kopf.o_ReplKtxt2 = !this.Kopf.m_ReplKtxt2;
      this.Kopf.Update();
    }

    /// <summary>
    /// Toggles m_ReplVk1M on each click.
    /// </summary>
    public object Source_Page1003_C2014() => (object) this.Kopf.m_ReplVk1M;

    public void OnClick_Page1003_C2014()
    {
      this.Kopf.o_ReplVk1M = !this.Kopf.m_ReplVk1M;
      this.Kopf.Update();
    }

    /// <summary>
    /// Toggles m_AlsZubehoer on each click.
    /// </summary>
    public object Source_Page1003_C2016() => (object) this.Kopf.m_AlsZubehoer;

    public void OnClick_Page1003_C2016()
    {
      this.Kopf.o_AlsZubehoer = !this.Kopf.m_AlsZubehoer;
      this.Kopf.Update();
    }

    public object Source_Page1003_C2015()
    {
      // Grid 2015 is given KeyStr of Kopf.m_NRHW with 15, the same value OnInsert_Page1003_C2015
      // writes into the o_NRHW of new rows.
      return CVbsBase.KeyStr(this.Kopf.m_NRHW, 15);
    }

    public void OnClick_Page1003_C2015()
    {
      // Wraps the grid's current row as a CBestellAbruf and seeks recAbruf to its Recno. Toolbar
      // date 2001 then shows that row's m_Datum and becomes disabled once recAbruf.Recno is above
      // 0.
      this.recAbruf.SeekTo(new CBestellAbruf((IsaRecord) this.GetSubFormGrid(2015)).Recno);
      this.Toolbar.UpdateControls();
      this.DATA.GoTop();
    }

    public void OnValidate_Page1003_C2015()
    {
      IsaGridRecord subFormGrid = this.GetSubFormGrid(2015);
      CBestellAbruf cbestellAbruf = new CBestellAbruf((IsaRecord) subFormGrid);
      // Only input in grid column 1003 is handled. For any other column the method returns after
      // the wrapper is built, and nothing is written.
      if (subFormGrid.InputCol != 1003)
        return;
      // The typed text is converted with BSH.DateStr and written to the edited row itself.
      cbestellAbruf.o_Datum = this.BSH.DateStr(subFormGrid.InputText);
      cbestellAbruf.Update();
      // If recAbruf is positioned, it is refreshed and the Toolbar is redrawn, so date field 2001
      // can reflect the row's new date.
      if (this.recAbruf.Recno <= 0)
        return;
      this.recAbruf.Refresh();
      this.Toolbar.UpdateControls();
    }

    public bool OnInsert_Page1003_C2015()
    {
      IsaGridRecord subFormGrid = this.GetSubFormGrid(2015);
      // FindLast with the 15-wide m_NRHW key and length 15 positions recAbruf on the last entry
      // for this Kopf. Its m_LfdNr is then the base for the next number.
      this.recAbruf.FindLast(CVbsBase.KeyStr(this.Kopf.m_NRHW, 15), 15);
      this.recAbruf.o_NRHW = CVbsBase.KeyStr(this.Kopf.m_NRHW, 15);
      // The next sequence number is the found one plus 1; for example, a last m_LfdNr of 3 gives
      // 4.
      this.recAbruf.o_LfdNr = this.recAbruf.m_LfdNr + 1;
      // The new entry's date comes from BSH.DateStr("H").
      this.recAbruf.o_Datum = this.BSH.DateStr("H");
      this.recAbruf.Insert();
      // After the insert, the grid moves to its last row, the Toolbar re-reads its sources and
      // DATA moves to its top.
      subFormGrid.GoBottom();
      this.Toolbar.UpdateControls();
      this.DATA.GoTop();
      // Returns false after the handler has inserted the record itself.
      return false;
    }

    /// <summary>
    /// Delete in grid 2015 returns false, and no record is removed here.
    /// </summary>
    public bool OnDelete_Page1003_C2015() => false;

    public override ICraftsSubForm CreateSubFormByName(string bsName)
    {
      // Matching is ordinal and case-sensitive, as for any C# string switch.
      string str = bsName;
      switch (str)
      {
        case "Page1001":
          return this.CreateSubForm_Page1001();
        case "Page1002":
          return this.CreateSubForm_Page1002();
        case "Toolbar":
          return this.CreateSubForm_Toolbar();
        case "Page1003":
          return this.CreateSubForm_Page1003();
        default:
          // Unknown page names return null.
          return (ICraftsSubForm) null;
      }
    }

    public override string GetAutoDlgPages()
    {
      // Semicolon-terminated list of three page names; "Toolbar" is not among them.
      return "Page1001;Page1002;Page1003;";
    }

    private ICraftsSubForm CreateSubForm_Page1001()
    {
      // Each control is added only if OnBeforeCreateSubFormControl returns true for its id, and a
      // false result skips that control alone. OnAfterCreateSubFormControl receives each added
      // control. Controls are added in the order of the calls below, not in id order (1007 comes
      // before 1003).
      ICraftsSubForm craftsSubForm = this.FORM.Create_SubForm("Page1001");
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1001))
      {
        IVbsGroupbox controlInfo = this.Create_Page1001_IVbsGroupbox_1001();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1001, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1002))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1002();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1002, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1007))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1007();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1007, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1003))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1003();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1003, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1004))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1004();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1004, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1005))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1005();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1005, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1009))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1009();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1009, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1006))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1006();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1006, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1018))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1018();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1018, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1008))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1008();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1008, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1016))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1016();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1016, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1010))
      {
        IVbsGroupbox controlInfo = this.Create_Page1001_IVbsGroupbox_1010();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1010, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1011))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1011();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1011, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1012))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1012();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1012, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1013))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1013();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1013, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1014))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1014();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1014, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1015))
      {
        IVbsStatic controlInfo = this.Create_Page1001_IVbsStatic_1015();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1015, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1017))
      {
        IVbsGroupbox controlInfo = this.Create_Page1001_IVbsGroupbox_1017();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 1017, controlInfo);
      }
      // The edit, radio, text and icon controls with 2000-range ids follow the labels, and icon
      // button 2019 is the last one added.
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2001))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2001();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2001, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2006))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2006();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2006, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2002))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2002();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2002, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2003))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2003();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2003, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2004))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2004();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2004, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2007))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2007();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2007, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2005))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2005();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2005, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2008))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2008();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2008, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2015))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2015();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2015, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2020))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2020();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2020, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2009))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2009();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2009, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2010))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2010();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2010, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2011))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2011();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2011, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2012))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2012();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2012, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2013))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2013();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2013, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2014))
      {
        IVbsEdit controlInfo = this.Create_Page1001_IVbsEdit_2014();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2014, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2017))
      {
        IVbsRadioButton controlInfo = this.Create_Page1001_IVbsRadioButton_2017();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2017, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2018))
      {
        IVbsRadioButton controlInfo = this.Create_Page1001_IVbsRadioButton_2018();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2018, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2016))
      {
        IVbsTextBox controlInfo = this.Create_Page1001_IVbsTextBox_2016();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2016, controlInfo);
      }
      if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2019))
      {
        IVbsIconButton controlInfo = this.Create_Page1001_IVbsIconButton_2019();
        craftsSubForm.AddControl(controlInfo);
        this.OnAfterCreateSubFormControl(craftsSubForm, 2019, controlInfo);
      }
      return craftsSubForm;
    }

    private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
    {
      // Group box C1001 with its title at 2,2, sized 184 by 100. The labels that follow lie inside
      // its area.
      IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1001");
      vbsGroupbox.Text = "Bestellvorgang";
      vbsGroupbox.x = 2;
      vbsGroupbox.y = 2;
      vbsGroupbox.cx = 184;
      vbsGroupbox.cy = 100;
      vbsGroupbox.Visible = true;
      vbsGroupbox.Enabled = true;
      return vbsGroupbox;
    }

    private IVbsStatic Create_Page1001_IVbsStatic_1002()
    {
      // Label at x 8, y 16, sized 40 by 8, with InputType 7 like the other labels. Labels in this
      // column step down by 14 (y 16, 30, 44, 58).
      IVbsStatic vbsStatic = this.FORM.Create_IVbsStatic("C1002");
      vbsStatic.Text = "Projekt";
      vbsStatic.x = 8;
      vbsStatic.y = 16;
      vbsStatic.cx = 40;
      vbsStatic.cy = 8;
      vbsStatic.Visible = true;
      vbsStatic.Enabled = true;
      vbsStatic.InputType = (craftsInputType) 7;
      return vbsStatic;
    }

    private IVbsStatic Create_Page1001_IVbsStatic_1007()
    {
      // Placed at x 110 on the same row as label 1002 (y 16), and narrower at 30.
      IVbsStatic vbsStatic = this.FORM.Create_IVbsStatic("C1007");
      vbsStatic.Text = "Währung";
      vbsStatic.x = 110;
      vbsStatic.y = 16;
      vbsStatic.cx = 30;
      vbsStatic.cy = 8;
      vbsStatic.Visible = true;
      vbsStatic.Enabled = true;
      vbsStatic.InputType = (craftsInputType) 7;
      return vbsStatic;
    }

    private IVbsStatic Create_Page1001_IVbsStatic_1003()
    {
      // Second row of the left label column, y 30.
      IVbsStatic vbsStatic = this.FORM.Create_IVbsStatic("C1003");
      vbsStatic.Text = "Betreff";
      vbsStatic.x = 8;
      vbsStatic.y = 30;
      vbsStatic.cx = 40;
      vbsStatic.cy = 8;
      vbsStatic.Visible = true;
      vbsStatic.Enabled = true;
      vbsStatic.InputType = (craftsInputType) 7;
      return vbsStatic;
    }

    private IVbsStatic Create_Page1001_IVbsStatic_1004()
    {
      // Third row, y 44.
      IVbsStatic vbsStatic = this.FORM.Create_IVbsStatic("C1004");
      vbsStatic.Text = "Bearbeiter";
      vbsStatic.x = 8;
      vbsStatic.y = 44;
      vbsStatic.cx = 40;
      vbsStatic.cy = 8;
      vbsStatic.Visible = true;
      vbsStatic.Enabled = true;
      vbsStatic.InputType = (craftsInputType) 7;
      return vbsStatic;
    }

    private IVbsStatic Create_Page1001_IVbsStatic_1005()
    {
      // Fourth row, y 58, still inside the group box, which reaches y 102.
      IVbsStatic vbsStatic = this.FORM.Create_IVbsStatic("C1005");
      vbsStatic.Text = "Kd.Nr. HW";
      vbsStatic.x = 8;
      vbsStatic.y = 58;
      vbsStatic.cx = 40;
      vbsStatic.cy = 8;
      vbsStatic.Visible = true;
      vbsStatic.Enabled = true;
      vbsStatic.InputType = (craftsInputType) 7;
      return vbsStatic;
    }
  }
}
