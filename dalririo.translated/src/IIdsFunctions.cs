using System;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsMgt;
using craftsMgt.Database;
using saXmlHtmlParser.Xml;

namespace dalririo.translated
{
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF80000975E0")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IIdsFunctions
    {
        /// <summary>
        /// Global method to send a given data basket and to receive an artikel file basket
        /// </summary>
        /// <returns> empty string or received basket file</returns>
        string ReceiveBasket(object recDest, string bsBasketToSend, bool bWaitForReceived);


        /// <summary>
        /// Global method to send a given data basket and to receive an artikel file basket or a craftsML file
        /// </summary>
        /// <returns>IsaXmlItem or NULL</returns>
        IsaXmlItem ReceiveBasketAsXmlObj(object recDest, string bsBasketToSend);

        /// <summary>
        /// Global method to send a IDS request basket and to receive an artikel file basket or a craftsML file
        /// </summary>
        IsaXmlItem ReceiveBasketAsXmlObj2();

        /// <summary>
        /// Nur noch interaktiv !!!
        /// </summary>
        void ShowArticleOnline(object recTeil);

        /**
        * Get or sets a list of properties to represent the current IDS operation
        **/
        string GetIdsAction(object recDest);
        /// <summary>
        /// Each getter and setter pair reads or writes one IDS setting stored against the
        /// destination record passed in.
        /// </summary>
        void SetIdsAction(object recDest, string cAction);
        string GetIdsMethod(object recDest);
        void SetIdsMethod(object recDest, string bsValue);
        string GetIdsKdNr(object recDest);
        void SetIdsKdNr(object recDest, string bsValue);
        string GetIdsUser(object recDest);
        void SetIdsUser(object recDest, string bsValue);
        /// <summary>
        /// Password exchanged as a plain string through COM.
        /// </summary>
        string GetIdsPwd(object recDest);
        void SetIdsPwd(object recDest, string bsValue);

        /**
        * Methods to use different clients for IDS basket transfer, OMD org, nico, cxmlone ...
        * These return always the same object
        * Destination Kz must be in C
        **/
        string GetOmdClientType(object recDest); //read property "OMDClient" from table DESTGEN or USERGEN - use to determine which client type will be used
        /// <summary>
        /// Writes the same OMDClient property that GetOmdClientType reads, so a value set here
        /// decides the client type used later.
        /// </summary>
        void SetOmdClientType(object recDest, string bsType); //write property "OMDClient" from table DESTGEN or USERGEN
        /// <summary>
        /// The list and data lookups take no record, so they describe every client type rather than
        /// one destination.
        /// </summary>
        string GetOmdClientTypeList();
        string GetOmdClientTypeData(string bsType, string bsName);
        /// <summary>
        /// bCallOpen decides whether the client comes back already opened or still has to be opened
        /// by the caller.
        /// </summary>
        IcraftsMgtOmdClient CreateOmdClient(object recDest, bool bCallOpen);
    }
}
