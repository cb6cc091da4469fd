/*
 * Builds server-side models of web grid columns, grid rows and form controls, and turns them into
 * JSON messages that are sent to the web client through InvokeOnClient. craftsGridColumnList first
 * tries to load column definitions from a stored procedure keyed by form, grid, scope, computer
 * and user. Failing that, it builds a row selector, a marker column and one read-only column per
 * table field. craftsGridRowsModificationParameters changes a grid's local row list and collects
 * the same changes into a single "gridControl_modifyRows" message. CraftsFormSiteHelper registers
 * controls by full name, creates their client containers and routes client messages to them; the
 * checkbox and combobox send Initialize once added and Update messages only after that.
 */
using craftsBase.Client;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using saXmlHtmlParser.Json;
using System;
using System.Collections.Generic;

namespace craftsClientBase
{
	/// <summary>
	/// Describes one grid column; AsJson sends every value as a string and every flag as "1" or
	/// "0".
	/// </summary>
	public class craftsGridColumn
	{
		public string label { get; set; } = "Column";
		public string toolTip { get; set; } = "";
		public int number { get; set; }
		public string internalValue { get; set; } = "";
		public craftsInputType inputType { get; set; } = craftsInputType.ci_Text;
		public int width { get; set; } = 80;
		public int limit { get; set; } = 10;
		public int decimals { get; set; } = 2;
		public bool enabled { get; set; } = true;
		public bool marked { get; set; } = false;

		public bool insertEnabled { get; set; } = true;
		public bool deleteEnabled { get; set; } = true;
		public bool propertiesEnabled { get; set; } = false;
		public bool printEnabled { get; set;} = false;

		/// <summary>
		/// The toolTip falls back to the label when empty, and inputType goes through
		/// CalcWebInputType, so a disabled column can report a different type than its inputType
		/// property.
		/// </summary>
		public JsonStructure AsJson()
		{
			JsonStructure o = new JsonStructure();
			o.Add("number", number.ToString());
			o.Add("label", label);
			o.Add("toolTip", String.IsNullOrEmpty(toolTip) ? label : toolTip);
			o.Add("inputType", CalcWebInputType().ToString());
			o.Add("width", width.ToString());
			o.Add("limit", limit.ToString());
			o.Add("decimals", decimals.ToString());
			o.Add("marked", (marked ? 1 : 0).ToString());
			o.Add("enabled", (enabled ? 1 : 0).ToString());
			o.Add("properties", (propertiesEnabled ? 1 : 0).ToString());
			o.Add("insert", (insertEnabled ? 1 : 0).ToString());
			o.Add("delete", (deleteEnabled ? 1 : 0).ToString());
			o.Add("print", (printEnabled ? 1 : 0).ToString());
			return o;
		}

		/// <summary>
		/// Die Eingabe im Web-GUI liegt nicht immer in der selben Look&Feel-Umgebung wie im Windows-GUI.
		/// </summary>
		private craftsInputType CalcWebInputType()
		{
			// Only disabled columns are remapped: blank becomes text, badge becomes
			// ci_TextBadgeDummy, and float, integer or currency become ci_TextNumberDummy. A
			// disabled ci_Currency column is sent as ci_TextNumberDummy, while an enabled one
			// keeps ci_Currency.
			if (!enabled)
			{
				switch (inputType)
				{
					case craftsInputType.ci_Blank:      return craftsInputType.ci_Text;
					case craftsInputType.ci_Badge:      return craftsInputType.ci_TextBadgeDummy;
					case craftsInputType.ci_Float:
					case craftsInputType.ci_Integer:
					case craftsInputType.ci_Currency:   return craftsInputType.ci_TextNumberDummy;
				}
			}
			return inputType;
		}
	}

