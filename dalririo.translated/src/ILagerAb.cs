/*
 * Declares the COM dual interface for one kind of stock document. The accounts are exposed both as
 * settable properties and as getter methods. Positions are inserted from a header record and
 * calculated per position, and whole documents are calculated, checked and posted by document
 * number.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;

namespace dalririo.translated
{
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF8000042010")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface ILagerAb
    {
        SqlHelper oSqlHelper { get; set; }
        LiefWaGru oLiefWaGru { get; set; }
        string mLagerKonto { get; set; }
        string mVerbrauchsKonto { get; set; }

        string GetLagerKonto();
        string GetVerbrauchsKonto();
        double Ne_Artikel(string Lkz, string Artnr);
        /// <summary>
        /// Takes the header record and returns an int, whereas ILagerEin offers both a number-based
        /// and a record-based insert.
        /// </summary>
        int Insert_Position(object recKopf);
        void SetArtikelStammdaten(object recPos, string Lkz, string Artnr);
        void Calc_NettoGesamt(object recPos);
        void Calc_VkPreis(object recPos);
        void Calc_VkGesamt(object recPos);
        void Calculation(int Belnr);
        bool Beleg_IsVerbucht(int Belnr);
        bool BelegVerbuchen(int mBelegNr, bool bNurLager);
        string FindFibuTransAction2(object Kopf);
        bool TestBuchPeriode(string bsDatum);
    }
}
