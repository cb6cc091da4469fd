/*
 * Declares a dual COM interface of scope and field calls returning bool, string or int, and four
 * toolbar controls C2001 to C2004, each with a Source getter and an OnChange or OnClick handler.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B830")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000047_code
    {
        void CalcKeyPrefix();
        void OnProperties2002();
        string FindNearestScope();
        string SelectScopeCombo(object oCombo);
        string GetScopeName();
        bool InsertTableField();
        int GetPositionForNewRecord(object recFrom);
        bool InsertColumnByNumber();
        bool InsertSpezialColumn(int ColumnId, string bsName, int nType, int nWidth, bool bEnabled, bool b3D);
        bool InitScope(bool bAsk);
        bool InitScopeFrom(string bsScopeFrom);
        bool InitDefaultScope();
        bool SwapFields(object r1, object r2);
        bool IsScopeEnabled(string bsScope);
        bool ClearScope();
        bool InsertFieldFromScope(string bsScopeFrom);
        /// <summary>
        /// The toolbar members run C2001, C2003, C2002, C2004; vtable slots follow this declaration
        /// order, so sorting them would break early-bound clients.
        /// </summary>
        object Source_Toolbar_C2001();
        void OnChange_Toolbar_C2001();
        object Source_Toolbar_C2003();
        void OnClick_Toolbar_C2003();
        object Source_Toolbar_C2002();
        void OnClick_Toolbar_C2002();
        object Source_Toolbar_C2004();
        void OnClick_Toolbar_C2004();
    }
}
