/*
 * Stores per-address connection settings as rows of a status table, keyed by the address's debtor
 * number, and uses them to build IDS requests and OMD clients. Each public method takes a plain
 * object, wraps it as an address or part record, and forwards to a private counterpart.
 * CreateIdsRequest collects the action URI, method, customer number, user and password through the
 * getters. ReceiveBasket and ShowArticleOnline then set an action code and run the request either
 * as a modal page or through a hyperlink. Most settings use one row per name, user and password
 * rows may add the session user name to the key, and the action URI is split over five rows.
 */
using System;
using craftsBase.Modules;

namespace dalririo.translated
{
    /// <summary>
    /// Exposed to COM with no generated class interface, so COM callers reach these members only
    /// through IIdsFunctions; the attributes must stay in step with that interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF80000975E1")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class IdsFunctions : CDalriRio, IIdsFunctions
    {
        public IdsFunctions(CVbsFormModule param_Form)
            : base(param_Form)
        {
        }

        public override void DalriRioMain()
        {
        }

        /// <summary>
        /// Returns this instance typed as IdsFunctions; nothing in this class calls it.
        /// </summary>
        IdsFunctions ThisObject()
        {
            return ((IdsFunctions)(this));
        }

        public override void OnInit()
        {
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Each public wrapper follows this pattern: a non-null argument is cast to IsaRecord and
        /// its inner record is wrapped in a CAdressen, while null becomes a null IAdressen. An
        /// object that is not an IsaRecord throws at the cast before any lookup runs.
        /// </summary>
        public string ReceiveBasket(object recDest, string bsBasketToSend, bool bWaitForReceived)
        {
            return private_ReceiveBasket(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen), bsBasketToSend, bWaitForReceived);
        }

        /// <summary>
        /// Connection data comes from CreateIdsRequest. The action code depends only on whether
        /// there is a basket to send.
        /// </summary>
        private string private_ReceiveBasket(craftsMgt.Database.IAdressen recDest, string bsBasketToSend, bool bWaitForReceived)
        {
            craftsMgt.craftsMgtIDSRequest ids_req = default(craftsMgt.craftsMgtIDSRequest);
            ids_req = CreateIdsRequest(recDest);
            // Only the exact empty string selects the receive branch; a null basket differs from
            // "" and takes the send branch.
            if (bsBasketToSend != "")
            {
                ids_req.IdsAction = "WKS";
                ids_req.BasketToSend = bsBasketToSend;
            }
            else
            {
                ids_req.IdsAction = "WKE";
            }
            // return receivedBasket synchron
            if (bWaitForReceived)
            {
                FormModule.RunModalPage(88, ids_req);
            }
            else
            {
                BSH.OpenHyperLink(FormModule, ids_req.PrepareExecute(), true, true);
            }
            return ids_req.ReceivedBasket;
        }

        public saXmlHtmlParser.Xml.IsaXmlItem ReceiveBasketAsXmlObj(object recDest, string bsBasketToSend)
        {
            return private_ReceiveBasketAsXmlObj(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen), bsBasketToSend);
        }

        /// <summary>
        /// Returns null when no basket text comes back or when the text does not load as XML;
        /// otherwise it returns the loaded document with a namespace declaration and an Info block
        /// added.
        /// </summary>
        private saXmlHtmlParser.Xml.IsaXmlItem private_ReceiveBasketAsXmlObj(craftsMgt.Database.IAdressen recDest, string bsBasketToSend)
        {
            saXmlHtmlParser.Xml.IsaXmlItem ReceiveBasketAsXmlObj = default(saXmlHtmlParser.Xml.IsaXmlItem);
            string cResult = "";
            // Goes back through the public wrapper with the already wrapped address, so the
            // address is cast to IsaRecord and its inner record is wrapped again. Waiting is
            // forced so that a result exists to parse.
            cResult = ReceiveBasket(recDest, bsBasketToSend, true); //true => synchron
            if ((cResult != ""))
            {
                ReceiveBasketAsXmlObj = (saXmlHtmlParser.Xml.IsaXmlItem)(Create_XmlItem());
                if (ReceiveBasketAsXmlObj.Load(cResult, saXmlHtmlParser.Xml.XmlStorageType.XST_STRING))
                {
                    // Declares the prefix on the loaded root so that the Info structure added next
                    // can use prefixed names.
                    ReceiveBasketAsXmlObj.SetAttribute("xmlns:" + "telvovia", ("telvovia:ids:basket"));
                    // Records the address's import Lkz value in the basket, so later processing
                    // can tell which address the basket came from.
                    ReceiveBasketAsXmlObj.AddStructure("telvovia:Info").Set("telvovia:Lkz", (recDest.m_LkzImport));
                    return ReceiveBasketAsXmlObj;
                }
            }
            return null;
        }