	//------------------------------------------------------------
	//
	// Class CraftsGridColumnList
	//
	//------------------------------------------------------------
	public class craftsGridColumnList : List<craftsGridColumn>
	{
		/// <summary>
		/// The database is consulted only when both the form name and the grid name are non-empty.
		/// The fallback path ends in AddColumnsFromTable, which returns false, so a true result
		/// means the columns came from the database.
		/// </summary>
		public bool Load(CVbsBsh bsh, string bsFormName,
			string bsGridName, string bsTableName, int Scope)
		{
			// Clears the list so that a reload does not keep columns from an earlier load.
			Clear();

			if (!String.IsNullOrEmpty(bsFormName) && !String.IsNullOrEmpty(bsGridName))
			{
				// Scopes outside 0..4 are replaced by 4, so both -1 and 7 are sent as 4.
				if (Scope < 0 || Scope > 4)
				{
					Scope = 4;
				}
				if (LoadFromDatabase(bsh, bsFormName, bsGridName, Scope))
				{
					return true;
				}
			}
			// Fallback columns: the row selector is number 2002 and the disabled Bool marker is
			// number 2001, both 19 wide, and both are placed ahead of the table fields.
			Add(new craftsGridColumn() {
				label = "", number = 2002, width = 19,
				inputType = craftsInputType.ci_GridRowSelector, enabled = true});
			Add(new craftsGridColumn() {
				label = "Mark.", number = 2001, width = 19,
				inputType = craftsInputType.ci_Bool, enabled = false} );

			return AddColumnsFromTable(bsh, bsTableName);
		}

		/// <summary>
		/// Returns false when the connection with the session's connect string fails or when no row
		/// passes the filter below.
		/// </summary>
		private bool LoadFromDatabase(CVbsBsh bsh, string bsFormName, string bsGridName, int Scope)
		{
			craftsMgt.CsvObjects.SqlCsvReader Server = new craftsMgt.CsvObjects.SqlCsvReader();
			if (!Server.Connect(bsh.ThreadData.SessionData.sqlConnectString))
			{
				return false;
			}
			// Parameterstring ermitteln (FormName, GridName, Scope, ClientComputer, User)
			string bsValue = craftsMgtTools.csvEncode(bsFormName.ToUpperInvariant()) + ";"
				+ craftsMgtTools.csvEncode(bsGridName.ToUpperInvariant()) + ";"
				+ craftsMgtTools.csvEncode(Scope.ToString()) + ";"
				+ craftsMgtTools.csvEncode(bsh.Main.ComputerName.ToUpperInvariant()) + ";"
				+ craftsMgtTools.csvEncode(bsh.ThreadData.SessionData.userName.ToUpperInvariant());

			// The parameter string joins the CSV-encoded form, grid, scope, computer and user with
			// semicolons. Names are upper-cased with the invariant culture, so the same names in a
			// different case give the same string.
			string bsZaData = Server.ExecuteSql_AsLines_direct("[dbo].[itcproc_GridColumns_get]", bsValue);

			// The CSV result is attached once and then read row by row through setPosition.
			craftsMgt.Database.CGridColumn_Csv Ga = new craftsMgt.Database.CGridColumn_Csv();
			Ga.Attach(bsZaData);
			int nCount = Ga.getRowCount();
			if (nCount == 0)
			{
				return false;
			}
			for (int nLoop = 0; nLoop < nCount; nLoop++)
			{
				Ga.setPosition(nLoop);
				// Only activated rows whose ColumnId lies strictly between 1000 and 10000 become
				// columns; the ids 1000 and 10000 themselves are dropped.
				if (Ga.m_Activated
					&& Ga.m_ColumnId > 1000
					&& Ga.m_ColumnId < 10000)
				{
					// m_ColumnType is cast straight to craftsInputType, so the stored number must
					// match the enum values.
					craftsGridColumn GridColumn = new craftsGridColumn()
					{
						label = Ga.m_Label, number = Ga.m_ColumnId, width = Ga.m_Width,
						inputType = (craftsInputType)Ga.m_ColumnType, enabled = Ga.m_Enabled,
						limit = Ga.m_TextLimit, decimals = Ga.m_Decimals, toolTip = Ga.m_Comment,
						internalValue = Ga.m_Internal,
						propertiesEnabled = Ga.m_Properties, insertEnabled = Ga.m_Append,
						deleteEnabled = Ga.m_Remove, printEnabled = Ga.m_Print
					};

					// Web-GUIs unterstützen (bislang?) nicht alle Windows-GUI-Column-Types
					switch (GridColumn.inputType)
					{
						// Combobox types are downgraded: an editable combobox becomes plain text
						// and a read-only combobox becomes read-only text.
						case craftsInputType.ci_Combobox:
							GridColumn.inputType = craftsInputType.ci_Text;
							break;
						case craftsInputType.ci_ComboboxReadOnly:
							GridColumn.inputType = craftsInputType.ci_TextReadOnly;
							break;
					}
					Add(GridColumn);
				}
			}
			// True as soon as at least one row passed the filter; otherwise the list is still
			// empty and Load falls back.
			return Count > 0;
		}

