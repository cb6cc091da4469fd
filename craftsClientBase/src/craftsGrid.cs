/*
 * Keeps a paged window of database records as grid rows and drives a client-side grid control
 * through it. Two cursors cooperate: Rec is the current record the grid stands on, while xRec,
 * created from Rec in SetRecord, walks neighbouring records to build rows, format cells and run
 * filter callbacks without moving Rec. Client messages enter through HandleMessage and reach
 * handle_* methods that page, reposition, validate, insert or delete, and row changes are handed
 * to the client as craftsGridRowsModificationParameters batches via Execute. Most navigation
 * passes through the Filter_Go* wrappers, which swap direction under InvertOrder and apply the
 * marked-only list, the key-prefix filter and OnRecordFilter. SetRecord or the TableName setter
 * must run before any navigation, because Rec and xRec stay null until then.
 */
using craftsBase.Client;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saXmlHtmlParser.Json;
using saRecordLib;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace craftsClientBase
{
  /// <summary>
  /// The grid is itself an IsaRecord whose position is Rec; most record members forward to Rec or
  /// xRec, and the unsupported ones report through OnNotImplementedFunction and return false, empty
  /// or zero.
  /// </summary>
  public abstract class craftsGrid : craftsControlBase, IsaGridRecord, IsaRecord
  {
    public delegate void __OnAfterDeleteHandler__();
    public delegate void __OnHdrClickHandler__();

    /// <summary>
    /// The handle is kept for later record creation in the TableName setter and for reading options
    /// and column layouts in LoadColumns.
    /// </summary>
    public craftsGrid(CVbsBsh bsh) { m_BSH = bsh; }
    private CVbsBsh m_BSH = null;

    public string LayoutName { get => m_LayoutName; set => m_LayoutName = value; }
    public string FormName { get; set; }
    public string GridName { get; set; }

    /// <summary>
    /// Passed as the trimming flag when rows are added by paging (AddRowsOnTop, AddRowsOnBottom),
    /// so the client list stays near MaxRowCount.
    /// </summary>
    public bool LimitRowcount { get; set; } = true;

    public bool Enabled { get; set; } = true;

    private craftsGridColumnList m_Columns = new craftsGridColumnList();
    public craftsGridColumnList Columns { get => m_Columns; }

    private int GetColumnIdFromJson(JsonStructure msgParams)
    {
      return craftsMgtTools.StringToInt(msgParams.GetString("column"));
    }

    private craftsGridRowList m_Rows = new craftsGridRowList();
    public craftsGridRowList Rows { get => m_Rows; }
    /// <summary>
    /// Static, so one page size is shared by every grid instance; FillFromTop, FillFromBottom and
    /// FillFromRecno fill up to this many rows.
    /// </summary>
    private static int m_RowsPerPage = 50;
    public static int RowsPerPage { get => m_RowsPerPage; set => m_RowsPerPage = value; }
    /// <summary>
    /// One and a half pages with integer division: 50 gives 75, 51 gives 76.
    /// </summary>
    private static int MaxRowCount { get => (3 * RowsPerPage) / 2; }

    /// <summary>
    /// Sends newRows to be appended in one batch; with LimitToMax it also removes rows from the top
    /// of the list so the total drops just below MaxRowCount, and bDropExisting replaces the whole
    /// list.
    /// </summary>
    private void AppendRows(craftsGridRow[] newRows, bool bDropExisting, bool bForceFocus, bool LimitToMax)
    {
      craftsGridRowsModificationParameters data = new craftsGridRowsModificationParameters();
      data.DropExisting = bDropExisting;
      data.RowsToAppend = newRows;
      data.SetFocus = bForceFocus;

      int newCount = Rows.Count + newRows.Length;
      if (LimitToMax && newCount > MaxRowCount) {
        craftsGridRowList deleteRowList = new craftsGridRowList();
        // Example with MaxRowCount 75: 70 rows plus 20 new gives 90, so rows 0 to 15 are removed
        // while the count runs from 90 down to 75, leaving 74; the bound i < last never removes
        // the final existing row.
        for (int last = Rows.Count - 1, i = 0; newCount >= MaxRowCount && i < last; i++, newCount--)
          deleteRowList.Add(Rows[i]);

        data.RowsToRemove = deleteRowList.ToArray();
      }

      data.Execute(this);
    }

    /// <summary>
    /// Like AppendRows but places newRows before the row with InsertBeforeRowId, and when trimming
    /// removes rows from the bottom upward, never reaching the insertion index.
    /// </summary>
    private void InsertRows(craftsGridRow[] newRows, string InsertBeforeRowId, bool LimitToMax)
    {
      craftsGridRowsModificationParameters data = new craftsGridRowsModificationParameters();
      data.InsertBeforeRowId = InsertBeforeRowId;
      data.RowsToInsert = newRows;

      int newCount = Rows.Count + newRows.Length;
      if (LimitToMax && newCount > MaxRowCount) {
        craftsGridRowList deleteRowList = new craftsGridRowList();
        int insertIndex = Rows.GetIndexByRowId(InsertBeforeRowId);
        for (int last = Rows.Count - 1, i = last; newCount >= MaxRowCount && i > insertIndex; i--, newCount--)
          deleteRowList.Add(Rows[i]);
        data.RowsToRemove = deleteRowList.ToArray();
      }

      data.Execute(this);
    }

    /// <summary>
    /// Only re-sends the row if a row for nRecId is displayed; otherwise nothing goes to the
    /// client.
    /// </summary>
    private void UpdateRow(int nRecId)
    {
      craftsGridRow row = Rows.GetByRecId(nRecId);
      if (row != null) {
        craftsGridRowsModificationParameters data = new craftsGridRowsModificationParameters();
        craftsGridRow[] rowArray = { row };
        data.RowsToUpdate = rowArray;
        data.Execute(this);
      }
    }

    /// <summary>
    /// Positions Rec on lRecno, or on the first record passing the filters, then walks xRec forward
    /// collecting up to RowsPerPage record ids and replaces the whole row list without trimming; it
    /// always returns true.
    /// </summary>
    private bool FillFromTop(bool bForceSetFocus, int lRecno = 0)
    {
      // Rows (optionally starting) with selected recno
      craftsGridRowList newRows = new craftsGridRowList();
      int maxRowNumber = RowsPerPage;

      // Rec moves here and stays there, so the first new row is also the current record.
      if (lRecno != 0)
        Rec.SeekTo(lRecno);
      else
        Filter_GoTop(Rec);

      //fill Grid
      if (Rec.Recno != 0) {
        xRec.CurrentKey = Rec.CurrentKey;  // sonst können wir den Datensatz nicht finden!
        xRec.SeekTo(Rec.Recno);
        for (int j = 0; xRec.Recno != 0 && j < maxRowNumber; j++) {
          craftsGridRow newRow = new craftsGridRow();
          newRow.RecId = xRec.Recno;
          newRows.Add(newRow);
          Filter_GoNext(xRec);
        }
      }

      AppendRows(newRows.ToArray(), true, bForceSetFocus, false);
      return true;
    }

    /// <summary>
    /// Mirror of FillFromTop: Rec goes to lRecno or the last filtered record, xRec walks backward,
    /// and each id is inserted at index 0 so the rows still come out in forward order ending with
    /// that record.
    /// </summary>
    private bool FillFromBottom(bool bForceSetFocus, int lRecno = 0)
    {
      // Rows (optionally ending) with selected recno
      craftsGridRowList newRows = new craftsGridRowList();
      int maxRowNumber = RowsPerPage;

      if (lRecno != 0)
        Rec.SeekTo(lRecno);
      else
        Filter_GoBottom(Rec);

      //fill Grid
      if (Rec.Recno != 0) {
        xRec.CurrentKey = Rec.CurrentKey; // sonst können wir den Datensatz nicht finden!
        xRec.SeekTo(Rec.Recno);
        for (int j = 0; xRec.Recno != 0 && j < maxRowNumber; j++) {
          craftsGridRow newRow = new craftsGridRow();
          newRow.RecId = xRec.Recno;
          newRows.Insert(0, newRow);
          Filter_GoPrev(xRec);
        }
      }

      AppendRows(newRows.ToArray(), true, bForceSetFocus, false);
      return true;
    }

    /// <summary>
    /// Recentres the displayed rows on lRecno while reusing the existing row objects. startIndex is
    /// the row of the record Rec still stands on (SeekTo has not moved Rec yet); that row receives
    /// lRecno, rows above receive its predecessors and rows below its successors. If the current
    /// record is not displayed, it falls back to a fresh FillFromTop starting at lRecno.
    /// </summary>
    private bool FillFromRecno(int lRecno)
    {
      int startIndex = Rows.GetIndexByRecId(Recno);
      int nRows = Rows.Count;
      int curCount = nRows;
      if (startIndex < 0 || startIndex >= nRows)
        return FillFromTop(false, lRecno);

      craftsGridRowList updRows = new craftsGridRowList();
      craftsGridRowList delRows = new craftsGridRowList();
      craftsGridRowList newRows = new craftsGridRowList();

      // Eine neue Zeile muss immer wieder auf top gezogen werden!
      int i = startIndex;
      xRec.CurrentKey = CurrentKey;
      xRec.SeekTo(lRecno);
      // Once xRec reaches 0 it is not moved again, so every remaining row above is queued for
      // removal.
      while (i >= 0 && i < nRows) {
        if (xRec.Recno != 0) {
          Rows[i].RecId = xRec.Recno;
          updRows.Add(Rows[i]);
          Filter_GoPrev(xRec);
        } else {
          // Der vorhergehende Datensatz existiert nicht mehr und muss deshalb gelöscht werden.
          delRows.Add(Rows[i]);
          curCount--;
        }
        i--;
      }

      // nun die folgenden Records
      Rec.SeekTo(lRecno);
      i = startIndex + 1;
      xRec.CurrentKey = CurrentKey;
      xRec.SeekTo(lRecno);
      // Steps past lRecno itself, which the backward pass already assigned to the startIndex row.
      Filter_GoNext(xRec);
      for (; i >= 0 && i < nRows; i++) {
        if (xRec.Recno != 0) {
          Rows[i].RecId = xRec.Recno;
          updRows.Add(Rows[i]);
          Filter_GoNext(xRec);
        } else {
          // Der folgende Datensatz existiert nicht mehr und muss deshalb gelöscht werden.
          delRows.Add(Rows[i]);
          curCount--;
        }
      }

      // Tops the window up with further successors from where the forward pass stopped;
      // post-increment means with curCount 45 and RowsPerPage 50 at most 5 rows are added, and
      // none if the forward pass already ran out of records.
      while (curCount++ < RowsPerPage && xRec.Recno != 0) {
        craftsGridRow newRow = new craftsGridRow();
        newRow.RecId = xRec.Recno;
        newRows.Add(newRow);
        Filter_GoNext(xRec);
      }
      // Updates, appends and removals go to the client as one batch with no trimming.
      new craftsGridRowsModificationParameters() {
        RowsToUpdate = updRows.ToArray(),
        RowsToAppend = newRows.ToArray(),
        RowsToRemove = delRows.ToArray()
      }.Execute(this);

      return true;
    }

    /// <summary>
    /// Prepends up to nCount predecessors of the first displayed row. An empty grid returns false,
    /// because there is no anchor row to start from.
    /// </summary>
    private bool AddRowsOnTop(int nCount)
    {
      if (Rows.Count < 1)
        return false;

      craftsGridRowList newRows = new craftsGridRowList();

      // fill Grid
      xRec.CurrentKey = Rec.CurrentKey; // sonst können wir den Datensatz nicht finden
      xRec.SeekTo(Rows[0].RecId);
      Filter_GoPrev(xRec);
      for (int j = 0; xRec.Recno != 0 && j < nCount; j++) {
        craftsGridRow newRow = new craftsGridRow();
        newRow.RecId = xRec.Recno;
        newRows.Insert(0, newRow);
        // Rec follows each added record, so afterwards it stands on the topmost added row.
        Rec.SeekTo(xRec.Recno);
        Filter_GoPrev(xRec);
      }
      // An empty InsertBeforeRowId is passed for inserting at the top; with LimitRowcount the
      // excess is trimmed from the bottom.
      InsertRows(newRows.ToArray(), "", LimitRowcount);
      return true;
    }

    /// <summary>
    /// Appends up to nCount successors of the last displayed row, moving Rec along to the last one
    /// added; with LimitRowcount the excess is trimmed from the top by AppendRows.
    /// </summary>
    private bool AddRowsOnBottom(int nCount)
    {
      if (Rows.Count < 1)
        return false;

      craftsGridRowList newRows = new craftsGridRowList();

      // fill Grid
      xRec.CurrentKey = Rec.CurrentKey; // sonst können wir den Datensatz nicht finden
      xRec.SeekTo(Rows[Rows.Count - 1].RecId);
      Filter_GoNext(xRec);
      for (int j = 0; xRec.Recno != 0 && j < nCount; j++) {
        craftsGridRow newRow = new craftsGridRow();
        newRow.RecId = xRec.Recno;
        newRows.Add(newRow);
        Rec.SeekTo(xRec.Recno);
        Filter_GoNext(xRec);
      }

      AppendRows(newRows.ToArray(), false, false, LimitRowcount);
      return true;
    }

    private string GetRowIdFromJson(JsonStructure msgParams)
    {
      return msgParams.GetString("rowId");
    }

    public override string typeName { get { return "grid"; } }

    /// <summary>
    /// Returns true when a message was handled; unknown names, and events without a subscriber in
    /// several cases, return false.
    /// </summary>
    public override bool HandleMessage(string msgName, JsonStructure msgParams)
    {
      switch (msgName) {
        case "NeedRows":
          return handle_NeedRows(msgParams);
        case "onChange":
          return handle_OnChange(GetRowIdFromJson(msgParams));
        case "onColumnChange":
          return handle_OnColumnChange(GetColumnIdFromJson(msgParams));
        case "onSetFocus":
          return handle_OnFocus(true);
        case "onKillFocus":
          return handle_OnFocus(false);
        case "onValidate":
          return handle_OnValidate(GetRowIdFromJson(msgParams), GetColumnIdFromJson(msgParams), msgParams.GetString("data"));
        case "onDblClick":
          return handle_OnDblClick(GetColumnIdFromJson(msgParams));
        case "onHdrClick":
          return handle_OnHdrClick(GetColumnIdFromJson(msgParams));
        case "onProperties":
        case "Properties":
          return handle_OnProperties();
        case "onPrint":
        case "Print":
          return handle_OnPrint();
        case "Insert":
          return handle_OnInsert();
        case "Delete":
          return handle_OnDelete(msgParams.GetString("rowId"));
        case "Design":
          return handle_OnDesign();
      }
      return false;
    }

    /// <summary>
    /// Paging request from the client: "up" and "down" add count rows at an end, while "top" and
    /// "bottom" rebuild the whole list; any other direction returns false.
    /// </summary>
    private bool handle_NeedRows(JsonStructure msgParams)
    {
      switch (msgParams.GetString("direction")) {
        case "up":
          return AddRowsOnTop(craftsMgt.craftsMgtTools.StringToInt(msgParams.GetString("count")));
        case "down":
          return AddRowsOnBottom(craftsMgt.craftsMgtTools.StringToInt(msgParams.GetString("count")));
        case "top":
          return FillFromTop(false);
        case "bottom":
          return FillFromBottom(false, 0);
      }
      return false;
    }

    public event __OnSetFocusHandler__ OnSetFocus = null;
    public event __OnKillFocusHandler__ OnKillFocus = null;
    /// <summary>
    /// Stores the focus state reported by the client before raising the event, so handlers and the
    /// Focus getter see the new state.
    /// </summary>
    private bool handle_OnFocus(bool bFocus)
    {
      m_Focus = bFocus;
      if (m_Focus) {
        if (OnSetFocus != null)
          OnSetFocus();
      } else {
        if (OnKillFocus != null)
          OnKillFocus();
      }
      return true;
    }

    public event __OnChangeHandler__ OnChange = null;
    /// <summary>
    /// Client selection moves Rec to the chosen row's record; an unknown row id returns false and
    /// raises nothing.
    /// </summary>
    private bool handle_OnChange(string newRowId)
    {
      craftsGridRow selectedRow = Rows.GetByRowId(newRowId);
      if (selectedRow != null) {
        Rec.SeekTo(selectedRow.RecId);
        if (OnChange != null)
          OnChange();

        return true;
      }
      return false;
    }

    public event __OnColumnChangeHandler__ OnColumnChange = null;
    private bool handle_OnColumnChange(int newColumn)
    {
      m_CurrentColumn = newColumn;
      if (OnColumnChange != null)
        OnColumnChange();

      return true;
    }

    public event __OnDblClickHandler__ OnClick = null;
    /// <summary>
    /// Records the clicked column before raising OnClick, so handlers can read CurrentColumn.
    /// </summary>
    private bool handle_OnDblClick(int newColumn)
    {
      m_CurrentColumn = newColumn;
      if (OnClick != null) {
        OnClick();
        return true;
      }
      return false;
    }

    public event __OnHdrClickHandler__ OnHdrClick = null;
    private bool handle_OnHdrClick(int newColumn)
    {
      m_CurrentColumn = newColumn;
      if (OnHdrClick != null) {
        OnHdrClick();
        return true;
      }
      return false;
    }

    public event __OnPropertiesHandler__ OnProperties = null;
    private bool handle_OnProperties()
    {
      if (OnProperties != null) {
        OnProperties();
        return true;
      }
      return false;
    }

    public event __OnPrintHandler__ OnPrint;
    private bool handle_OnPrint()
    {
      if (OnPrint != null) {
        OnPrint();
        return true;
      }
      return false;
    }

    private bool handle_OnInsert()
    {
      Insert();
      return true;
    }

    private bool handle_OnDelete(string rowId)
    {
      Delete(rowId);
      return true;
    }

    public event __OnValidateHandler__ OnValidate;
    public event __OnValidate2Handler__ OnValidate2;
    /// <summary>
    /// Applies a cell edit from the client to the current record. Column 2001 is the mark checkbox
    /// and only toggles membership in the marked list. For other columns the handlers read
    /// InputText and InputCol, and xRec is placed on the current record so they can use xGet. A
    /// true result from OnValidate, or an attached OnValidate2, makes Rec.Update write the record;
    /// otherwise Refresh reloads it and re-sends the row.
    /// </summary>
    private bool handle_OnValidate(string newRowId, int nColumn, string bsText)
    {
      // With no current record there is nothing to edit, yet the message still counts as handled.
      if (Recno == 0)
        return true;

      if (nColumn == 2001) {
        SetRecordMarked(Recno, craftsMgt.craftsMgtTools.StringToBool(bsText));
        UpdateRow(Recno);
        return true;
      }

      bool bChanged = false;
      if (OnValidate != null || OnValidate2 != null) {
        xRec.SeekTo(Recno);
        m_InputText = bsText;
        m_InputCol = nColumn;
        // OnValidate2 has no result and always counts as a change; when OnValidate is also
        // attached, its return value replaces that, so a false from it leads to Refresh instead of
        // Update.
        if (OnValidate2 != null) {
          OnValidate2();
          bChanged = true;
        }

        if (OnValidate != null)
          bChanged = OnValidate();

        // Cleared afterwards, so InputText and InputCol only hold the edit while the handlers run.
        m_InputText = "";
        m_InputCol = 0;
      }

      if (bChanged) {
        Rec.Update();
        xRec.SeekTo(Recno);
        UpdateRow(Recno);
      } else {
        Refresh();
      }
      return true;
    }

    /// <summary>
    /// Only asks the client to take focus; passing false does nothing, and m_Focus changes only
    /// when the client reports onSetFocus or onKillFocus.
    /// </summary>
    public override void SetFocus(bool bFocus)
    {
      if (bFocus) {
        JsonStructure msgParams = new JsonStructure();
        msgParams.Add("fullControlName", GetFullControlName());
        CraftsFormSite.AppForm.InvokeOnClient("gridControl_setFocus", msgParams);
      }
    }

    // IsaGridRecord
    public IsaRecord Rec
    {
      get { return m_Rec; }
    }

    public IsaRecord xRec
    {
      get { return m_xRec; }
    }

    private IsaRecord m_Rec;
    private IsaRecord m_xRec;
    /// <summary>
    /// xRec is created from the new Rec, giving a second cursor on the same table that moves
    /// independently; a null record clears both.
    /// </summary>
    public void SetRecord(IsaRecord recordParam)
    {
      m_Rec = recordParam;
      m_xRec = Rec != null ? Rec.CreateRecord() : null;
    }

    public event __OnCalcUserColumnHandler__ OnCalcUserColumn = null;
    /// <summary>
    /// Values for computed columns (2000 and up). Column 2001 checks the record xRec stands on, so
    /// the caller must position xRec first, as GetRowData does.
    /// </summary>
    private string CalcUserColumn(int number)
    {
      switch (number) {
        case 2001: // Ist Satz markiert?
          if (m_MarketList != null && ((List<int>)m_MarketList).Contains(xRec.Recno))
            return "1";
          else
            return "0";
        case 2002: // Zusatz Tag
          return "";
        default:
          if (OnCalcUserColumn != null)
            return OnCalcUserColumn(this, number);
          else
            return "Column-" + number.ToString();
      }
    }

    /// <summary>
    /// Builds one row's cells keyed "C" plus the column number. Numbers 1001 to 1999 map to field
    /// number minus 1000 (1003 reads field 3) when that index is within FieldCount; numbers from
    /// 2000 come from CalcUserColumn; anything else gets a placeholder text.
    /// </summary>
    public JsonStructure GetRowData(int nRecno)
    {
      // The seek is skipped when xRec is already on the record, leaving the cursor as it is.
      if (xRec.Recno != nRecno)
        xRec.SeekTo(nRecno);

      JsonStructure json = new JsonStructure();
      foreach (craftsGridColumn column in Columns) {
        int nFieldIndex = column.number - 1000;
        string colname = "C" + column.number.ToString();
        string colvalue;
        if (column.number >= 1001 && column.number < 2000 && nFieldIndex <= FieldCount)
          colvalue = CVbsBase.FormatRecordFieldEx(xRec, nFieldIndex, false, true);
        else if (column.number >= 2000)
          colvalue = CalcUserColumn(column.number);
        else
          colvalue = "Column-" + column.number.ToString();
        json.Add(new JsonElement(colname, colvalue));
      }
      return json;
    }

    public event __OnRecordFilterHandler__ OnRecordFilter = null;
    /// <summary>
    /// Replaces any earlier filter rather than adding to it; a null delegate or bFilter false
    /// leaves no filter.
    /// </summary>
    public void SetRecordFilter(__OnRecordFilterHandler__ newDelegate, bool bFilter)
    {
      OnRecordFilter = null;
      if (newDelegate != null & bFilter)
        OnRecordFilter += newDelegate;
    }

    /// <summary>
    /// With no filter every position passes, even the end position 0. Otherwise xRec is moved onto
    /// the candidate first, because the filter callback takes no argument and reads the record
    /// through xRec.
    /// </summary>
    private bool CheckRecordFilter(IsaRecord r)
    {
      if (OnRecordFilter == null)
        return true;

      if (r.Recno == 0)
        return false;

      if (r.Recno != xRec.Recno)
        xRec.SeekTo(r.Recno);

      return OnRecordFilter();
    }

    protected int m_KeyFilterLen = 0;
    protected string m_KeyFilterValue = "";
    protected int[] m_KeyFields = null;

    /// <summary>
    /// Keeps navigation inside the range whose current-key value starts with m_KeyFilterValue.
    /// Position 0 always fails, so walking off the table ends the walk. The key field list is
    /// parsed on first use and cached until CurrentKey changes.
    /// </summary>
    private bool CheckKeyFilter(IsaRecord r)
    {
      if (r.Recno == 0)
        return false;

      if (m_KeyFilterLen == 0)
        return true;

      if (m_KeyFields == null)
        m_KeyFields = ClassicDatabase.ParseKeyFields(Rec, Rec.CurrentKey, null).Keys.ToArray();

      // Compares only the first m_KeyFilterLen characters of the evaluated key, e.g. filter "AB  "
      // with length 4 against a key beginning "AB  ".
      return m_KeyFields == null || ClassicDatabase.EvalFields(r, m_KeyFields).Substring(0, m_KeyFilterLen) == m_KeyFilterValue;
    }

    public bool InvertOrder { get; set; } = false;

    /// <summary>
    /// Direction wrappers: with InvertOrder set, next and previous (and top and bottom below) swap,
    /// so the grid shows the index in reverse.
    /// </summary>
    private void Filter_GoNext(IsaRecord r)
    {
      if (InvertOrder == false)
        _GoNext(r);
      else
        _GoPrev(r);
    }

    /// <summary>
    /// In marked-only mode the step follows the order of the marked list and skips the key and
    /// record filters; a record not found in the list ends the walk at 0. Otherwise it steps in
    /// index order, skipping records the record filter rejects and stopping at the first key-filter
    /// mismatch, since records sharing a key prefix sit together in index order.
    /// </summary>
    private void _GoNext(IsaRecord r)
    {
      if (MarkedOnly && MarkedList != null) {
        int lPos = m_MarketList.FindValue(r.Recno);
        if (lPos >= 0) {
          m_MarketList.CurrPos = lPos + 1;
          r.SeekTo(m_MarketList.Value);
        } else
          r.SeekTo(0);
        return;
      }

      r.GoNext();
      if (CheckKeyFilter(r) == false)
        r.SeekTo(0);
      else while (r.Recno != 0) {
          if (CheckRecordFilter(r))
            break;

          r.GoNext();
          if (CheckKeyFilter(r) == false) {
            r.SeekTo(0);
            break;
          }
        }
    }

    private void Filter_GoPrev(IsaRecord r)
    {
      if (InvertOrder == false)
        _GoPrev(r);
      else
        _GoNext(r);
    }

    /// <summary>
    /// Backward counterpart of _GoNext; lPos must be above 0 because the first marked entry has no
    /// predecessor.
    /// </summary>
    private void _GoPrev(IsaRecord r)
    {
      if (MarkedOnly && MarkedList != null) {
        int lPos = m_MarketList.FindValue(r.Recno);
        if (lPos > 0) {
          m_MarketList.CurrPos = lPos - 1;
          r.SeekTo(m_MarketList.Value);
        } else
          r.SeekTo(0);
        return;
      }

      r.GoPrev();
      if (CheckKeyFilter(r) == false)
        r.SeekTo(0);
      else while (r.Recno != 0) {
          if (CheckRecordFilter(r))
            break;

          r.GoPrev();
          if (CheckKeyFilter(r) == false) {
            r.SeekTo(0);
            break;
          }
        }
    }

    private void Filter_GoTop(IsaRecord r)
    {
      if (InvertOrder == false)
        _GoTop(r);
      else
        _GoBottom(r);
    }

    /// <summary>
    /// Starts at the first marked entry in marked-only mode; otherwise FindFirst jumps straight to
    /// the first key matching the prefix, and the loop then skips forward past records the record
    /// filter rejects.
    /// </summary>
    private void _GoTop(IsaRecord r)
    {
      if (MarkedOnly && MarkedList != null) {
        m_MarketList.CurrPos = 0;
        r.SeekTo(m_MarketList.Value);
        return;
      }

      if (m_KeyFilterLen > 0)
        r.FindFirst(m_KeyFilterValue, m_KeyFilterLen);
      else
        r.GoTop();

      if (CheckKeyFilter(r) == false)
        r.SeekTo(0);
      else while (r.Recno != 0) {
          if (CheckRecordFilter(r))
            break;

          r.GoNext();
          if (CheckKeyFilter(r) == false) {
            r.SeekTo(0);
            break;
          }
        }
    }

    private void Filter_GoBottom(IsaRecord r)
    {
      if (InvertOrder == false)
        _GoBottom(r);
      else
        _GoTop(r);
    }

    /// <summary>
    /// Backward counterpart of _GoTop, starting at the last marked entry or the last key matching
    /// the prefix.
    /// </summary>
    private void _GoBottom(IsaRecord r)
    {
      if (MarkedOnly && MarkedList != null) {
        m_MarketList.CurrPos = ((List<int>)m_MarketList).Count - 1;
        r.SeekTo(m_MarketList.Value);
        return;
      }

      if (m_KeyFilterLen > 0)
        r.FindLast(m_KeyFilterValue, m_KeyFilterLen);
      else
        r.GoBottom();

      if (CheckKeyFilter(r) == false)
        r.SeekTo(0);
      else while (r.Recno != 0) {
          if (CheckRecordFilter(r))
            break;

          r.GoPrev();
          if (CheckKeyFilter(r) == false) {
            r.SeekTo(0);
            break;
          }
        }
    }

    public int FieldIndex(string bsName)
    {
      return Rec.FieldIndex(bsName);
    }

    public string FieldName(int nIndex)
    {
      return Rec.FieldName(nIndex);
    }

    public int FieldType(int nIndex)
    {
      return Rec.FieldType(nIndex);
    }

    public int FieldLen(int nIndex)
    {
      return Rec.FieldLen(nIndex);
    }

    public int FieldDec(int nIndex)
    {
      return Rec.FieldDec(nIndex);
    }

    public object Get(string bsName)
    {
      return Rec.Get(bsName);
    }

    public void Set(string bsName, ref object pValue)
    {
      Rec.Set(bsName, ref pValue);
    }

    public object xGet(string bsName)
    {
      return xRec.Get(bsName);
    }

    public void xSet(string bsName, ref object pValue)
    {
      xRec.Set(bsName, ref pValue);
    }

    /// <summary>
    /// Public entry points catch any exception from filling and show it to the user instead of
    /// propagating it.
    /// </summary>
    public void GoTop()
    {
      try {
        FillFromTop(false);
      } catch (Exception e) {
        ShowErrorMessage("craftsGrid::GoTop()", e);
      }
    }

    public void GoBottom()
    {
      try {
        FillFromBottom(false);
      } catch (Exception e) {
        ShowErrorMessage("craftsGrid::GoBottom()", e);
      }
    }

    /// <summary>
    /// Steps with _GoNext directly, so InvertOrder does not swap direction here; at the end of the
    /// range xRec becomes 0 and the grid stays where it is.
    /// </summary>
    public void GoNext()
    {
      if (Recno != 0) {
        xRec.SeekTo(Recno);
        xRec.CurrentKey = CurrentKey;  // sonst können wir den Datensatz nicht finden!
        _GoNext(xRec);
        if (xRec.Recno != 0)
          SeekTo(xRec.Recno);
      }
    }

    public void GoPrev()
    {
      if (Recno != 0) {
        xRec.SeekTo(Recno);
        xRec.CurrentKey = CurrentKey; // sonst können wir den Datensatz nicht finden!
        _GoPrev(xRec);
        if (xRec.Recno != 0)
          SeekTo(xRec.Recno);
      }
    }

    /// <summary>
    /// Reloads the current record from the table and re-sends its row, discarding unsaved changes
    /// in the buffer.
    /// </summary>
    public void Refresh()
    {
      Rec.Refresh();
      xRec.SeekTo(Recno);
      UpdateRow(Recno);
    }

    public void Update()
    {
      if (Recno != 0) {
        Rec.Update();
        xRec.SeekTo(Recno);
        UpdateRow(Recno);
      }
    }

    public event __OnInsertHandler__ OnInsert = null;
    /// <summary>
    /// Insertion is driven by the OnInsert handler: xRec is set to 0 so the handler fills a fresh
    /// buffer, and a false return cancels. After xRec.Insert the new record becomes current and its
    /// row is placed directly after the previously current row, or appended with focus when that
    /// row is last.
    /// </summary>
    public void Insert()
    {
      if (OnInsert == null)
        return;

      Rec.Refresh();
      xRec.SeekTo(0);

      if (OnInsert() == false)
        return;

      xRec.Insert();
      // A zero position after the insert means no record was created, so nothing is shown.
      if (xRec.Recno == 0)
        return;

      craftsGridRow newRow = new craftsGridRow();
      newRow.RecId = xRec.Recno;

      craftsGridRow[] rowList = { newRow };
      int index = Rows.GetIndexByRecId(Rec.Recno) + 1;

      Rec.SeekTo(xRec.Recno);
      if (index < Rows.Count)
        InsertRows(rowList, Rows[index].RowId, false);
      else
        AppendRows(rowList, false, true, false);
    }

    public event __OnDeleteHandler__ OnDelete = null;
    public event __OnAfterDeleteHandler__ OnAfterDelete;
    public void Delete()
    {
      Delete(null);
    }

    /// <summary>
    /// Deletes the current record, but only if the row found (by rowId from the client, or by the
    /// current position) holds that record; otherwise an error is shown. OnDelete must be attached
    /// and return true. Before deleting, the record that should become current is chosen: the row
    /// below, or the next filtered record after it.
    /// </summary>
    private void Delete(string rowIdToDelete)
    {
      if (Recno == 0)
        return;

      int index = rowIdToDelete == null ? Rows.GetIndexByRecId(Recno) : Rows.GetIndexByRowId(rowIdToDelete);
      craftsGridRow curRow = index >= 0 && index < Rows.Count ? Rows[index] : null;
      if (curRow == null || curRow.RecId != Recno) {
        ShowErrorMessage("Der zu löschende Datensatz konnte nicht eindeutig zugeordnet werden.");
        return;
      }

      int delRecId = curRow.RecId;
      Rec.SeekTo(delRecId); // set focus on delete row
      xRec.SeekTo(delRecId);
      if (OnDelete != null) {
        if (OnDelete() == false)
          return; // Cancel by program
      } else
        return; // no way to delete record by framework

      // look for rows
      xRec.SeekTo(delRecId); // set focus
      // The row list is searched again, since the OnDelete handler ran in between and may have
      // changed it.
      index = Rows.GetIndexByRowId(curRow.RowId);
      index++;
      craftsGridRow nextRow = index < Rows.Count ? Rows[index] : null;

      if (nextRow != null)
        Rec.SeekTo(nextRow.RecId);
      else {
        Rec.SeekTo(delRecId); // set focus on delete row

        //-- solange .Next machen bis Datensatz nicht gelöscht, (d.h. File Recno nicht 0)
        Filter_GoNext(Rec);
        if (Recno != 0) // wenn kompletter Satz gelöscht: nichts machen, sonst aktuellen Datensatz laden
          nextRow = Rows.GetByRecId(Recno);
      }
      //-- Wir müssen sicherstellen, dass xRec auf jeden Fall auf dem gelöschten Datensatz steht!
      xRec.SeekTo(delRecId);

      xRec.Delete();

      craftsGridRowsModificationParameters data = new craftsGridRowsModificationParameters();
      data.SetFocus = true;
      if (curRow != null) {
        craftsGridRow[] rowArray = { curRow };
        data.RowsToRemove = rowArray;
      }

      // A following record that has no displayed row is appended, so the grid still shows the new
      // current record.
      if (nextRow != null) {
        craftsGridRow[] rowArray = { nextRow };
        data.RowsToUpdate = rowArray;
      } else if (Recno != 0) {
        nextRow = new craftsGridRow();
        nextRow.RecId = Recno;

        craftsGridRow[] rowArray = { nextRow };
        data.RowsToAppend = rowArray;
      }
      data.Execute(this);

      // Position 0 means nothing follows the deleted record, so the last page is rebuilt with
      // focus; otherwise any further rows still showing the deleted record are removed as well.
      if (Recno == 0)
        FillFromBottom(true, 0);
      else {
        craftsGridRowList dbDeleteRows = new craftsGridRowList();
        foreach (craftsGridRow row in Rows) {
          if (row.RecId == delRecId)
            dbDeleteRows.Add(row);
        }

        if (dbDeleteRows.Count > 0) {
          data = new craftsGridRowsModificationParameters();
          data.RowsToRemove = dbDeleteRows.ToArray();
          data.Execute(this);
        }
      }
      if (OnAfterDelete != null)
        OnAfterDelete();
    }

    public bool FindFirst(string bsSearch, int nLen)
    {
      return OnNotImplementedFunction("IsaRecord.FindFirst", false);
    }

    public bool FindLast(string bsSearch, int nLen)
    {
      return OnNotImplementedFunction("IsaRecord.FindLast", false);
    }

    /// <summary>
    /// Moves the grid only when lRecno exists: FillFromRecno moves Rec and recentres the rows, then
    /// OnChange is raised. It returns false in every case.
    /// </summary>
    public bool SeekTo(int lRecno)
    {
      if (lRecno != 0) {
        xRec.SeekTo(lRecno);
        if (xRec.Recno != 0) {
          FillFromRecno(lRecno);
          if (OnChange != null)
            OnChange();
        }
      }
      return false;
    }

    public bool FindAndSave(string bsSearch, int nLen)
    {
      return OnNotImplementedFunction("IsaRecord.FindAndSave", false);
    }

    public object GetI(int nFieldIndex)
    {
      return Rec.GetI(nFieldIndex);
    }

    public void SetI(int nFieldIndex, ref object pValue)
    {
      Rec.SetI(nFieldIndex, ref pValue);
    }

    public object xGetI(int nFieldIndex)
    {
      return xRec.GetI(nFieldIndex);
    }

    public void xSetI(int nFieldIndex, ref object pValue)
    {
      xRec.SetI(nFieldIndex, ref pValue);
    }

    public bool CopyBufferFrom(object pSourceRecord)
    {
      return OnNotImplementedFunction("IsaRecord.CopyBufferFrom", false);
    }

    public IsaRecord CreateRecord()
    {
      return Rec.CreateRecord();
    }

    public string GenExportHeader(int lTrenner)
    {
      OnNotImplementedFunction("IsaRecord.GenExportHeader", false);
      return "";
    }

    public string GenExportLine(int lTrenner, bool bHochkomma)
    {
      OnNotImplementedFunction("IsaRecord.GenExportLine", false);
      return "";
    }

    public bool ScanImportLine(string bsLine, string bsFields, int lTrenner, bool bHochkomma)
    {
      return OnNotImplementedFunction("IsaRecord.ScanImportLine", false);
    }

    public string GetKeyExpression(int nIndex)
    {
      return Rec.GetKeyExpression(nIndex);
    }

    public int FieldCount
    {
      get { return Rec.FieldCount; }
    }

    public int KeyCount
    {
      get { return Rec.KeyCount; }
    }

    /// <summary>
    /// Changing the key clears the cached key fields, so CheckKeyFilter parses them again for the
    /// new index; setting the same key keeps the cache.
    /// </summary>
    public int CurrentKey
    {
      get
      {
        return Rec.CurrentKey;
      }
      set
      {
        if (value != Rec.CurrentKey) {
          Rec.CurrentKey = value;
          m_KeyFields = null;
        }
      }
    }

    public int Recno
    {
      get { return Rec.Recno; }
    }

    public int BufferAddr
    {
      get { return Rec.BufferAddr; }
    }

    public int DbHandle
    {
      get { return Rec.DbHandle; }
    }

    /// <summary>
    /// Setting a name maps the alias, creates a new record through the handle and installs it with
    /// SetRecord, replacing both cursors; the displayed rows are left as they are.
    /// </summary>
    public string TableName
    {
      get { return Rec.TableName; }
      set
      {
        string ownerName = ClassicDatabase.MapAlias(value);
        SetRecord(m_BSH.CreateRecord(ownerName));
      }
    }

    public IsaRecord innerRecord
    {
      get { return this; }
    }

    /// <summary>
    /// A negative nKey keeps the current key and a negative nFilterLen keeps the current length;
    /// length 0 turns the key filter off. The value is padded or cut to the length, e.g. length 4
    /// turns "AB" into "AB  " and "ABCDEF" into "ABCD".
    /// </summary>
    public void ChangeKeyFilter(int nKey, string bsFilter, int nFilterLen)
    {
      if (nKey >= 0)
        m_Rec.CurrentKey = nKey;

      if (nFilterLen >= 0)
        m_KeyFilterLen = nFilterLen;

      m_KeyFilterValue = bsFilter == null || bsFilter.Length == 0 ? "" : bsFilter;
      if (m_KeyFilterLen > 0)
        m_KeyFilterValue = m_KeyFilterValue.PadRight(m_KeyFilterLen).Substring(0, m_KeyFilterLen);
    }

    /// <summary>
    /// Marked record numbers in the order they were marked; used for column 2001 and for
    /// marked-only navigation.
    /// </summary>
    private craftsMgtLongList m_MarketList = null;

    /// <summary>
    /// Adds or removes one record without creating duplicates; lRecno 0 with bMarked false clears
    /// the whole list, while 0 with true does nothing.
    /// </summary>
    public void SetRecordMarked(int lRecno, bool bMarked)
    {
      if (m_MarketList == null)
        m_MarketList = new craftsMgtLongList();

      if (lRecno != 0) {
        if (bMarked) {
          if (((List<int>)m_MarketList).Contains(lRecno) == false)
            m_MarketList.Append(lRecno);
        } else if (((List<int>)m_MarketList).Contains(lRecno))
          ((List<int>)m_MarketList).Remove(lRecno);
      } else if (bMarked == false)
        m_MarketList.DropAll();
    }

    public int MatchQFW(string bsToMatch, int nIndex, bool bAdditive)
    {
      OnNotImplementedFunction("IsaGridRecord.MatchQFW", false);
      return 0;
    }

    /// <summary>
    /// Asks the client to highlight column lCol, optionally clearing the highlight on the other
    /// columns.
    /// </summary>
    public void MarkColumn(int lCol, bool bUnmarkOther)
    {
      JsonStructure msgParams = new JsonStructure();
      msgParams.Add("fullControlName", GetFullControlName());
      msgParams.Add(new JsonElement("number", lCol.ToString()));
      if (bUnmarkOther)
        msgParams.Add(new JsonElement("unmarkOthers", "1"));
      m_CraftsFormSite.AppForm.InvokeOnClient("gridControl_markColumn", msgParams);
    }

    public void ClearColumns()
    {
      OnNotImplementedFunction("IsaGridRecord.ClearColumns", false);
    }

    /// <summary>
    /// Reads a stored InvertOrder option for this form, grid and layout and applies it only when a
    /// value exists, then loads the column layout under the same grid and layout key. TableName is
    /// read here, so the record must already be set.
    /// </summary>
    public void LoadColumns(int lMaxCount)
    {
      string strSortReverse = m_BSH.Main.GetOptionValue10(FormName, GridName + "::" + LayoutName + "::InvertOrder", null);
      if (string.IsNullOrEmpty(strSortReverse) == false)
        InvertOrder = craftsMgtTools.StringToBool(strSortReverse);

      Columns.Load(m_BSH, FormName, GridName + "::" + LayoutName, this.TableName, 4);
    }

    public void SaveColumns(int lMaxCount)
    {
      OnNotImplementedFunction("IsaGridRecord.SaveColumns", false);
    }

    public void AddColumn(int lCol, string bsDescription)
    {
      OnNotImplementedFunction("IsaGridRecord.AddColumn", false);
    }

    /// <summary>
    /// Returns the internalValue of the column whose number is lColumnId, or an empty string when
    /// no such column exists.
    /// </summary>
    public string GetColumnHelp(int lColumnId)
    {
      int columnIndex = m_Columns.GetIndexByNumber(lColumnId);
      if (columnIndex < 0)
        return "";
      return this.m_Columns[columnIndex].internalValue;
    }

    public void MakeCurrentVisible() { OnNotImplementedFunction("IsaGridRecord.MakeCurrentVisible", false); }
    /// <summary>
    /// Both flags are ignored; seeking to the current record rebuilds the window around it.
    /// </summary>
    public void RefreshEx(bool bDown, bool bUp) { SeekTo(Recno); }

    private string m_InputText = "";
    public string InputText { get { return m_InputText; } }

    private int m_InputCol;
    public int InputCol { get { return m_InputCol; } }

    /// <summary>
    /// Reading this creates the list when it is missing, so the MarkedList != null checks in the
    /// navigation methods always pass.
    /// </summary>
    public object MarkedList { get { return m_MarketList == null ? (m_MarketList = new craftsMgtLongList()) : m_MarketList; } }

    public bool MarkedOnly { get; set; }

    private int m_CurrentColumn = -1;

    /// <summary>
    /// The setter ignores its value; the column changes only through client messages.
    /// </summary>
    public int CurrentColumn { get { return m_CurrentColumn; } set { } }

    private bool m_Focus = false;
    /// <summary>
    /// The getter reflects the last focus state reported by the client, while the setter only
    /// requests focus from it.
    /// </summary>
    public bool Focus { get { return m_Focus; } set { SetFocus(value); } }

    public object ColorHandler { set => throw new NotImplementedException(); }
    public int xBufferAddr { get => throw new NotImplementedException("craftsWebViewGrid::IsaGridRecord.xBufferAddr ist obsolete."); }
    public object DesignHandler { set => throw new NotImplementedException(); }
    public object OwnerValidate { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

    public int DisplayOffset4NextRefresh { set { } }

    /// <summary>
    /// With bWithException false the call shows a message and returns false, which several
    /// IsaRecord members pass on as their result.
    /// </summary>
    private bool OnNotImplementedFunction(string bsFunctionName, bool bWithException)
    {
      if (bWithException)
        throw new NotImplementedException(bsFunctionName);

      ShowErrorMessage("Die Funktion " + bsFunctionName + " ist nicht implementiert.");
      return false;
    }

    /// <summary>
    /// The message is composed as exception text first, then the caller's text, then the debug
    /// info, each separated by a blank line.
    /// </summary>
    private void ShowErrorMessage(string msg, Exception e = null)
    {
      if (string.IsNullOrEmpty(msg))
        msg = "kein Nachrichtentext vorhanden";

      if (e != null)
        msg = e.Message + "\r\n\r\n" + msg;

      ErrorDisplay.Show(msg + "\r\n\r\n" + GetDebugInfo(), "craftWebViewGrid");
    }

    protected string m_LayoutName;
    public event __OnGridDesignHandler__ OnDesign;
    /// <summary>
    /// Passes form, grid, layout and table names to the design handler; without a handler the
    /// message is reported as not handled.
    /// </summary>
    private bool handle_OnDesign()
    {
      if (OnDesign != null) {
        OnDesign(this, FormName, GridName, LayoutName, TableName);
        return true;
      }
      return false;
    }
  }
}
