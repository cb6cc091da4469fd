/*
 * Contract for a grid control bound to a record table. It raises filter, focus, change,
 * column-change, validation, insert, delete, print and design events, plus a callback that
 * computes text for user columns. It exposes the current key, table name, key filter length and
 * ordering.
 */
using saRecordLib;

namespace craftsBase.Interfaces
{
    public interface IVbsSubFormGrid : ICraftsControl
    {
        event __OnRecordFilterHandler__ OnRecordFilter;
        /// <summary>
        /// OnClick is typed with the double-click delegate; both delegates take no arguments and
        /// return nothing.
        /// </summary>
        event __OnDblClickHandler__     OnClick;
        event __OnSetFocusHandler__     OnSetFocus;
        event __OnKillFocusHandler__    OnKillFocus;
        event __OnChangeHandler__       OnChange;
        event __OnColumnChangeHandler__ OnColumnChange;
        event __OnValidate2Handler__    OnValidate2;
        event __OnPropertiesHandler__   OnProperties;
        event __OnCalcUserColumnHandler__ OnCalcUserColumn;        
        /// <summary>
        /// Insert and delete handlers return a bool to the grid.
        /// </summary>
        event __OnInsertHandler__       OnInsert;
        event __OnDeleteHandler__       OnDelete;
        event __OnPrintHandler__        OnPrint;
        /// <summary>
        /// Design handlers receive the grid record together with form, grid, layout and table
        /// names.
        /// </summary>
        event __OnGridDesignHandler__   OnDesign;
    
    
        bool TabStop
        {
          get;
          set;
        }

        int KeyFilterLen
        {
          get;
          set;
        }

        bool InvertOrder
        {
          get;
          set;
        }

        /// <summary>
        /// Setz die Property CurrentKey des IsaGridRecord dieses Controls. Key start 1.<br/>
        /// Gibt den aktuellen Schlüssel als wert zurück.
        /// </summary>
        int CurrentKey
        {
          get;
          set;
        }

        /// <summary>
        /// Gibt TableName des IsaGridRecord zurück.
        /// </summary>
        string TableName
        {
          get;
          set;
        }


        void OnAfterInit();
    }
}