		/// <summary>
		/// Needs a record from bsh.CreateRecord; if none is returned, no field columns are added.
		/// </summary>
		private bool AddColumnsFromTable(CVbsBsh bsh, string bsTableName)
		{
			// Tabellen-Recordlesen
			saRecordLib.IsaRecord Record = bsh.CreateRecord(bsTableName);
			if (Record == null)
			{
				return false;
			}
			int nFieldCount = Record.FieldCount;
			// Fields are numbered from 1, and each column number is the field index plus 1000, so
			// the third field becomes column 1003.
			for (int nLoop = 1; nLoop <= nFieldCount; nLoop++)
			{
				int nColNo = nLoop + 1000;
				// Skips a field whose number is already taken. Within Load the list then holds
				// only columns 2001 and 2002, so this happens only for field indexes 1001 and
				// 1002.
				if (GetIndexByNumber(nColNo) >= 0)
				{
					// Text-Feld aus der Datentabelle mit Nummer existiert auch
					// im Metadaten-Spaltenverzeichnis. -> diesen Satz nicht verwenden
					continue;                   // (withholding record from table)
				}
				// Spaltenbreite
				int nLen = Record.FieldLen(nLoop) * 8;
				// The raw width is the field length times 8, limited to 36..200 and halved at
				// assignment. Length 3 gives 24, raised to 36, so width 18; length 10 gives width
				// 40; length 40 gives 320, capped at 200, so width 100.
				if (nLen < 36)
				{
					nLen = 36;
				}
				if (nLen > 200)
				{
					nLen = 200;
				}
				// Input-Type
				craftsInputType Type = craftsInputType.ci_Blank;
				// 'L' maps to Bool, 'D' to Date, and 'N' to Integer without decimals or Float with
				// them. Any other type stays ci_Blank, which CalcWebInputType sends as ci_Text
				// because these columns are disabled.
				switch (Record.FieldType(nLoop))
				{
					case 'L':
						Type = craftsInputType.ci_Bool;
						break;
					case 'D':
						Type = craftsInputType.ci_Date;
						break;
					case 'N':
						Type = (Record.FieldDec(nLoop) == 0) ? craftsInputType.ci_Integer : craftsInputType.ci_Float;
						break;
				}

				// Table columns are read-only; the field length becomes the text limit and the
				// field name becomes the internal value.
				craftsGridColumn GridColumn = new craftsGridColumn()
				{
					label = Record.FieldName(nLoop),
					number = nColNo,
					width = nLen/2,
					inputType = Type,
					enabled = false,
					limit = Record.FieldLen(nLoop),
					decimals = Record.FieldDec(nLoop),
					toolTip = "Datenfeld " + Record.FieldName(nLoop),
					internalValue = Record.FieldName(nLoop)
				};
				Add(GridColumn);
			}
			// Returns false whether or not columns were added.
			return false;
		}

		/// <summary>
		/// Linear search that returns the index of the first column with that number, or -1 if
		/// there is none.
		/// </summary>
		public int GetIndexByNumber(int nNumber)
		{
			int nIndex = 0;
			foreach (craftsGridColumn GridColumn in this)
			{
				if (GridColumn.number == nNumber)
				{
					return nIndex;
				}
				nIndex++;
			}
			return -1;
		}
	}

	//------------------------------------------------------------
	//
	// Class CraftsGridRow
	//
	//------------------------------------------------------------
	public class craftsGridRow
	{
		/// <summary>
		/// Each row instance gets a fresh GUID string at construction. It cannot be set, and
		/// GetIndexByRowId, beforeId and rowIdToSelect all refer to rows by it.
		/// </summary>
		private string m_RowId = Guid.NewGuid().ToString();
		public string RowId
		{
			get { return m_RowId; }
		}
		public int RecId { get; set; }

		/// <summary>
		/// "selected" is written only when true, and the row data is nested under "data" only when
		/// it is supplied.
		/// </summary>
		public JsonStructure AsJson(bool bIsSelected, JsonStructure rowData = null)
		{
			JsonStructure row = new JsonStructure();
			row.Add("rowId", m_RowId);
			row.Add("rowNo", RecId.ToString());
			if (bIsSelected)
			{
				row.Add("selected", "1");
			}
			if (rowData != null)
			{
				row.Add(new JsonElement("data", rowData));
			}
			return row;
		}
	}

