/*
 * Fills document positions from external XML and keeps per-position dimension records, with their
 * rolled-up totals, in step. private_AddKostenDBDKA walks the child elements of a cost element and
 * creates one child position per matching entry through AddPaketTeil_DBD_KA.
 * BelPosDatenFrom_IDS_OrderItem fills one position from an order item and lowers its net price for
 * each Rohstoffanteil entry. The GetPlainText methods flatten OutlineText and DetailTxt trees into
 * text, writing a marker line for any element they don't handle. Dimension records share the
 * recPosDim cursor and are keyed by mBelegKey, position RefKey, dimension code and value:
 * ValidPosDimField finds or creates a record, OnDimFieldValidate writes the field, and
 * DimSummenBilden adds child quantities into container positions and repeats for every ancestor.
 */
using craftsBase.Modules;
using craftsMgt;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Adds cost lines under rTree, one child position per direct child of xExtKA whose element
        /// name equals cNameFilter. Only the four DBDKA names in the switch produce positions, so
        /// any other filter adds nothing. Each call handles one kind of entry, and new positions
        /// are appended after whatever children rTree already has.
        /// </summary>
        private void private_AddKostenDBDKA(craftsMgt.Database.IBelPos rTree, saXmlHtmlParser.Xml.IsaXmlItem xExtKA, string cNameFilter)
        {
            craftsMgt.Database.IBelPos rTree2;
            saXmlHtmlParser.Xml.IsaXmlItem xNodeProperty;
            double nLohnstundenprosatz = 0;
            double nTagesleistung = 0;
            string cHinweis = "";

            // Starting from the last existing child makes AddPaketTeil_DBD_KA chain each new
            // position after it. With no children, the value is empty and the first new position
            // becomes the first child.
            rTree2 = GetLastChild(rTree);

            if (SYSTEM.IsEmpty(xExtKA))
            {
                return;
            }
            // The loop visits only direct children of the passed element; deeper elements are
            // reached only by the Material case's property loop.
            xExtKA = xExtKA.FirstChild;

            while (!(SYSTEM.IsEmpty(xExtKA)))
            {
                // The name is tested against the filter first and then again in the switch, so the
                // filter decides which one case can run in this call.
                if (xExtKA.Name == cNameFilter)
                {
                    switch (xExtKA.Name)
                    {
                            case "DBDKA:MaschinelleLeistung":

                            rTree2 = AddPaketTeil_DBD_KA(rTree, rTree2);
                            // The divisor comes from the "Tagesleistung" attribute, and a value of
                            // zero or less becomes 1. This keeps the division on the quantity line
                            // finite.
                            nLohnstundenprosatz = xExtKA.GetDouble("Tagesleistung");
                            if (nLohnstundenprosatz <= 0)
                            {
                                nLohnstundenprosatz = 1;
                            }
                            // The dividend comes from "BetriebsStd_je_Arbeitstag" and defaults to
                            // 8.0 when it is missing or not positive.
                            nTagesleistung = xExtKA.GetDouble("BetriebsStd_je_Arbeitstag");
                            if (nTagesleistung <= 0)
                            {
                                nTagesleistung = 8.0;
                            }

                            rTree2.o_Ktxt1 = xExtKA.Get("Bez");
                            // Quantity is the per-day hours value divided by the daily output. For
                            // example, BetriebsStd_je_Arbeitstag 8 and Tagesleistung 4 give 2 in
                            // unit "hB".
                            rTree2.o_Menge = nTagesleistung / nLohnstundenprosatz;
                            rTree2.o_Me = "hB";
                            // The price is the sum of the two per-day cost attributes. An absent
                            // attribute is taken as whatever GetDouble returns for it.
                            rTree2.o_Brutto = xExtKA.GetDouble("AVR_je_Arbeitstag") + xExtKA.GetDouble("BetriebsStoffe_je_Arbeitstag");

                            rTree2.o_Gebinde = nTagesleistung;
                            // LohnStd_je_BetriebsStd is multiplied by 60. For example, 0.5 becomes
                            // an o_Zeit of 30.
                            rTree2.o_Zeit = xExtKA.GetDouble("LohnStd_je_BetriebsStd") * 60.0;

                            // Writes the current flags back with bit 1 set. Other bits keep their
                            // value.
                            rTree2.o_Flags = SYSTEM.bSetBit(rTree2.m_Flags, 1, true);
                            rTree2.o_LohnJN = true;
                            rTree2.o_MatJN = true;
                            rTree2.o_Vk2JN = false;
                            rTree2.o_KzDrk1 = 0;
                            rTree2.o_Saved = false;

                            // Each case passes a different option value read through
                            // GetFs99OptLong to ValidPosKGruppeEx. The four cases differ only in
                            // which option they read.
                            ValidPosKGruppeEx(rTree2, BSH.GetFs99OptLong(5238), true, false);
                            break;
                            case "DBDKA:Material":

                            rTree2 = AddPaketTeil_DBD_KA(rTree, rTree2);
                            rTree2.o_Ktxt1 = xExtKA.Get("Bez");
                            rTree2.o_Menge = xExtKA.GetDouble("Menge");
                            rTree2.o_Me = xExtKA.Get("ME");
                            // Price is BasisPreis times Niveau. For example, 12.5 × 1.2 gives 15.
                            rTree2.o_Brutto = xExtKA.GetDouble("BasisPreis") * xExtKA.GetDouble("Niveau");

                            rTree2.o_LohnJN = false;
                            rTree2.o_MatJN = true;
                            rTree2.o_Vk2JN = false;
                            rTree2.o_KzDrk1 = 2;
                            rTree2.o_Saved = false;

                            ValidPosKGruppeEx(rTree2, BSH.GetFs99OptLong(5237), true, false);
                            // The hint text is rebuilt for each Material entry so that properties
                            // of earlier entries don't carry over.
                            cHinweis = "";
                            xNodeProperty = xExtKA.FirstChild;
                            while (!(SYSTEM.IsEmpty(xNodeProperty)))
                            {
                                // Each DBDKA:PropertyValue child adds one line of the form
                                // "caption value" followed by CR LF. For example, captions
                                // "Color"/"Red" and "Size"/"L" give "Color Red\r\nSize L\r\n".
                                // Other children are ignored.
                                if (xNodeProperty.Name == "DBDKA:PropertyValue")
                                {
                                    cHinweis = cHinweis + CStr(xNodeProperty.Get("PropertyCaption")) + " ";
                                    cHinweis = cHinweis + CStr(xNodeProperty.Get("ValueCaption")) + CHR(13) + CHR(10);
                                }

                                xNodeProperty = xNodeProperty.NextSibling;
                            }


                            // Stores the collected hint as text type 2 of the new position,
                            // addressed by its project, document type, document number and RefKey.
                            // This runs even when no property was found, in which case the text is
                            // empty.
                            BSH.SaveBelegText(2, rTree2.m_PrjNr, rTree2.m_BelArt, rTree2.m_BelNr, rTree2.m_RefKey, cHinweis);
                            break;
                            case "DBDKA:SonstigeKosten":

                            rTree2 = AddPaketTeil_DBD_KA(rTree, rTree2);
                            rTree2.o_Ktxt1 = xExtKA.Get("Bez");
                            rTree2.o_Menge = xExtKA.GetDouble("Menge");
                            rTree2.o_Me = xExtKA.Get("ME");
                            rTree2.o_Brutto = xExtKA.GetDouble("BasisPreis") * xExtKA.GetDouble("Niveau");

                            // Other-cost lines set bit 2 of the flags, whereas machine lines set
                            // bit 1.
                            rTree2.o_Flags = SYSTEM.bSetBit(rTree2.m_Flags, 2, true);
                            rTree2.o_LohnJN = false;
                            rTree2.o_MatJN = true;
                            rTree2.o_Vk2JN = false;
                            rTree2.o_KzDrk1 = 0;
                            rTree2.o_Saved = false;

                            ValidPosKGruppeEx(rTree2, BSH.GetFs99OptLong(5239), true, false);
                            break;
                            case "DBDKA:Zeitwert":

                            rTree2 = AddPaketTeil_DBD_KA(rTree, rTree2);
                            rTree2.o_Ktxt1 = xExtKA.Get("Bez");
                            rTree2.o_Menge = xExtKA.GetDouble("Zeit");
                            rTree2.o_Me = xExtKA.Get("Zeiteinheit");
                            // The time factor is 60 when the unit read back through m_Me equals
                            // "h", and 1 for every other unit. The match is case-sensitive.
                            rTree2.o_Zeit = IIF(rTree2.m_Me == "h", 60, 1);

                            rTree2.o_LohnJN = true;
                            rTree2.o_MatJN = false;
                            rTree2.o_Vk2JN = false;
                            rTree2.o_KzDrk1 = 0;
                            rTree2.o_Saved = false;

                            ValidPosKGruppeEx(rTree2, BSH.GetFs99OptLong(5236), true, false);
                            break;
                        default:
                            {
                                break;
                            }
                    }

                }
                // Advancing to the sibling happens for every element, matching or not, so the loop
                // ends after the last direct child.
                xExtKA = xExtKA.NextSibling;
            }
        }

        /// <summary>
        /// Creates the next cost position. It makes the first child of rTree when rTree2 is empty,
        /// and otherwise the sibling after rTree2. The refresh after each creation reloads rTree
        /// before it is changed below.
        /// </summary>
        private craftsMgt.Database.IBelPos AddPaketTeil_DBD_KA(craftsMgt.Database.IBelPos rTree, craftsMgt.Database.IBelPos rTree2)
        {
            if (SYSTEM.IsEmpty(rTree2))
            {
                rTree2 = CreateChildPosition(rTree);
                rTree.Refresh();
            }
            else
            {
                rTree2 = CreateNextPosition(rTree2);
                rTree.Refresh();
            }

            // Each successful creation sets the parent's o_SatzArt to 6 and clears its o_Vk2JN,
            // then saves it. The new child starts collapsed and is visible only when the parent is
            // both visible and expanded.
            if (!(SYSTEM.IsEmpty(rTree2)))
            {
                rTree.o_SatzArt = 6;
                rTree.o_Vk2JN = false;
                rTree.Update();

                rTree2.o_Expanded = false;
                rTree2.o_Visible = rTree.m_Visible && rTree.m_Expanded;
            }

            // The result may be empty if creation failed; callers use the returned position as the
            // anchor for the next one.
            return rTree2;
        }

        /// <summary>
        /// Converts an OutlineText or DetailTxt element into plain text by dispatching its children
        /// to the matching reader. An empty input gives "". Any other element name yields the
        /// unknown-element marker for the element itself.
        /// </summary>
        private string GetPlainTextFromGaebXmlV3(saXmlHtmlParser.Xml.IsaXmlItem xItem)
        {
            string GetPlainTextFromGaebXmlV3 = "";
            saXmlHtmlParser.Xml.IsaXmlItem xNode;
            GetPlainTextFromGaebXmlV3 = "";
            if (SYSTEM.IsEmpty(xItem))
            {
                return GetPlainTextFromGaebXmlV3;
            }
            switch (xItem.Name)
            {
                    case "OutlineText":

                    // OutlineText accepts only OutlTxt children; every other child adds a marker
                    // line rather than being skipped.
                    xNode = xItem.FirstChild;
                    while (!(SYSTEM.IsEmpty(xNode)))
                    {
                        if (xNode.Name == "OutlTxt")
                        {
                            GetPlainTextFromGaebXmlV3 = GetPlainTextFromGaebXmlV3 + GetPlainText_OutlTxt(xNode);
                        }
                        else
                        {
                            GetPlainTextFromGaebXmlV3 = GetPlainTextFromGaebXmlV3 + GetPlainText_Unknown(xNode);
                        }

                        xNode = xNode.NextSibling;
                    }

                    break;
                    case "DetailTxt":

                    xNode = xItem.FirstChild;
                    while (!(SYSTEM.IsEmpty(xNode)))
                    {
                        switch (xNode.Name)
                        {
                                case "Text":
                                // The separator passed for Text is the three-character string of
                                // two CR and one LF; it goes between consecutive spans. A trailing
                                // CR LF is added after a closing span.
                                GetPlainTextFromGaebXmlV3 = GetPlainTextFromGaebXmlV3 + GetPlainText_Text(xNode, CHR(13) + CHR(13) + CHR(10), true);
                                break;
                                case "TextComplement":
                                GetPlainTextFromGaebXmlV3 = GetPlainTextFromGaebXmlV3 + GetPlainText_TextComplement(xNode);
                                break;
                            default:
                                {
                                    GetPlainTextFromGaebXmlV3 = GetPlainTextFromGaebXmlV3 + GetPlainText_Unknown(xNode);
                                    break;
                                }
                        }

                        xNode = xNode.NextSibling;
                    }

                    break;
                default:
                    {
                        // The marker reads the element's parent name, so the element must have a
                        // parent.
                        GetPlainTextFromGaebXmlV3 = GetPlainTextFromGaebXmlV3 + GetPlainText_Unknown(xItem);
                        break;
                    }
            }

            return GetPlainTextFromGaebXmlV3;
        }

        /// <summary>
        /// Concatenates every TextOutlTxt child, joining its spans with a single space. Other
        /// children add a marker line.
        /// </summary>
        private string GetPlainText_OutlTxt(saXmlHtmlParser.Xml.IsaXmlItem xItem)
        {
            string GetPlainText_OutlTxt = "";
            saXmlHtmlParser.Xml.IsaXmlItem xNode;
            GetPlainText_OutlTxt = "";
            xNode = xItem.FirstChild;
            while (!(SYSTEM.IsEmpty(xNode)))
            {
                if (xNode.Name == "TextOutlTxt")
                {
                    GetPlainText_OutlTxt = GetPlainText_OutlTxt + GetPlainText_Text(xNode, " ", true);
                }
                else
                {
                    GetPlainText_OutlTxt = GetPlainText_OutlTxt + GetPlainText_Unknown(xNode);
                }

                xNode = xNode.NextSibling;
            }

            return GetPlainText_OutlTxt;
        }

        /// <summary>
        /// Reads ComplCaption, ComplBody and ComplTail in document order and joins their spans with
        /// spaces. No trailing line break is added. Any other child is skipped silently, unlike the
        /// other readers, which write a marker.
        /// </summary>
        private string GetPlainText_TextComplement(saXmlHtmlParser.Xml.IsaXmlItem xItem)
        {
            string GetPlainText_TextComplement = "";
            saXmlHtmlParser.Xml.IsaXmlItem xNode;
            GetPlainText_TextComplement = "";
            xNode = xItem.FirstChild;
            while (!(SYSTEM.IsEmpty(xNode)))
            {
                switch (xNode.Name)
                {
                        case "ComplCaption":
                    case "ComplBody":
                    case "ComplTail":
                        {
                            GetPlainText_TextComplement = GetPlainText_TextComplement + GetPlainText_Text(xNode, " ", false);
                            break;
                        }
                }

                xNode = xNode.NextSibling;
            }

            return GetPlainText_TextComplement;
        }

        private string GetPlainText_Unknown(saXmlHtmlParser.Xml.IsaXmlItem xItem)
        {
            // Produces a visible line such as "!Error Unknown( DetailTxt/Foo )" plus CR LF, so
            // unhandled elements show up in the text instead of vanishing.
            return "!Error Unknown( " + xItem.Parent.Name + "/" + xItem.Name + " )" + CHR(13) + CHR(10);
        }

		/// <summary>
		/// Joins the span, br and other children of one text element. A pending-feed flag inserts
		/// mCRLF between a span and the next non-br node. A br adds CR LF and cancels the pending
		/// feed. For example, spans A and B, then br, then span C, with mCRLF " " and bEndeFeed
		/// true give "A B\r\nC\r\n".
		/// </summary>
		private string GetPlainText_Text(saXmlHtmlParser.Xml.IsaXmlItem xItem, string mCRLF, bool bEndeFeed)
        {
            string GetPlainText_Text = "";
            bool bSpanFeed = false;
            saXmlHtmlParser.Xml.IsaXmlItem xNode = xItem.FirstChild;
            GetPlainText_Text = "";
            bSpanFeed = false;
            while (!(SYSTEM.IsEmpty(xNode)))
            {
                // The separator is emitted lazily, before the next node, so that no separator
                // follows the last span or comes before a br.
                if (bSpanFeed && xNode.Name != "br")
                {
                    GetPlainText_Text = CStr(GetPlainText_Text + CStr(mCRLF));
                    bSpanFeed = false;
                }

                switch (xNode.Name)
                {
                    case "span":

                        GetPlainText_Text = CStr(GetPlainText_Text + CStr(xNode.Data));
						bSpanFeed = true;
						break;
                        case "br":

                        GetPlainText_Text = CStr(GetPlainText_Text + CStr((CHR(13) + CHR(10))));
                        bSpanFeed = false;
                        break;
                    default:
                        {
                            GetPlainText_Text = CStr(GetPlainText_Text + CStr(GetPlainText_Unknown(xNode)));
                            bSpanFeed = false;
                            break;
                        }
                }

                xNode = xNode.NextSibling;
            }

            // When the last node was a span and bEndeFeed is set, a plain CR LF is appended rather
            // than mCRLF. The non-short-circuit & gives the same result as && here because both
            // operands are plain bools.
            if (bSpanFeed & bEndeFeed)
            {
                GetPlainText_Text = CStr(GetPlainText_Text + CStr(CHR(13) + CHR(10)));
            }

            return GetPlainText_Text;
        }

        /// <summary>
        /// Fills one position from an order item: unit, short text, article number, quantity, gross
        /// price, price basis, discount and time. Rohstoffanteil children lower the derived net
        /// price and are stored in mRecNe records keyed by the position.
        /// </summary>
        private void BelPosDatenFrom_IDS_OrderItem(craftsMgt.Database.IBelPos rTree, saXmlHtmlParser.Xml.IsaXmlItem xGAEB, string cLkz)
        {
            craftsMgt.craftsMgtTextML objTextML;
            saXmlHtmlParser.Xml.IsaXmlItem xNode;
            string cNeKz = "";
            double nMenge = 0;
            double nPreisG = 0;
            double nPreisN = 0;
            double nNeBasis = 0;
            double nNePreis = 0;
            double nNeBasisPreis = 0;
            double nNeBasisNr = 0;
            double nNeTagesPreis = 0;
            craftsMgt.Database.IStammpositionen recStamm;
            int nRet = 0;
            string cStdMeText = "";

            objTextML = Create_TextML();
            cStdMeText = CStr(xGAEB.Get("QU"));
            // A positive result from ValidateMeText replaces the raw QU text with the text
            // GetMeText returns for that number. Otherwise the raw text is kept.
            nRet = BSH.Main.ValidateMeText(cStdMeText);
            if (nRet > 0)
            {
                cStdMeText = BSH.Main.GetMeText(nRet);
            }

            // An automatic position number is generated only when the m_FREMDPROJ flag is false.
            if (!mVorlauf.m_FREMDPROJ)
            {
                GenAutoPosNr(rTree);
            }

            objTextML.Text = CStr(xGAEB.Get("Kurztext"));
            // The short text is re-wrapped using mVorlaufEx.m_CxLstgPos before it is stored as
            // text type 0. Its first line becomes o_Ktxt1.
            objTextML.FormatLines(mVorlaufEx.m_CxLstgPos);
            BSH.SaveBelegText(0, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, objTextML.Text);

            rTree.o_KzDrk1 = 1;
            rTree.o_Ktxt1 = objTextML.Line(0);
            rTree.o_ArtNr = cLkz + CStr(xGAEB.Get("ArtNo"));
            rTree.o_Me = cStdMeText;
            nMenge = xGAEB.GetDouble("Qty");
            nPreisG = xGAEB.GetDouble("OfferPrice");
            nPreisN = xGAEB.GetDouble("NetPrice");
            nNeBasis = xGAEB.GetDouble("PriceBasis");
            // A missing or non-positive PriceBasis is treated as 1, which keeps the divisions by
            // nNeBasis below finite.
            if (nNeBasis <= 0)
            {
                nNeBasis = 1;
            }
            // When only an offer price is given, the net total is derived as quantity / basis ×
            // offer price, rounded to 2 places. For example, Qty 10, basis 1 and OfferPrice 5 give
            // 50. nPreisN is therefore a total for the whole quantity, not a unit price.
            if (nPreisG != 0 && nPreisN == 0)
            {
                nPreisN = SYSTEM.RoundKfm(nMenge / nNeBasis * nPreisG, 2);
            }
            rTree.o_Menge = nMenge;
            rTree.o_Brutto = nPreisG;
            rTree.o_Gebinde = nNeBasis;

            // The search starts at the first element named Rohstoffanteil and then walks its
            // siblings. The name check inside the loop skips siblings with other names.
            xNode = xGAEB.FindItemName("Rohstoffanteil");
            while (!(SYSTEM.IsEmpty(xNode)))
            {
                if (xNode.Name == "Rohstoffanteil")
                {
                    // The material key is the Rohstoff value passed through KeyStr with width 2.
                    // It is appended to mBelegKey and RefKey to form the 26-character lookup key.
                    cNeKz = KeyStr(CStr(xNode.Get("Rohstoff")), 2);

                    mRecNe.CurrentKey = 0;
                    // Makes sure a record for this material exists, inserting one with only the
                    // key fields set. The Update below then writes the values for both the found
                    // and the new record.
                    if (!(mRecNe.FindFirst(mBelegKey + rTree.m_RefKey + cNeKz, 26)))
                    {
                        mRecNe.o_PrjNr = rTree.m_PrjNr;
                        mRecNe.o_BelArt = rTree.m_BelArt;
                        mRecNe.o_BelNr = rTree.m_BelNr;
                        mRecNe.o_RefKey = rTree.m_RefKey;
                        mRecNe.o_NeKz = cNeKz;
                        mRecNe.Insert();
                    }

                    nNePreis = xNode.GetDouble("Gewichtsanteilswert");
                    nNeBasisPreis = xNode.GetDouble("Basisnotierung");
                    nNeBasisNr = xNode.GetDouble("Basiswert");
                    nNeTagesPreis = xNode.GetDouble("NotierungAktuell");

                    // The net total is lowered by quantity / basis × (weight value / Basiswert) ×
                    // (current quote − basis quote), rounded to 2 places. For example, Qty 10,
                    // basis 1, Gewichtsanteilswert 2, Basiswert 100 and quotes 600 and 500 give
                    // 20, so a net of 50 becomes 30. A Basiswert of 0 skips the adjustment.
                    if (nNeBasisNr != 0)
                    {
                        nPreisN = nPreisN - SYSTEM.RoundKfm(nMenge / nNeBasis * (nNePreis / nNeBasisNr) * (nNeTagesPreis - nNeBasisPreis), 2);
                    }

                    mRecNe.o_Gewicht = nNePreis;
                    mRecNe.o_Gebinde = nNeBasis;
                    mRecNe.o_BasisPreis = nNeBasisPreis;
                    mRecNe.o_KgJeBasis = nNeBasisNr;
                    mRecNe.o_TagesPreis = nNeTagesPreis;
                    mRecNe.Update();
                }

                xNode = xNode.NextSibling;
            }

            // With a gross price present, the net total becomes a discount percentage: 100 − 100 ×
            // (basis × net) / (qty × gross). Continuing the example, 100 − 100 × 30 / 50 gives 40.
            // Without a gross price, the gross price is set to net / qty × basis instead.
            if (nPreisN != 0 && nMenge != 0)
            {
                if (nPreisG != 0)
                {
                    rTree.o_Rab1 = 100 - 100 * (nNeBasis * nPreisN) / (nMenge * nPreisG);
                }
                else
                {
                    rTree.o_Brutto = (nPreisN / nMenge) * nNeBasis;
                }
            }

            recStamm = Create_Stammpositionen();
            // If an article record exists for the first 20 key characters of ArtNr, its time is
            // copied onto the position.
            if (recStamm.FindFirst(KeyStr(rTree.m_ArtNr, 20), 20))
            {
                rTree.o_Zeit = recStamm.m_Zeit;
            }
        }

		public bool SetPosDimension(object rPos, string cDimName, string cDimValue, double nQuantity, string cDimText)
        {
            // The argument must be a saRecordLib.IsaRecord, since its innerRecord is wrapped in a
            // new CBelPos. Other types fail the cast with InvalidCastException; null is passed
            // through as null.
            return private_SetPosDimension(rPos == null ? null : new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord), cDimName, cDimValue, nQuantity, cDimText);
        }

        private bool private_SetPosDimension(craftsMgt.Database.IBelPos rPos, string cDimName, string cDimValue, double nQuantity, string cDimText)
        {

            // The short form stores the dimension with summing off and an empty attachment stamp.
            return SetPosDimensionEx(rPos, cDimName, cDimValue, nQuantity, cDimText, false, "");
        }

		public bool SetPosDimensionEx(object rPos, string cDimName, string cDimValue, double nQuantity, string cDimText, bool fSumm, string cAttmStamp)
		{
			return private_SetPosDimensionEx(rPos == null ? null : new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord), cDimName, cDimValue, nQuantity, cDimText, fSumm, cAttmStamp);
		}

		/// <summary>
		/// Inserts or updates the dimension record for this position, code and value. Returns false
		/// only when the recPosDim table object is missing.
		/// </summary>
		private bool private_SetPosDimensionEx(craftsMgt.Database.IBelPos rPos, string cDimName, string cDimValue, double nQuantity, string cDimText, bool fSumm, string cAttmStamp)
        {
            string cKey = "";

            if (SYSTEM.IsEmpty(recPosDim))
            {
                return false;
            }

            // The key is mBelegKey, RefKey padded to 6, the code padded to 20 and the value padded
            // to 20. Because the full length is searched, the match is on the exact code and value
            // pair.
            cKey = mBelegKey + KeyStr(rPos.m_RefKey, 6) + KeyStr(cDimName, 20) + KeyStr(cDimValue, 20);
            recPosDim.CurrentKey = 0;
            // An existing record keeps its key fields and gets only quantity, comment, sum flag
            // and stamp. A new record also receives the key fields copied from the position.
            if (recPosDim.FindFirst(cKey, Len(cKey)))
            {
                recPosDim.o_Quantity = nQuantity;
                recPosDim.o_Comment = cDimText;
                recPosDim.o_CalcSumm = fSumm;
                recPosDim.o_AttmStamp = cAttmStamp;
                recPosDim.Update();
            }
            else
            {
                recPosDim.o_PrjNr = rPos.m_PrjNr;
                recPosDim.o_BelArt = rPos.m_BelArt;
                recPosDim.o_BelNr = rPos.m_BelNr;
                recPosDim.o_RefKey = rPos.m_RefKey;
                recPosDim.o_DimCode = cDimName;
                recPosDim.o_DimValue = cDimValue;
                recPosDim.o_Quantity = nQuantity;
                recPosDim.o_Comment = cDimText;
                recPosDim.o_CalcSumm = fSumm;
                recPosDim.o_AttmStamp = cAttmStamp;
                recPosDim.Insert();
            }

            return true;
        }

        public craftsMgt.Database.IBelPosDimension GetPosDimension(object rPos, string cDim)
        {
            return private_GetPosDimension(rPos == null ? null : new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord), cDim);
        }

        private craftsMgt.Database.IBelPosDimension private_GetPosDimension(craftsMgt.Database.IBelPos rPos, string cDim)
        {
            return GetPosDimensionEx(rPos, cDim, false);
        }

        public craftsMgt.Database.IBelPosDimension GetPosDimensionEx(object rPos, string cDim, bool fCreate)
        {
            return private_GetPosDimensionEx(rPos == null ? null : new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord), cDim, fCreate);
        }

        /// <summary>
        /// Looks up the dimension named by cDim in the form "CODE:VALUE", with an optional third
        /// token that callers use to pick a field. With fCreate, a missing record is inserted with
        /// quantity 0. It returns null when the table object is missing, the position is empty or
        /// the code is empty.
        /// </summary>
        private craftsMgt.Database.IBelPosDimension private_GetPosDimensionEx(craftsMgt.Database.IBelPos rPos, string cDim, bool fCreate)
        {
            craftsMgt.Database.IBelPosDimension GetPosDimensionEx = null;
            craftsMgt.Database.IBelPosDimension rDim;
            craftsMgt.Database.IStammPosDimensionen recPosDimDescript;
            string cDim1 = "";
            string cDim2 = "";
            string cKey = "";
            string cDimComment = "";
            bool fDimSumm = false;
            GetPosDimensionEx = null;
            // For example, "L::Q" splits into code "L", an empty value and the field letter "Q";
            // the third token is ignored here.
            cDim1 = SYSTEM.Token(cDim, 0, ASC(":"));
            cDim2 = SYSTEM.Token(cDim, 1, ASC(":"));
            if (SYSTEM.IsEmpty(recPosDim) || SYSTEM.IsEmpty(rPos))
            {
                return GetPosDimensionEx;
            }
            if (cDim1 == "")
            {
                return GetPosDimensionEx;
            }

            cKey = mBelegKey + KeyStr(rPos.m_RefKey, 6) + KeyStr(cDim1, 20);
            // Without a value token the search is a prefix match on the code alone. It therefore
            // returns the first record with that code, whatever its value.
            if (cDim2 != "")
            {
                cKey = cKey + KeyStr(cDim2, 20);
            }

            recPosDim.CurrentKey = 0;
            if (recPosDim.FindFirst(cKey, Len(cKey)))
            {
                // The result is a separate instance positioned on the found record. Callers that
                // move it don't disturb the shared recPosDim cursor.
                GetPosDimensionEx = recPosDim.CreateNewInstance();
                GetPosDimensionEx.SeekTo(recPosDim.Recno);
                return GetPosDimensionEx;
            }
            else
            {
                if (fCreate)
                {
                    fDimSumm = false;
                    cDimComment = "";
                    // Defaults for a new record come from StammPosDimensionen when that table
                    // exists. The key there starts with 20 spaces, then the code and the value. An
                    // exact 60-character match is tried first, then a 40-character match on the
                    // code alone.
                    if (BSH.TestTable("StammPosDimensionen"))
                    {
                        cKey = Space(20) + KeyStr(cDim1, 20) + KeyStr(cDim2, 20);
                        recPosDimDescript = Create_StammPosDimensionen();
                        if (!(recPosDimDescript.FindFirst(cKey, 60)))
                        {
                            recPosDimDescript.FindFirst(cKey, 40);
                        }
                        if (recPosDimDescript.Recno != 0)
                        {
                            fDimSumm = recPosDimDescript.m_CalcSumm;
                            cDimComment = recPosDimDescript.m_Comment;
                        }
                    }
                    else
                    {
                        // Without that table, built-in defaults apply: FLAECHE gets "m²" and
                        // summing, GEWICHT gets "kg" and summing, and L, B and H get "mm" without
                        // summing. Other codes get an empty comment and no summing.
                        switch (cDim1)
                        {
                                case "FLAECHE":
                                cDimComment = "m²";
                                fDimSumm = true;
                                break;
                                case "GEWICHT":
                                cDimComment = "kg";
                                fDimSumm = true;
                                break;
                                case "L":
                                cDimComment = "mm";
                                break;
                                case "B":
                                cDimComment = "mm";
                                break;
                            case "H":
                                {
                                    cDimComment = "mm";
                                    break;
                                }
                        }
                    }
                    // The new record is created on its own instance and returned directly, with
                    // quantity 0 and an empty stamp.
                    rDim = recPosDim.CreateNewInstance();
                    rDim.o_PrjNr = rPos.m_PrjNr;
                    rDim.o_BelArt = rPos.m_BelArt;
                    rDim.o_BelNr = rPos.m_BelNr;
                    rDim.o_RefKey = rPos.m_RefKey;
                    rDim.o_DimCode = cDim1;
                    rDim.o_DimValue = cDim2;
                    rDim.o_Quantity = 0;
                    rDim.o_Comment = cDimComment;
                    rDim.o_CalcSumm = fDimSumm;
                    rDim.o_AttmStamp = "";
                    rDim.Insert();
                    return rDim;
                }
            }

            return GetPosDimensionEx;
        }

        public string GetPosDimensionField(object rPos, string cField)
        {

            return private_GetPosDimensionField(rPos == null ? null : new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord), cField);
        }

        /// <summary>
        /// Returns one field of an existing dimension as formatted text, or "" when the record
        /// doesn't exist. It never creates a record.
        /// </summary>
        private string private_GetPosDimensionField(craftsMgt.Database.IBelPos rPos, string cField)
        {
            string GetPosDimensionField = "";
            string cField2;
            cField2 = "";
            craftsMgt.Database.IBelPosDimension rDim = GetPosDimensionEx(rPos, cField, false);
            if (!(SYSTEM.IsEmpty(rDim)))
            {
                // The third token picks the field: Q is Quantity, V is DimValue, C is DimCode and
                // an empty token is Comment. Any other token is used as the field name as written.
                cField2 = SYSTEM.Token(cField, 2, ASC(":"));
                switch (cField2)
                {
                        case "Q":
                        cField2 = "Quantity";
                        break;
                        case "V":
                        cField2 = "DimValue";
                        break;
                        case "C":
                        cField2 = "DimCode";
                        break;
                        case "":
                        cField2 = "Comment";
                        break;
                }
                GetPosDimensionField = FormatRecordFieldEx(rDim, cField2, true);
            }
            return GetPosDimensionField;
        }

        public bool ValidPosDimField(object rPos, string cDim, object mNewText)
        {
            return private_ValidPosDimField(rPos == null ? null : new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord), cDim, mNewText);
        }

        /// <summary>
        /// Applies a user edit to a dimension field. It returns false for the C token or any
        /// unknown field token, when no record is available, or when OnDimFieldValidate refuses the
        /// edit.
        /// </summary>
        private bool private_ValidPosDimField(craftsMgt.Database.IBelPos rPos, string cDim, object mNewText)
        {
            string cField = "";
            craftsMgt.Database.IBelPosDimension rDim;
            double nLSeiMaxMM = 0;
            double nHSeiMaxMM = 0;
            switch (SYSTEM.Token(cDim, 2, ASC(":")))
            {
                case "Q":
                    {
                        cField = "Quantity";
                        break;
                    }
                case "V":
                    {
                        cField = "DimValue";
                        break;
                    }
                case "":
                    {
                        cField = "Comment";
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            // Only a non-empty new value may create the record. Clearing a dimension that doesn't
            // exist returns false instead of inserting an empty record.
            if (CStr(mNewText) != "")
            {
                rDim = GetPosDimensionEx(rPos, cDim, true);
            }
            else
            {
                rDim = GetPosDimensionEx(rPos, cDim, false);
            }
            if (SYSTEM.IsEmpty(rDim))
            {
                return false;
            }
            if (!(OnDimFieldValidate(rPos, rDim, cField, mNewText)))
            {
                return false;
            }
            // An edit of "L::Q" or "B::Q" recomputes FLAECHE from both values, dividing by
            // 1,000,000. For example, 2000 and 1500 give 3. If either value is 0, FLAECHE is
            // cleared instead. The recursive call can't recurse again because its dimension is
            // neither L nor B, and only the exact strings "L::Q" and "B::Q" trigger it.
            if (cDim == "L::Q" || cDim == "B::Q")
            {
                nLSeiMaxMM = SYSTEM.CastDouble(GetPosDimensionField(rPos, "L::Q"));
                nHSeiMaxMM = SYSTEM.CastDouble(GetPosDimensionField(rPos, "B::Q"));
                if (nLSeiMaxMM == 0 || nHSeiMaxMM == 0)
                {
                    ValidPosDimField(rPos, "FLAECHE::Q", "");
                }
                else
                {
                    ValidPosDimField(rPos, "FLAECHE::Q", nLSeiMaxMM * nHSeiMaxMM / 1000000);
                }
            }
            return true;
        }

        public bool OnDimFieldValidate(object rPos, object rDim, string mFieldName, object mNewText)
        {
            return private_OnDimFieldValidate(rPos == null ? null : new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord), rDim == null ? null : new craftsMgt.Database.CBelPosDimension(((saRecordLib.IsaRecord)rDim).innerRecord), mFieldName, mNewText);
        }

        /// <summary>
        /// Writes one named field of the dimension, but only when IsEditable is true. It returns
        /// false for unhandled field names and for quantity edits on the wrong record kind.
        /// </summary>
        private bool private_OnDimFieldValidate(craftsMgt.Database.IBelPos rPos, craftsMgt.Database.IBelPosDimension rDim, string mFieldName, object mNewText)
        {
            bool OnDimFieldValidate = false;
            OnDimFieldValidate = false;
            if (IsEditable())
            {
                switch (UCase(mFieldName))
                {
                        case "QUANTITY":
                        // Quantity may be changed only on positions whose SatzArt is BSA_LSTG or
                        // BSA_ZUBEHOER; the double negation reduces to that test.
                        if (!(!(rPos.m_SatzArt == BSA_LSTG || rPos.m_SatzArt == BSA_ZUBEHOER)))
                        {
                            rDim.o_Quantity = mNewText;
                            rDim.Update();
                            // When the dimension is summed, the position is marked for summing and
                            // saved before the rebuild, so that totals are recomputed for its
                            // children and all its ancestors.
                            if (rDim.m_CalcSumm)
                            {
                                SetCalcDimSum(rPos, true);
                                rPos.Update();
                                DimSummenBilden(rPos, true, true);
                            }
                            OnDimFieldValidate = true;
                        }
                        break;
                        case "DIMVALUE":
                        // Values are stored uppercased, so "abc" and "ABC" end up in the same key.
                        rDim.o_DimValue = UCase(CStr(mNewText));
                        rDim.Update();
                        if (rDim.m_CalcSumm)
                        {
                            SetCalcDimSum(rPos, true);
                            rPos.Update();
                            DimSummenBilden(rPos, true, true);
                        }
                        OnDimFieldValidate = true;
                        break;
                        case "CALCSUMM":
                        rDim.o_CalcSumm = mNewText;
                        rDim.Update();
                        // Totals are rebuilt after any change to the sum flag, including switching
                        // it off. The refresh reloads the dimension after that rebuild.
                        if (rDim.m_CalcSumm)
                        {
                            SetCalcDimSum(rPos, true);
                            rPos.Update();
                        }
                        DimSummenBilden(rPos, true, true);
                        rDim.Refresh();
                        OnDimFieldValidate = true;
                        break;
                        case "COMMENT":
                        rDim.o_Comment = mNewText;
                        rDim.Update();
                        OnDimFieldValidate = true;
                        break;
                }
            }
            return OnDimFieldValidate;
        }

        public void DimSummenBilden(object rPos, bool bChilds, bool bParents)
        {
            private_DimSummenBilden(rPos == null ? null : new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)rPos).innerRecord), bChilds, bParents);
        }

        /// <summary>
        /// Rebuilds dimension totals of a container position (LVROOT, TITEL or PAKET) whose summing
        /// is on. It first zeroes the container's own dimension quantities, then adds each child's
        /// matching quantity weighted by the child's Menge × Aufwand. Only codes and values that
        /// already exist on the container are summed.
        /// </summary>
        private void private_DimSummenBilden(craftsMgt.Database.IBelPos rPos, bool bChilds, bool bParents)
        {
            craftsMgt.Database.IBelPos rPos2;
            craftsMgt.Database.IBelPos rPos3;
            craftsMgt.Database.IBelPosDimension rDimSum;
            craftsMgt.Database.IBelPosDimension rDim;
            string cKey = "";
            double nMenge = 0;
            double nMenge2 = 0;

            if (SYSTEM.IsEmpty(recPosDim))
            {
                return;
            }

            if (bChilds)
            {
                if (GetCalcDimSum(rPos))
                {
                    // WaitCount is raised for the duration of the rebuild and lowered again before
                    // the parent pass.
                    WaitCount += 1;
                    if (rPos.m_SatzArt == BSA_LVROOT || rPos.m_SatzArt == BSA_TITEL || rPos.m_SatzArt == BSA_PAKET)
                    {
                        rDimSum = recPosDim.CreateNewInstance();
                        rDim = recPosDim.CreateNewInstance();

                        // The 24-character prefix selects all dimension records of this position.
                        // The loop stops when a record leaves the document or belongs to another
                        // RefKey.
                        rDimSum.FindFirst(mBelegKey + rPos.m_RefKey, 24);
                        while (GehoertZuBelegPamXX(rDimSum) && rDimSum.m_RefKey == rPos.m_RefKey)
                        {
                            if (rDimSum.m_Quantity != 0)
                            {
                                rDimSum.o_Quantity = 0;
                                rDimSum.Update();
                            }
                            rDimSum.GoNext();
                        }

                        rPos2 = GetFirstChild(rPos);
                        while (!(SYSTEM.IsEmpty(rPos2)))
                        {
                            // The weight is the child's Menge × Aufwand. Children for which NEP is
                            // true, children with summing off and children with weight 0 are
                            // skipped.
                            nMenge = rPos2.m_Menge * rPos2.m_Aufwand;
                            if (!(NEP(rPos2)) && GetCalcDimSum(rPos2) && nMenge != 0)
                            {
                                rDimSum.CurrentKey = 1;
                                rDimSum.FindFirst(mBelegKey + rPos.m_RefKey, 24);

                                while (GehoertZuBelegPamXX(rDimSum) && rDimSum.m_RefKey == rPos.m_RefKey)
                                {
                                    // Looks up the child's record with the same code and value as
                                    // the current total. For example, a child with weight 3 and
                                    // FLAECHE 2 adds 6 to the container's FLAECHE.
                                    cKey = mBelegKey + rPos2.m_RefKey + KeyStr(rDimSum.m_DimCode, 20) + KeyStr(rDimSum.m_DimValue, 20);
                                    rDim.CurrentKey = 1;
                                    if (rDim.FindFirst(cKey, Len(cKey)))
                                    {
                                        if (rDim.m_Quantity != 0)
                                        {
                                            rDimSum.o_Quantity = rDimSum.m_Quantity + rDim.m_Quantity * nMenge;
                                            rDimSum.Update();
                                        }
                                    }
                                    rDimSum.GoNext();
                                }

                                // Children of a BSA_LSTG child are counted too, with weight
                                // grandchild Menge × Aufwand × child weight. For example, weights
                                // 2 and 3 and a quantity of 1.5 add 9.
                                if (rPos2.m_SatzArt == BSA_LSTG)
                                {
                                    rPos3 = GetFirstChild(rPos2);
                                    while (!(SYSTEM.IsEmpty(rPos3)))
                                    {
                                        nMenge2 = rPos3.m_Menge * rPos3.m_Aufwand * nMenge;
                                        if (!(NEP(rPos3)) && GetCalcDimSum(rPos3) && nMenge2 != 0)
                                        {
                                            rDimSum.CurrentKey = 1;
                                            rDimSum.FindFirst(mBelegKey + rPos.m_RefKey, 24);
                                            while (GehoertZuBelegPamXX(rDimSum) && rDimSum.m_RefKey == rPos.m_RefKey)
                                            {
                                                cKey = mBelegKey + rPos3.m_RefKey + KeyStr(rDimSum.m_DimCode, 20) + KeyStr(rDimSum.m_DimValue, 20);
                                                rDim.CurrentKey = 1;
                                                if (rDim.FindFirst(cKey, Len(cKey)))
                                                {
                                                    if (rDim.m_Quantity != 0)
                                                    {
                                                        rDimSum.o_Quantity = rDimSum.m_Quantity + rDim.m_Quantity * nMenge2;
                                                        rDimSum.Update();
                                                    }
                                                }
                                                rDimSum.GoNext();
                                            }
                                        }
                                        rPos3 = GetNextSibling(rPos3);
                                    }
                                }

                            }
                            rPos2 = GetNextSibling(rPos2);
                        }
                    }
                    WaitCount -= 1;
                }
            }

            // With bParents, the parent is rebuilt the same way, so a single call updates every
            // ancestor up to the root. Each ancestor rereads its direct children's already-summed
            // quantities.
            if (bParents)
            {
                rPos2 = GetParent(rPos);
                if (!(SYSTEM.IsEmpty(rPos2)))
                {
                    DimSummenBilden(rPos2, true, true);
                }
            }
        }
    }
}
