/*
 * Declares the COM dual interface for a tender opened from a document object. Save, close and
 * save-query methods manage its lifecycle. Per-position members take a record typed as object plus
 * an int tenderer relation, and they read, validate, set and sum prices and price details.
 */
using System;
using System.Runtime.InteropServices;
using craftsMgt.Database;


namespace dalririo.translated
{
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF8000038F60")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface ITender_vbs
    {
        int GetCountTenderer();

        /// <summary>
        /// CloseEx adds a save flag to Close, and AskForSave takes and returns strings rather than
        /// a bool.
        /// </summary>
        void Close();

        void CloseEx(bool fEnableSave);

        void Save();

        string AskForSave(string cYesNo);

        bool NeedToSave();

        bool OpenByBeleg(object oBeleg, bool fAllowCreation);

        string GetTenderNo();

        string GetTendererName(int nTdRelation);

        string CalcField(object recAM00, string cFieldName);

        double GetZuschlagsPreis(object recAM00);
        double GetZuschlagsMenge(object recAM00);

        /// <summary>
        /// ValidateField returns a bool while ValidatePriceDetailField returns an int. In both,
        /// vNewData is an object and reaches COM as a variant.
        /// </summary>
        bool ValidateField(object recAM00, string cFieldName, object vNewData);

        /// <summary>
        /// The int nTdRelation selects the tenderer in every member below that takes it.
        /// </summary>
        ITenderer GetTendererRec(int nTdRelation);

        void SetGaebPriceData(object recAM00, object rGaebPrice, int nTdRelation);

        void ZuschlagErteilen(object recAM00, int nTdRelation);

        void Ausschreiben(object recAM00);

        ITenderPriceDetail AddPriceDetail(object recAM00, int nTdRelation);

        void DropPriceDetail(object recDetail);

        void DropAllPriceDetails(object recAM00, int nTdRelation);

        int ValidatePriceDetailField(object recAM00, object recDetail, string cFieldName, object vNewData);

        double CalcPriceDetail(object recDetail);

        void SumPriceDetails(object recAM00, int nTdRelation);
    }
}