	//------------------------------------------------------------
	//
	// Class CraftsGridRowList
	//
	//------------------------------------------------------------
	public class craftsGridRowList : List<craftsGridRow>
	{
		/// <summary>
		/// Returns 0 both for a match in the first row and for an empty or unknown id, so the
		/// result alone cannot tell these cases apart.
		/// </summary>
		public int GetIndexByRowId(string id)
		{
			if (!String.IsNullOrEmpty(id))
			{
				for (int row = 0; row < this.Count; ++row)
				{
					if (this[row].RowId == id)
					{
						return row;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Same contract keyed by RecId; an id of 0 is never searched for and yields 0.
		/// </summary>
		public int GetIndexByRecId(int id)
		{
			if (id != 0)
			{
				for (int row = 0; row < this.Count; ++row)
				{
					if (this[row].RecId == id)
					{				
						return row;
					}
				}
			}
            return 0;
		}

		public craftsGridRow GetByRowId(string id)
		{
			int row = GetIndexByRowId(id);
			// Turns the index-0 fallback into null by checking that the row at that index really
			// carries the id; the Count check covers an empty list.
			return (row < this.Count && this[row].RowId == id) ? this[row] : null;
		}

		/// <summary>
		/// Returns the first row with that RecId, or null when there is none or when id is 0.
		/// </summary>
		public craftsGridRow GetByRecId(int id)
		{
			if (id != 0)
			{
				for (int row = 0; row < this.Count; ++row)
				{
					if (this[row].RecId == id)
					{				
						return this[row];
					}
				}
			}
			return null;
		}
	}

	//------------------------------------------------------------
	//
	// Class CraftsFormSiteHelper
	//
	//------------------------------------------------------------
	public class CraftsFormSiteHelper
	{
		/// <summary>
		/// Registered controls keyed by the name from GetFullControlName.
		/// </summary>
		private Dictionary<string, craftsControlBase> m_Controls = new Dictionary<string, craftsControlBase>();

		public Dictionary<string, craftsControlBase> Controls
		{
			get { return m_Controls; }
		}

		/// <summary>
		/// Looks up the "control" parameter as an exact key first. Otherwise the text before the
		/// first underscore is tried as the owning sub-panel, so "panel1_edit3" goes to "panel1". A
		/// name without an underscore splits to itself and is rejected.
		/// </summary>
		public bool DispatchControlMessage(string msgName, JsonStructure msgParams)
		{
			// -> whrough to control
			string control = msgParams.GetString("control");
			if (string.IsNullOrEmpty(control))
			{
				return false;
			}
			if (Controls.ContainsKey(control))
			{
				return Controls[control].HandleMessage(msgName, msgParams);
			}
			else // falls Control im Sub Panel, dieses ermitteln
			{
				string[] sSplitPanel = control.Split('_');
				string subPanel = sSplitPanel[0];

				if (subPanel == control)
				{
					return false;
				}
				if (Controls.ContainsKey(subPanel))
				{
					return Controls[subPanel].HandleMessage(msgName, msgParams);
				}
			}
			return false;
		}

		/// <summary>
		/// A duplicate name shows an error and returns false unless ReplaceExisting is set; in that
		/// case the old control is removed first, which also notifies the client. The new control
		/// is then registered, its container is created, and the result of its own AddToWebView is
		/// returned, so "createControl" goes out before the control's initialize message.
		/// </summary>
		public bool AddControl(ICraftsFormSite siteObject, craftsControlBase control, bool ReplaceExisting)
		{
			string strFullName = control.GetFullControlName();
			if (Controls.ContainsKey(strFullName))
			{
				if (!ReplaceExisting)
				{
					ErrorDisplay.Show("CraftsFormSiteHelper\r\nDas Control existiert bereits.\r\n\r\n"
						+ strFullName
						);
					return false;
				}
				if (!RemoveControl(siteObject, strFullName))
				{
					ErrorDisplay.Show("CraftsFormSiteHelper\r\nDas Control konnte nicht entfernt werden.\r\n\r\n"
						+ strFullName
						);
					return false;
				}
			}
			// Control-Verweis aufnehmen
			Controls.Add(strFullName, control);

			// benötigten Container im Web-Body erzeugen Message: 'createControl'
			CreateControlSpace(siteObject, control);

			return control.AddToWebView();
		}

		public bool RemoveControl(ICraftsFormSite siteObject, string bsFullName)
		{
			// Unknown names return false and send nothing; known ones leave the dictionary before
			// "removeControl" is sent.
			if (Controls.ContainsKey(bsFullName))
			{
				// remove from list
				Controls.Remove(bsFullName);
				
				// send message 'removeControl'
				JsonStructure Params = new JsonStructure();
				Params.Add("fullControlName", bsFullName);
				siteObject.AppForm.InvokeOnClient("removeControl", Params);
				return true;
			}
			return false;
		}

		private void CreateControlSpace(ICraftsFormSite siteObject, craftsControlBase control)
		{
			ICraftsControl craftsControl = null;
			try
			{
				// The control must also implement ICraftsControl to supply its position; if the
				// cast fails, the exception message is rethrown as NotSupportedException.
				craftsControl = (ICraftsControl)(object)control;
			}
			catch (Exception e)
			{
				throw new NotSupportedException(craftsMgtTools.GetMessageFromException(e));
			}
			// Both name and typeName are required, because they become the client's id and
			// typeName.
			if (String.IsNullOrEmpty(control.name) || String.IsNullOrEmpty(control.typeName))
			{
				throw new NotSupportedException(
					"craftsClientSite.CreateControlSpace\r\n(String.IsNullOrEmpty(name) || String.IsNullOrEmpty(typeName))"
				);
			}
			// JSON-Positions-Parameter
			JsonStructure Position = new JsonStructure();
			Position.Add("x", craftsControl.x);
			Position.Add("y", craftsControl.y);
			Position.Add("cx", craftsControl.cx);
			Position.Add("cy", craftsControl.cy);

			// JSON-Create-Parameter
			JsonStructure Params = new JsonStructure();
			Params.Add("typeName", control.typeName);
			Params.Add("id", control.name);
			// A null parent is sent as an empty parentId.
			Params.Add("parentId", (control.parentName == null) ? "" : control.parentName);
			Params.Add(new JsonElement("position", Position));

			// Create without apply / update
			siteObject.AppForm.InvokeOnClient("createControl", Params);
		}
	}

	//-------------------------------------------------------------
	//
	// Class craftsGridRowsModificationParameters
	//
	//-------------------------------------------------------------
	internal class craftsGridRowsModificationParameters
	{
		/// <summary>
		/// Every option is off or null by default, so Execute sends only the parts that were set.
		/// </summary>
		public bool DropExisting { get; set; } = false;
		public bool SetFocus { get; set; } = false;
		public string InsertBeforeRowId { get; set; } = null;
		public string RowIdToSelect { get; set; } = null;
		public craftsGridRow[] RowsToInsert { get; set; } = null;
		public craftsGridRow[] RowsToAppend { get; set; } = null;
		public craftsGridRow[] RowsToRemove { get; set; } = null;
		public craftsGridRow[] RowsToUpdate { get; set; } = null;

		/// <summary>
		/// The local grid.Rows list is changed in the same order as the message is built: drop,
		/// insert, append, remove, then update. Everything goes to the client as one
		/// "gridControl_modifyRows" call at the end.
		/// </summary>
		public void Execute(craftsGrid grid)
		{
			// Create parameters
			JsonStructure Params = new JsonStructure();
			Params.Add("fullControlName", grid.GetFullControlName());

			// Row-Id zu selektieren
			if (!String.IsNullOrEmpty(RowIdToSelect))
			{
				Params.Add("rowIdToSelect", RowIdToSelect);
			}
			// Focus auf den Grid?
			if (SetFocus)
			{
				Params.Add("setFocus", "1");
			}
			// Grid leeren
			if (DropExisting)
			{
				Params.Add("dropExisting", "1");
				// Clearing before the inserts means the insert index below is computed on an empty
				// list.
				grid.Rows.Clear();
			}

			if (RowsToInsert != null && RowsToInsert.Length > 0)
			{
				// Einfügezeile suchen, neuen Zeilenindex feststellen
				if (!String.IsNullOrEmpty(InsertBeforeRowId))
				{
					Params.Add("beforeId", InsertBeforeRowId);
				}
				// An empty or unknown InsertBeforeRowId makes GetIndexByRowId return 0, so rows go
				// to the top. Rows are inserted in array order with a rising index: two rows
				// before the row at index 3 land at 3 and 4.
				int rowIndex = grid.Rows.GetIndexByRowId(InsertBeforeRowId);
				JsonArray arr = new JsonArray();

				foreach (craftsGridRow row in RowsToInsert)
				{
					// A row is marked selected when its RecId equals grid.Recno, and its data
					// comes from grid.GetRowData.
					arr.Add(row.AsJson(row.RecId == grid.Recno, grid.GetRowData(row.RecId)));
					grid.Rows.Insert(rowIndex++, row);
				}
				Params.Add(new JsonElement("rowsToInsert", arr));
			}
			//------------------
			if (RowsToAppend != null && RowsToAppend.Length > 0)
			{
				JsonArray arr = new JsonArray();

				foreach (craftsGridRow row in RowsToAppend)
				{
					arr.Add(row.AsJson(row.RecId == grid.Recno, grid.GetRowData(row.RecId)));
					grid.Rows.Add(row);
				}
				Params.Add(new JsonElement("rowsToAppend", arr));
			}
            //------------------
            if (RowsToRemove != null && RowsToRemove.Length > 0)
			{
				JsonArray arr = new JsonArray();

				foreach (craftsGridRow row in RowsToRemove)
				{
					// Removal matches by reference, because craftsGridRow does not override
					// Equals; the client receives only rowId and rowNo.
					grid.Rows.Remove(row);
					arr.Add(row.AsJson(false, null));
				}
				Params.Add(new JsonElement("rowsToRemove", arr));
			}
			//------------------
			if (RowsToUpdate != null && RowsToUpdate.Length > 0)
			{
				JsonArray arr = new JsonArray();

				foreach (craftsGridRow row in RowsToUpdate)
				{
					// Updates change nothing locally and only resend the selection flag and the
					// current data.
					arr.Add(row.AsJson(row.RecId == grid.Recno, grid.GetRowData(row.RecId)));
				}
				Params.Add(new JsonElement("rowsToUpdate", arr));
			}
			//------------------

			grid.CraftsFormSite.AppForm.InvokeOnClient("gridControl_modifyRows", Params);
		}
	}

	//------------------------------------------------------------
	//
	// Class CVbsCheckbox
	//
	//------------------------------------------------------------
	public class CVbsCheckbox : craftsControlBase, IVbsCheckbox
	{
		/// <summary>
		/// m_Checked is filled only by UpdateContent. m_UpdateWebViewEnabled stays false until
		/// AddToWebView, so property setters used before that send nothing.
		/// </summary>
		private bool m_Checked = false;
		private bool m_UpdateWebViewEnabled = false;
		private bool m_TabStop = true;

		/// <summary>
		/// Default position and size, read by CreateControlSpace through ICraftsControl.
		/// </summary>
		public int x { get; set; } = 2;
		public int y { get; set; } = 2;
		public int cx { get; set; } = 40;
		public int cy { get; set; } = 14;

		private bool m_Visible = true;
		private bool m_Enabled = true;
		private string m_Text = "";
		private craftsInputType m_InputType = craftsInputType.ci_Bool;

		public CVbsCheckbox(string bsName)
		{
			m_name = bsName;
		}

		public event __OnClickHandler__ OnClick;

		/// <summary>
		/// Returns true even with no subscriber, so the message counts as handled.
		/// </summary>
		private bool handle_OnClick()
		{
			if (OnClick != null)
			{
				OnClick();
			}
			return true;
		}

		public event __OnPropertiesHandler__ OnProperties;

		private bool handle_OnProperties()
		{
			if (OnProperties != null)
			{
				OnProperties();
			}
			return true;
		}

		public bool TabStop
		{
			get
			{
				return m_TabStop;
			}
			set
			{
				m_TabStop = value;
				UpdateWebView();
			}
		}
		/// <summary>
		/// TextAtLeft and InputType trigger no update; TextAtLeft reaches the client only in the
		/// initialize description, whose inputType is always "Bool".
		/// </summary>
		public bool TextAtLeft { get; set; } = false;
		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; UpdateWebView(); }
		}
		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; UpdateWebView(); }
		}
		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; UpdateWebView(); }
		}
		public craftsInputType InputType
		{
			get { return m_InputType; }
			set { m_InputType = value; }
		}

		public override string typeName
		{
			get { return "checkbox"; }
		}
		public override ICraftsControl CraftsControl
		{
			get { return this; }
		}

		public event __OnGetSourceHandler__ OnGetSource;
		public event __OnGetEnabledHandler__ OnGetEnabled;

		public override bool AddToWebView()
		{
			// Without a form site nothing is sent and updates stay disabled.
			if (m_CraftsFormSite != null)
			{
				m_UpdateWebViewEnabled = true;
				m_CraftsFormSite.AppForm.InvokeOnClient("checkBoxControl_Initialize",
					GetJson(true)
				);
				return true;
			}
			return false;
		}

		public override bool UpdateWebView()
		{
			if (m_CraftsFormSite != null && m_UpdateWebViewEnabled)
			{
				m_CraftsFormSite.AppForm.InvokeOnClient("checkBoxControl_Update",
					GetJson(false)
				);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only "onClick" and "Properties" are handled; any other message returns false.
		/// </summary>
		public override bool HandleMessage(string msgName, JsonStructure msgParams)
		{
			switch (msgName)
			{
				case "onClick":
					return handle_OnClick();
				case "Properties":
					return handle_OnProperties();
			}
			return false;
		}

		public override void SetFocus(bool bFocus)
		{
		}

		/// <summary>
		/// The source value is turned into a string and then parsed as a bool. Enabled is set
		/// through the field rather than the property, so a single update goes out at the end.
		/// </summary>
		public override void UpdateContent()
		{
			if (OnGetSource != null)
			{
				string bsValue = craftsMgtTools.ObjectToString(OnGetSource());
				m_Checked = craftsMgtTools.StringToBool(bsValue);
			}
			if (OnGetEnabled != null)
			{
				m_Enabled = OnGetEnabled();
			}
			UpdateWebView();
		}

		/// <summary>
		/// The description part is added only for the initialize message.
		/// </summary>
		private JsonStructure GetJson(bool withDescription)
		{
			JsonStructure sic = new JsonStructure();

			sic.Add("fullControlName", GetFullControlName());
			sic.Add("text", Text);
			sic.Add("visible", Visible ? "1" : "0");
			sic.Add("enabled", Enabled ? "1" : "0");
			sic.Add("tabStop", TabStop ? "1" : "0");
			sic.Add("checked", m_Checked ? "1" : "0");

			if (withDescription)
			{
				JsonStructure data = new JsonStructure();

				data.Add("inputType", "Bool");
				data.Add("textAtLeft", TextAtLeft ? "1" : "0");
				sic.Add(new JsonElement("description", data));
			}
			return sic;
		}
	}

	//------------------------------------------------------------
	//
	// Class CVbsCombobox
	//
	//------------------------------------------------------------
	public class CVbsCombobox : craftsControlBase, IVbsCombobox
	{
		/// <summary>
		/// m_ItemsValid is false while the client's option list is out of date; it starts true, so
		/// an empty combobox sends no options.
		/// </summary>
		private int m_SelectedIndex = 0;
		private craftsInputType m_InputType;
		private bool m_UpdateWebViewEnabled = false;
		private bool m_TabStop = true;
		private List<string> m_Items = new List<string>();
		private bool m_ItemsValid = true;

		public int x { get; set; } = 2;
		public int y { get; set; } = 2;
		public int cx { get; set; } = 60;

		/// <summary>
		/// The height is fixed at 12, and assignments are ignored.
		/// </summary>
		public int cy
		{
			get
			{
				return 12;
			}
			set // read only field, nur um das Feld zu initialisieren
			{
			}
		}

		private bool m_Visible = true;
		public bool Visible
		{
			get { return m_Visible; }
			set
			{
				m_Visible = value;
				UpdateWebView();
			}
		}

		private bool m_Enabled = true;
		public bool Enabled
		{
			get { return m_Enabled; }
			set
			{
				m_Enabled = value;
				UpdateWebView();
			}
		}

		/// <summary>
		/// Text is the selected item, and setting it selects by prefix through SetSelectedText.
		/// </summary>
		public string Text
		{
			get
			{
				return CbSelectedText;
			}
			set
			{
				CbSelectedText = value;
			}
		}

		public craftsInputType InputType
		{
			get { return m_InputType; }
			set { m_InputType = value; }
		}

		public CVbsCombobox(string bsName)
		{
			m_name = bsName;
		}

		public event __OnChangeHandler__ OnChange;

		/// <summary>
		/// The client's text is applied without echoing an update back. OnChange fires whenever
		/// SetSelectedText reports true, which includes a match on the already selected index.
		/// </summary>
		private bool handle_OnChange(string newText)
		{
			if (SetSelectedText(newText, false) && OnChange != null)
			{
				OnChange();
			}
			return true;
		}

		public event __OnClickHandler__ OnClick;

		private bool handle_OnClick()
		{
			if (OnClick != null)
			{
				OnClick();
			}
			return true;
		}

		public bool TabStop
		{
			get
			{
				return m_TabStop;
			}
			set
			{
				m_TabStop = value;
				UpdateWebView();
			}
		}

		public int CbGetCount
		{
			get
			{
				return m_Items.Count;
			}
		}

		public int CbSelectedIndex
		{
			get
			{
				return m_SelectedIndex;
			}
			set
			{
				// Values outside 0..count-1 are ignored without any error.
				if (value >= 0 && value < CbGetCount)
				{
					m_SelectedIndex = value;
					UpdateWebView();
				}
			}
		}

		public string CbSelectedText
		{
			get
			{
				// Returns "" when the index lies beyond the items, as it does after
				// CbResetContent.
				return
					m_SelectedIndex >= CbGetCount
					? ""
					: m_Items[m_SelectedIndex];
			}
			set
			{
				SetSelectedText(value, true);
			}
		}

		/// <summary>
		/// Selects the first item that starts with bsText, which must not be null. With items
		/// "Apple" and "Apricot", "Ap" selects 0 and "Apr" selects 1; an empty string matches the
		/// first item. With no match the index resets to 0 and an update is sent regardless of
		/// bUpdateWebView, unless it already was 0, which returns false.
		/// </summary>
		private bool SetSelectedText(string bsText, bool bUpdateWebView)
		{
			int nLen = bsText.Length;
			for (int nLoop = 0; nLoop < CbGetCount; nLoop++)
			{
				int nLen2 = m_Items[nLoop].Length;
				if (nLen <= nLen2 && m_Items[nLoop].Substring(0, nLen) == bsText)
				{
					m_SelectedIndex = nLoop;
					if (bUpdateWebView)
					{
						UpdateWebView();
					}
					return true;
				}
			}
			if (m_SelectedIndex != 0)
			{
				m_SelectedIndex = 0;
				UpdateWebView();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Duplicates are ignored, and new items only mark the options for resending without
		/// sending an update.
		/// </summary>
		public void CbAppendString(string bsToAdd)
		{
			if (!m_Items.Contains(bsToAdd))
			{
				m_Items.Add(bsToAdd);
				m_ItemsValid = false;
			}
		}

		/// <summary>
		/// The selected index is kept, so CbSelectedText returns "" until a new selection is made.
		/// </summary>
		public void CbResetContent()
		{
			m_Items.Clear();
			m_ItemsValid = false;
		}

		public override string typeName
		{
			get { return "comboBox"; }
		}
		public override ICraftsControl CraftsControl
		{
			get { return this; }
		}

		public event __OnGetSourceHandler__ OnGetSource;
		public event __OnGetEnabledHandler__ OnGetEnabled;

		public override bool AddToWebView()
		{
			if (m_CraftsFormSite != null)
			{
				m_UpdateWebViewEnabled = true;
				m_CraftsFormSite.AppForm.InvokeOnClient("comboBoxControl_Initialize",
					GetJson(true)
				);
				return true;
			}
			return false;
		}

		public override bool UpdateWebView()
		{
			if (m_CraftsFormSite != null && m_UpdateWebViewEnabled)
			{
				m_CraftsFormSite.AppForm.InvokeOnClient("comboBoxControl_Update",
					GetJson(false)
				);
				return true;
			}
			return false;
		}

		public override bool HandleMessage(string msgName, JsonStructure msgParams)
		{
			switch (msgName)
			{
				case "onChange":
					return handle_OnChange(msgParams.GetString("text"));
				case "onClick":
					return handle_OnClick();
			}
			return false;
		}

		public override void SetFocus(bool bFocus)
		{
		}

		/// <summary>
		/// Setting CbSelectedText already sends an update, so a source value can cause two update
		/// messages here.
		/// </summary>
		public override void UpdateContent()
		{
			if (OnGetSource != null)
			{
				object ob = OnGetSource();
				CbSelectedText = craftsMgtTools.ObjectToString(ob);
			}
			if (OnGetEnabled != null)
			{
				m_Enabled = OnGetEnabled();
			}
			UpdateWebView();
		}

		private JsonStructure GetJson(bool withDescription)
		{
			JsonStructure sic = new JsonStructure();
			sic.Add("fullControlName", GetFullControlName());
			sic.Add("text", Text);
			sic.Add("visible", Visible ? "1" : "0");
			sic.Add("enabled", Enabled ? "1" : "0");
			sic.Add("tabStop", TabStop ? "1" : "0");

			// Options are included only when changed since the last JSON was built. Resetting the
			// flag here means whichever message comes next, initialize or update, carries them
			// exactly once.
			if (!m_ItemsValid)
			{
				m_ItemsValid = true;

				JsonArray arr = new JsonArray();
				foreach (string item in m_Items)
				{
					arr.Add(item);
				}
				sic.Add(new JsonElement("options", arr));
			}
			// The combobox description is sent as an empty structure.
			if (withDescription)
			{
				JsonStructure data = new JsonStructure();

				sic.Add(new JsonElement("description", data));
			}
			return sic;
		}
	}
}
