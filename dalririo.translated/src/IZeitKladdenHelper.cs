/*
 * Declares a dual COM interface of three calls that take records as untyped objects; only the
 * insert call returns a typed craftsMgt.Database row interface.
 */
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF80000FE1E0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IZeitKladdenHelper
    {
        craftsMgt.Database.IZeitKladdenZeile InsertZeitKladdenZeile(object recKopf, object recFrom);
        bool ValidateField(object recKopf, object recData, string bsFieldName, string newValue);
        double CalcLohnBetrag(object recData, object recLoa);
    }
}
