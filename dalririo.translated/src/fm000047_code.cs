/*
 * Edits the stored column layout of another form's grid. Each GRIDCOLUMN record describes one
 * column (id, position, type, width, label, flags) and is keyed by form name, grid name, a scope
 * digit and a scope name. OnInit takes the target grid from the dialog parameters, picks the
 * nearest scope that already has records, builds m_KeyPrefix from it and hands that prefix to the
 * grid; the toolbar combo switches scope and refilters. The rights "Provider" and "Admin" gate
 * insert, delete and edit per scope. New columns come from a table field, a typed number, a
 * special column or another scope, and GetPositionForNewRecord makes room for each; the up and
 * down buttons reorder columns by swapping record contents.
 */
using System;
using System.Runtime.InteropServices;

using Microsoft.CSharp;
using System.Windows.Forms;

using craftsBase;
using craftsBase.Modules;
using craftsBase.Interfaces;

using craftsMgt;
using craftsMgt.Database;

using craftsReport;
using craftsReport.Interfaces;

using System.Security;
using System.Security.Permissions;
using System.Security.Policy;

using System.Security.Cryptography;


using saPdfLib;

using saRecordLib;


namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B831")]
    [ClassInterface(ClassInterfaceType.None)]
    public class fm000047_code: CVbsFormModule, Ifm000047_code 
    {
        /// <summary>
        /// Backing field for Data; created on first access and reused afterwards.
        /// </summary>
        private IGridColumn m_DataProxy;

        public fm000047_code(CVbsBsh param_Bsh):base(param_Bsh)
        {
        }

        /// <summary>
        /// Typed view of the grid's current record DATA, so its fields can be read and written by
        /// name (m_Width, x_Label, ...). Every insert path fills the current grid record through
        /// this wrapper.
        /// </summary>
        private IGridColumn Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new CGridColumn(DATA);
                }
                return m_DataProxy;
            }
        }
         
        /// <summary>
        /// Dialog parameters passed by the caller, cast to CVbsDialogParameters; null when PARAM is
        /// absent, so OnInit reads them only after checking FORM.ParamExists.
        /// </summary>
        private CVbsDialogParameters Param
        {
            get
            {
                if (PARAM == null)
                {
                    return null;
                }
                return (CVbsDialogParameters)PARAM;
            }
        }

        private ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// Second cursor on the GRIDCOLUMN table, used for existence checks, position shifting and
        /// deletes. Its CurrentKey is set before each search: key 0 for searches that append a
        /// four-digit position to the prefix, key 1 for those that append a column id.
        /// </summary>
        private IGridColumn recSearch { get; set; }

        private string m_FormName { get; set; }
        private string m_GridName { get; set; }
        private string m_TableName { get; set; }
        /// <summary>
        /// Scope as a one-character digit string, "0" to "4", in the same order as the combo: 0
        /// program default, 1 standard layout, 2 all users, 3 this computer, 4 this user. Only
        /// scopes 3 and 4 carry a scope name, taken from GetScopeName.
        /// </summary>
        private string m_Scope { get; set; }
        /// <summary>
        /// Key prefix of the current view, rebuilt by CalcKeyPrefix whenever the scope changes; the
        /// grid and ClearScope work on its first KeyFilterLen characters.
        /// </summary>
        private string m_KeyPrefix { get; set; }
        private string m_UserName { get; set; }
        private string m_ComputerName { get; set; }
        
        /// <summary>
        /// Creates recSearch and captures the user and computer names. FindNearestScope,
        /// GetScopeName and the scope combo use these later in OnInit, so this setup must run
        /// first. KeyFilterLen 99 equals the widths passed to KeyStr in CalcKeyPrefix (8 + 40 + 50)
        /// plus the one-character scope digit.
        /// </summary>
        public override void DalriRioMain()
        {
            recSearch = Create_GridColumn();
            m_UserName = CVbsBase.CStr(BSH.CurrentUserName);
            m_ComputerName = BSH.Main.ComputerName;
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000047.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "GRIDCOLUMN";
            FORM.GridName = "GRIDCOLUMN";
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 99;
            FORM.SubFormVisible = false;
            FORM.GridVisible = true;
            FORM.PageTitles = "";
        }

        private fm000047_code ThisObject()
        {
            return this;
        }
        
        public override int GetFormNo()
        {
            return 47;
        }
        
        /// <summary>
        /// Resolves which form and grid to edit, then the scope and key prefix, then builds the
        /// toolbar and sets up the grid. The order matters: CalcKeyPrefix needs m_Scope from
        /// FindNearestScope, both need m_FormName and m_GridName, and the grid takes its prefix
        /// from Grid_GenKeyPrefix, which returns m_KeyPrefix.
        /// </summary>
        public override void OnInit()
        {
            if (FORM.ParamExists)
            {
                // The widths 8 and 40 are the same ones these names get in the key built by
                // CalcKeyPrefix.
                m_FormName = RTrim(KeyStr(Param.m_FormName, 8));
                m_GridName = RTrim(KeyStr(Param.m_GridName, 40));
                m_TableName = Param.m_TableName;
            }
            else
            {
                m_FormName = "FM000052";
                m_GridName = "ADRESSSTAMM::BROWSE";
                m_TableName = "Adressstamm";
                
                m_FormName = "FM000052";
                m_GridName = RTrim(KeyStr("Page1004::C2001", 40));
                m_TableName = "Belegverzeichnis";
            }
            // The scope must be known before CalcKeyPrefix, because the prefix contains the scope
            // digit and the scope name.
            m_Scope = FindNearestScope();
            CalcKeyPrefix();
            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            // Only insert starts enabled. Delete is switched per record in Grid_OnRecordChange;
            // accept, save and print stay off.
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = true;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            // After a successful grid setup the cursor is put on key 0 and moved to the first
            // record of the filtered view.
            if (FORM.SetupGrid())
            {
                DATA.CurrentKey = 0;
                DATA.GoTop();
            }
        }
        
        public override void OnExit()
        {
            FORM.SetSubForm("", 0, 0);
        }
        
        /// <summary>
        /// Delete is allowed only on an actual record (Recno 0 means none), and then by the same
        /// rights as IsScopeEnabled: scopes 0 and 1 need "Provider", scope 2 needs "Admin", and the
        /// computer and user scopes can always be deleted from.
        /// </summary>
        public override void Grid_OnRecordChange()
        {
            if (DATA.Recno == 0)
            {
                FORM.DeleteEnabled = false;
            }
            else
            {
                switch (m_Scope)
                {
                    case "0":
                        FORM.DeleteEnabled = BSH.Main.TestRight("Provider");
                        break;
                    case "1":
                        FORM.DeleteEnabled = BSH.Main.TestRight("Provider");
                        break;
                    case "2":
                        FORM.DeleteEnabled = BSH.Main.TestRight("Admin");
                        break;
                    default:
                        FORM.DeleteEnabled = true;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Re-evaluates the delete right, because after a delete the cursor may stand on another
        /// record or on none.
        /// </summary>
        public override void Grid_OnAfterDelete()
        {
            Grid_OnRecordChange();
        }
        
        /// <summary>
        /// Column 2002 opens the reset/delete menu for the whole view, but only while a record is
        /// selected. Column 2003 opens the column type picker when the scope is 2 or higher, or
        /// when the user has "Provider"; the chosen type is written to the current record and saved
        /// with DATA.Update.
        /// </summary>
        public override void Grid_OnProperties()
        {
            switch (DATA.CurrentColumn)
            {
                case 2002:
                    if (DATA.Recno != 0)
                    {
                        OnProperties2002();
                    }
                    break;
                case 2003:
                    if ((SYSTEM.CastLong(m_Scope) >= 2) || BSH.Main.TestRight("Provider"))
                    {
                        Data.m_ColumnType = SelectGridFieldType(FORM, Data.m_ColumnType);
                        DATA.Update();
                    }
                    break;
            }
        }
        
        public override void Grid_OnDblClk()
        {
        }
        
        public override void OnCmdInsert()
        {
            // Menu commands re-check the form flags, so an insert command arriving while insert is
            // disabled or the grid is hidden does nothing.
            if (FORM.InsertEnabled && FORM.GridVisible)
            {
                DATA.Insert();
            }
        }
        
        public override void OnCmdDelete()
        {
            if (FORM.DeleteEnabled && FORM.GridVisible)
            {
                DATA.Delete();
            }
        }
        
        public override void OnCmdAccept()
        {
            if (FORM.AcceptEnabled)
            {
            }
        }

        // ****************************************************************
        // GridColumn
        /**
         * Aufruf bei OnInit
         */
        public void CalcKeyPrefix()
        {
            // Builds the prefix from form name (8), grid name (40), scope digit and scope name
            // (50). Other methods rely on this layout. SubStr(m_KeyPrefix, 1, 48) is form plus
            // grid, and appending a scope digit and searching 49 characters finds any record of
            // that scope for the same grid.
            m_KeyPrefix = KeyStr(m_FormName, 8) + KeyStr(m_GridName, 40) + m_Scope + KeyStr(GetScopeName(), 50);
        }

        /**
         * Aufruf bei Grid_OnProperties
         */
        public void OnProperties2002()
        {
            // Both entries are enabled only when the user may manage the current scope
            // (IsScopeEnabled). "Reset" deletes every record of the view and then refills it
            // through InitScope(false) from the nearest less specific scope; "delete" only clears
            // the view. Each action asks for confirmation, and any other choice, including 100
            // Abbrechen, leaves the view unchanged.
            string bsExec = "";
            int nIndex = 0;
            bsExec += MenuStr(101, IsScopeEnabled(m_Scope), "Ansicht rücksetzen");
            bsExec += MenuStr(102, IsScopeEnabled(m_Scope), "Ansicht löschen");       
            bsExec += "-;100 Abbrechen;";
            nIndex = GetMenuChoice(bsExec);
            switch (nIndex)
            {
                case 101:
                    if (Confirm("YesNo", "Ansicht auf Vorgabe zurücksetzen?") == "Yes")
                    {
                        ClearScope();
                        InitScope(false);
                        DATA.GoTop();
                    }
                    break;
                case 102:
                    if (Confirm("YesNo", "Alle Zeilen löschen?") == "Yes")
                    {
                        ClearScope();
                        DATA.GoTop();
                    }
                    break;
            }
            
        }

        /**
         * Aufruf bei GetGridFieldType
         */
        private string GetGridFieldTypeList()
        {   
            // Semicolon-separated type names. A token's position in the list is the column type
            // number it names, and an empty token marks a number without a name.
            // SelectGridFieldType and ValidateGridFieldType read tokens 0 to 41.
            return "Text;Decimal;Saldo;Integer;;Boolean;Date;Label;;R-Label;;Search;C-Text;R-Text;;;;;;;;;;;;;;;Bookmark;Picture;Tree-Picture;;;;;;;;;;;C-Label;;;;;;;;;;";
        }
        
        /**
         * Aufruf bei Grid_CalcUserCol, SelectGridFieldType, ValidateGridFieldType
         */
        private string GetGridFieldType(int n, bool bAll)
        {
            // Returns token n of the type list. For an empty token, bAll decides the result. True
            // gives the number itself as text, which Grid_CalcUserCol uses so unnamed types still
            // display. False gives "", which the menu and validation use to skip unnamed numbers.
            string bsResult = "";
            string bsToken = "";
            bsToken = SYSTEM.Token(GetGridFieldTypeList(), n, ASC(";"));
            if (bsToken != "")
            {
                bsResult = bsToken;
            }
            else if (bAll)
            {
                bsResult = CStr(n);
            }
            else
            {
                bsResult = "";
            }
            return bsResult;
        }
        
        /**
         * Aufruf bei Grid_OnProperties
         */
        private int SelectGridFieldType(ICraftsForm paramForm, int paramDefault)
        {
            // Builds a popup with one entry per named type, whose id is 1000 plus the type number,
            // followed by a cancel entry 100. A choice of 1000 or more maps back to the type, e.g.
            // id 1003 returns 3. Cancel or any id below 1000 returns paramDefault, so the record
            // keeps its type.
            int nResult = 0;
            string bsExec = "";
            int i = 0;
            string bsToken = "";
            int nIndex = 0;
            
            bsExec = "";
            for (i = 0; i <= 41; i++)
            {
                bsToken = GetGridFieldType(i, false);
                if (bsToken != "")
                {
                    bsExec = bsExec + CStr(1000 + i) + " " + bsToken + ";";
                }
            }
            bsExec += "-;100 Abbrechen;";
            nIndex = GetMenuChoice(bsExec);
            if (nIndex >= 1000)
            {
                nResult = nIndex - 1000;
            }
            else
            {
                nResult = paramDefault;
            }
            return nResult;
        }
                
        /**
         * Aufruf bei Grid_OnValidate
         */
        private int ValidateGridFieldType(string paramInput, int paramDefault)
        {
            // Maps typed text to a type number by a case-insensitive prefix match against the
            // names in number order; the first match wins. Example: "r" passes Text, Decimal,
            // Saldo and the others and stops at R-Label, not R-Text; "de" gives Decimal, while
            // "da" gives Date. Empty input matches the first token and returns 0. Text that
            // matches nothing returns paramDefault.
            int i = 0;
            string bsToken = "";
            for (i = 0; i <= 41; i++)
            {
                bsToken = GetGridFieldType(i, false);
                if (Len(paramInput) <= Len(bsToken))
                {
                    if (UCase(paramInput) == UCase(Left(bsToken, Len(paramInput))))
                    {
                        return i;
                    }
                }
            }
            return paramDefault;
        }

        public override bool Grid_OnDeleteRecord()
        {
            // When delete is disabled for the current record, the delete is refused without
            // asking; otherwise the user's answer to AskDelete decides.
            if (FORM.DeleteEnabled == false)
            {
                return false;
            }
            return AskDelete("");
        }
        
        public override bool Grid_OnInsertRecord()
        {
            // Offers a menu of insert sources whose entries are enabled by right and scope, runs
            // the chosen one and returns its result. The scope is compared as an integer, so
            // scopes 3 and 4 count as "greater than 2" and need no rights.
            bool bResult = false;
            int nScope = 0;
            bool bEnabled = false;
            string bsMenu = "";
            int nIndex = 0;
            
            nScope = SYSTEM.CastLong(m_Scope);
            bsMenu = "";
            
            // Copying from the program default needs "Provider" in scope 1, "Admin" in scope 2, or
            // a computer or user scope. It is also disabled when no scope 0 record exists for this
            // form and grid, checked with a 49-character search over form, grid and scope digit.
            bEnabled = (BSH.Main.TestRight("Provider") && (nScope == 1)) || (BSH.Main.TestRight("Admin") && (nScope > 1)) || (nScope > 2);
            if (!recSearch.FindFirst(SubStr(m_KeyPrefix, 1, 48) + "0", 49))
            {
                bEnabled = false;
            }
            bsMenu += MenuStr(101, bEnabled, "Feld aus Programmvorgabe");
            
            // Copying from the standard layout needs "Admin" from scope 2 upward or a computer or
            // user scope, and at least one scope 1 record for this grid.
            bEnabled = (BSH.Main.TestRight("Admin") && (nScope > 1)) || (nScope > 2);
            recSearch.CurrentKey = 0;
            if (!recSearch.FindFirst(SubStr(m_KeyPrefix, 1, 48) + "1", 49))
            {
                bEnabled = false;
            }
            bsMenu += MenuStr(102, bEnabled, "Feld aus Standardansicht");
            
            bsMenu += "-;";
            
            // The special columns Marked and Bookmark follow the same rights as copying, and are
            // also allowed to a "Provider" in any scope.
            bEnabled = BSH.Main.TestRight("Provider") || (BSH.Main.TestRight("Admin") && (nScope > 1)) || (nScope > 2);
            bsMenu += MenuStr(201, bEnabled, "Markierung");
            bsMenu += MenuStr(202, bEnabled, "Satzmarke");
            
            bsMenu += "-;";
            
            // Raw table fields and columns entered by number can only be added to the program
            // default, and only by a "Provider".
            bEnabled = BSH.Main.TestRight("Provider") && (nScope == 0);
            bsMenu += MenuStr(203, bEnabled, "Tabellenfeld");
            bsMenu += MenuStr(204, bEnabled, "Sonderspalte");
            
            bsMenu += "-;";
            
            // Filling from defaults is always offered on an empty view (Recno 0); otherwise it
            // needs the rights above.
            bEnabled = (DATA.Recno == 0) || BSH.Main.TestRight("Provider") || (BSH.Main.TestRight("Admin") && (nScope > 1)) || (nScope > 2);
            bsMenu += MenuStr(205, bEnabled, "Aus Vorgabe ergänzen");
            
            bsMenu += "-;100 Abbrechen;";
            nIndex = GetMenuChoice(bsMenu);
            // Any other id, including 100 Abbrechen, returns false.
            switch (nIndex)
            {
                case 101:
                    bResult = InsertFieldFromScope("0"); /* Programmvorgabe */
                    break;
                case 102:
                    bResult = InsertFieldFromScope("1"); /* Standardansicht */
                    break;
                case 201:
                    // Arguments: column id, name used for label, comment and internal name, column
                    // type, width, enabled flag and 3D flag.
                    bResult = InsertSpezialColumn(2001, "Marked", 5/* NewBoolCol */, 14, true, false);
                    break;
                case 202:
                    bResult = InsertSpezialColumn(2002, "Bookmark", 28/* NewBookmarkCol */, 18, true, true);
                    break;
                case 203:
                    bResult = InsertTableField(); /* Tabellenstruktur */
                    break;
                case 204:
                    bResult = InsertColumnByNumber();
                    break;
                case 205:
                    bResult = InitScope(true); /* Standardansicht */
                    break;
                default:
                    bResult = false;
                    break;
            }
            
            return bResult;
        }

        public override string Grid_GenKeyPrefix()
        {
            // Hands the current prefix to the grid; OnChange_Toolbar_C2001 passes the same value
            // to ChangeKeyFilter after a scope change.
            return m_KeyPrefix;
        }
        
        public override bool Grid_RecordFilter()
        {
            return false;
        }

        public override bool Grid_OnValidate()
        {
            // Writes typed cell input into the current record and returns true in every path. A
            // user without "Provider" can change nothing in scopes 0 and 1, because the method
            // returns before any assignment.
            bool bResult = false;
            int nCol = 0;
            string colname = "";
            string bsInput = "";
            
            bResult = true;
            if ((SYSTEM.CastLong(m_Scope) < 2) && !BSH.Main.TestRight("Provider"))
            {
                return bResult;
            }
            
            nCol = DATA.InputCol;
            // Input column ids are 1000 plus the field number, e.g. input column 1009 names field
            // 9; the name is used only in the message of the default branch.
            colname = DATA.FieldName(nCol - 1000);
            bsInput = DATA.InputText;
            switch (nCol)
            {
                case 1008: // Activated
                    // Flag columns store any non-zero number as true, so "0" clears a flag and "1"
                    // or "5" sets it; numeric columns take the parsed number.
                    Data.m_Activated = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1009: // Width
                    Data.m_Width = SYSTEM.CastLong(bsInput);
                    break;
                case 1010: // TextLimit
                    Data.m_TextLimit = SYSTEM.CastLong(bsInput);
                    break;
                case 1011: // Decimals
                    Data.m_Decimals = SYSTEM.CastLong(bsInput);
                    break;
                case 1012: // Label
                    Data.m_Label = bsInput;
                    break;
                case 1013: // Comment
                    Data.m_Comment = bsInput;
                    break;
                case 1014: // Internal
                    Data.m_Internal = bsInput;
                    break;
                case 1016: // Enabled
                    Data.m_Enabled = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1017: // Combo
                    Data.m_Combo = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1018: // Save
                    Data.m_Save = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1019: // Properties
                    Data.m_Properties = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1020: // Print
                    Data.m_Print = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1021: // Marked
                    Data.m_Marked = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1022: // Face3D
                    Data.m_Face3D = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1023: // Duplicate
                    Data.m_Duplicate = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1024: // Search
                    Data.m_Search = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1025: // Remove
                    Data.m_Remove = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 1026: // Append
                    Data.m_Append = SYSTEM.CastLong(bsInput) != 0;
                    break;
                case 2003: // ColumnType
                    // The column type becomes the first type name that begins with the input; text
                    // that matches nothing keeps the old type.
                    Data.m_ColumnType = ValidateGridFieldType(bsInput, Data.m_ColumnType);
                    break;
                default:
                    // Columns not listed above cannot be edited here. The user gets a message
                    // naming the column number and field, and the input is not stored.
                    Confirm2("", "Das Feld " + CStr(nCol) + " (" + colname + ") kann nicht eingegeben werden.", bsInput);
                    break;
            }
            return bResult;
        }

        /**
         * Aufruf bei OnInit
         */
        public string FindNearestScope()
        {
            // Picks the most specific scope that already has records for this form and grid, in
            // the order user (4), computer (3), all users (2), standard (1). Scopes 4 and 3 are
            // searched over 99 characters, including the user or computer name. Scopes 2 and 1 are
            // searched over 49 characters, and only if the user may manage them. Without any
            // records, a "Provider" gets scope 0 and everyone else gets "3".
            string BSrecSearch = "";
            
            BSrecSearch = KeyStr(m_FormName, 8) + KeyStr(m_GridName, 40);
            // Each search starts on key 0; the digit appended after form and grid name selects the
            // scope.
            recSearch.CurrentKey = 0;
            if (recSearch.FindFirst(BSrecSearch + "4" + KeyStr(m_UserName, 50), 99))
            {
                return "4";
            }
            recSearch.CurrentKey = 0;
            if (recSearch.FindFirst(BSrecSearch + "3" + KeyStr(m_ComputerName, 50), 99))
            {
                return "3";
            }
            if (IsScopeEnabled("2"))
            {
                recSearch.CurrentKey = 0;
                if (recSearch.FindFirst(BSrecSearch + "2", 49))
                {
                    return "2";
                }
            }
            if (IsScopeEnabled("1"))
            {
                recSearch.CurrentKey = 0;
                if (recSearch.FindFirst(BSrecSearch + "1", 49))
                {
                    return "1";
                }
            }
            if (IsScopeEnabled("0"))
            {
                return "0";
            }
            return "3";
        }
        
        public object Source_Toolbar_C2001()
        {
            // Supplies the combo's displayed text; the combo is fetched from the toolbar by
            // control id 2001.
            return SelectScopeCombo((IVbsCombobox)Toolbar.Control(2001));
        }

        public void OnChange_Toolbar_C2001()
        {
            // The selected combo index becomes the scope digit, which relies on the entry order
            // set in SelectScopeCombo. After the prefix is rebuilt, the grid's key filter is
            // replaced with it over KeyFilterLen characters, and the cursor goes to the first
            // record of the new scope.
            IVbsCombobox oCombo = GetComboBox(Toolbar, 2001);
            m_Scope = CStr(oCombo.CbSelectedIndex);
            CalcKeyPrefix();
            Toolbar.UpdateControls();
            DATA.ChangeKeyFilter(DATA.CurrentKey, m_KeyPrefix, FORM.KeyFilterLen);
            DATA.GoTop();
        }
        
        public string SelectScopeCombo(object oCombo)
        {
            // Object overload for callers without the typed combo; it casts and forwards.
            return SelectScopeCombo((IVbsCombobox)oCombo);
        }
        private string SelectScopeCombo(IVbsCombobox oCombo)
        {
            // The five scope entries are added only once, while the combo is empty, and their
            // order equals scope digits 0 to 4. The combo then selects the entry for m_Scope, e.g.
            // scope "3" selects the computer name, and returns that entry's text.
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("Programmvorgabe");
                oCombo.CbAppendString("Standardlayout");
                oCombo.CbAppendString("Alle Benutzer");
                oCombo.CbAppendString(CStr(m_ComputerName));
                oCombo.CbAppendString(CStr(m_UserName));
            }
            oCombo.CbSelectedIndex = SYSTEM.CastLong(m_Scope);
            return oCombo.CbSelectedText;
        }
        
        public string GetScopeName()
        {
            // Only the computer and user scopes carry a name in the key; scopes 0 to 2 get an
            // empty name.
            string bsResult = "";
            switch (m_Scope)
            {
                case "3":
                    bsResult = m_ComputerName;
                    break;
                case "4":
                    bsResult = m_UserName;
                    break;
                default:
                    bsResult = "";
                    break;
            }
            return bsResult;
        }
        
        /**
         * Aufruf bei Grid_OnInsert
         */
        public bool InsertTableField()
        {
            // Lets the user pick a field of m_TableName on page 48 and fills the current record
            // from it. Returns false on cancel, or with a message when the column is already in
            // the view. The column id is the field number plus 1000, e.g. field 7 becomes 1007,
            // the same numbering InitDefaultScope uses.
            int nFieldId = 0;
            int nPosition = 0;
            fm000048_Parameters Param;
            
            Param = new fm000048_Parameters(BSH);
            Param.m_TableName = m_TableName;
            RunModalPage(48, Param);
            if (Param.m_Success == false)
            {
                return false;
            }
            
            nFieldId = Param.m_FieldNo + 1000;
            recSearch.CurrentKey = 1;
            if (recSearch.FindFirst(m_KeyPrefix + CStr(nFieldId), 103))
            {
                Confirm("", "Die Spalte " + CStr(nFieldId) + " ist bereits in der Ansicht enthalten.");
                return false;
            }
            
            // The new position is derived from Data before any of its fields are set below.
            nPosition = GetPositionForNewRecord(Data);
            Data.x_FormName = m_FormName;
            Data.x_GridName = m_GridName;
            Data.x_Scope = m_Scope;
            Data.x_ScopeName = GetScopeName();
            Data.x_Position = nPosition;
            Data.x_ColumnId = nFieldId;
            Data.x_TextLimit = Param.m_FieldLen;
            Data.x_Decimals = Param.m_FieldDec;
            Data.x_Activated = true;
            
            Data.x_Label = Param.m_FieldName;
            Data.x_Comment = Param.m_FieldName + " (Tabellenfeld)";
            Data.x_Internal = Param.m_FieldName;
            // An all-uppercase label longer than one character keeps only its first letter
            // capital, e.g. "ARTIKEL" becomes "Artikel"; mixed-case names and one-letter names
            // stay as they are.
            if ((UCase(Data.x_Label) == Data.x_Label) && LEN(Data.x_Label) > 1)
            {
                Data.x_Label = Left(Data.x_Label, 1) + LCase(Right(Data.x_Label, LEN(Data.x_Label) - 1));
            }
            // Type and width follow the field type letter. C and U give type 0 at twice the
            // length; N gives type 3 without decimals or type 1 with decimals, at three times the
            // length. D, L and any other letter get fixed types and widths.
            switch (UCase(Param.m_FieldType))
            {
                case "C":
                    Data.x_ColumnType = 0;
                    Data.x_Width = 2 * Param.m_FieldLen;
                    break;
                case "U":
                    Data.x_ColumnType = 0;
                    Data.x_Width = 2 * Param.m_FieldLen;
                    break;
                case "N":
                    Data.x_ColumnType = IIF(Param.m_FieldDec == 0, 3/* NewIntegerCol */, 1/* NewReadOnlyDecimalCol */);
                    Data.x_Width = 3 * Param.m_FieldLen;
                    break;
                case "D":
                    Data.x_ColumnType = 6/* NewDateCol */;
                    Data.x_Width = 34;
                    break;
                case "L":
                    Data.x_ColumnType = 5/* NewBoolCol */;
                    Data.x_Width = 22;
                    break;
                default:
                    Data.x_ColumnType = 7/* NewLabelCol */;
                    Data.x_Width = 32;
                    break;
            }
            // Width is clamped to 12..100: a C field of length 60 (width 120) becomes 100, and an
            // N field of length 3 (width 9) becomes 12.
            if (Data.x_Width > 100)
            {
                Data.x_Width = 100;
            }
            if (Data.x_Width < 12)
            {
                Data.x_Width = 12;
            }
            
            Param = null;
            return true;
        }
        
        /**
         * Aufruf bei Grid_OnInsert
         */
        public int GetPositionForNewRecord(object recFrom)
        {
            // Object overload for callers holding an IsaRecord; it wraps the inner record in a
            // CGridColumn and forwards.
            return GetPositionForNewRecord(recFrom != null ? new CGridColumn(((IsaRecord)recFrom).innerRecord) : null);
        }
        private int GetPositionForNewRecord(IGridColumn recFrom)
        {
            // Returns the position for a new column after recFrom, or 1 when recFrom stands on no
            // record, and frees that slot. If a record of this view already has that position,
            // records are walked back from the last one and each gets its position raised by one.
            // The walk stops at a lower position or at a record outside this form, grid, scope and
            // scope name. Example: positions 1, 2, 3 with the cursor on 2: the result is 3, the
            // record at 3 moves to 4, and the loop stops at 2.
            int nResult = 0;
            nResult = IIF(recFrom.Recno == 0, 1, recFrom.m_Position + 1);
            recSearch.CurrentKey = 0;
            if (recSearch.FindFirst(m_KeyPrefix + SYSTEM.FormatLong(nResult, 4), 103))
            {
                if (recSearch.FindLast(m_KeyPrefix, 99))
                {
                    // Walking from the highest position downward means each record moves into a
                    // slot already vacated, so no two records share a position during the loop.
                    while ((recSearch.Recno != 0) && (recSearch.m_Position >= nResult)
                        && (recSearch.m_ScopeName == GetScopeName()) && (recSearch.m_Scope == m_Scope)
                        && (recSearch.m_GridName == m_GridName) && (recSearch.m_FormName == m_FormName))
                    {
                        recSearch.o_Position = recSearch.m_Position + 1;
                        recSearch.Update();
                        recSearch.GoPrev();
                    }
                }
            }
            return nResult;
        }
        
        public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
        {
            string bsResult = "";
            // Only column 2003 is computed: it shows the current record's type name, or the bare
            // number when that type has no name. Any other computed column shows "Column" and its
            // id.
            if (nColId == 2003) // ColumnType
            {
                bsResult = GetGridFieldType(Data.x_ColumnType, true);
            }
            else
            {
                bsResult = "Column " + CStr(nColId);
            }
            return bsResult;
        }
        
        /**
         * Aufruf bei Grid_OnInsert
         */
        public bool InsertColumnByNumber()
        {
            // Asks for a column id; only 2003 to 8999 are accepted, which leaves ids 2001 and 2002
            // to InsertSpezialColumn, and a duplicate is rejected with a message. The new column
            // gets label "Column-" plus the id, label type 7, width 60 and text limit 30.
            int n = 0;
            int nPosition = 0;
            n = SYSTEM.CastLong(TextInput("Spalte (2003..8999)", "", 4));
            if (n < 2003 || n > 8999)
            {
                return false;
            }
            recSearch.CurrentKey = 1;
            if (recSearch.FindFirst(m_KeyPrefix + CStr(n), 103))
            {
                Confirm("", "Die Spalte " + CStr(n) + " ist bereits in der Ansicht enthalten.");
                return false;
            }
            
            nPosition = GetPositionForNewRecord(Data);
            Data.x_FormName = m_FormName;
            Data.x_GridName = m_GridName;
            Data.x_Scope = m_Scope;
            Data.x_ScopeName = GetScopeName();
            Data.x_Position = nPosition;
            Data.x_ColumnId = n;
            Data.x_TextLimit = 30;
            Data.x_Decimals = 0;
            Data.x_Activated = true;
            Data.x_Label = "Column-" + CStr(n);
            Data.x_Comment = Data.x_Label;
            Data.x_Internal = Data.x_Label;
            Data.x_ColumnType = 7/* NewLabelCol */;        
            Data.x_Width = 60;
            return true;
        }
        
        /**
         * Aufruf bei Grid_OnInsert
         */
        public bool InsertSpezialColumn(int ColumnId, string bsName, int nType, int nWidth, bool bEnabled, bool b3D)
        {
            // Fills the current record as a special column when its id is not yet in the view.
            // Text limit is 1 and decimals are 0; label, comment and internal name all take
            // bsName.
            int nPosition = 0;
            recSearch.CurrentKey = 1;
            if (recSearch.FindFirst(m_KeyPrefix + CStr(ColumnId), 103))
            {
                Confirm("", "Die Spalte " + CStr(ColumnId) + " ist bereits in der Ansicht enthalten.");
                return false;
            }
            nPosition = GetPositionForNewRecord(Data);
            Data.x_FormName = m_FormName;
            Data.x_GridName = m_GridName;
            Data.x_Scope = m_Scope;
            Data.x_ScopeName = GetScopeName();
            Data.x_Position = nPosition;
            Data.x_ColumnId = ColumnId;
            Data.x_TextLimit = 1;
            Data.x_Decimals = 0;
            Data.x_Activated = true;
            Data.x_Label = bsName;
            Data.x_Comment = bsName;
            Data.x_Internal = bsName;
            Data.x_ColumnType = nType;
            Data.x_Width = nWidth;
            
            Data.x_Enabled = bEnabled;
            Data.x_Face3D = b3D;
            return true;
        }
        
        /**
         * Aufruf bei Grid_OnInsert
         */
        public bool InitScope(bool bAsk)
        {
            // Adds the columns missing from the current view by copying them from the next less
            // specific scope that has records. Scope 1 copies from 0, scope 2 from 1 or else 0,
            // and computer and user scopes from 2, 1 or 0. Scope 0 has no source and is built from
            // the table structure by InitDefaultScope. InitScopeFrom reports success whenever the
            // source scope has records, even if every column was already present, so a fallback is
            // tried only when a source is empty.
            bool bResult = false;
            bool bInit = false;
            
            bResult = false;
            
            if (bAsk == true)
            {
                if (Confirm("YesNo", "Wollen Sie die fehlenden Felder der Standardansicht hinzufügen?") != "Yes")
                {
                    return bResult;
                }
            }
            
            bInit = false;
            switch (m_Scope)
            {
                case "0": // Programmvorgabe
                    if (InitDefaultScope())
                    {
                        bInit = true;
                        DATA.GoBottom();
                    }
                    break;
                case "1": // Standardlayout
                    if (InitScopeFrom("0")) // Programmvorgabe
                    {
                        bInit = true;
                        DATA.GoBottom();
                    }
                    break;
                case "2": // Alle Benutzer
                    if (InitScopeFrom("1")) // Standardlayout
                    {
                        bInit = true;
                        DATA.GoBottom();
                    }
                    else if (InitScopeFrom("0")) // Programmvorgabe
                    {
                        bInit = true;
                        DATA.GoBottom();
                    }
                    break;
                default: // Mein Computer, Benutzer
                    if (InitScopeFrom("2")) // Alle Benutzer
                    {
                        bInit = true;
                        DATA.GoBottom();
                    }
                    else if (InitScopeFrom("1")) // Standardlayout
                    {
                        bInit = true;
                        DATA.GoBottom();
                    }
                    else if (InitScopeFrom("0")) // Programmvorgabe
                    {
                        bInit = true;
                        DATA.GoBottom();
                    }
                    break;
            }
            // The message appears when no source scope had any records, or when scope 0 had
            // nothing left to add.
            if (!bInit)
            {
                Confirm("", "Es wurden keine zu ergänzenden Vorgabedaten gefunden.");
            }
            return bResult;
        }
        
        /**
         * Aufruf bei InitScope
         */
        public bool InitScopeFrom(string bsScopeFrom)
        {
            // Copies every column of scope bsScopeFrom for this form and grid whose id is not yet
            // in the current view, appending the copies after the current last position in the
            // order the source records are read. Returns false only when the source scope has no
            // record.
            IGridColumn recOrigin;
            int nPosition = 0;
            recOrigin = recSearch.CreateNewInstance();
            if (!recOrigin.FindFirst(SubStr(m_KeyPrefix, 1, 48) + bsScopeFrom, 49))
            {
                return false;
            }
            IGridColumn recLast = recSearch.CreateNewInstance();
            // The last record under the full prefix gives the next free position; an empty view
            // starts at 1.
            if (recLast.FindLast(m_KeyPrefix, FORM.KeyFilterLen))
            {
                nPosition = recLast.m_Position + 1;
            }
            else
            {
                nPosition = 1;
            }
            // Reading stops at end of data or at the first record belonging to another form, grid
            // or scope.
            while (recOrigin.Recno != 0 && (recOrigin.m_FormName == m_FormName) && (recOrigin.m_GridName == m_GridName) && (recOrigin.m_Scope == bsScopeFrom))
            {
                recSearch.CurrentKey = 1;
                // Column ids are padded to four digits here. Every id produced in this form (1001
                // upward, 2001, 2002, up to 8999) already has four digits, so this matches the
                // CStr lookups elsewhere.
                if (!recSearch.FindFirst(m_KeyPrefix + SYSTEM.FormatLong(recOrigin.m_ColumnId, 4), 103))
                {
                    // The source record is loaded into recLast, given the current scope, scope
                    // name and next position, and inserted as a new record.
                    recLast.SeekTo(recOrigin.Recno);
                    recLast.o_Scope = m_Scope;
                    recLast.o_ScopeName = GetScopeName();
                    recLast.o_Position = nPosition;
                    recLast.Insert();
                    nPosition = nPosition + 1;
                }
                recOrigin.GoNext();
            }
            return true;
            
        }
        
        /**
         * Aufruf bei InitScope
         */
        public bool InitDefaultScope()
        {
            // Builds the program default view: Bookmark (2002), Marked (2001) and one column per
            // field of m_TableName with id 1000 plus the field number, each added only when
            // missing. Columns are activated only when the view was empty, so defaults added to an
            // existing view arrive switched off. Returns true if at least one record was inserted.
            bool bResult = false;
            int nPosition = 0;
            bool bEnabled = false;
            IGridColumn NewRecord;
            
            bResult = false;
            NewRecord = recSearch.CreateNewInstance();
            if (NewRecord.FindLast(m_KeyPrefix, FORM.KeyFilterLen))
            {
                nPosition = NewRecord.m_Position + 1;
                bEnabled = false;
            }
            else
            {
                nPosition = 1;
                bEnabled = true;
            }
            // One record buffer is reused for every insert. Form, grid, scope and scope name are
            // set once here, and each block below overwrites the remaining fields before calling
            // Insert.
            NewRecord.SeekTo(0);
            NewRecord.o_FormName = m_FormName;
            NewRecord.o_GridName = m_GridName;
            NewRecord.o_Scope = m_Scope;
            NewRecord.o_ScopeName = GetScopeName();
            
            recSearch.CurrentKey = 1;
            if (!recSearch.FindFirst(m_KeyPrefix + "2002", 103))
            {
                NewRecord.o_Position = nPosition;
                NewRecord.o_ColumnId = 2002;
                NewRecord.o_TextLimit = 1;
                NewRecord.o_Decimals = 0;
                NewRecord.o_Activated = bEnabled;
                NewRecord.o_Label = "";
                NewRecord.o_Comment = "Bookmark";
                NewRecord.o_Internal = "Bookmark";
                NewRecord.o_ColumnType = 28/* NewBookmarkCol */;
                NewRecord.o_Width = 18;
                NewRecord.o_Enabled = true;
                NewRecord.o_Face3D = true;
                NewRecord.Insert();
                bResult = true;
                nPosition = nPosition + 1;
            }
            
            recSearch.CurrentKey = 1;
            if (!recSearch.FindFirst(m_KeyPrefix + "2001", 103))
            {
                NewRecord.o_Position = nPosition;
                NewRecord.o_ColumnId = 2001;
                NewRecord.o_TextLimit = 1;
                NewRecord.o_Decimals = 0;
                NewRecord.o_Activated = bEnabled;
                NewRecord.o_Label = "Marked";
                NewRecord.o_Comment = NewRecord.m_Label;
                NewRecord.o_Internal = NewRecord.m_Label;
                NewRecord.o_ColumnType = 5/* NewBoolCol */;
                NewRecord.o_Width = 14;
                NewRecord.o_Enabled = true;
                NewRecord.o_Face3D = false;
                NewRecord.Insert();
                bResult = true;
                nPosition = nPosition + 1;
            }
            
            IsaRecord recTable;
            recTable = BSH.CreateRecord(m_TableName);
            int i = 0;
            i = 1;
            // Table fields are numbered from 1. Type and width follow the same letter rules as
            // InsertTableField, but without the 12..100 clamp.
            for (; i <= recTable.FieldCount; i++)
            {
                recSearch.CurrentKey = 1;
                if (!recSearch.FindFirst(m_KeyPrefix + CStr(1000 + i), 103))
                {
                    NewRecord.o_Position = nPosition;
                    NewRecord.o_ColumnId = 1000 + i;
                    NewRecord.o_TextLimit = recTable.FieldLen(i);
                    NewRecord.o_Decimals = recTable.FieldDec(i);
                    NewRecord.o_Activated = bEnabled;
                    NewRecord.o_Label = recTable.FieldName(i);
                    NewRecord.o_Comment = NewRecord.m_Label + " (Tabellenfeld)";
                    NewRecord.o_Internal = NewRecord.m_Label;
                    NewRecord.o_Enabled = false;
                    NewRecord.o_Face3D = false;
                    if ((UCase(NewRecord.m_Label) == NewRecord.m_Label) && LEN(NewRecord.m_Label) > 1)
                    {
                        NewRecord.o_Label = Left(NewRecord.m_Label, 1) + LCase(Right(NewRecord.m_Label, LEN(NewRecord.m_Label) - 1));
                    }
                    switch (UCase(CHR(recTable.FieldType(i))))
                    {
                        case "C":
                            NewRecord.o_ColumnType = 0;
                            NewRecord.o_Width = 2 * NewRecord.m_TextLimit;
                            break;
                        case "U":
                            NewRecord.o_ColumnType = 0;
                            NewRecord.o_Width = 2 * NewRecord.m_TextLimit;
                            break;
                        case "N":
                            NewRecord.o_ColumnType = IIF(NewRecord.m_Decimals == 0, 3/* NewIntegerCol */, 1/* NewReadOnlyDecimalCol */);
                            NewRecord.o_Width = 3 * NewRecord.m_TextLimit;
                            break;
                        case "D":
                            NewRecord.o_ColumnType = 6/* NewDateCol */;
                            NewRecord.o_Width = 34;
                            break;
                        case "L":
                            NewRecord.o_ColumnType = 5/* NewBoolCol */;
                            NewRecord.o_Width = 22;
                            break;
                        default:
                            NewRecord.o_ColumnType = 7/* NewLabelCol */;
                            NewRecord.o_Width = 32;
                            break;
                    }
                    NewRecord.Insert();
                    bResult = true;
                    nPosition = nPosition + 1;
                }
            }
            return bResult;
        }
        
        /**
         * Aufruf bei OnClick_C2002, OnClick_C2003
         */
        public bool SwapFields(object r1, object r2)
        {
            // Object overload that wraps both IsaRecord arguments in CGridColumn and forwards.
            return SwapFields(r1 != null ? new CGridColumn(((IsaRecord)r1).innerRecord) : null, r2 != null ? new CGridColumn(((IsaRecord)r2).innerRecord) : null);
        }
        private bool SwapFields(IGridColumn r1, IGridColumn r2)
        {
            // Exchanges every field except "position" (name compared case-insensitively) and saves
            // both records. The two rows trade their contents while their positions stay, which is
            // how the toolbar buttons move a column.
            bool bResult = false;
            int i = 0;
            for (i = 1; i <= r1.FieldCount; i++)
            {
                if (LCase(r1.FieldName(i)) != "position")
                {
                    object vsave = r1.GetI(i);
                    object vapply = r2.GetI(i);
                    r1.SetI(i, ref vapply);
                    r2.SetI(i, ref vsave);
                }
            }
            r1.Update();
            r2.Update();
            return bResult;
        }
        
        public bool IsScopeEnabled(string bsScope)
        {
            // Tells whether the user may manage records of a scope: 0 and 1 need "Provider", 2
            // needs "Admin", and any other value, including the computer and user scopes, is
            // allowed. FindNearestScope, the reset/delete menu and Grid_OnRecordChange apply the
            // same mapping.
            bool bResult = false;
            switch (bsScope)
            {
                case "0":
                    bResult = BSH.Main.TestRight("Provider");
                    break;
                case "1":
                    bResult = BSH.Main.TestRight("Provider");
                    break;
                case "2":
                    bResult = BSH.Main.TestRight("Admin");
                    break;
                default:
                    bResult = true;
                    break;
            }
            return bResult;
        }
        
        public bool ClearScope()
        {
            // Deletes every record of the current view by repeatedly finding the first one under
            // the prefix (KeyFilterLen characters) until none is left; on an empty view nothing is
            // deleted.
            bool bResult = false;
            recSearch.CurrentKey = 0;
            while (recSearch.FindFirst(m_KeyPrefix, FORM.KeyFilterLen))
            {
                recSearch.Delete();
            }
            return bResult;
        }
        
        /**
         * Aufruf bei Grid_OnInsert
         */
        public bool InsertFieldFromScope(string bsScopeFrom)
        {
            // Lets the user pick one column of scope bsScopeFrom for this form and grid on page
            // 49. The pick is rejected if its id is already in the view; otherwise it is copied
            // into the current record. Form, grid, scope, scope name and the new position are set
            // explicitly, and every field from the sixth onward is copied from the source record.
            IGridColumn recFrom;
            int nPosition = 0;
            int i = 0;
            
            fm000049_Parameters Param;
            
            Param = new fm000049_Parameters(BSH);
            Param.m_FormName = m_FormName;
            Param.m_GridName = m_GridName;
            Param.m_Scope = bsScopeFrom;
            RunModalPage(49, Param);
            if (!Param.m_Success)
            {
                return false;
            }
            recFrom = Param.m_Data;
            Param = null;
            
            recSearch.CurrentKey = 1;
            if (recSearch.FindFirst(m_KeyPrefix + CStr(recFrom.m_ColumnId), 103))
            {
                Confirm("", "Die Spalte " + CStr(recFrom.m_ColumnId) + " ist bereits in der Ansicht enthalten.");
                return false;
            }
            
            nPosition = GetPositionForNewRecord(Data);
            Data.x_FormName = m_FormName;
            Data.x_GridName = m_GridName;
            Data.x_Scope = m_Scope;
            Data.x_ScopeName = GetScopeName();
            Data.x_Position = nPosition;
            
            for (i = 6; i <= Data.FieldCount; i++)
            {
                object vapply = recFrom.GetI(i);
                Data.xSetI(i, ref vapply);
            }
            return true;
        }

        public object Source_Toolbar_C2003()
        {
            return "";
        }
        public void OnClick_Toolbar_C2003()
        {
            // Moves the current column one place down by stepping recTo to the next record in key
            // 0 order. The swap happens only when both records exist and belong to the same form,
            // grid, scope and scope name, so a column never crosses into another view. Afterwards
            // the grid is refreshed and the cursor follows the moved column.
            IGridColumn recFrom = recSearch.CreateNewInstance(); recFrom.SeekTo(DATA.Recno);
            IGridColumn recTo = recSearch.CreateNewInstance(); recTo.SeekTo(DATA.Recno);
            recTo.CurrentKey = 0; recTo.GoNext();
            if (Data.Recno > 0 && recTo.Recno > 0 && Data.m_FormName == recTo.m_FormName && Data.m_GridName == recTo.m_GridName && Data.m_Scope == recTo.m_Scope && Data.m_ScopeName == recTo.m_ScopeName)
            {
                SwapFields((object)recFrom, (object)recTo);
                Data.Refresh();
                Data.GoNext();
            }
        }
        
        public object Source_Toolbar_C2002()
        {
            return "";
        }
        public void OnClick_Toolbar_C2002()
        {
            // Mirror of the down button: swaps with the previous record in key 0 order and moves
            // the cursor up with the column.
            IGridColumn recFrom = recSearch.CreateNewInstance(); recFrom.SeekTo(DATA.Recno);
            IGridColumn recTo = recSearch.CreateNewInstance(); recTo.SeekTo(DATA.Recno);
            recTo.CurrentKey = 0; recTo.GoPrev();
            if (Data.Recno > 0 && recTo.Recno > 0 && Data.m_FormName == recTo.m_FormName && Data.m_GridName == recTo.m_GridName && Data.m_Scope == recTo.m_Scope && Data.m_ScopeName == recTo.m_ScopeName)
            {
                SwapFields((object)recFrom, (object)recTo);
                Data.Refresh();
                Data.GoPrev();
            }
        }

        public object Source_Toolbar_C2004()
        {
            // The checkbox state comes from the stored "InvertOrder" option of this grid.
            return GetOptionValue10("InvertOrder");
        }
        public void OnClick_Toolbar_C2004()
        {
            // Toggles between "0" and "1"; any stored non-zero number counts as set and is turned
            // into "0".
            if (SYSTEM.CastLong(GetOptionValue10("InvertOrder")) != 0) {
                SetOptionValue10("InvertOrder", "0");
            } else {
                SetOptionValue10("InvertOrder", "1");
            }
        }

        /**
         * GetOptionValue10 Wrapper, fügt den Grid-Namen hinzu
         * @param bsOptName Bezeichnung der Einstellung (ohne Grid-Namen)
         * @return Option Value (leer wenn kein Eintrag gefunden wird)
         */
        private string GetOptionValue10(string bsOptName) 
        {
            // The option name is qualified with the grid name, e.g. grid "Page1004::C2001" and
            // option "InvertOrder" give "Page1004::C2001::InvertOrder", stored under m_FormName.
            return BSH.Main.GetOptionValue10(m_FormName, m_GridName + "::" + bsOptName, null);
        }

        /**
         * SetOptionValue10_AllUsers Wrapper, fügt den Grid-Namen hinzu
         * @param bsOptName Bezeichnung der Einstellung (ohne Grid-Namen)
         * @param bsValue Zu setzender Wert
         */
        private void SetOptionValue10(string bsOptName, string bsValue) 
        {
            // Writes under the same qualified name that GetOptionValue10 reads, through the
            // all-users setter.
            BSH.Main.SetOptionValue10_AllUsers(m_FormName, m_GridName + "::" + bsOptName, bsValue);
        }
        

        
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // Only "Toolbar" is known; any other name returns null.
            if (bsName == "Toolbar")
            {
                return CreateSubForm_Toolbar();
            }
            return null;
        }
        
        public override string GetAutoDlgPages()
        {
            return "";
        }
        
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            // Builds the toolbar from five controls: caption 1001, scope combo 2001, down button
            // 2003, up button 2002 and order checkbox 2004. Each control is created and added only
            // when OnBeforeCreateSubFormControl agrees, and OnAfterCreateSubFormControl is called
            // after it has been added.
            ICraftsSubForm oSubForm = FORM.Create_SubForm("Toolbar");
            if (OnBeforeCreateSubFormControl(oSubForm, 1001))
            {
                var oControl = this.Create_Toolbar_IVbsStatic_1001();
                oSubForm.AddControl((ICraftsControl)oControl);
                OnAfterCreateSubFormControl(oSubForm, 1001, (ICraftsControl)oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubForm, 2001))
            {
                var oControl = this.Create_Toolbar_IVbsCombobox_2001();
                oSubForm.AddControl((ICraftsControl)oControl);
                OnAfterCreateSubFormControl(oSubForm, 2001, (ICraftsControl)oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubForm, 2003))
            {
                var oControl = this.Create_Toolbar_IVbsPushButton_2003();
                oSubForm.AddControl((ICraftsControl)oControl);
                OnAfterCreateSubFormControl(oSubForm, 2003, (ICraftsControl)oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubForm, 2002))
            {
                var oControl = this.Create_Toolbar_IVbsPushButton_2002();
                oSubForm.AddControl((ICraftsControl)oControl);
                OnAfterCreateSubFormControl(oSubForm, 2002, (ICraftsControl)oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubForm, 2004))
            {
                var oControl = this.Create_Toolbar_IVbsCheckbox_2004();
                oSubForm.AddControl((ICraftsControl)oControl);
                OnAfterCreateSubFormControl(oSubForm, 2004, (ICraftsControl)oControl);
            }
            return oSubForm;
        }
        
        // IVbsStatic, Static-Text, Control-Name=C1001
        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            // Caption placed left of the scope combo.
            var oControl = (IVbsStatic)FORM.Create_IVbsStatic("C1001");
            oControl.Text = "Bereich";
            oControl.x = 4;
            oControl.y = 6;
            oControl.cx = 26;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.InputType = craftsInputType.Static;
            return oControl;
        }
        
        private IVbsCombobox Create_Toolbar_IVbsCombobox_2001()
        {
            // Scope combo: OnGetSource fills and selects the entries, and OnChange switches the
            // scope and refilters the grid.
            var oControl = (IVbsCombobox)FORM.Create_IVbsCombobox("C2001");
            oControl.Text = "Scope";
            oControl.x = 30;
            oControl.y = 4;
            oControl.cx = 70;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Toolbar_C2001;
            oControl.OnChange += OnChange_Toolbar_C2001;
            return oControl;
        }

        
        private IVbsPushButton Create_Toolbar_IVbsPushButton_2003()
        {
            // Down button: swaps the current column with the next one in the same view.
            var oControl = (IVbsPushButton)FORM.Create_IVbsPushButton("C2003");
            oControl.Text = "nach unten";
            oControl.x = -96;
            oControl.y = 3;
            oControl.cx = 46;
            oControl.cy = 14;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnClick += OnClick_Toolbar_C2003;
            return oControl;
        }
        
        private IVbsPushButton Create_Toolbar_IVbsPushButton_2002()
        {
            // Up button: swaps the current column with the previous one in the same view.
            var oControl = (IVbsPushButton)FORM.Create_IVbsPushButton("C2002");
            oControl.Text = "nach oben";
            oControl.x = -48;
            oControl.y = 3;
            oControl.cx = 46;
            oControl.cy = 14;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnClick += OnClick_Toolbar_C2002;
            return oControl;
        }
                
        private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2004()
        {
            // Checkbox bound to the grid's "InvertOrder" option; each click toggles the stored
            // value.
            var oControl = (IVbsCheckbox)FORM.Create_IVbsCheckbox("C2004");
            oControl.Text = "Sortierfolge umkehren";
            oControl.x = 108;
            oControl.y = 6;
            oControl.cx = 70;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Toolbar_C2004;
            oControl.OnClick += OnClick_Toolbar_C2004;
            return oControl;
        }
    }
}