        /// <summary>
        /// Lets the user pick a supplier through the supplier search, started with an empty filter.
        /// An empty result gives null, and a chosen supplier gets a synchronous receive with no
        /// basket to send.
        /// </summary>
        public saXmlHtmlParser.Xml.IsaXmlItem ReceiveBasketAsXmlObj2()
        {
            saXmlHtmlParser.Xml.IsaXmlItem ReceiveBasketAsXmlObj2 = default(saXmlHtmlParser.Xml.IsaXmlItem);
            craftsMgt.Database.IAdressen recDest = default(craftsMgt.Database.IAdressen);
            recDest = BSH.Main.Search_Lieferanten(FormModule, "");
            if (SYSTEM.IsEmpty(recDest))
            {
                ReceiveBasketAsXmlObj2 = null;
            }
            else
            {
                ReceiveBasketAsXmlObj2 = ReceiveBasketAsXmlObj(recDest, "");
            }
            return ReceiveBasketAsXmlObj2;
        }

        public void ShowArticleOnline(object recTeil)
        {
            private_ShowArticleOnline(((recTeil) != (null)) ? new craftsMgt.Database.CStammpositionen(((saRecordLib.IsaRecord)(recTeil)).innerRecord) : default(craftsMgt.Database.IStammpositionen));
        }

        /// <summary>
        /// Finds the address for the part's Lkz and opens that address's IDS page for the part's
        /// article number. When no address matches, the method does nothing.
        /// </summary>
        private void private_ShowArticleOnline(craftsMgt.Database.IStammpositionen recTeil)
        {
            craftsMgt.Database.IAdressen recDest = default(craftsMgt.Database.IAdressen);
            recDest = Create_Adressen();
            // Key 5 must be active before the search, because the search string and the length 4
            // are built for that index.
            recDest.CurrentKey = 5;
            // The search string is the 2-character literal plus the Lkz padded to 2, so 2 + 2 = 4
            // characters take part in the match. Only the first match is used.
            if (recDest.FindFirst(" 3" + CVbsBase.KeyStr(recTeil.m_Lkz, 2), 4))
            {
                craftsMgt.craftsMgtIDSRequest ids_req = default(craftsMgt.craftsMgtIDSRequest);
                ids_req = CreateIdsRequest(recDest);
                ids_req.IdsAction = "ADL";
                ids_req.GHNummer = recTeil.m_Artnr;
                BSH.OpenHyperLink(FormModule, ids_req.PrepareExecute(), true, true);
            }
        }

