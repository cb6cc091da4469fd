/*
 * Declares the dual COM interface of a form that exposes an IBelege property, rAmvz, and a lookup,
 * luAmvz, that returns IBelege. It also carries the Beleg grid hooks shared with the other forms.
 */
using craftsBase;
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    // Locale-spezifische Formfunktionen
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004BD20")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm000078_code
    {
        IBelege rAmvz { get; set; }

        void OnAfterInit();

        void OnDefaultAction();

        bool IsBelegArtRelevant(string bsBa);

        string CalcUserCol_BelegGrid(object oCtl, int nColID);

        void BelegGrid_Journal(object oGrid);

        void BelegExport_XML(object oVorlauf);

        void BelegImport_XML(object oVorlauf);

        bool OnKontext_BelegGridEx(object oGrid);

        void BelegStatusVerbuchtReset(object oGrid);

        void BelegStatusVerbuchtSet(object oGrid);

        bool OnValidateBelegGrid(object recGrid);

        /// <summary>
        /// Takes three strings, p, a and n, and returns an IBelege, which is the same type as the
        /// settable rAmvz property.
        /// </summary>
        IBelege luAmvz(string p, string a, string n);

        bool OnPropertiesEx(bool bAllFunction);
    }
}