        public string GetIdsAction(object recDest)
        {
            return private_GetIdsAction(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen));
        }

        /// <summary>
        /// Reads the action URI stored over five rows, IDS-ACTIO1 to IDS-ACTIO5. Each name fills
        /// the 10-character StatId exactly.
        /// </summary>
        private string private_GetIdsAction(craftsMgt.Database.IAdressen recDest)
        {
            return GetStatusTextN(recDest, "IDS-ACTIO", 5);
        }

        public void SetIdsAction(object recDest, string cAction)
        {
            private_SetIdsAction(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen), cAction);
        }

        /// <summary>
        /// Writes the action URI over the same five rows, at most 250 characters in all. See
        /// SetStatusTextN.
        /// </summary>
        private void private_SetIdsAction(craftsMgt.Database.IAdressen recDest, string cAction)
        {
            SetStatusTextN(recDest, "IDS-ACTIO", 5, cAction);
        }

        public string GetIdsMethod(object recDest)
        {
            return private_GetIdsMethod(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen));
        }

        /// <summary>
        /// Only a stored value of exactly "GET" selects GET. A missing row, an empty string, or any
        /// other text such as "get" gives "POST".
        /// </summary>
        private string private_GetIdsMethod(craftsMgt.Database.IAdressen recDest)
        {
            string privateGetIdsMethod = "";
            if (GetIdsValue(recDest, "IDS-METH") == "GET")
            {
                privateGetIdsMethod = "GET";
            }
            else
            {
                privateGetIdsMethod = "POST";
            }
            return privateGetIdsMethod;
        }

        public void SetIdsMethod(object recDest, string bsValue)
        {
            private_SetIdsMethod(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen), bsValue);
        }

        private void private_SetIdsMethod(craftsMgt.Database.IAdressen recDest, string bsValue)
        {
            SetIdsValue(recDest, "IDS-METH", bsValue);
        }

        public string GetIdsKdNr(object recDest)
        {
            return private_GetIdsKdNr(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen));
        }

        /// <summary>
        /// Not user-specific: one customer number per address, whatever the session user.
        /// </summary>
        private string private_GetIdsKdNr(craftsMgt.Database.IAdressen recDest)
        {
            return GetIdsValue(recDest, "IDS-KNR");
        }

        public void SetIdsKdNr(object recDest, string bsValue)
        {
            private_SetIdsKdNr(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen), bsValue);
        }

        private void private_SetIdsKdNr(craftsMgt.Database.IAdressen recDest, string bsValue)
        {
            SetIdsValue(recDest, "IDS-KNR", bsValue);
        }

        public string GetIdsUser(object recDest)
        {
            return private_GetIdsUser(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen));
        }

        /// <summary>
        /// User-specific when option 5254 is set; see GetIdsUsrValue.
        /// </summary>
        private string private_GetIdsUser(craftsMgt.Database.IAdressen recDest)
        {
            return GetIdsUsrValue(recDest, "IDS-UID");
        }

        public void SetIdsUser(object recDest, string bsValue)
        {
            private_SetIdsUser(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen), bsValue);
        }

        private void private_SetIdsUser(craftsMgt.Database.IAdressen recDest, string bsValue)
        {
            SetIdsUsrValue(recDest, "IDS-UID", bsValue);
        }

        public string GetIdsPwd(object recDest)
        {
            return private_GetIdsPwd(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen));
        }

        /// <summary>
        /// Uses the same per-user key rule as the user ID.
        /// </summary>
        private string private_GetIdsPwd(craftsMgt.Database.IAdressen recDest)
        {
            return GetIdsUsrValue(recDest, "IDS-PWD");
        }

        public void SetIdsPwd(object recDest, string bsValue)
        {
            private_SetIdsPwd(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen), bsValue);
        }

        private void private_SetIdsPwd(craftsMgt.Database.IAdressen recDest, string bsValue)
        {
            SetIdsUsrValue(recDest, "IDS-PWD", bsValue);
        }

        public string GetOmdClientType(object recDest)
        {
            return private_GetOmdClientType(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen));
        }

        /// <summary>
        /// Gives "" when SYSTEM.IsEmpty reports the address empty, and skips the status lookup in
        /// that case.
        /// </summary>
        private string private_GetOmdClientType(craftsMgt.Database.IAdressen recDest)
        {
            string privateGetOmdClientType = "";
            if (SYSTEM.IsEmpty(recDest))
            {
                privateGetOmdClientType = "";
            }
            else
            {
                privateGetOmdClientType = GetIdsValue(recDest, "OMD-CLIENT");
            }
            return privateGetOmdClientType;
        }

        public void SetOmdClientType(object recDest, string bsType)
        {
            private_SetOmdClientType(((recDest) != (null)) ? new craftsMgt.Database.CAdressen(((saRecordLib.IsaRecord)(recDest)).innerRecord) : default(craftsMgt.Database.IAdressen), bsType);
        }

        private void private_SetOmdClientType(craftsMgt.Database.IAdressen recDest, string bsType)
        {
            SetIdsValue(recDest, "OMD-CLIENT", bsType);
        }

        /// <summary>
        /// Reads key ClientTypes from section Global of the ini file. The format of the list is
        /// defined by the ini content, not here.
        /// </summary>
        public string GetOmdClientTypeList()
        {
            return SYSTEM.GetProfileString(GetOmdClientIniName(), "Global", "ClientTypes");
        }

        private string GetOmdClientIniName()
        {
            // The file name is appended directly to the module path, so that path must already end
            // with a separator.
            return BSH.Main.GetModulePath() + "OmdClient.ini";
        }

        /// <summary>
        /// Each client type has its own ini section, so bsType names the section and bsName the key
        /// inside it.
        /// </summary>
        public string GetOmdClientTypeData(string bsType, string bsName)
        {
            return SYSTEM.GetProfileString(GetOmdClientIniName(), bsType, bsName);
        }

        /// <summary>
        /// Lookup key is the debtor number padded to 23 plus the name padded to 10. Its full 23 +
        /// 10 = 33 characters must match on index 0, and a missing row gives "".
        /// </summary>
        private string GetIdsValue(craftsMgt.Database.IAdressen recDest, string cName)
        {
            craftsMgt.Database.IStatusfelder recStatus = default(craftsMgt.Database.IStatusfelder);
            recStatus = Create_Statusfelder();
            recStatus.CurrentKey = 0;
            if (recStatus.FindFirst(CVbsBase.KeyStr(recDest.m_DESTDEBNR, 23) + CVbsBase.KeyStr(cName, 10), 33))
            {
                return recStatus.m_StText;
            }
            return "";
        }

        /// <summary>
        /// Updates the row with the same 33-character key as GetIdsValue, or inserts a new one with
        /// blank document, article and project fields. Repeated calls therefore change one row
        /// rather than adding duplicates.
        /// </summary>
        private void SetIdsValue(craftsMgt.Database.IAdressen recDest, string cName, string cValue)
        {
            craftsMgt.Database.IStatusfelder recStatus = default(craftsMgt.Database.IStatusfelder);
            recStatus = Create_Statusfelder();
            recStatus.CurrentKey = 0;
            if (recStatus.FindFirst(CVbsBase.KeyStr(recDest.m_DESTDEBNR, 23) + CVbsBase.KeyStr(cName, 10), 33))
            {
                recStatus.o_StText = (cValue);
                recStatus.Update();
            }
            else
            {
                recStatus.o_PrjNr = ("");
                recStatus.o_BelArt = ("");
                recStatus.o_BelNr = ("");
                recStatus.o_StatId = (CVbsBase.KeyStr(cName, 10));
                recStatus.o_StWertD = (0d);
                // The customer number is written at width 15, though the lookup key pads it to 23.
                recStatus.o_KdNr = (CVbsBase.KeyStr(recDest.m_DESTDEBNR, 15));
                recStatus.o_ArtLkz = ("");
                recStatus.o_ArtNr = ("");
                recStatus.o_StWertI = ("");
                recStatus.o_StText = (cValue);
                recStatus.Insert();
            }
        }

        /// <summary>
        /// Same key as GetIdsValue. When option 5254 is non-zero, the session user name padded to
        /// 20 is added, so the search covers 33 + 20 = 53 characters and each user gets a separate
        /// value.
        /// </summary>
        private string GetIdsUsrValue(craftsMgt.Database.IAdressen recDest, string bsValueName)
        {
            craftsMgt.Database.IStatusfelder recStat = default(craftsMgt.Database.IStatusfelder);
            recStat = Create_Statusfelder();
            string bsKey = CVbsBase.KeyStr(recDest.m_DESTDEBNR, 23) + CVbsBase.KeyStr(bsValueName, 10);
            // The option is read on every call, so switching it makes rows stored under the other
            // key form unreachable; they are not removed.
            if (BSH.GetFs99OptLong(5254) != 0)
            {
                bsKey = (bsKey + CVbsBase.KeyStr(BSH.ThreadData.SessionData.userName, 20));
            }
            recStat.CurrentKey = 0;
            if (recStat.FindFirst(bsKey, CVbsBase.LEN(bsKey)))
            {
                return recStat.m_StText;
            }
            return "";
        }

        /// <summary>
        /// Find-or-create followed by a single update: a missing row is inserted with empty text,
        /// and then the record object is updated with bsValue in both cases.
        /// </summary>
        private void SetIdsUsrValue(craftsMgt.Database.IAdressen recDest, string bsValueName, string bsValue)
        {
            craftsMgt.Database.IStatusfelder recStat = default(craftsMgt.Database.IStatusfelder);
            recStat = Create_Statusfelder();
            string bsKey = CVbsBase.KeyStr(recDest.m_DESTDEBNR, 23) + CVbsBase.KeyStr(bsValueName, 10);
            if (BSH.GetFs99OptLong(5254) != 0)
            {
                bsKey = (bsKey + CVbsBase.KeyStr(BSH.ThreadData.SessionData.userName, 20));
            }
            recStat.CurrentKey = 0;
            if (!(recStat.FindFirst(bsKey, CVbsBase.LEN(bsKey))))
            {
                recStat.o_PrjNr = ("");
                recStat.o_BelArt = ("");
                recStat.o_BelNr = ("");
                recStat.o_StatId = (CVbsBase.KeyStr(bsValueName, 10));
                recStat.o_StWertD = (0d);
                recStat.o_KdNr = (CVbsBase.KeyStr(recDest.m_DESTDEBNR, 15));
                recStat.o_ArtLkz = ("");
                recStat.o_ArtNr = ("");
                recStat.o_StWertI = ("");
                recStat.o_StText = ("");
                // In per-user mode the padded 20-character user name is split 2 + 18 into ArtLkz
                // and ArtNr, which places it in the row after the fixed columns.
                if (BSH.GetFs99OptLong(5254) != 0)
                {
                    recStat.o_ArtLkz = (CVbsBase.Left(CVbsBase.KeyStr(BSH.ThreadData.SessionData.userName, 20), 2));
                    recStat.o_ArtNr = (CVbsBase.Right(CVbsBase.KeyStr(BSH.ThreadData.SessionData.userName, 20), 18));
                }
                recStat.Insert();
            }
            recStat.o_StText = (bsValue);
            recStat.Update();
        }

        /// <summary>
        /// Joins the StText of rows bsKey1 to bsKey&lt;nCount&gt; in order. Missing rows are
        /// skipped rather than padded, so a gap shifts the later parts forward.
        /// </summary>
        private string GetStatusTextN(craftsMgt.Database.IAdressen recDest, string bsKey, int nCount)
        {
            string cResult = "";
            craftsMgt.Database.IStatusfelder recStatus = default(craftsMgt.Database.IStatusfelder);
            recStatus = Create_Statusfelder();
            recStatus.CurrentKey = 0;
            for (int nLoop = 1; nLoop <= nCount; nLoop++)
            {
                if (recStatus.FindFirst(CVbsBase.KeyStr(recDest.m_DESTDEBNR, 23) + CVbsBase.KeyStr(bsKey + CVbsBase.CStr((nLoop)), 10), 33))
                {
                    cResult = (cResult + recStatus.m_StText);
                }
            }
            return cResult;
        }

        /// <summary>
        /// Pads the value with nCount * 50 spaces and cuts it into nCount slices of 50. Slice n
        /// starts at 1 + (n - 1) * 50, so a 120-character value fills rows 1 and 2 and 20
        /// characters of row 3, and rows 4 and 5 get "".
        /// </summary>
        private void SetStatusTextN(craftsMgt.Database.IAdressen recDest, string bsKey, int nCount, string bsValue)
        {
            // The padding guarantees every slice exists even for a short or empty value. Text past
            // nCount * 50 characters is never written.
            string cStatusPuffer = bsValue + Space(nCount * 50);
            craftsMgt.Database.IStatusfelder recStatus = default(craftsMgt.Database.IStatusfelder);
            recStatus = Create_Statusfelder();
            recStatus.CurrentKey = 0;
            for (int nLoop = 1; nLoop <= nCount; nLoop++)
            {
                string cStatusGet = CVbsBase.SubStr(cStatusPuffer, (1 + ((nLoop - 1) * 50)), 50);
                if ((recStatus.FindFirst(CVbsBase.KeyStr(recDest.m_DESTDEBNR, 23) + CVbsBase.KeyStr(bsKey + CVbsBase.CStr((nLoop)), 10), 33)))
                {
                    // Trailing spaces of each slice are trimmed, so padding slices store empty
                    // text and rows left from a longer earlier value are cleared.
                    recStatus.o_StText = (cStatusGet.TrimEnd());
                    recStatus.Update();
                }
                else
                {
                    recStatus.o_PrjNr = ("");
                    recStatus.o_BelArt = ("");
                    recStatus.o_BelNr = ("");
                    recStatus.o_StatId = (CVbsBase.KeyStr(bsKey + CVbsBase.CStr((nLoop)), 10));
                    recStatus.o_StWertD = (0d);
                    recStatus.o_KdNr = (CVbsBase.KeyStr(recDest.m_DESTDEBNR, 15));
                    recStatus.o_ArtLkz = ("");
                    recStatus.o_ArtNr = ("");
                    recStatus.o_StWertI = ("");
                    recStatus.o_StText = (cStatusGet.TrimEnd());
                    recStatus.Insert();
                }
            }
        }

        /// <summary>
        /// Builds a fresh request from the stored settings for recDest through the public,
        /// object-typed getters. An address passed here goes through their cast to IsaRecord.
        /// </summary>
        private craftsMgt.craftsMgtIDSRequest CreateIdsRequest(object recDest)
        {
            craftsMgt.craftsMgtIDSRequest CreateIdsRequest_result = new craftsMgt.craftsMgtIDSRequest();
            CreateIdsRequest_result.ActionURI = GetIdsAction(recDest);
            CreateIdsRequest_result.IdsMethod = GetIdsMethod(recDest);
            CreateIdsRequest_result.KdNr = GetIdsKdNr(recDest);
            CreateIdsRequest_result.User = GetIdsUser(recDest);
            CreateIdsRequest_result.Pwd = GetIdsPwd(recDest);
            return CreateIdsRequest_result;
        }

        /// <summary>
        /// Returns null when bCallOpen is set and either the address has no client type or Open
        /// fails. Without bCallOpen a client is always returned, even with an empty type.
        /// </summary>
        public craftsMgt.IcraftsMgtOmdClient CreateOmdClient(object recDest, bool bCallOpen)
        {
            string cClientType = GetOmdClientType(recDest);
            // Both operands are plain bools, so the non-short-circuit & gives the same result as
            // && here.
            if (((string.IsNullOrEmpty(cClientType)) & (bCallOpen)))
            {
                return null;
            }
            craftsMgt.IcraftsMgtOmdClient CreateOmdClient = new craftsMgt.craftsMgtOmdClient();
            // An empty address gets an unconfigured client, with no type or user properties set
            // and no Open call.
            if (SYSTEM.IsEmpty(recDest))
            {
                return CreateOmdClient;
            }
            CreateOmdClient.SetClientType(cClientType);
            // The customer number is shared per address, while the user and password follow the
            // per-user rule of GetIdsUsrValue.
            CreateOmdClient.SetUserProperties(GetIdsKdNr(recDest), GetIdsUser(recDest), GetIdsPwd(recDest));
            if ((bCallOpen) && !CreateOmdClient.Open())
            {
                return null;
            }
            return CreateOmdClient;
        }

    }

}
