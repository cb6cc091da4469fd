/*
 * Moves an order header (Vorlauf) and its positions and text lines between the database and
 * several exchange formats: GAEB order files through an XML item tree, fixed-column UGL text
 * files, an XML basket, a key;value text file and an XML dump. It also copies the order into a
 * document, another order or stock slips. Vorlauf has to be supplied through SetVorlauf first,
 * since nearly every method reads it. Positions are found by the 15-character order number and
 * walked with GoNext while NRHW matches, and text lines use that key plus the 10-character
 * position number. CalcPosPreisEx derives prices by each position's PreisKz, while SavePosText and
 * GetPosTextEx split and join position text.
 */
namespace dalririo.translated
{
    using System;
    using System.Runtime.InteropServices;
    using craftsBase.Modules;
    using craftsMgt.Database;

    /// <summary>
    /// Exposed to COM under a fixed GUID. With ClassInterfaceType.None no class interface is
    /// generated, so COM callers reach the members through IUGL. That is why the public members
    /// take object parameters and cast or wrap them before calling typed private versions.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800001A271")]
    [ClassInterface(ClassInterfaceType.None)]
    public class UGL : craftsBase.Modules.CDalriRio, IUGL
    {
        /// <summary>
        /// Only hands the form module to the base class. Vorlauf stays null until SetVorlauf or the
        /// property setter assigns an order header.
        /// </summary>
        public UGL(craftsBase.Modules.CVbsFormModule param_Form) : base(param_Form) { }

        /// <summary>
        /// The order header every import, export and calculation works on. Its fields are read
        /// through m_ members and written through o_ members, and the methods follow their changes
        /// with Vorlauf.Update.
        /// </summary>
        public craftsMgt.Database.IBestellungen Vorlauf { get; set; }

        public override void DalriRioMain()
        {
            // Starting the module drops any header left from an earlier run, so SetVorlauf has to
            // be called again before use.
            Vorlauf = null;
        }

        private dalririo.translated.UGL ThisObject()
        {
            return this;
        }

        // sub GRead9xDoIt
        public bool GRead9xDoIt(object oXML)
        {
            // Casts the COM argument to the parser's item interface and delegates. An object of
            // another type makes the cast throw InvalidCastException, and null passes through
            // unchanged.
            return private_GRead9xDoIt((saXmlHtmlParser.Xml.IsaXmlItem)oXML);
        }

        /// <summary>
        /// Replaces the current order's positions and texts with the content of a parsed GAEB tree
        /// and updates the header. It needs Vorlauf set and expects a BESTELLUNG node with a
        /// BESTINFO child; GRead9x checks for BESTELLUNG before this runs. The steps run in a fixed
        /// order: delete the old lines, copy header values, scan all positions once for the OZ mask
        /// and title count, insert positions and texts in file order, then store the header.
        /// </summary>
        private bool private_GRead9xDoIt(saXmlHtmlParser.Xml.IsaXmlItem oXML)
        {
            // Raised here and lowered just before the return, so the wait counter stays balanced
            // over the whole import.
            this.WaitCount = this.WaitCount + 1;
            // Three separate record objects: price units for the factor lookup, positions to
            // insert, and text lines to delete.
            craftsMgt.Database.IPreiseinheiten recPE = this.Create_Preiseinheiten();
            craftsMgt.Database.IBestellpositionen recPos = this.Create_Bestellpositionen();
            craftsMgt.Database.IBestelltexte recTxt = this.Create_Bestelltexte();

            saXmlHtmlParser.Xml.IsaXmlItem xBestellung = oXML.FindItemName("BESTELLUNG");
            saXmlHtmlParser.Xml.IsaXmlItem xInfo = xBestellung.FindItemName("BESTINFO");

            string cPosNr = "";
            string cPosTxt = "";
            string cNext = "";
            string cNewLine = "";
            string cPosPrGr = "";
            string cLF = "";
            string cPosNrMaske = "";
            double dBasis = 0;
            double dBrutto = 0;
            double dNetto = 0;
            double dRab = 0;
            double dFaktor = 0;
            int nLen = 0;
            // The data phase from the DP value decides the header status below and is kept in
            // KzGaeb.
            int nDP = this.SYSTEM.CastLong(xBestellung.GetValueOf("DP"));
            // Positions are numbered from 1 in file order. Article positions and the text position
            // built from BESTINFO share this counter, and numbers in the file are not reused as
            // own numbers.
            int nLBNr = 1;
            cNewLine = CHR(13) + CHR(10);
            cPosNrMaske = "#";
            nLen = 0;

            // delete all positions and textlines
            while (recTxt.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15))
            {
                // Each FindFirst on the 15-character order key finds the next remaining text line
                // of this order, so the loop ends once none are left. Text lines are removed
                // before the positions they belong to.
                recTxt.Delete();
            }
            while (recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15))
            {
                recPos.Delete();
            }
            
            // update header data
            Vorlauf.o_NRGH = UCase(this.G9CStr(xInfo, "AngebNrLief", ""));
            // G9CStr returns the default for a missing or blank value, so the current currency and
            // subject survive when the file has none. The subject is looked up from the root
            // through the PrjInfo path, not below BESTINFO.
            Vorlauf.o_WAEHR = UCase(this.G9CStr(xInfo, "Wae", Vorlauf.m_WAEHR));
            Vorlauf.o_BETREFF = this.G9CStr(oXML, "PrjInfo/Bez", Vorlauf.m_BETREFF);

            // DP 94 marks the file as a quote and DP 97 as an order confirmation. Only a
            // confirmation carries a delivery date over.
            switch (nDP)
            {
                // Any DP other than 94 and 97 leaves STATUS and TERMIN unchanged.
                case 94:
                    Vorlauf.o_STATUS = "PA";
                    break;
                case 97:
                    Vorlauf.o_STATUS = "AB";
                    // The current delivery date is the fallback, so a confirmation without
                    // LiefDatum keeps it.
                    Vorlauf.o_TERMIN = this.G9Date(xInfo, "LiefDatum", Vorlauf.m_TERMIN);
                    break;
            }

            // A KzGaeb above zero later makes CalcPosNettoRW1 use plain rounding of price times
            // quantity instead of commercial rounding.
            Vorlauf.o_KzGaeb = nDP;
            // These codes are stored in upper case. A missing request type defaults to P.
            Vorlauf.o_AnfrArt = UCase(this.G9CStr(xInfo, "AnfrArt", "P"));
            Vorlauf.o_ABNr = UCase(this.G9CStr(xInfo, "ABNr", ""));
            Vorlauf.o_VersArt = UCase(this.G9CStr(xInfo, "VersArt", ""));
            // Both dates pass through G9Date with no fallback value.
            Vorlauf.o_PrBindDatum = this.G9Date(xInfo, "PrBindDatum", "");
            Vorlauf.o_AbgabeDatum = this.G9Date(xInfo, "AbgabeDatum", "");

            // detect Ozmaske
            cPosNrMaske = "#";
            // The mask and title count are rebuilt for every import, so values from an earlier
            // file do not carry over.
            nLen = 0;
            Vorlauf.o_nTitel = 0;

            // The first pass over all children only builds the mask. No record is written until
            // the second pass.
            for (saXmlHtmlParser.Xml.IsaXmlItem xPos = xBestellung.FirstChild; !this.SYSTEM.IsEmpty(xPos); xPos = xPos.NextSibling)
            {
                if (UCase(xPos.Name) == "BESTPOSITION")
                {
                    // Only the length of the OZ matters in this pass.
                    cPosNr = this.G9CStr(xPos, "OZ", "");
                    // Only an OZ longer than every earlier one adds a mask digit, so an OZ of
                    // equal or shorter length, such as the next item on the same level, changes
                    // nothing. With no positions, or only empty OZ values, the mask stays "#".
                    if (Len(cPosNr) > nLen)
                    {
                        // The mask is "#" followed by one digit per level, each digit being how
                        // much the OZ grew over the longest OZ seen so far. For example, OZ
                        // lengths 2 and then 5 give "#23".
                        cPosNrMaske = cPosNrMaske + this.SYSTEM.FormatLong(Len(cPosNr) - nLen, 1);
                        // nLen now holds the longest OZ length so far, which is the base for the
                        // next digit.
                        nLen = Len(cPosNr);
                        // Title detection depends on the OZ growing, so a TITEL entry whose OZ is
                        // no longer than an earlier one is not counted.
                        if (UCase(this.G9CStr(xPos, "ARTNR", "")) == "TITEL")
                        {
                            // A TITEL article that lengthens the OZ counts as a new title level.
                            Vorlauf.o_nTitel = Vorlauf.m_nTitel + 1;
                        }
                    }
                }
            }

            // Stored before the positions are read, so CalcLvOz and CalcGaebOz use this file's
            // mask when they later split or rebuild LVNR values.
            Vorlauf.o_OZMaske = cPosNrMaske;

            // read content
            for (saXmlHtmlParser.Xml.IsaXmlItem xPos = xBestellung.FirstChild; !this.SYSTEM.IsEmpty(xPos); xPos = xPos.NextSibling)
            {
                // Second pass. Names are compared in upper case, and children other than
                // BESTPOSITION and BESTINFO are skipped.
                switch (UCase(xPos.Name))
                {
                    case "BESTPOSITION":
                        // Each BESTPOSITION becomes a new record: the buffer is set to record 0,
                        // filled and inserted. SavePosText below then works on the inserted
                        // record.
                        recPos.SeekTo(0);
                        recPos.o_NRHW = Vorlauf.m_NRHW;
                        // The own position number is the running counter, formatted to width 10.
                        recPos.o_POSNRHW = this.SYSTEM.FormatLong(nLBNr, 10);
                        // The supplier's running number is right-aligned to 10 characters to fit
                        // the POSNRGH key part.
                        recPos.o_POSNRGH = KeyStrR(this.G9CStr(xPos, "LfdNr", ""), 10);
                        recPos.o_ARTNR = UCase(this.G9CStr(xPos, "ARTNR", ""));
                        // The prefixed article number is the two-character supplier code followed
                        // by the article number. SaveToIdsFileEx, SaveToBestellung and the stock
                        // slips read this prefix back.
                        recPos.o_ARTNRHWP = KeyStr(Vorlauf.m_LKZ, 2) + recPos.m_ARTNR;
                        recPos.o_LVNR = UCase(this.G9CStr(xPos, "OZ", ""));
                        // ValidateMeText turns the unit text into a unit number. A result of 0
                        // makes the next step try the AME element instead.
                        recPos.o_ME = this.BSH.Main.ValidateMeText(this.G9CStr(xPos, "ME", ""));
                        // "alte" Stammpositionen kennen eine "spezielle" ME !!!
                        if (recPos.m_ME == 0)
                            recPos.o_ME = this.BSH.Main.ValidateMeText(this.G9CStr(xPos, "AME", ""));

                        recPos.o_MENGE = this.G9CStr(xPos, "ARTMENGE", "");
                        // The basis is read through CastLong, so it is a whole number before the
                        // switch below maps it.
                        dBasis = this.SYSTEM.CastLong(this.G9CStr(xPos, "PRBASIS", ""));
                        dBrutto = this.SYSTEM.CastDouble(this.G9CStr(xPos, "PRBRUTTO", ""));
                        dNetto = this.SYSTEM.CastDouble(this.G9CStr(xPos, "PRNETTO", ""));

                        // LIEFKENNZ and POSKENNZ only decide the alternative flag and the heading
                        // line further down.
                        cPosPrGr = UCase(this.G9CStr(xPos, "LIEFKENNZ", ""));
                        cLF = UCase(this.G9CStr(xPos, "POSKENNZ", "N"));

                        // Powers of ten map to the zero-based price-unit index: 10 gives 1, 100
                        // gives 2, and so on up to 10000, which gives 4. Both 0 and 1 give 0. In
                        // the default case, basis 5 with gross 20 and net 15 becomes gross 4 and
                        // net 3 with PE 0.
                        switch ((int)dBasis)
                        {
                            case 0:
                                recPos.o_PE = 0;
                                break;
                            case 1:
                                recPos.o_PE = 0;
                                break;
                            case 10:
                                recPos.o_PE = 1;
                                break;
                            case 100:
                                recPos.o_PE = 2;
                                break;
                            case 1000:
                                recPos.o_PE = 3;
                                break;
                            case 10000:
                                recPos.o_PE = 4;
                                break;
                            default:
                                recPos.o_PE = 0;
                                // Any basis other than a power of ten is turned into a per-unit
                                // price, and PE is set to 0.
                                dBrutto = dBrutto / dBasis;
                                dNetto = dNetto / dBasis;
                                break;
                        }
                        // Factor 1 is the fallback when no price-unit record exists. The lookup
                        // key is PE + 1 as two digits, e.g. PE 2 looks up "03", and the record's
                        // factor then replaces the 1.
                        dFaktor = 1;
                        if (recPE.FindFirst(this.SYSTEM.FormatLong(recPos.m_PE + 1, 2), 2))
                        {
                            dFaktor = this.SYSTEM.CastLong(recPE.m_Faktor);
                        }
                        if (dBrutto != 0)
                        {
                            // The discount is derived from the ratio of net to gross, e.g. gross
                            // 40 and net 30 give 25. If there is no gross price, net is used as
                            // gross with no discount.
                            dRab = 100 - 100 * (dNetto / dBrutto);
                        }
                        else
                        {
                            // Copying net into gross keeps both prices filled for a file that
                            // gives only a net price.
                            dBrutto = dNetto;
                            dRab = 0;
                        }

                        // A supplier flag of X or A, or any position flag other than N, marks the
                        // position as alternative. Nothing in this method clears the flag.
                        if ((cPosPrGr == "X") || (cPosPrGr == "A") || (cLF != "N"))
                        {
                            recPos.o_Alternativ = true;
                        }

                        // NETTO holds the line total, net unit price × quantity / price-unit
                        // factor, e.g. 12.00 × 5 / 10 = 6.00.
                        dNetto = this.SYSTEM.Round(dNetto * recPos.m_MENGE / dFaktor, 2);
                        // BRUTTO keeps the unit price as read (divided in the default case), while
                        // NETTO holds the line total just computed.
                        recPos.o_BRUTTO = dBrutto;
                        recPos.o_NETTO = dNetto;
                        recPos.o_RAB1 = dRab;
                        // Inserted before the text is saved, because SavePosText updates this
                        // record and keys the text lines by its order and position numbers.
                        recPos.Insert();

                        // The counter only moves after an insert, so the numbering has no gaps.
                        nLBNr = nLBNr + 1;

                        // Only supplier flag A adds the heading line. An X flag marks the position
                        // alternative without it.
                        if (cPosPrGr == "A")
                            cPosTxt = "- alternativ -";
                        else
                            cPosTxt = "";

                        // The text elements are joined in the order short text, long text, hint
                        // and comment, with CR LF only between non-empty parts. For example, an
                        // empty short text and a long text "x" give just "x", unless the
                        // alternative heading comes first.
                        cNext = this.G9CStr(xPos, "ARTKURZTEXT", "");
                        if (cNext != "")
                        {
                            if (cPosTxt != "")
                                cPosTxt = cPosTxt + cNewLine;
                            cPosTxt = cPosTxt + cNext;
                        }

                        cNext = this.G9CStr(xPos, "ARTLANGTEXT", "");
                        if (cNext != "")
                        {
                            if (cPosTxt != "")
                                cPosTxt = cPosTxt + cNewLine;
                            cPosTxt = cPosTxt + cNext;
                        }

                        cNext = this.G9CStr(xPos, "ARTHINWEIS", "");
                        if (cNext != "")
                        {
                            if (cPosTxt != "")
                                cPosTxt = cPosTxt + cNewLine;
                            cPosTxt = cPosTxt + cNext;
                        }

                        cNext = this.G9CStr(xPos, "ARTKOMM", "");
                        if (cNext != "")
                        {
                            if (cPosTxt != "")
                                cPosTxt = cPosTxt + cNewLine;
                            cPosTxt = cPosTxt + cNext;
                        }

                        // SavePosText wraps the joined text at 40 characters and rewrites TEXT1,
                        // TEXT2 and the text lines of this position.
                        SavePosText(recPos, cPosTxt);
                        break;
                    // BESTINFO is one of the BESTELLUNG children, so its text position gets
                    // whatever number its place in the file leads to.
                    case "BESTINFO":
                        cPosTxt = this.G9CStr(xPos, "BESTZUSTEXT", "");
                        if (cPosTxt != "")
                        {
                            // A non-empty additional order text becomes its own text-only position
                            // at the end of the numbering.
                            recPos.SeekTo(0);
                            // Only the order and position numbers are set. This text position
                            // carries no article, quantity or price.
                            recPos.o_NRHW = Vorlauf.m_NRHW;
                            recPos.o_POSNRHW = this.SYSTEM.FormatLong(nLBNr, 10);
                            recPos.Insert();

                            nLBNr = nLBNr + 1;
                            // A fixed heading line is placed before the additional order text.
                            SavePosText(recPos, "Bestellinformationen:" + cNewLine + cPosTxt);
                        }

                        break;
                }
            }
            // Stores the header values set above, including the mask, title count and status.
            Vorlauf.Update();
            this.WaitCount = this.WaitCount - 1;

            // Every completed run returns true.
            return true;
        }

        // sub G9CStr
        public string G9CStr(object xml, string cName, string cDefVal)
        {
            // Casts the COM argument and delegates.
            return private_G9CStr((saXmlHtmlParser.Xml.IsaXmlItem)xml, cName, cDefVal);
        }

        /// <summary>
        /// Reads the text of a child element by name, trims the right side, and falls back to
        /// cDefVal. The name is upper-cased first, path parts included, so "PrjInfo/Bez" is looked
        /// up as "PRJINFO/BEZ". A value made only of spaces trims to empty and also yields the
        /// default.
        /// </summary>
        private string private_G9CStr(saXmlHtmlParser.Xml.IsaXmlItem xml, string cName, string cDefVal)
        {
            saXmlHtmlParser.Xml.IsaXmlItem xItem;
            string cResult = "";

            xItem = xml.FindItemName(UCase(cName));
            cResult = "";
            if (!this.SYSTEM.IsEmpty(xItem))
            {
                // Data is converted with CStr before trimming, so a non-string value is read as
                // its text.
                cResult = RTrim(CStr(xItem.Data));
            }

            if (cResult == "")
                cResult = cDefVal;

            return cResult;
        }

        // sub G9Date
        public string G9Date(object xml, string cName, string cDefVal)
        {
            // Casts the COM argument and delegates.
            return private_G9Date((saXmlHtmlParser.Xml.IsaXmlItem)xml, cName, cDefVal);
        }

        /// <summary>
        /// Reads a value through G9CStr and normalises it with DateStr. An eight-character value is
        /// treated as DDMMYYYY and dotted to DD.MM.YYYY first. A value of any other length goes to
        /// DateStr as it is.
        /// </summary>
        private string private_G9Date(saXmlHtmlParser.Xml.IsaXmlItem xml, string cName, string cDefVal)
        {
            string cResult = "";

            cResult = this.G9CStr(xml, cName, cDefVal);
            if (Len(cResult) == 8)
            {
                cResult = Left(cResult, 2) + "." + SubStr(cResult, 3, 2) + "." + Right(cResult, 4);
            }
            return this.BSH.DateStr(cResult);
        }

        // sub GRead9x
        public craftsBase.Modules.CVbsDialogParameters GRead9x(string cName)
        {
            // Builds dialog parameters for the Bestellkopf page with a fresh XML item that will
            // hold the loaded file. The caller gets this object back and passes its m_XML to
            // GRead9xDoIt.
            craftsBase.Modules.CVbsDialogParameters oParams = new craftsBase.Modules.CVbsDialogParameters(this, "Bestellkopf")
            {
                m_XML = this.Create_XmlItem()
            };
            saXmlHtmlParser.Xml.IsaXmlItem xItem = oParams.m_XML;
            this.WaitCount = this.WaitCount + 1;
            // Positions the dialog's data record on the current order header.
            oParams.m_Data.SeekTo(Vorlauf.Recno);
            xItem.Name = "GAEB";
            // Loads the file into the item named GAEB, using the parser's GAEB file storage mode.
            xItem.Load(cName, saXmlHtmlParser.Xml.XmlStorageType.GaebFile);

            // Names and display flags are normalised before anything searches the tree.
            this.RekuGaebSyntax(xItem);
            // The counter is lowered before the checks and the dialog, so the early returns below
            // leave it balanced.
            this.WaitCount = this.WaitCount - 1;

            // A file without an order node ends with a message and null.
            if (this.SYSTEM.IsEmpty(xItem.FindItemName("BESTELLUNG")))
            {
                this.Confirm("", "Diese Datei enthält kein Object vom Typ 'Bestellung'.");
                return null;
            }

            // Shows the modal page with these parameters. m_Success then carries its outcome.
            this.BSH.RunModalPage(this.FormModule, 1124, oParams);

            if (oParams.m_Success)
            {
                // Even after a successful dialog the user must confirm overwriting. Any answer
                // other than Yes returns null, so ImportGaebFile does not call GRead9xDoIt.
                if ("Yes" == this.Confirm("YesNo", "Beleg mit GAEB-Daten überschreiben ?"))
                    return oParams;
            }
            return null;
        }

        // sub RekuGaebSyntax
        public bool RekuGaebSyntax(object xItem)
        {
            return private_RekuGaebSyntax((saXmlHtmlParser.Xml.IsaXmlItem)xItem);
        }

        /// <summary>
        /// Walks the tree depth first, upper-casing every name and setting display flags.
        /// BESTPOSITION nodes become collapsed records, BESTELLUNG is expanded with IsRecord left
        /// as it was, and all other nodes are neither. The first child is read before the rename,
        /// and each child is handled with its whole subtree before its next sibling.
        /// </summary>
        private bool private_RekuGaebSyntax(saXmlHtmlParser.Xml.IsaXmlItem xItem)
        {
            saXmlHtmlParser.Xml.IsaXmlItem xChild = xItem.FirstChild;
            xItem.Name = UCase(xItem.Name);
            switch (xItem.Name)
            {
                case "BESTPOSITION":
                    xItem.IsRecord = true;
                    xItem.Expanded = false;
                    break;
                case "BESTELLUNG":
                    xItem.Expanded = true;
                    break;
                default:
                    xItem.IsRecord = false;
                    xItem.Expanded = false;
                    break;
            }
            while (!this.SYSTEM.IsEmpty(xChild))
            {
                private_RekuGaebSyntax(xChild);
                xChild = xChild.NextSibling;
            }
            // Returns true in every case.
            return true;
        }

        // sub ImportGaebFile
        public bool ImportGaebFile(string cName, int nDP)
        {
            // Chains the dialog step and the write step: GRead9x loads the file and asks for
            // confirmation, then GRead9xDoIt overwrites the order. Returns false when the file has
            // no order, the dialog does not succeed, or the user declines; in those cases
            // GRead9xDoIt is not called.
            bool lResult = false;
            craftsBase.Modules.CVbsDialogParameters oParams = this.GRead9x(cName);
            if (!this.SYSTEM.IsEmpty(oParams))
            {
                // The loaded tree travels in m_XML, and GRead9xDoIt searches for BESTELLUNG below
                // its root.
                this.GRead9xDoIt(oParams.m_XML);
                lResult = true;
            }
            else
            {
                lResult = false;
            }
            return lResult;
        }

        // sub SaveToGaebFile
        public bool SaveToGaebFile(string cName, int nDP, object recAbruf)
        {
            // Wraps the COM record as a call-off record around its inner record. null stays null.
            return private_SaveToGaebFile(cName, nDP, recAbruf != null ? new craftsMgt.Database.CBestellAbruf(((saRecordLib.IsaRecord)recAbruf).innerRecord) : null);
        }

        /// <summary>
        /// Builds a GAEB tree from the header, the supplier address, the own address, an optional
        /// delivery address and the positions, then saves it to cName. From DP 94 on, prices and a
        /// net total are written, and each exported position's NETTO is recomputed and stored.
        /// Before it is updated, the header gets customer numbers if they are blank, KzGaeb, and a
        /// new status for DP 93 and 96.
        /// </summary>
        private bool private_SaveToGaebFile(string cName, int nDP, craftsMgt.Database.IBestellAbruf recAbruf)
        {
            craftsMgt.Database.IBestellpositionen recPos = this.Create_Bestellpositionen();
            craftsMgt.Database.IBestelltexte recTxt = this.Create_Bestelltexte();
            craftsMgt.Database.IAdressen recLief = this.Create_Adressen();
            craftsMgt.Database.IAnschriften recKunde = this.Create_Anschriften();
            craftsMgt.Database.IPreiseinheiten recPE = this.Create_Preiseinheiten();
            // Stays null unless a call-off export applies. IsPosGueltig treats null as "every
            // position counts".
            craftsMgt.Database.IBestellAbrufMengen recBME = null;

            saXmlHtmlParser.Xml.IsaXmlItem xRoot = this.Create_XmlItem();
            saXmlHtmlParser.Xml.IsaXmlItem xItem;
            saXmlHtmlParser.Xml.IsaXmlItem xBestellung, xInfo, xBestPosition, xBestLief;
            saXmlHtmlParser.Xml.IsaXmlItem xBestKunde, xBestLieferort, xPrjInfo, xGaebInfo, xAdresse;

            string cText = "";
            string cNewLine = "";

            double dPEi = 0;
            double dSum = 0;
            double dNetto = 0;
            double dFaktor = 0;
            bool lCalc = false;

            this.WaitCount = this.WaitCount + 1;

            // All multi-line values here are built with CR LF.
            cNewLine = CHR(13) + CHR(10);
            lCalc = false;
            dSum = 0;

            // Call-off quantities are used only for an order export (DP 96) of an existing
            // call-off.
            if ((nDP == 96) && (recAbruf.Recno > 0))
            {
                // A separate call-off quantity record, which IsPosGueltig searches for each
                // position.
                recBME = this.Create_BestellAbrufMengen();
            }

            // search verkaeufer     
            recKunde.CurrentKey = 0;
            // Reads the address record with key "01" under key 0. Its name, street, postcode,
            // place, phone and fax fill the BestKunde address.
            recKunde.FindFirst("01", 2);

            recLief.CurrentKey = 5;
            // Finds the supplier under key 5 by " 3" plus the two-character supplier code, four
            // characters in all. The same record later fills BestLieferant.
            recLief.FindFirst(" 3" + KeyStr(Vorlauf.m_LKZ, 2), 4);

            if (Vorlauf.m_KDNRHW == "")
            {
                // Blank customer numbers are taken from the supplier record in upper case and are
                // stored with the header update at the end.
                Vorlauf.o_KDNRHW = UCase(recLief.m_LiefKdNrD);
            }

            if (Vorlauf.m_KDNRGH == "")
            {
                Vorlauf.o_KDNRGH = UCase(recLief.m_DESTDEBNR);
            }

            // The header keeps the phase it was last exported with.
            Vorlauf.o_KzGaeb = nDP;

            // Only phases 93 and 96 change the status. Other phases keep it.
            switch (nDP)
            {
                case 93:
                    Vorlauf.o_STATUS = "AN";
                    break;
                case 96:
                    Vorlauf.o_STATUS = "BE";
                    break;
            }

            // make GAEB string
            xRoot.Name = "GAEB";
            // The root and every element below it are built with AddGaebStruct and AddGaebValue,
            // so each value becomes an attribute of its section.
            xRoot.IsRecord = true;
            xRoot.Expanded = true;

            // The GAEBInfo block is fixed text, except for the date, which comes from
            // DateStr("H").
            xGaebInfo = this.AddGaebStruct(xRoot, "GAEBInfo");
            this.AddGaebValue(xGaebInfo, "Version", "1.0");
            this.AddGaebValue(xGaebInfo, "VersMon", "11");
            this.AddGaebValue(xGaebInfo, "VersJahr", "1999");
            this.AddGaebValue(xGaebInfo, "Datum", this.BSH.DateStr("H"));
            this.AddGaebValue(xGaebInfo, "Uhrzeit", "06:00");
            this.AddGaebValue(xGaebInfo, "ProgSystem", "OBDEDEX Handwerk");
            this.AddGaebValue(xGaebInfo, "ProgName", "OBDEDEX Handwerk 3.3");
            this.AddGaebValue(xGaebInfo, "Zertifikat", "N");
            this.AddGaebValue(xGaebInfo, "Zeichensatz", "ANSI");

            xPrjInfo = this.AddGaebStruct(xRoot, "PrjInfo");
            xBestellung = this.AddGaebStruct(xRoot, "Bestellung");
            // DP is written with two digits.
            this.AddGaebValue(xBestellung, "DP", this.SYSTEM.FormatLong(nDP, 2));

            xInfo = this.AddGaebStruct(xBestellung, "BestInfo");
            xBestLief = this.AddGaebStruct(xBestellung, "BestLieferant");
            xBestKunde = this.AddGaebStruct(xBestellung, "BestKunde");

            // BestLieferort is created only when the header has a delivery address number. The
            // delivery address block later depends on it being non-null.
            xBestLieferort = null;

            if (Vorlauf.m_LADRNR != "")
            {
                xBestLieferort = this.AddGaebStruct(xBestellung, "BestLieferort");
            }

            // An extra underscore-named section carries the OZ mask, project, supplier code and
            // delivery address number next to the standard sections.
            xItem = this.AddGaebStruct(xRoot, "_BEDAVinfo");
            this.AddGaebValue(xItem, "_OZMaske", Vorlauf.m_OZMaske);
            this.AddGaebValue(xItem, "_PrjNr", Vorlauf.m_PRJNR);
            this.AddGaebValue(xItem, "_Lkz", Vorlauf.m_LKZ);
            this.AddGaebValue(xItem, "_LAdrNr", Vorlauf.m_LADRNR);

            this.AddGaebValue(xInfo, "AnfrArt", Vorlauf.m_AnfrArt);
            this.AddGaebValue(xInfo, "AnfrNrKunde", Vorlauf.m_NRHW);
            this.AddGaebValue(xInfo, "AngebNrLief", Vorlauf.m_NRGH);
            // An order number is added only from DP 96 upward.
            if (nDP >= 96)
            {
                this.AddGaebValue(xInfo, "BestNr", Vorlauf.m_NRHW);
            }
            // A call-off export uses the call-off's date instead of the header's delivery date.
            if ((nDP == 96) && (recAbruf.Recno > 0))
                this.AddGaebValue(xInfo, "LiefDatum", recAbruf.m_Datum);
            else
                this.AddGaebValue(xInfo, "LiefDatum", Vorlauf.m_TERMIN);

            this.AddGaebValue(xInfo, "VersArt", Vorlauf.m_VersArt);
            this.AddGaebValue(xInfo, "Wae", Vorlauf.m_WAEHR);

            // All four info lines are written, empty ones included, each preceded by CR LF, with a
            // final CR LF at the end. SaveToBeleg, by contrast, skips empty lines.
            cText = cNewLine + Vorlauf.m_INFO1;
            cText = cText + cNewLine + Vorlauf.m_INFO2;
            cText = cText + cNewLine + Vorlauf.m_INFO3;
            cText = cText + cNewLine + Vorlauf.m_INFO4;
            cText = cText + cNewLine;
            this.AddGaebValue(xInfo, "BestZusText", cText);

            this.AddGaebValue(xInfo, "AbgabeDatum", Vorlauf.m_AbgabeDatum);
            this.AddGaebValue(xPrjInfo, "Name", Vorlauf.m_PRJNR);
            this.AddGaebValue(xPrjInfo, "Bez", Vorlauf.m_BETREFF);
            this.AddGaebValue(xPrjInfo, "Wae", Vorlauf.m_WAEHR);

            this.AddGaebValue(xBestLief, "IDNr", Vorlauf.m_KDNRGH);
            this.AddGaebValue(xBestLief, "ILN", Vorlauf.m_LKZ);

            xAdresse = this.AddGaebStruct(xBestLief, "Adresse");
            this.AddGaebValue(xAdresse, "Name1", recLief.m_Name1);
            this.AddGaebValue(xAdresse, "Name2", recLief.m_Name2);
            this.AddGaebValue(xAdresse, "Strasse", recLief.m_Strasse);
            // The supplier postcode is padded or cut to 8 characters. The customer postcode below
            // is the first 5 characters of the combined PlzOrt field.
            this.AddGaebValue(xAdresse, "PLZ", KeyStr(recLief.m_Plz, 8));
            this.AddGaebValue(xAdresse, "Ort", recLief.m_Ort);
            this.AddGaebValue(xAdresse, "UStIdent", recLief.m_UstId1);

            this.AddGaebValue(xBestKunde, "IDNr", Vorlauf.m_KDNRHW);
            xAdresse = this.AddGaebStruct(xBestKunde, "Adresse");
            this.AddGaebValue(xAdresse, "Name1", recKunde.m_Name1);
            this.AddGaebValue(xAdresse, "Name2", recKunde.m_Name2);
            this.AddGaebValue(xAdresse, "Strasse", recKunde.m_Strasse);
            this.AddGaebValue(xAdresse, "PLZ", KeyStr(recKunde.m_PlzOrt, 5));
            // The place is the part of PlzOrt after the postcode: the field is brought to 30
            // characters, and its last 25, positions 6 to 30, are trimmed on both sides.
            this.AddGaebValue(xAdresse, "Ort", LTrim(RTrim(Right(KeyStr(recKunde.m_PlzOrt, 30), 25))));
            this.AddGaebValue(xAdresse, "AnsprPartner", Vorlauf.m_BEARB);
            this.AddGaebValue(xAdresse, "Telefon", recKunde.m_Telefon);
            this.AddGaebValue(xAdresse, "Fax", recKunde.m_FaxNr);
            // E-mail, VAT id and tax number come from program options rather than from the address
            // record.
            this.AddGaebValue(xAdresse, "Email", this.BSH.GetFs99OptString(7110));
            this.AddGaebValue(xAdresse, "UStIdent", this.BSH.GetFs99OptString(6112));
            this.AddGaebValue(xAdresse, "_SteuerNr", this.BSH.GetFs99OptString(6110));

            if (!this.SYSTEM.IsEmpty(xBestLieferort))
            {
                // recLief is reused with key 0 to load the delivery address by its 15-character
                // number. The supplier data it held has already been written.
                recLief.CurrentKey = 0;
                recLief.FindFirst(KeyStr(Vorlauf.m_LADRNR, 15), 15);

                this.AddGaebValue(xBestLieferort, "IDNr", Vorlauf.m_LADRNR);
                xAdresse = this.AddGaebStruct(xBestLieferort, "Adresse");
                this.AddGaebValue(xAdresse, "Name1", recLief.m_Name1);
                this.AddGaebValue(xAdresse, "Name2", recLief.m_Name2);
                this.AddGaebValue(xAdresse, "Strasse", recLief.m_Strasse);
                this.AddGaebValue(xAdresse, "PLZ", KeyStr(recLief.m_Plz, 8));
                this.AddGaebValue(xAdresse, "Ort", recLief.m_Ort);
                this.AddGaebValue(xAdresse, "Telefon", recLief.m_Telefon1);
                this.AddGaebValue(xAdresse, "Fax", recLief.m_FaxNummer);
                this.AddGaebValue(xAdresse, "UStIdent", recLief.m_UstId1);
            }

            // position files 
            recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15);
            // The supplier's numbering is used only when the first position already carries one in
            // an order or confirmation.
            if ((nDP >= 96) && (this.SYSTEM.CastLong(recPos.m_POSNRGH) > 0))
                lCalc = true;

            // Walks the order's positions in key order. GoNext at the end runs for valid and
            // invalid positions alike.
            while (recPos.Recno > 0 && (recPos.m_NRHW == Vorlauf.m_NRHW))
            {
                // Without call-off quantities every position is exported. Otherwise only positions
                // that have a quantity row in the given call-off are exported.
                if (this.IsPosGueltig(recPos, recBME, recAbruf))
                {
                    // The exported quantity is the call-off's when a call-off is active, and the
                    // position's own otherwise.
                    if (!this.SYSTEM.IsEmpty(recBME))
                        dPEi = recBME.m_MENGE;
                    else
                        dPEi = recPos.m_MENGE;

                    xBestPosition = this.AddGaebStruct(xBestellung, "BestPosition");

                    // lCalc, decided once from the first position, selects the supplier's or the
                    // own running number for every position.
                    if (lCalc)
                    {
                        this.AddGaebValue(xBestPosition, "LfdNr", LTrim(recPos.m_POSNRGH));
                    }
                    else
                    {
                        this.AddGaebValue(xBestPosition, "LfdNr", LTrim(recPos.m_POSNRHW));
                    }
                    // PosKennZ is always N, so reimporting these positions does not mark them
                    // alternative through that flag.
                    this.AddGaebValue(xBestPosition, "PosKennZ", "N");
                    // CalcGaebOz turns the dotted LVNR back into the fixed-width OZ defined by the
                    // header's mask.
                    this.AddGaebValue(xBestPosition, "OZ", this.CalcGaebOz(recPos.m_LVNR));

                    this.AddGaebValue(xBestPosition, "ArtNrID", recPos.m_ARTNRHWP);
                    this.AddGaebValue(xBestPosition, "ArtNr", recPos.m_ARTNR);
                    // The quantity is written with three decimals and left-trimmed.
                    this.AddGaebValue(xBestPosition, "ArtMenge", LTrim(this.SYSTEM.FormatDouble(dPEi, 12, 3)));
                    // The unit text is padded or cut to four characters and then right-trimmed, so
                    // at most four characters are written.
                    this.AddGaebValue(xBestPosition, "ME", RTrim(KeyStr(this.BSH.Main.GetMeText(recPos.m_ME), 4)));
                    // A non-empty TEXT2 is added as its own line in the short text. Both variants
                    // are framed by CR LF.
                    if (recPos.m_TEXT2 != "")
                    {
                        this.AddGaebValue(xBestPosition, "ArtKurzText", cNewLine + recPos.m_TEXT1 + cNewLine + recPos.m_TEXT2 + cNewLine);
                    }
                    else
                    {
                        this.AddGaebValue(xBestPosition, "ArtKurzText", cNewLine + recPos.m_TEXT1 + cNewLine);
                    }

                    // Text lines are keyed by the 15-character order number plus the 10-character
                    // position number, 25 characters in all. They are gathered in key order into
                    // ArtHinweis, each followed by CR LF. A position without text lines gets no
                    // ArtHinweis.
                    if (recTxt.FindFirst(KeyStr(recPos.m_NRHW, 15) +
                       KeyStr(recPos.m_POSNRHW, 10), 25))
                    {
                        cText = cNewLine;
                        while (recTxt.Recno > 0 &&
                              (recTxt.m_NRHW == recPos.m_NRHW) &&
                              (recTxt.m_POSNRHW == recPos.m_POSNRHW))
                        {
                            cText = cText + recTxt.m_TEXT + cNewLine;
                            recTxt.GoNext();
                        }
                        this.AddGaebValue(xBestPosition, "ArtHinweis", cText);
                    }

                    // Prices are exported from DP 94 onward; requests (DP 93) carry none.
                    if (nDP > 93)
                    {
                        // Net unit price: the gross price reduced by each discount in turn and
                        // rounded to two decimals. For example, gross 40 with discounts 25 and 0
                        // gives 30.00.
                        dNetto = recPos.m_BRUTTO;
                        if (recPos.m_RAB1 != 0)
                        {
                            dNetto = dNetto - dNetto * recPos.m_RAB1 / 100;
                        }
                        if (recPos.m_RAB2 != 0)
                        {
                            dNetto = dNetto - dNetto * recPos.m_RAB2 / 100;
                        }
                        dNetto = this.SYSTEM.Round(dNetto, 2);

                        // The price-unit factor comes from the table by PE + 1, defaulting to 1.
                        // It is also written out as PrBasis.
                        dFaktor = 1;
                        if (recPE.FindFirst(this.SYSTEM.FormatLong(recPos.m_PE + 1, 2), 2))
                        {
                            dFaktor = this.SYSTEM.CastLong(recPE.m_Faktor);
                        }

                        // Gross is written as stored. Net is the unit price derived here, not the
                        // stored NETTO, which is a line total.
                        this.AddGaebValue(xBestPosition, "PrBrutto", LTrim(this.SYSTEM.FormatDouble(recPos.m_BRUTTO, 12, 2)));
                        this.AddGaebValue(xBestPosition, "PrNetto", LTrim(this.SYSTEM.FormatDouble(dNetto, 12, 2)));
                        this.AddGaebValue(xBestPosition, "PrBasis", LTrim(this.SYSTEM.FormatLong(dFaktor, 8)));
                        this.AddGaebValue(xBestPosition, "AME", RTrim(KeyStr(this.BSH.Main.GetMeText(recPos.m_ME), 4)));

                        // The total uses the call-off quantity, whereas the stored NETTO below
                        // uses the position's own quantity.
                        dSum = this.SYSTEM.Round(dSum + this.SYSTEM.Round(dNetto * dPEi / dFaktor, 2), 2);

                        // The position's line total is rebuilt from the same net unit price,
                        // replacing what NETTO held before.
                        dNetto = this.SYSTEM.Round(dNetto * recPos.m_MENGE / dFaktor, 2);

                        recPos.o_NETTO = dNetto;
                        // The export writes back to the database: every priced position is
                        // updated.
                        recPos.Update();
                    }
                }
                recPos.GoNext();
            }

            // The net total line is added only when prices were exported.
            if (nDP > 93)
            {
                xItem = this.AddGaebStruct(xRoot, "ZusText");
                cText = "Summe Netto " +
                       LTrim(this.SYSTEM.FormatDouble(dSum, 12, 2)) +
                       " " +
                       Vorlauf.m_WAEHR;
                // The total is framed by CR LF like the other multi-line values.
                this.AddGaebValue(xItem, "Text", cNewLine + cText + cNewLine);
            }

            xItem = null; xGaebInfo = null;
            xPrjInfo = null; xBestellung = null;
            xInfo = null; xBestLief = null;
            xBestKunde = null; xBestLieferort = null;

            this.WaitCount = this.WaitCount - 1;
            // Saves the header changes made above before the file is written.
            Vorlauf.Update();
            // Writes the tree in the parser's GAEB file form.
            xRoot.Save(cName, saXmlHtmlParser.Xml.XmlStorageType.GaebFile);

            // Once the file is saved, the children of the built tree are removed.
            xRoot.RemoveChilds();
            xRoot = null;

            // Tells the user the output is complete and returns true.
            this.Confirm("", "Ausgabe O.K.");
            return true;
        }

        // sub IsPosGueltig
        public bool IsPosGueltig(object recPos, object recMenge, object recAbruf)
        {
            // Each record argument is wrapped around its inner record, with null staying null, and
            // the private version then decides.
            return private_IsPosGueltig(recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null,
                                        recMenge != null ? new craftsMgt.Database.CBestellAbrufMengen(((saRecordLib.IsaRecord)recMenge).innerRecord) : null,
                                        recAbruf != null ? new craftsMgt.Database.CBestellAbruf(((saRecordLib.IsaRecord)recAbruf).innerRecord) : null);
        }

        /// <summary>
        /// Decides whether a position takes part in a call-off export. With no quantity record,
        /// every position counts. Otherwise key 1 is searched with the order number (15), the
        /// position number (10) and the call-off's running number as 8 digits, 33 characters in
        /// all. The position counts only if such a row exists; the quantity itself is not checked
        /// here.
        /// </summary>
        private bool private_IsPosGueltig(craftsMgt.Database.IBestellpositionen recPos, craftsMgt.Database.IBestellAbrufMengen recMenge, craftsMgt.Database.IBestellAbruf recAbruf)
        {
            bool lResult = false;

            if (this.SYSTEM.IsEmpty(recMenge))
            {
                lResult = true;
                return lResult;
            }

            recMenge.CurrentKey = 1;
            if (recMenge.FindFirst(KeyStr(recPos.m_NRHW, 15) +
                                   KeyStr(recPos.m_POSNRHW, 10) +
                                   this.SYSTEM.FormatLong(recAbruf.m_LfdNr, 8), 33))
            {
                lResult = true;
            }
            else
            {
                lResult = false;
            }
            return lResult;
        }

        // sub AddGaebStruct
        public saXmlHtmlParser.Xml.IsaXmlItem AddGaebStruct(object xParent, string cName)
        {
            // Casts the COM argument and delegates.
            return private_AddGaebStruct((saXmlHtmlParser.Xml.IsaXmlItem)xParent, cName);
        }

        /// <summary>
        /// Adds a named child section and returns it, so values and further sections can be added
        /// below it.
        /// </summary>
        private saXmlHtmlParser.Xml.IsaXmlItem private_AddGaebStruct(saXmlHtmlParser.Xml.IsaXmlItem xParent, string cName)
        {
            return xParent.AddStructure(cName);
        }

        // sub AddGaebValue
        public void AddGaebValue(object xParent, string cName, string cContent)
        {
            private_AddGaebValue((saXmlHtmlParser.Xml.IsaXmlItem)xParent, cName, cContent);
        }

        /// <summary>
        /// Values are stored as attributes of the parent named cName, not as child elements.
        /// </summary>
        private void private_AddGaebValue(saXmlHtmlParser.Xml.IsaXmlItem xParent, string cName, string cContent)
        {
            xParent.SetAttribute(cName, cContent);
        }

        // sub CalcLvOz
        public string CalcLvOz(string cLVNR)
        {
            // Turns a stored LVNR into dotted form, and returns empty for empty input. The LVNR is
            // first brought to 18 characters. If it already contains a comma, dot or slash, those
            // become dots and the result is returned right-trimmed. Otherwise the header's OZ mask
            // splits it into levels. A mask that is not "#" followed by at least one digit leaves
            // the LVNR unchanged apart from trimming.
            bool fTrenn = false;
            string cRes = "";
            string cPosNr = "";
            string cPosNrMaske = "";
            string cVal = "";
            string cNext = "";
            int nLen = 0;
            int nPos = 0;
            int nAnz = 0;

            if (cLVNR == "") return "";

            // replace ,/ with .
            cPosNr = KeyStr(cLVNR, 18);
            cRes = "";
            fTrenn = false;
            for (nPos = 1; nPos <= 18; nPos++)
            {
                cNext = SubStr(cPosNr, nPos, 1);
                // Any existing separator ",", "." or "/" is normalised to "." and used as is,
                // without applying the mask.
                if (cNext == "," || cNext == "." || cNext == "/")
                {
                    cNext = ".";
                    fTrenn = true;
                }
                cRes = cRes + cNext;
            }
            // Text that already has separators is not split again, so calling this on a converted
            // value returns it unchanged.
            if (fTrenn == true)
            {
                return RTrim(cRes);
            }
            // use mask
            cPosNrMaske = Vorlauf.m_OZMaske;
            if (Len(cPosNrMaske) > 1 && SubStr(cPosNrMaske, 1, 1) == "#")
            {
                // The result is rebuilt from scratch, discarding the copy made by the separator
                // scan.
                cRes = "";
                nPos = 1;
                for (nAnz = 2; nAnz <= Len(cPosNrMaske); nAnz++)
                {
                    // Each mask digit takes that many characters of the padded LVNR as one level,
                    // e.g. "01002" with "#23" gives "01.002". Empty parts are skipped and trailing
                    // dots are cut.
                    nLen = this.SYSTEM.CastLong(SubStr(cPosNrMaske, nAnz, 1));
                    // A width digit that casts to 0 is skipped without consuming characters.
                    if (nLen > 0)
                    {
                        cVal = SubStr(cPosNr, nPos, nLen);
                        if (cVal != "")
                        {
                            if (cRes != "")
                            {
                                cRes = cRes + ".";
                            }
                            cRes = cRes + cVal;
                        }
                        // The read position moves by the full width even when the slice is empty,
                        // so later levels stay aligned to the mask.
                        nPos = nPos + nLen;
                    }
                }
                while (Len(cRes) > 1 && Right(cRes, 1) == ".")
                    cRes = Left(cRes, Len(cRes) - 1);
            }

            // A lone dot counts as no number.
            if (cRes == ".")
                cRes = "";

            return RTrim(cRes);
        }

        // sub CalcGaebOz
        public string CalcGaebOz(string cLVNR)
        {
            // Builds the GAEB OZ from a stored LVNR. CalcLvOz first gives the dotted form. Each
            // level, taken by index from the dot-separated parts, is then right-aligned to its
            // mask width and appended, e.g. "01.002" with mask "#23" gives "01" and "002", joined
            // as "01002". A mask shorter than two characters, or one not starting with "#", gives
            // an empty OZ.
            string cRes = "";
            string cPos = "";
            string cOzMaske = "";
            string cLen = "";
            int nLen = 0;
            int nAnz = 0;
            int nDetail = 0;

            cOzMaske = Vorlauf.m_OZMaske;
            cPos = CalcLvOz(cLVNR);
            cRes = "";
            nLen = Len(cOzMaske) - 1;
            // A mask without a leading "#" and at least one width digit yields an empty OZ.
            if (nLen <= 0)
                return cRes;

            if (SubStr(cOzMaske, 1, 1) != "#")
                return cRes;

            for (nAnz = 1; nAnz <= nLen; nAnz++)
            {
                // Each dot-separated level is right-aligned to its width from the mask and the
                // levels are joined without separators. This is the inverse of CalcLvOz.
                cLen = RTrim(LTrim(this.SYSTEM.Token(cPos, nAnz - 1, ASC("."))));
                nDetail = this.SYSTEM.CastLong(SubStr(cOzMaske, nAnz + 1, 1));
                // Only widths 1 to 9 contribute. A digit that casts to 0 drops that level from the
                // OZ.
                if ((nDetail > 0) && (nDetail <= 9))
                {
                    // KeyStrR right-aligns the level to exactly nDetail characters.
                    cRes = cRes + KeyStrR(cLen, nDetail);
                }
            }

            return RTrim(cRes);
        }

        // sub OzMaskeAnwenden
        public void OzMaskeAnwenden()
        {
            // Rewrites the LVNR of every position in the current order into dotted form according
            // to the current mask. Running it again leaves the values as they are, because
            // CalcLvOz returns values with dots unchanged.
            craftsMgt.Database.IBestellpositionen recPos = this.Create_Bestellpositionen();

            this.WaitCount = this.WaitCount + 1;
            recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15);
            while (recPos.Recno > 0 && (recPos.m_NRHW == Vorlauf.m_NRHW))
            {
                recPos.o_LVNR = CalcLvOz2(recPos.m_LVNR);
                // Each position is updated as soon as it is converted.
                recPos.Update();
                recPos.GoNext();
            }
            this.WaitCount = this.WaitCount - 1;
        }

        // sub CalcLvOz2
        private string CalcLvOz2(string cPosNr)
        {
            // Calls CalcLvOz, then removes trailing dots and any spaces before them, stopping at
            // the first other last character. A one-character result is returned as it is.
            string cResult = "";
            cResult = this.CalcLvOz(cPosNr);

            // Trailing dots left by empty levels are stripped, but a single character is kept.
            while (Len(cResult) > 1)
            {
                if (Right(cResult, 1) != ".")
                    return cResult;

                cResult = RTrim(Left(cResult, Len(cResult) - 1));
            }

            return cResult;
        }

        // sub SaveToBeleg
        public bool SaveToBeleg(object BVorlauf)
        {
            // Wraps the COM record as a document header around its inner record. null stays null.
            return private_SaveToBeleg(BVorlauf != null ? new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)BVorlauf).innerRecord) : null);
        }

        /// <summary>
        /// Transfers the order into an existing document. Header flags are set on BVorlauf, the
        /// document is opened, and the info lines become its intro text. A top title "Positionen
        /// aus UGL" then receives one title or position per order position, in key order. Sums are
        /// refreshed, and the document is saved and closed. Returns false only when the document
        /// cannot be opened, after the header flags were already stored.
        /// </summary>
        private bool private_SaveToBeleg(craftsMgt.Database.IBelege BVorlauf)
        {
            Beleg_vbs mpBeleg;
            craftsMgt.craftsMgtTextML mpText;
            craftsMgt.Database.IBestellpositionen recPos;

            string cLF = "";
            string cOz = "";
            double dBrutto = 0;
            double dNetto = 0;

            mpBeleg = new Beleg_vbs(this.FormModule);
            mpText = this.Create_TextML();
            recPos = this.Create_Bestellpositionen();

            cLF = CHR(13) + CHR(10);

            var eurof = BVorlauf.m_KURSZUEURO / this.BSH.Eurokurs(Vorlauf.m_WAEHR);

            // The header settings are written and stored before the document is opened.
            BVorlauf.o_TITEL = true;
            // The document gets a fixed five-level dotted mask, independent of the order's OZ
            // mask, which is handed over separately as GaebOz below.
            BVorlauf.o_OZMASKE = "1.1.1.1.1";
            BVorlauf.o_BETREFF1 = Vorlauf.m_BETREFF;
            BVorlauf.o_FREMDPROJ = true;
            BVorlauf.o_GAEBNAME = Vorlauf.m_NRHW;
            BVorlauf.Update();

            // Opening uses the project, document type and document number of BVorlauf.
            if (!mpBeleg.Open(BVorlauf.m_PRJNR, BVorlauf.m_BELEGART, BVorlauf.m_BELEGNR))
            {
                this.Confirm("", "Der Beleg konnte nicht geöffnet werden.");
                return false;
            }

            // Raised only after the open succeeded, so the early return above leaves the counter
            // unchanged.
            this.WaitCount = this.WaitCount + 1;

            // A stored mask must begin with "#"; otherwise a two-level "#24" mask is used.
            if (KeyStr(Vorlauf.m_OZMaske, 1) == "#")
            {
                mpBeleg.VorlaufEx.m_GaebOz = Vorlauf.m_OZMaske;
            }
            else
            {
                mpBeleg.VorlaufEx.m_GaebOz = "#24";
            }

            // Untertitel definieren
            if (Vorlauf.m_nTitel > 1)
            {
                // The top title level is the one the document itself creates, so only the
                // remaining levels become subtitles.
                mpBeleg.VorlaufEx.m_Untertitel = Vorlauf.m_nTitel - 1;
            }

            // Vortext 
            mpText.Text = "";
            // Only non-empty info lines go into the intro text, each followed by CR LF.
            if (Vorlauf.m_INFO1 != "")
                mpText.Text = mpText.Text + Vorlauf.m_INFO1 + cLF;
            if (Vorlauf.m_INFO2 != "")
                mpText.Text = mpText.Text + Vorlauf.m_INFO2 + cLF;
            if (Vorlauf.m_INFO3 != "")
                mpText.Text = mpText.Text + Vorlauf.m_INFO3 + cLF;
            if (Vorlauf.m_INFO4 != "")
                mpText.Text = mpText.Text + Vorlauf.m_INFO4 + cLF;

            // The intro position gets the first text line as its short text and the whole text as
            // its position text.
            mpBeleg.GotoVortext();
            mpBeleg.CurrPos().Data().m_Ktxt1 = mpText.Line(0);
            // Saved is cleared before each Update, as for every position written in this method.
            mpBeleg.CurrPos().Data().m_Saved = false;
            mpBeleg.CurrPos().Data().Update();
            mpBeleg.SetPosTextA(mpBeleg.CurrPos(), mpText.Text);

            // Going to the root first places the new title at the top level, and the positions
            // follow below it.
            mpBeleg.GotoRoot();

            mpBeleg.CreateTitel();
            mpBeleg.CurrPos().Data().m_Ktxt1 = "Positionen aus UGL";
            mpBeleg.CurrPos().Data().m_Saved = false;
            mpBeleg.CurrPos().Data().Update();

            // Positionen holen
            recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15);
            cOz = BVorlauf.m_OZMASKE;

            while (recPos.Recno > 0 && (recPos.m_NRHW == Vorlauf.m_NRHW))
            {
                // An article number of exactly TITEL produces a title with the dotted OZ as number
                // and TEXT1 as text. All other positions become ordinary positions.
                if (recPos.m_ARTNR == "TITEL")
                {
                    mpBeleg.CreateTitel();
                    mpBeleg.CurrPos().Data().m_PosNr = this.CalcLvOz(recPos.m_LVNR);
                    mpBeleg.CurrPos().Data().m_Ktxt1 = recPos.m_TEXT1;
                }
                else
                {
                    mpBeleg.CreatePosition();
                    // Purchase net per unit: discounts applied one after the other and rounded,
                    // e.g. gross 100 with discounts 10 and 5 gives 85.50.
                    dNetto = this.SYSTEM.Round(recPos.m_BRUTTO * (1 - recPos.m_RAB1 / 100) * (1 - recPos.m_RAB2 / 100), 2);
                    // The selling material price is the net purchase price per unit plus the
                    // position's material markup.
                    dBrutto = dNetto / this.PeFaktor(recPos) * (1 + mpBeleg.CurrPos().Data().m_AufMat / 100);

                    // Example for the selling price computed above: 85.50 with factor 1 and a 20
                    // percent markup gives 102.60.
                    mpBeleg.CurrPos().Data().m_PosNr = this.CalcLvOz(recPos.m_LVNR);
                    mpBeleg.CurrPos().Data().m_ArtNr = recPos.m_ARTNRHWP;
                    mpBeleg.CurrPos().Data().m_KzDrk1 = 1;
                    mpBeleg.CurrPos().Data().m_Ktxt1 = recPos.m_TEXT1;
                    mpBeleg.CurrPos().Data().m_Ktxt3 = recPos.m_TEXT2;
                    // The full text, meaning TEXT1, TEXT2 and all text lines joined by CR LF,
                    // becomes the position text.
                    mpBeleg.SetPosTextA(mpBeleg.CurrPos(), GetPosText(recPos));
                    // The document stores the price unit one-based with two digits, e.g. PE 0
                    // becomes "01".
                    mpBeleg.CurrPos().Data().m_Pe = this.SYSTEM.FormatLong(recPos.m_PE + 1, 2);
                    mpBeleg.CurrPos().Data().m_Menge = recPos.m_MENGE;
                    mpBeleg.CurrPos().Data().m_Me = this.BSH.Main.GetMeText(recPos.m_ME);
                    mpBeleg.CurrPos().Data().m_Brutto = recPos.m_BRUTTO;
                    mpBeleg.CurrPos().Data().m_Rab1 = recPos.m_RAB1;
                    mpBeleg.CurrPos().Data().m_Rab2 = recPos.m_RAB2;
                    mpBeleg.CurrPos().Data().m_EkMat = dNetto;
                    mpBeleg.CurrPos().Data().m_VkMat = dBrutto;
                    // Alternative positions stay alternative in the document.
                    mpBeleg.CurrPos().Data().m_Alternativ = recPos.m_Alternativ;
                }
                mpBeleg.CurrPos().Data().m_Saved = false;
                mpBeleg.CurrPos().Data().Update();

                cOz = IncString(cOz);
                recPos.GoNext();
            }
            // Totals are recalculated before saving, so the stored document matches its positions.
            mpBeleg.SummenAktuell();
            mpBeleg.Save();
            mpBeleg.Close();
            this.WaitCount = this.WaitCount - 1;

            return true;
        }

        // sub ImportUGLFile
        public bool ImportUGLFile(string cName, bool bAppendOnly)
        {
            string cGarbage = "";
            craftsMgt.saScriptLib.IsaTextFile fOut = this.Create_TextFile();

            // The header line is read and checked first. An unsupported version, or a file without
            // KOP, ends the import before any position is touched. Passing false keeps the current
            // order number.
            if (this.LoadKopfFromUglFile(cName, Vorlauf, false) == false)
            {
                return false;
            }

            // UGL files are read in the OEM code page, matching how they are written.
            fOut.OEMCode = true;
            fOut.FileName = cName;
            // A file that cannot be opened returns false.
            if (!fOut.Open(false))
            {
                return false;
            }

            this.WaitCount = this.WaitCount + 1;
            // The header line is consumed here, so the loop in ImportUGL_Version starts at the
            // first position line.
            cGarbage = fOut.NextLine;

            // The format version sits at column 117 of the header line, which is read again here
            // to choose the field layout.
            bool lResult = this.ImportUGL_Version(fOut, SubStr(cGarbage, 117, 5), bAppendOnly);

            // Closed after ImportUGL_Version has read up to the end or the first short line.
            fOut.Close();
            this.WaitCount = this.WaitCount - 1;

            return lResult;
        }

        // sub LoadKopfFromUglFile
        public bool LoadKopfFromUglFile(string cName, object recKopf, bool bNrHW)
        {
            // Wraps the COM record as an order header around its inner record. null stays null.
            return private_LoadKopfFromUglFile(cName, recKopf != null ? new craftsMgt.Database.CBestellungen(((saRecordLib.IsaRecord)recKopf).innerRecord) : null, bNrHW);
        }

        /// <summary>
        /// Parses the KOP header line into recKopf. Only the first line is read, padded to 200
        /// characters so every column exists. The 1-based columns are: customer numbers at 4 and
        /// 14, status 24, order number 26, subject 41, supplier offer number 91, delivery date 106,
        /// currency 114, version 117, clerk 122 and, for 04.00, date 162. This matches what
        /// SaveToUglFile writes. Fields are set through o_ members without an Update.
        /// </summary>
        private bool private_LoadKopfFromUglFile(string cName, craftsMgt.Database.IBestellungen recKopf, bool bNrHW)
        {
            craftsMgt.saScriptLib.IsaTextFile fIn;
            string cLine = "";
            string cVersion = "";
            string cDate = "";
            string cErr = "";

            fIn = this.Create_TextFile();
            fIn.OEMCode = true;
            fIn.FileName = cName;
            if (!fIn.Open(false))
            {
                return false;
            }

            cLine = fIn.NextLine;
            cLine = UGLStr(cLine, 200);
            // The file is closed before parsing, so every return below leaves it closed.
            fIn.Close();

            if (Left(cLine, 3) == "KOP")
            {
                cVersion = SubStr(cLine, 117, 5);

                // Versions 01.00, 02.00 and 04.00 are accepted. Any other value shows an error and
                // returns false before the remaining header fields are set.
                switch (cVersion)
                {
                    case "01.00":
                        break;
                    case "02.00":
                        break;
                    case "04.00":
                        // Only version 04.00 carries a document date, stored as YYYYMMDD at column
                        // 162 and reordered to DD.MM.YYYY.
                        cDate = SubStr(cLine, 168, 2) + "." + SubStr(cLine, 166, 2) + "." + SubStr(cLine, 162, 4);
                        // Stored as the reordered text without going through DateStr, unlike the
                        // delivery date.
                        recKopf.o_Datum = cDate;
                        break;
                    default:
                        cErr = "Versionskennung '" + cVersion + "' wird nicht unterstützt.";
                        this.Confirm2("", "Fehler im Vorlaufsatz.", cErr);
                        return false;
                }

                recKopf.o_KDNRHW = SubStr(cLine, 4, 10);
                recKopf.o_KDNRGH = SubStr(cLine, 14, 10);
                recKopf.o_STATUS = SubStr(cLine, 24, 2);
                // The order number is taken from the file only on request. ImportUGLFile passes
                // false, so the open order keeps its number.
                if (bNrHW)
                {
                    recKopf.o_NRHW = SubStr(cLine, 26, 15);
                }
                recKopf.o_BETREFF = SubStr(cLine, 41, 50);
                recKopf.o_NRGH = SubStr(cLine, 91, 15);

                // The delivery date is stored as YYYYMMDD at column 106.
                cDate = SubStr(cLine, 112, 2) + "." + SubStr(cLine, 110, 2) + "." + SubStr(cLine, 106, 4);
                // DateStr normalises the dotted delivery date.
                recKopf.o_TERMIN = this.BSH.DateStr(cDate);

                recKopf.o_WAEHR = SubStr(cLine, 114, 3);
                recKopf.o_BEARB = SubStr(cLine, 122, 40);

                return true;
            }
            else
            {
                return false;
            }
        }

        // sub ImportUGL_Version
        private bool ImportUGL_Version(craftsMgt.saScriptLib.IsaTextFile fOut, string cVersion, bool bAppendOnly)
        {
            string cLine = "";
            craftsMgt.Database.IBestellpositionen recPos = this.Create_Bestellpositionen();
            craftsMgt.Database.IBestelltexte recTxt = this.Create_Bestelltexte();

            cLine = fOut.NextLine;
            // Reading stops at the first line of three characters or fewer, so anything after an
            // empty line is ignored.
            for (; (Len(cLine) > 3); cLine = fOut.NextLine)
            {
                // Padding to 200 makes every fixed column readable even on short lines. The length
                // test in the loop uses the unpadded line.
                cLine = UGLStr(cLine, 200);
                switch (Left(cLine, 3))
                {
                    case "POA":
                        this.ImportUgl_POA(recPos, recTxt, cVersion, cLine, bAppendOnly);
                        break;
                    case "POZ":
                        this.ImportUgl_POZ(recPos, recTxt, cVersion, cLine, bAppendOnly);
                        break;
                    case "POT":
                        this.ImportUgl_POT(recPos, recTxt, cVersion, cLine);
                        break;
                    case "END":
                        // The END line holds the four 40-character info lines at columns 4, 44, 84
                        // and 124.
                        Vorlauf.o_INFO1 = SubStr(cLine, 4, 40);
                        Vorlauf.o_INFO2 = SubStr(cLine, 44, 40);
                        Vorlauf.o_INFO3 = SubStr(cLine, 84, 40);
                        Vorlauf.o_INFO4 = SubStr(cLine, 124, 40);
                        break;
                }
            }
            // Stores the info lines together with the header fields set by LoadKopfFromUglFile.
            Vorlauf.Update();
            return true;
        }

        // sub ImportUGL_POT
        private void ImportUgl_POT(craftsMgt.Database.IBestellpositionen recPos, craftsMgt.Database.IBestelltexte recTxt, string cVersion, string cTxt)
        {
            // Adds the 40-character text columns of a POT line as text lines. There are three such
            // columns, or four in version 01.00. The line's own position number is at column 4 and
            // the supplier's at 14. The text goes to the current position unless there is none, or
            // unless the line has no own number and a different supplier number; in those cases a
            // text-only position is created or reused first.
            string cPosNr = "";
            string cGhNr = "";
            string cKey = "";
            bool fNewPos = false;

            cPosNr = SubStr(cTxt, 4, 10);
            cGhNr = SubStr(cTxt, 14, 10);

            fNewPos = false;

            // set current of recPos

            if (recPos.Recno == 0)
            {
                // Without a current position, the text always gets a new, automatically numbered
                // position.
                fNewPos = true;
                cPosNr = "";
            }
            else
            {
                // A text line whose own position number is empty and whose supplier number differs
                // from the current position starts a new text-only position.
                if ((recPos.m_POSNRGH != cGhNr) && IsEmptyPosNr(cPosNr))
                {
                    cPosNr = "";
                    fNewPos = true;
                }
            }

            // create new position

            if (fNewPos)
            {
                // fNewPos is only set together with an empty number, so the number is always
                // generated here.
                if (IsEmptyPosNr(cPosNr))
                {
                    recPos.CurrentKey = 0;
                    if (recPos.FindLast(KeyStr(Vorlauf.m_NRHW, 15), 15))
                    {
                        // New positions are numbered one past the highest existing position of
                        // this order. An order without positions starts at 0.
                        cPosNr = this.SYSTEM.FormatLong(this.SYSTEM.CastLong(recPos.m_POSNRHW) + 1, 10);
                    }
                    else
                    {
                        cPosNr = this.SYSTEM.FormatLong(0, 10);
                    }
                }

                // The 25-character key of order number (15) and position number (10) addresses the
                // target position.
                cKey = KeyStr(Vorlauf.m_NRHW, 15) + cPosNr;

                recPos.CurrentKey = 0;
                // A position with that number is reused if it exists. Otherwise a text-only
                // position of type T with a marker TEXT1 is inserted.
                if (!recPos.FindFirst(cKey, 25))
                {
                    recPos.o_NRHW = Vorlauf.m_NRHW;
                    recPos.o_POSNRHW = cPosNr;
                    recPos.o_POSNRGH = cGhNr;
                    recPos.o_TEXT1 = "!!! NUR TEXT !!!";
                    recPos.o_PosTyp = "T";
                    if (cVersion == "02.00" || cVersion == "04.00")
                    {
                        // From version 02.00 on, the last 18 characters carry the LVNR instead of
                        // a fourth text column.
                        recPos.o_LVNR = SubStr(cTxt, 144, 18);
                    }
                    recPos.Insert();
                }

                // A new or reused text position starts without old text lines.
                while (recTxt.FindFirst(cKey, 25))
                {
                    recTxt.Delete();
                }
            }

            // From here on the key comes from whatever position recPos holds: the new one, or the
            // one left by the previous line.
            cPosNr = KeyStr(recPos.m_POSNRHW, 10);
            cGhNr = KeyStr(recPos.m_POSNRGH, 10);
            cKey = KeyStr(Vorlauf.m_NRHW, 15) + cPosNr;
            // Appends after the last text line of the position. LFDNR counts on from the highest
            // existing number and is formatted to two digits.
            recTxt.FindLast(cKey, 25);
            recTxt.o_NRHW = recPos.m_NRHW;
            recTxt.o_POSNRHW = recPos.m_POSNRHW;
            // Each text line carries the order number and both position numbers of its position.
            recTxt.o_POSNRGH = recPos.m_POSNRGH;
            //--An 1
            if (SubStr(cTxt, 24, 40) != Space(40))
            {
                // A column of 40 blanks is skipped without using a running number. Each filled
                // column counts on from the number in the buffer, e.g. after 03 three filled
                // columns become 04, 05 and 06.
                recTxt.o_LFDNR = this.SYSTEM.FormatLong(1 + this.SYSTEM.CastLong(recTxt.m_LFDNR), 2);
                recTxt.o_TEXT = SubStr(cTxt, 24, 40);
                recTxt.Insert();
            }
            //--An 2
            if (SubStr(cTxt, 64, 40) != Space(40))
            {
                recTxt.o_LFDNR = this.SYSTEM.FormatLong(1 + this.SYSTEM.CastLong(recTxt.m_LFDNR), 2);
                recTxt.o_TEXT = SubStr(cTxt, 64, 40);
                recTxt.Insert();
            }
            //--An 3
            if (SubStr(cTxt, 104, 40) != Space(40))
            {
                recTxt.o_LFDNR = this.SYSTEM.FormatLong(1 + this.SYSTEM.CastLong(recTxt.m_LFDNR), 2);
                recTxt.o_TEXT = SubStr(cTxt, 104, 40);
                recTxt.Insert();
            }
            //--An 4
            if (cVersion == "01.00")
            {
                // Only version 01.00 has a fourth text column. Later versions carry the LVNR there
                // instead, which is read when a text position is created.
                if (SubStr(cTxt, 144, 40) != Space(40))
                {
                    recTxt.o_LFDNR = this.SYSTEM.FormatLong(1 + this.SYSTEM.CastLong(recTxt.m_LFDNR), 2);
                    recTxt.o_TEXT = SubStr(cTxt, 144, 40);
                    recTxt.Insert();
                }
            }
        }

        // sub ImportUgl_POA
        private void ImportUgl_POA(craftsMgt.Database.IBestellpositionen recPos, craftsMgt.Database.IBestelltexte recTxt, string cVersion, string cTxt, bool bAppendOnly)
        {
            // Applies a POA article line to a position, creating the position when needed.
            // Columns: own number 4, supplier number 14, article 24, quantity 39, TEXT1 50, TEXT2
            // 90, gross 130, PE 141, net 142, discounts 153 and 158, LVNR 163, and from version
            // 02.00 flag columns from 181. This is the layout SaveToUglFile writes. Afterwards the
            // position's text lines are deleted, so the POT lines that follow rebuild them.
            string Key = "";

            // Key 0 orders positions by order and position number, which FindLast and FindFirst
            // below rely on.
            recPos.CurrentKey = 0;
            // In append-only mode the file's position number is ignored, and every line becomes a
            // new position at the end.
            if (bAppendOnly)
            {
                Key = "";
            }
            else
            {
                Key = RTrim(SubStr(cTxt, 4, 10));
            }

            if (IsEmptyPosNr(Key))
            {
                // FindLast on the 15-character order key finds the highest position number of the
                // order, and the new key is one above it.
                recPos.FindLast(KeyStr(Vorlauf.m_NRHW, 15), 15);
                Key = this.SYSTEM.FormatLong(1 + this.SYSTEM.CastLong(recPos.m_POSNRHW), 10);
            }
            else
            {
                // Normalising the number to 10 digits makes "12" and "0000000012" address the same
                // position.
                Key = this.SYSTEM.FormatLong(this.SYSTEM.CastLong(Key), 10);
            }

            // An existing position with that number is updated in place. A new one is first
            // inserted with unit 1 and then filled below.
            if (!recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15) + KeyStr(Key, 10), 25))
            {
                recPos.o_NRHW = Vorlauf.m_NRHW;
                recPos.o_POSNRHW = Key;
                recPos.o_ME = 1;
                recPos.Insert();
            }

            recPos.o_POSNRGH = SubStr(cTxt, 14, 10);
            recPos.o_ARTNR = SubStr(cTxt, 24, 15);
            // An existing prefixed article number is kept. Only an empty one is built from the
            // supplier code and the article number.
            if (recPos.m_ARTNRHWP == "")
                recPos.o_ARTNRHWP = KeyStr(Vorlauf.m_LKZ, 2) + recPos.m_ARTNR;

            // The quantity has three implied decimals, e.g. "00000012500" gives 12.5. Prices and
            // discounts use two.
            recPos.o_MENGE = this.SYSTEM.CastDouble(SubStr(cTxt, 39, 11)) / 1000;
            recPos.o_TEXT1 = SubStr(cTxt, 50, 40);
            recPos.o_TEXT2 = SubStr(cTxt, 90, 40);

            // Gross and net have two implied decimals, e.g. "00000001250" gives 12.50. PE is a
            // single-digit index.
            recPos.o_BRUTTO = this.SYSTEM.CastDouble(SubStr(cTxt, 130, 11)) / 100;
            recPos.o_PE = this.SYSTEM.CastLong(SubStr(cTxt, 141, 1));
            recPos.o_NETTO = this.SYSTEM.CastDouble(SubStr(cTxt, 142, 11)) / 100;
            // Discounts are five digits with two implied decimals, e.g. "01000" gives 10.00.
            recPos.o_RAB1 = this.SYSTEM.CastDouble(SubStr(cTxt, 153, 5)) / 100;
            recPos.o_RAB2 = this.SYSTEM.CastDouble(SubStr(cTxt, 158, 5)) / 100;
            recPos.o_LVNR = SubStr(cTxt, 163, 18);

            // Defaultwerte setzen
            switch (cVersion)
            {
                // Version 01.00 lines have no flag columns, so fixed defaults apply.
                case "01.00":
                    recPos.o_Alternativ = false;
                    recPos.o_PosTyp = "H";
                    recPos.o_Vorbehalt = false;
                    recPos.o_PreisKz = 1;
                    recPos.o_KzLager = false;
                    recPos.o_ZuschlTyp = "";
                    break;
                case "02.00":
                    // Version 02.00 reads the alternative and type flags. A blank type becomes H.
                    recPos.o_Alternativ = IIF(SubStr(cTxt, 181, 1) == "A", true, false);
                    recPos.o_PosTyp = IIF(SubStr(cTxt, 182, 1) == " ", "H", SubStr(cTxt, 182, 1));
                    recPos.o_Vorbehalt = false;
                    recPos.o_PreisKz = 1;
                    recPos.o_KzLager = false;
                    recPos.o_ZuschlTyp = "";
                    break;
                case "04.00":
                    recPos.o_Alternativ = IIF(SubStr(cTxt, 181, 1) == "A", true, false);
                    recPos.o_PosTyp = IIF(SubStr(cTxt, 182, 1) == " ", "H", SubStr(cTxt, 182, 1));
                    // Version 04.00 additionally reads the reservation, unit, price flag and stock
                    // flag.
                    recPos.o_Vorbehalt = IIF(SubStr(cTxt, 183, 1) == "J", true, false);
                    // A missing or invalid unit falls back to unit 1.
                    recPos.o_ME = this.BSH.Main.ValidateMeText(SubStr(cTxt, 184, 3));
                    // The price flag read here decides how CalcPosPreisEx derives the prices.
                    recPos.o_PreisKz = this.SYSTEM.CastLong(SubStr(cTxt, 187, 1));
                    recPos.o_KzLager = IIF(SubStr(cTxt, 188, 1) == "L", true, false);
                    recPos.o_ZuschlTyp = "";
                    if (recPos.m_ME < 1)
                    {
                        recPos.o_ME = 1;
                    }
                    // Derives the net price or discounts according to the price flag just read.
                    this.CalcPosPreisEx(recPos, true);
                    break;
            }

            // Texte löschen
            while (recTxt.FindFirst(KeyStr(recPos.m_NRHW, 15) + KeyStr(recPos.m_POSNRHW, 10), 25))
            {
                // Because texts are deleted after every POA line, a position's texts come only
                // from the POT lines that follow it in the file.
                recTxt.Delete();
            }

            // All field changes from this line are stored in one Update.
            recPos.Update();
        }

        // sub ImportUgl_POZ
        private void ImportUgl_POZ(craftsMgt.Database.IBestellpositionen recPos, craftsMgt.Database.IBestelltexte recTxt, string cVersion, string cTxt, bool bAppendOnly)
        {
            // Applies a POZ surcharge line. Columns: own number 4, supplier number 14, surcharge
            // type 24, TEXT1 26, TEXT2 66, gross 106, net 117. The position gets type Z, no
            // article, quantity 0, price flag 3 and a surcharge type; the surcharge type makes
            // CalcPosPreisEx return its net unchanged. Unlike POA lines, existing texts are not
            // deleted.
            string Key = "";

            recPos.CurrentKey = 0;
            // Numbering follows the same rules as for POA lines.
            if (bAppendOnly)
            {
                Key = "";
            }
            else
            {
                Key = RTrim(SubStr(cTxt, 4, 10));
            }

            if (IsEmptyPosNr(Key))
            {
                recPos.FindLast(KeyStr(Vorlauf.m_NRHW, 15), 15);
                Key = this.SYSTEM.FormatLong(1 + this.SYSTEM.CastLong(recPos.m_POSNRHW), 10);
            }
            else
            {
                Key = this.SYSTEM.FormatLong(this.SYSTEM.CastLong(Key), 10);
            }

            // The surcharge lookup includes a trailing "Z" in a 26-character key, unlike the
            // 25-character key used for article positions.
            if (!recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15) + KeyStr(Key, 10) + "Z", 26))
            {
                // New surcharge positions start with unit 0.
                recPos.o_NRHW = Vorlauf.m_NRHW;
                recPos.o_POSNRHW = Key;
                recPos.o_ME = 0;
                recPos.Insert();
            }

            recPos.o_POSNRGH = SubStr(cTxt, 14, 10);
            recPos.o_ARTNR = "";
            recPos.o_ARTNRHWP = "";
            recPos.o_MENGE = 0;
            recPos.o_ZuschlTyp = SubStr(cTxt, 24, 2);
            recPos.o_TEXT1 = SubStr(cTxt, 26, 40);
            recPos.o_TEXT2 = SubStr(cTxt, 66, 40);

            recPos.o_BRUTTO = this.SYSTEM.CastDouble(SubStr(cTxt, 106, 11)) / 100;
            recPos.o_PE = 0;
            recPos.o_NETTO = this.SYSTEM.CastDouble(SubStr(cTxt, 117, 11)) / 100;
            recPos.o_RAB1 = 0;
            recPos.o_RAB2 = 0;
            recPos.o_LVNR = "";
            recPos.o_Alternativ = false;
            recPos.o_PosTyp = "Z";
            recPos.o_Vorbehalt = false;
            recPos.o_PreisKz = 3;
            recPos.o_KzLager = false;

            // A surcharge without any text is named after its type, e.g. type AB gives "Zuschlag
            // AB".
            if ((recPos.m_TEXT1 == "") && (recPos.m_TEXT2 == ""))
                recPos.o_TEXT1 = "Zuschlag " + recPos.m_ZuschlTyp;

            recPos.Update();
        }

        // sub IsEmptyPosNr
        public bool IsEmptyPosNr(string cPosNr)
        {
            // A number made only of zeros and spaces, or an empty one, counts as absent.
            return LTrim(Replace(cPosNr, "0", "")) == "";
        }

        // sub AskIdsExportName
        public string AskIdsExportName()
        {
            // Export and import share AskIdsFileName. Only the dialog type differs.
            return this.AskIdsFileName(true);
        }

        // sub AskIdsImportName
        public string AskIdsImportName()
        {
            return this.AskIdsFileName(false);
        }

        // sub AskIdsFileName
        private string AskIdsFileName(bool bWrite)
        {
            // Proposes the last used basket file from the HwpColor section of WIN.INI, or a
            // Warenkorb*.xml pattern in the export path. A save dialog is shown for writing and an
            // open dialog otherwise. A non-empty choice is stored back for the next call, and an
            // empty result is returned as it is without being stored.
            string cName = "";

            cName = this.SYSTEM.GetProfileString("WIN.INI", "HwpColor", "XmlFileIds");
            if (cName == "")
            {
                cName = this.BSH.Main.GetExportPath() + "Warenkorb*.xml";
            }
            if (bWrite)
            {
                cName = this.BSH.AskSaveFileName(this.FormModule, CStr(cName), "xml");
            }
            else
            {
                // The open dialog's filter is taken from the last three characters of the proposed
                // name.
                cName = this.BSH.AskOpenFileName(this.FormModule, CStr(cName), Right(cName, 3), false);
            }
            if (cName != "")
            {
                this.SYSTEM.WriteProfile("WIN.INI", "HwpColor", "XmlFileIds", cName);
            }

            return cName;
        }

        // sub SaveToIdsFile
        public bool SaveToIdsFile(string cName, int nAbrufNr)
        {
            // Positions are always written. The header status chooses between the full form and
            // the plain one.
            bool lResult = false;
            bool lAll;

            // For TB and BE orders the export includes prices and is marked as a basket return,
            // without a schema location.
            if (Vorlauf.m_STATUS == "TB" || Vorlauf.m_STATUS == "BE")
            {
                lAll = true;
            }
            else
            {
                lAll = false;
            }
            lResult = this.SaveToIdsFileEx(cName, nAbrufNr, true, lAll);
            return lResult;
        }

        // sub SaveToIdsFileEx
        public bool SaveToIdsFileEx(string cName, int nAbrufNr, bool bWithPositions, bool bAll)
        {
            // Builds and saves a basket XML for the current order, optionally limited to one
            // call-off. The root carries namespace attributes, WarenkorbInfo holds date, time and
            // version, and Order holds OrderInfo plus one OrderItem per exported position. With
            // bWithPositions false only the header part is written. bAll adds prices and the
            // return marker. Returns the result of saving the file.
            bool lResult = false;

            saXmlHtmlParser.Xml.IsaXmlItem xRoot;
            craftsMgt.Database.IBestellpositionen recPos;
            craftsMgt.Database.IBestelltexte recTxt;
            craftsMgt.Database.IBestellAbruf recAbruf;
            craftsMgt.Database.IBestellAbrufMengen recMenge;
            craftsMgt.Database.IStammpositionen recStamm;

            saXmlHtmlParser.Xml.IsaXmlItem xItem;
            saXmlHtmlParser.Xml.IsaXmlItem xInfo;
            saXmlHtmlParser.Xml.IsaXmlItem xItems;
            saXmlHtmlParser.Xml.IsaXmlItem xRefs;

            string cLkzBest = "";
            string cDelDate = "";
            string cKey = "";
            string cArtNrHwP = "";
            double dMenge = 0;
            bool lWrite = false;

            this.WaitCount = this.WaitCount + 1;

            xRoot = this.Create_XmlItem();
            recPos = this.Create_Bestellpositionen();
            recTxt = this.Create_Bestelltexte();
            recAbruf = this.Create_BestellAbruf();
            recMenge = this.Create_BestellAbrufMengen();
            recStamm = this.Create_Stammpositionen();

            // The order's two-character supplier code, compared below with each article's prefix.
            cLkzBest = KeyStr(Vorlauf.m_LKZ, 2);
            cDelDate = this.BSH.DateStr(Vorlauf.m_TERMIN);

            // A call-off number above zero builds the 23-character call-off key from the order
            // number plus the 8-digit number. If the call-off exists, its date replaces the header
            // delivery date. The same key is the prefix for the quantity lookups below.
            if (nAbrufNr > 0)
            {
                cKey = KeyStr(Vorlauf.m_NRHW, 15) + this.SYSTEM.FormatLong(nAbrufNr, 8);
                if (recAbruf.FindFirst(cKey, 23))
                {
                    cDelDate = this.BSH.DateStr(recAbruf.m_Datum);
                }
            }

            // Turns DD.MM.YYYY into the ISO form YYYY-MM-DD.
            cDelDate = SubStr(cDelDate, 7, 4) + "-" + SubStr(cDelDate, 4, 2) + "-" + SubStr(cDelDate, 1, 2);

            xRoot.Name = "Warenkorb";
            xRoot.SetAttribute("xmlns", "http://www.itek.de/Shop-Anbindung/Warenkorb/");
            xRoot.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            if (!bAll)
            {
                xRoot.SetAttribute("xsi:schemaLocation", "http://www.itek.de/Shop-Anbindung/Warenkorb/ warenkorb_senden.xsd");
            }

            xInfo = xRoot.AddStructure("WarenkorbInfo");

            // Date and time of the export itself, not of the order.
            DateTime d = DateTime.Now;

            xInfo.Set("Date", craftsMgt.craftsMgtTools.DateToString(d, true));
            xInfo.Set("Time", craftsMgt.craftsMgtTools.TimeToString(d, false, false));
            if (bAll)
            {
                xInfo.Set("RueckgabeKZ", "Warenkorbrückgabe");
            }
            xInfo.Set("Version", "1.3");

            xItem = xRoot.AddStructure("Order");
            xInfo = xItem.AddStructure("OrderInfo");

            // The inquiry number is the own order number. The subject goes into ZusatzText, which
            // ImportIdsXml reads back into BETREFF.
            xInfo.Set("InquiryNo", Vorlauf.m_NRHW);
            xInfo.Set("DeliveryDate", cDelDate);
            xInfo.Set("ModeOfShipment", Vorlauf.m_VersArt);
            xInfo.Set("Cur", Vorlauf.m_WAEHR);
            xInfo.Set("ZusatzText", Vorlauf.m_BETREFF);

            // position files 
            recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15);
            // With bWithPositions false the loop is skipped entirely, leaving an Order without
            // items.
            while (bWithPositions && (recPos.Recno != 0) && (recPos.m_NRHW == Vorlauf.m_NRHW))
            {
                dMenge = recPos.m_MENGE;
                lWrite = true;

                // A blank type is treated as H for this export. No Update follows in this method.
                if (recPos.m_PosTyp == "")
                {
                    recPos.o_PosTyp = "H";
                }
                // Text (T), surcharge (Z), U and J positions are never exported. An H position is
                // written for a call-off only when that call-off has a nonzero quantity for it.
                // Other types are always written.
                switch (recPos.m_PosTyp)
                {
                    case "T":
                        lWrite = false;
                        break;
                    case "Z":
                        lWrite = false;
                        break;
                    case "U":
                        lWrite = false;
                        break;
                    case "J":
                        lWrite = false;
                        break;
                    case "H":
                        // recAbruf.Recno tells whether a call-off was found above. Without one,
                        // every H position is written with its own quantity.
                        if (recAbruf.Recno != 0)
                        {
                            lWrite = false;
                            // The 33-character key adds the position number to the call-off key. A
                            // missing row, or a zero quantity, suppresses the item.
                            if (recMenge.FindFirst(cKey + KeyStr(recPos.m_POSNRHW, 10), 33))
                            {
                                dMenge = recMenge.m_MENGE;
                                if (dMenge != 0)
                                {
                                    lWrite = true;
                                }
                            }
                        }
                        break;
                }

                if (lWrite)
                {
                    xItems = xItem.AddStructure("OrderItem");

                    if (recPos.m_Alternativ)
                    {
                        xItems.Set("ItemChara", "alternate");
                    }

                    xRefs = xItems.AddStructure("RefItems");
                    // The own position number is sent trimmed as the customer reference, which
                    // ImportIdsXml uses to find the position again.
                    xRefs.Set("Customer", LTrim(RTrim(recPos.m_POSNRHW)));
                    // The supplier reference is always sent empty.
                    xRefs.Set("Supplier", "");

                    // The prefixed article number, padded to 20 characters, is the key into the
                    // master positions. An EAN is added only when a record is found and its code
                    // is non-empty.
                    cArtNrHwP = KeyStr(recPos.m_ARTNRHWP, 20);
                    if (recStamm.FindFirst(cArtNrHwP, 20))
                    {
                        if (recStamm.m_EANcode != "")
                        {
                            xItems.Set("EAN", recStamm.m_EANcode);
                        }
                    }

                    // The supplier article number is sent only when the stored prefix matches this
                    // order's supplier code; otherwise "?" is sent.
                    xItems.Set("ArtNo", IIF(SubStr(cArtNrHwP, 1, 2) == cLkzBest,
                                      recPos.m_ARTNR, "?"));

                    // Quantities keep up to three decimals with trailing zeros removed. The unit
                    // is always PCE.
                    xItems.Set("Qty", FmtWkDouble(dMenge, 3));
                    xItems.Set("QU", "PCE");

                    // Kurztext holds TEXT1 only. Langtext holds TEXT2 followed by the text lines.
                    xItems.Set("Kurztext", CStr(GetPosTextEx(recPos, true, false, false)));
                    xItems.Set("Langtext", CStr(GetPosTextEx(recPos, false, true, true)));

                    if (bAll)
                    {
                        // The offer price is the stored gross price, the net price is the stored
                        // NETTO line total, and the price basis is the price-unit factor.
                        xItems.Set("OfferPrice", FmtWkDouble(recPos.m_BRUTTO, 3));
                        xItems.Set("NetPrice", FmtWkDouble(recPos.m_NETTO, 3));
                        xItems.Set("PriceBasis", FmtWkDouble(PeFaktor(recPos), 2));
                    }

                    if (recPos.m_Vorbehalt)
                    {
                        xItems.Set("TechnClarification", "Yes");
                    }
                }
                recPos.GoNext();
            }

            this.WaitCount = this.WaitCount - 1;
            // The counter is lowered before saving, and the save result becomes the return value.
            // The tree is cleared in either case.
            lResult = xRoot.Save(cName, saXmlHtmlParser.Xml.XmlStorageType.XmlFile);
            xRoot.RemoveChilds();
            xRoot = null;

            return lResult;
        }

        // sub ImportIdsXml
        public bool ImportIdsXml(object xRoot, int nAbrufNr, bool bAppendOnly)
        {
            // Casts the COM argument and delegates.
            return private_ImportIdsXml((saXmlHtmlParser.Xml.IsaXmlItem)xRoot, nAbrufNr, bAppendOnly);
        }

        /// <summary>
        /// Reads a basket XML back into the current order. Header values are replaced only when
        /// present. With a call-off number, that call-off's quantities are first set to 0. Each
        /// OrderItem then either updates the position named by its customer reference or is
        /// appended as a new H position. With a call-off, the item's quantity is also written into
        /// the call-off's quantity row. Returns true in every case.
        /// </summary>
        private bool private_ImportIdsXml(saXmlHtmlParser.Xml.IsaXmlItem xRoot, int nAbrufNr, bool bAppendOnly)
        {
            saXmlHtmlParser.Xml.IsaXmlItem xItem;

            string cTrm = "";
            int nPos = 0;
            craftsMgt.Database.IBestellpositionen recPos;
            craftsMgt.Database.IBestellAbrufMengen recMenge;
            string cKey = "";
            bool lUpdate = false;

            this.WaitCount = this.WaitCount + 1;

            cTrm = CStr(xRoot.Get("Order/OrderInfo/DeliveryDate"));
            // Only a 10-character ISO date, YYYY-MM-DD, is converted to DD.MM.YYYY and stored.
            // Anything else leaves TERMIN as it was.
            if (Len(cTrm) == 10)
            {
                cTrm = SubStr(cTrm, 9, 2) + "." +
                      SubStr(cTrm, 6, 2) + "." +
                      SubStr(cTrm, 1, 4);
                Vorlauf.o_TERMIN = this.BSH.DateStr(cTrm);
            }

            // Shipment mode, currency and subject replace the header values only when non-empty.
            cTrm = CStr(xRoot.Get("Order/OrderInfo/ModeOfShipment"));
            if (cTrm != "")
            {
                Vorlauf.o_VersArt = cTrm;
            }

            cTrm = CStr(xRoot.Get("Order/OrderInfo/Cur"));
            if (cTrm != "")
            {
                Vorlauf.o_WAEHR = cTrm;
            }

            cTrm = CStr(xRoot.Get("Order/OrderInfo/ZusatzText"));
            if (cTrm != "")
            {
                Vorlauf.o_BETREFF = cTrm;
            }

            // The header is stored before any position is touched.
            Vorlauf.Update();

            // Call-off key: the 15-character order number plus the call-off number as 8 digits.
            // With number 0 it is built but only used in the branches guarded by nAbrufNr > 0.
            cKey = KeyStr(Vorlauf.m_NRHW, 15) + this.SYSTEM.FormatLong(nAbrufNr, 8);

            recMenge = this.Create_BestellAbrufMengen();
            if (nAbrufNr > 0)
            {
                recMenge.CurrentKey = 0;
                // Key 0 with the 23-character key lands on the first quantity row of this
                // call-off. The loop stops at the first row of another order or call-off.
                recMenge.FindFirst(cKey, 23);
                // All quantities of the call-off are reset to 0 first, so items missing from the
                // file end up with zero.
                while (recMenge.Recno != 0 && (recMenge.m_NRHW == Vorlauf.m_NRHW) && (recMenge.m_LfdNr == nAbrufNr))
                {
                    recMenge.o_MENGE = 0;
                    recMenge.Update();
                    recMenge.GoNext();
                }
            }

            recPos = this.Create_Bestellpositionen();

            // The first OrderItem is found by path. Its siblings are then walked, and those not
            // named OrderItem are skipped.
            xItem = xRoot.FindItemName("Order/OrderItem");
            while (!this.SYSTEM.IsEmpty(xItem))
            {
                if (xItem.Name == "OrderItem")
                {
                    // Append-only mode makes every item a new position without looking up
                    // references.
                    lUpdate = bAppendOnly;
                    if (!lUpdate)
                    {
                        lUpdate = true;
                        // An item updates an existing position only when the customer reference
                        // matches a position that is neither text nor surcharge. Otherwise a new
                        // position is appended.
                        if (!this.SYSTEM.IsEmpty(xItem.FindItemName("RefItems/Customer")))
                        {
                            cTrm = CStr(xItem.Get("RefItems/Customer"));
                            recPos.CurrentKey = 0;
                            // The reference is right-aligned to 10 characters for the 25-character
                            // lookup.
                            if (recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15) +
                                                   KeyStrR(cTrm, 10), 25))
                            {
                                // Text and surcharge positions are never overwritten. An item
                                // pointing at one is appended as a new position instead.
                                if (recPos.m_PosTyp != "T" && recPos.m_PosTyp != "Z")
                                {
                                    lUpdate = false;
                                    this.PosDatenFromIds(recPos, xItem);
                                    recPos.Update();
                                }
                            }
                        }
                    }

                    if (lUpdate)
                    {
                        recPos.CurrentKey = 0;
                        // New positions are numbered one above the highest existing number, or 1
                        // for an empty order.
                        if (recPos.FindLast(KeyStr(Vorlauf.m_NRHW, 15), 15))
                        {
                            nPos = this.SYSTEM.CastLong(recPos.m_POSNRHW) + 1;
                        }
                        else
                        {
                            nPos = 1;
                        }

                        recPos.SeekTo(0);
                        recPos.o_NRHW = Vorlauf.m_NRHW;
                        recPos.o_POSNRHW = this.SYSTEM.FormatLong(nPos, 10);
                        recPos.o_PosTyp = "H";
                        // The quantity is set before PosDatenFromIds, which compares it against
                        // the file quantity.
                        recPos.o_MENGE = xItem.GetDouble("Qty");
                        // The record must exist before PosDatenFromIds runs, because SavePosText
                        // inside it writes text lines keyed by this position.
                        recPos.Insert();
                        this.PosDatenFromIds(recPos, xItem);
                        recPos.Update();
                    }

                    if (nAbrufNr > 0)
                    {
                        // A missing quantity row for this position and call-off is inserted first,
                        // and the quantity is then set on it.
                        recMenge.CurrentKey = 0;
                        if (!recMenge.FindFirst(cKey +
                                               KeyStr(recPos.m_POSNRHW, 10), 33))
                        {
                            // new
                            recMenge.o_NRHW = recPos.m_NRHW;
                            recMenge.o_LfdNr = nAbrufNr;
                            recMenge.o_POSNRHW = recPos.m_POSNRHW;
                            recMenge.Insert();
                        }
                        // The call-off quantity is kept per position in addition to the position's
                        // own quantity.
                        recMenge.o_MENGE = xItem.GetDouble("Qty");
                        recMenge.Update();
                    }
                }
                xItem = xItem.NextSibling;
            }
            this.WaitCount = this.WaitCount - 1;

            return true;
        }

        // sub FieldFromIds
        private bool FieldFromIds(craftsMgt.Database.IBestellpositionen recPos,
                                  saXmlHtmlParser.Xml.IsaXmlItem xItem,
                                  string cFieldName,
                                  string cXmlName,
                                  bool fClear)
        {
            bool lResult = false;

            saXmlHtmlParser.Xml.IsaXmlItem xChild;
            // The field is set from the element text. A missing element clears the field only when
            // fClear is set.
            xChild = xItem.FindItemName(cXmlName);
            if (this.SYSTEM.IsEmpty(xChild))
            {
                if (fClear)
                {
                    object cEmpty = "";
                    recPos.Set(cFieldName, ref cEmpty);
                }
                // The result tells the caller whether the element existed, regardless of fClear.
                lResult = false;
            }
            else
            {
                object cData = xChild.DataAsString;
                recPos.Set(cFieldName, ref cData);
                lResult = true;
            }
            return lResult;
        }

        /// <summary>
        /// Copies one OrderItem into a position: supplier reference, article number, unit,
        /// alternative and reservation flags, gross and net price, price unit and text. It then
        /// derives the price flag and recalculates the position with CalcPosPreisEx. Both discounts
        /// are cleared.
        /// </summary>
        private void PosDatenFromIds(craftsMgt.Database.IBestellpositionen recPos, saXmlHtmlParser.Xml.IsaXmlItem xItem)
        {
            double dVal = 0;
            string cText = "";
            int nMe = 0;
            double dMenge = 0;

            // A missing supplier reference clears POSNRGH. A missing article number keeps the old
            // one.
            this.FieldFromIds(recPos, xItem, "POSNRGH", "RefItems/Supplier", true/*Clear*/);
            if (this.FieldFromIds(recPos, xItem, "ARTNR", "ArtNo", false/*Clear*/))
            {
                // A new article number also rebuilds the prefixed number from the order's supplier
                // code.
                recPos.o_ARTNRHWP = KeyStr(Vorlauf.m_LKZ, 2) + recPos.m_ARTNR;
            }

            // Only a recognised unit (a result above 0) replaces the stored one.
            nMe = this.BSH.Main.ValidateMeText(CStr(xItem.Get("QU")));
            if (nMe > 0)
            {
                recPos.o_ME = nMe;
            }

            // The alternative flag is always set from the item, so a missing ItemChara clears it.
            if (CStr(xItem.Get("ItemChara")) == "alternate")
            {
                recPos.o_Alternativ = true;
            }
            else
            {
                recPos.o_Alternativ = false;
            }

            // Only an explicit Yes or No changes the reservation flag. Any other value keeps it.
            switch (CStr(xItem.Get("TechnClarification")))
            {
                case "Yes":
                    recPos.o_Vorbehalt = true;
                    break;
                case "No":
                    recPos.o_Vorbehalt = false;
                    break;
                default:
                    break;
            }

            // OfferPrice becomes gross and NetPrice becomes net. The basis below can still divide
            // the gross.
            recPos.o_BRUTTO = xItem.GetDouble("OfferPrice");
            recPos.o_RAB1 = 0;
            recPos.o_RAB2 = 0;
            recPos.o_NETTO = xItem.GetDouble("NetPrice");

            dVal = xItem.GetDouble("PriceBasis");
            // The same basis mapping as in the GAEB import. In the default case only the gross
            // price is divided, e.g. basis 5 with gross 20 gives 4 and PE 0.
            switch (this.SYSTEM.CastLong(dVal))
            {
                case 0:
                    recPos.o_PE = 0;
                    break;
                case 1:
                    recPos.o_PE = 0;
                    break;
                case 10:
                    recPos.o_PE = 1;
                    break;
                case 100:
                    recPos.o_PE = 2;
                    break;
                case 1000:
                    recPos.o_PE = 3;
                    break;
                case 10000:
                    recPos.o_PE = 4;
                    break;
                default:
                    recPos.o_PE = 0;
                    // Any basis other than a power of ten is turned into a per-unit gross price.
                    recPos.o_BRUTTO = recPos.m_BRUTTO / dVal;
                    break;
            }

            // Price flag: 3 when there is no gross price, 2 when gross and net prices are both
            // given, 1 when only a gross price is given.
            if (recPos.m_BRUTTO == 0)
            {
                recPos.o_PreisKz = 3;
            }
            else if (recPos.m_NETTO != 0)
            {
                recPos.o_PreisKz = 2;
            }
            else
            {
                recPos.o_PreisKz = 1;
            }

            // Kurztext and Langtext are joined with CR LF before SavePosText wraps them, so TEXT1
            // and TEXT2 become the first two wrapped lines.
            cText = CStr(xItem.Get("Kurztext")) +
                   CHR(13) +
                   CHR(10) +
                   CStr(xItem.Get("Langtext"));

            SavePosText(recPos, cText);

            // Flags 2 and 3 treat the net price as a line total for the file's quantity, so it has
            // to be matched to the position's quantity.
            if (recPos.m_PreisKz == 3 || recPos.m_PreisKz == 2)
            {
                dMenge = this.SYSTEM.CastDouble(xItem.Get("Qty"));

                // A zero file quantity is treated as 1 so the rescale cannot divide by zero.
                if (dMenge == 0)
                {
                    dMenge = 1;
                }
                // A position quantity of 0 is set to 1.
                if (recPos.m_MENGE == 0)
                {
                    recPos.o_MENGE = 1;
                }

                // Quantities are compared as text formatted to three decimals, so differences
                // below that precision count as equal.
                if (this.SYSTEM.FormatDouble(dMenge, 14, 3) == this.SYSTEM.FormatDouble(recPos.m_MENGE, 14, 3))
                {
                    this.CalcPosPreisEx(recPos, true);
                }
                else
                {
                    // The file's net price is for the file quantity, so it is rescaled to the
                    // position quantity, e.g. 30 for 3 becomes 60 for 6.
                    recPos.o_NETTO = recPos.m_NETTO * recPos.m_MENGE / dMenge;
                    this.CalcPosPreisEx(recPos, true);
                }
            }
            else
            {
                // Flag 1 is recalculated with the flag 4 test enabled.
                this.CalcPosPreisEx(recPos, true);
            }
        }

        // sub FmtWkDouble
        private string FmtWkDouble(double dVal, int nDec)
        {
            string cRes = "";

            // Trailing zeros and a trailing decimal comma are dropped, and the comma becomes a dot
            // for the XML basket, e.g. 2.500 gives "2.5" and 3.000 gives "3".
            cRes = LTrim(this.SYSTEM.FormatDouble(dVal, 20, nDec));

            // Stripping only runs when there are decimals, so a whole number such as 100 formatted
            // without decimals keeps its zeros.
            if (nDec > 0)
            {
                while (Right(cRes, 1) == "0")
                    cRes = Left(cRes, Len(cRes) - 1);

                if (Right(cRes, 1) == ",")
                    cRes = Left(cRes, Len(cRes) - 1);
            }

            return Replace(cRes, ",", ".");
        }

        // sub OnInit
        public override void OnInit()
        {
        }

        // sub OnDestroy
        public override void OnDestroy()
        {
            // Releases the header reference when the module is destroyed.
            Vorlauf = null;
        }

        // sub SetVorlauf
        public void SetVorlauf(object oRecord)
        {
            // Wraps the COM record as an order header around its inner record, and null clears
            // Vorlauf. Must run before any method that uses Vorlauf.
            private_SetVorlauf(oRecord != null ? new craftsMgt.Database.CBestellungen(((saRecordLib.IsaRecord)oRecord).innerRecord) : null);
        }

        private void private_SetVorlauf(craftsMgt.Database.IBestellungen oRecord)
        {
            Vorlauf = oRecord;
        }

        // sub AskGaebExportName
        public string AskGaebExportName(int nDP)
        {
            // Proposes the last GAEB export name from WIN.INI, or UGL*. plus D and the two-digit
            // data phase in the export path, e.g. phase 96 gives the extension D96.
            string cName = "";
            string cDp = "";

            cName = this.SYSTEM.GetProfileString("WIN.INI", "HwpColor", "GaebFileUGL");
            cDp = "D" + this.SYSTEM.FormatLong(nDP, 2);
            if (cName == "")
            {
                cName = this.BSH.Main.GetExportPath() + "UGL*." + cDp;
            }
            // A four-character extension is replaced by "D" plus the two-digit data phase.
            if (SubStr(Right(cName, 4), 1, 1) == ".")
            {
                // The last three characters are replaced by the phase extension, e.g. a stored
                // name ending in .D93 becomes .D96 for phase 96.
                cName = Left(cName, Len(cName) - 3) + cDp;
            }
            // The filter follows the extension, and a non-empty choice is saved back to WIN.INI.
            cName = this.BSH.AskSaveFileName(this.FormModule, CStr(cName), Right(cName, 3));
            if (cName != "")
            {
                this.SYSTEM.WriteProfile("WIN.INI", "HwpColor", "GaebFileUGL", cName);
            }

            return cName;
        }

        // sub SaveToBestellung
        public bool SaveToBestellung(object mKopf, object oStruct, int mAbruf)
        {
            // Wraps the header record and casts the option structure before delegating. A null
            // header stays null.
            return private_SaveToBestellung(mKopf != null ? new craftsMgt.Database.CBestellungen(((saRecordLib.IsaRecord)mKopf).innerRecord) : null,
                                            (craftsBase.Modules.CVbsBelegVAStruct)oStruct,
                                            mAbruf);
        }

        /// <summary>
        /// Copies the current order into the order mKopf. Most header fields are taken from
        /// Vorlauf. Each position of the current order is then copied under mKopf's order number,
        /// with three optional restrictions: only positions for mKopf's supplier code, quantities
        /// from one call-off, and no zero quantities. Texts are copied through GetPosText and
        /// SavePosText. Returns true in every case.
        /// </summary>
        private bool private_SaveToBestellung(craftsMgt.Database.IBestellungen mKopf,
                                     craftsBase.Modules.CVbsBelegVAStruct oStruct,
                                     int mAbruf)
        {
            this.WaitCount = this.WaitCount + 1;

            craftsMgt.Database.IBestellpositionen recPosA = this.Create_Bestellpositionen();
            // A second position object, used to write the copies while recPosA walks the source
            // order.
            craftsMgt.Database.IBestellpositionen recPosB = recPosA.CreateNewInstance();
            craftsMgt.Database.IBestellAbrufMengen recAbruf = this.Create_BestellAbrufMengen();

            // A target without a project number gets the fixed project " TAGLOHN", leading space
            // included.
            if (mKopf.m_PRJNR == "")
            {
                mKopf.o_PRJNR = " TAGLOHN";
            }

            mKopf.o_STATUS = this.Vorlauf.m_STATUS;
            mKopf.o_WAEHR = this.Vorlauf.m_WAEHR;
            mKopf.o_BETREFF = this.Vorlauf.m_BETREFF;
            mKopf.o_TERMIN = this.Vorlauf.m_TERMIN;
            // The clerk comes from GetUnserZeichen, not from the source header.
            mKopf.o_BEARB = this.BSH.Main.GetUnserZeichen();
            mKopf.o_INFO1 = this.Vorlauf.m_INFO1;
            mKopf.o_INFO2 = this.Vorlauf.m_INFO2;
            mKopf.o_INFO3 = this.Vorlauf.m_INFO3;
            mKopf.o_INFO4 = this.Vorlauf.m_INFO4;
            mKopf.o_LADRNR = this.Vorlauf.m_LADRNR;
            mKopf.o_KzGaeb = this.Vorlauf.m_KzGaeb;
            mKopf.o_AnfrArt = this.Vorlauf.m_AnfrArt;
            mKopf.o_ABNr = this.Vorlauf.m_ABNr;
            mKopf.o_VersArt = this.Vorlauf.m_VersArt;
            mKopf.o_PrBindDatum = this.Vorlauf.m_PrBindDatum;
            mKopf.o_AbgabeDatum = this.Vorlauf.m_AbgabeDatum;
            mKopf.o_OZMaske = this.Vorlauf.m_OZMaske;
            mKopf.o_nTitel = this.Vorlauf.m_nTitel;
            mKopf.o_ReplArtNr = this.Vorlauf.m_ReplArtNr;
            mKopf.o_ReplKtxt1 = this.Vorlauf.m_ReplKtxt1;
            mKopf.o_ReplKtxt2 = this.Vorlauf.m_ReplKtxt2;
            mKopf.o_ReplVk1M = this.Vorlauf.m_ReplVk1M;
            // The target header is stored before its positions are written.
            mKopf.Update();
            recAbruf.CurrentKey = 0;
            recPosA.CurrentKey = 0;

            if (recPosA.FindFirst(KeyStr(this.Vorlauf.m_NRHW, 15), 15))
            {
                while (recPosA.Recno > 0 && (recPosA.m_NRHW == this.Vorlauf.m_NRHW))
                {
                    // With m_bMatchLkz set, only positions whose article prefix equals the target
                    // order's supplier code are copied.
                    if ((!oStruct.m_bMatchLkz) || (Left(recPosA.m_ARTNRHWP, 2) == mKopf.m_LKZ))
                    {
                        // The copy takes every field of the source, its position number included.
                        // Only the order number is changed afterwards.
                        if (recPosB.CopyBufferFrom(recPosA)) // step 1: copy record
                        {
                            recPosB.o_NRHW = mKopf.m_NRHW;
                            if (mAbruf > 0)
                            { // mark selected calls
                                // The 33-character key finds this position's row in the selected
                                // call-off of the source order.
                                if (recAbruf.FindFirst(KeyStr(this.Vorlauf.m_NRHW, 15) +
                                                       this.SYSTEM.FormatLong(mAbruf, 8) +
                                                       KeyStr(recPosA.m_POSNRHW, 10), 33))
                                {
                                    // With a call-off given, the copy takes the call-off quantity,
                                    // or 0 when the position is not part of it.
                                    recPosB.o_MENGE = recAbruf.m_MENGE;
                                }
                                else
                                {
                                    recPosB.o_MENGE = 0;
                                }
                            }

                            recPosB.Insert();

                            // The copy is inserted first and removed again when zero quantities
                            // are excluded. Texts are copied only for kept positions.
                            if (oStruct.m_bNotNull && recPosB.m_MENGE == 0)
                            {
                                recPosB.Delete();
                            }
                            else
                            {
                                // GetPosText joins TEXT1, TEXT2 and the text lines, and
                                // SavePosText wraps them again at 40 characters for the copy.
                                SavePosText(recPosB, GetPosText(recPosA));
                            }
                        }
                    }

                    recPosA.GoNext();
                }
            }

            this.WaitCount = this.WaitCount - 1;
            return true;
        }

        // sub SaveToAbgangsschein
        public int SaveToAbgangsschein(int mAbrufLfdNr)
        {
            // Creates an outgoing stock slip of type A from the order's positions after a Yes
            // confirmation. Returns the slip number, or 0 when the user declines or the next
            // number already exists. With a call-off number, only positions that have a quantity
            // row in that call-off are included, using that quantity. The header and one line per
            // included position are inserted, and LagerAb.Calculation then runs on the slip.
            craftsMgt.Database.IBestellpositionen recPos;
            craftsMgt.Database.ILagerEinKopf recKopf;
            craftsMgt.Database.ILagerEinPos recPosG;
            craftsMgt.Database.IPreiseinheiten recPE;
            craftsMgt.Database.IAdressen recLief;
            craftsMgt.Database.IBelege recBeleg;
            craftsMgt.Database.IBestellAbrufMengen recAbruf;

            if (this.Confirm("YesNo", "Abgangsschein erstellen?") != "Yes")
            {
                return 0;
            }

            recPos = this.Create_Bestellpositionen();
            recKopf = this.Create_LagerEinKopf();
            recPosG = this.Create_LagerEinPos();
            recPE = this.Create_Preiseinheiten();
            recLief = this.Create_Adressen();
            recBeleg = this.Create_Belege();
            recAbruf = this.Create_BestellAbrufMengen();

            string cAnf = "";
            int nAbNr = 0;
            string cAbKto = "";
            double dPreis = 0;
            double dNetto = 0;
            int nPos = 0;

            // Default stock account from the settings, used when no goods-group account is found.
            cAnf = this.GetFS_String(6213);

            // The next slip number from the number range. The range itself is advanced only after
            // the duplicate check below.
            nAbNr = this.SYSTEM.CastLong(this.BSH.Main.NextBelNr(42, recBeleg.m_PRJNR));

            // An existing slip with the next number stops the run before the number counter is
            // advanced.
            if (recKopf.FindFirst("A" + this.SYSTEM.FormatLong(nAbNr, 8), 9))
            {
                this.Confirm("", "Abgangsschein " +
                         this.SYSTEM.FormatLong(nAbNr, 8) +
                         " ist bereits vorhanden.");
                return 0;
            }
            // The number counter is advanced before anything is written.
            this.BSH.Main.SetLastBelNr(42, nAbNr, recBeleg.m_PRJNR);

            // Position lines left over under this slip number are removed before new ones are
            // written.
            while (recPosG.FindFirst("A" + this.SYSTEM.FormatLong(nAbNr, 8), 9))
            {
                recPosG.Delete();
            }

            // Helpers for the goods-group account lookup and for the slip calculation.
            var gwg = new LiefWaGru(this.BSH);
            var fun = new LagerAb(this.FormModule);

            // update records
            recPos.CurrentKey = 0;
            recPE.CurrentKey = 0;
            // Key 5 is the supplier lookup by code, as in the GAEB export.
            recLief.CurrentKey = 5;
            recBeleg.CurrentKey = 0;

            this.WaitCount = this.WaitCount + 1;

            // Header defaults use the program's currency and rate and today's date.
            recKopf.SeekTo(0);
            recKopf.o_BelNr = nAbNr;
            recKopf.o_Typ = "A";
            recKopf.o_UZ = this.BSH.Main.GetUnserZeichen();
            recKopf.o_Waehrung = this.BSH.Waehrung;
            recKopf.o_Eurokurs = this.BSH.Eurokurs(this.BSH.Waehrung);
            recKopf.o_Datum = this.BSH.DateStr("H");
            // Outgoing slips always post article items.
            recKopf.o_ArtPosten = true;

            // When the supplier record is found, its number, account and name fill the slip
            // header.
            if (recLief.FindFirst(" 3" + KeyStr(Vorlauf.m_LKZ, 2), 4))
            {
                recKopf.o_AdrNr = recLief.m_DESTDEBNR;
                recKopf.o_KredKto = recLief.m_FibuKonto;
                recKopf.o_Name1 = recLief.m_Name1;
            }

            // An 18-character key of project number, " 0" and the project number again finds a
            // project document. When present, it supplies the project, clerk, rate and currency.
            if (recBeleg.FindFirst(KeyStr(Vorlauf.m_PRJNR, 8) +
                                      " 0" +
                                      KeyStr(Vorlauf.m_PRJNR, 8), 18))
            {
                recKopf.o_PrjNr = recBeleg.m_PRJNR;
                recKopf.o_UZ = recBeleg.m_UNSERZEI;
                recKopf.o_Eurokurs = recBeleg.m_KURSZUEURO;
                recKopf.o_Waehrung = recBeleg.m_WAEHRUNG;
            }

            // The header is inserted before its lines, which carry its number and type.
            recKopf.Insert();
            // Slip line numbers run from 1 and count only the included positions.
            nPos = 1;

            recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15);
            while (recPos.Recno > 0 && recPos.m_NRHW == Vorlauf.m_NRHW)
            {
                recAbruf.CurrentKey = 0;
                // Without a call-off every position is issued. With one, only positions that have
                // a call-off quantity are issued, using that quantity.
                if ((mAbrufLfdNr == 0) ||
                    (mAbrufLfdNr > 0 &&
                     recAbruf.FindFirst(KeyStr(recPos.m_NRHW, 15) +
                                        this.SYSTEM.FormatLong(mAbrufLfdNr, 8) +
                                        KeyStr(recPos.m_POSNRHW, 10), 33)))
                {
                    //find warenwert
                    cAbKto = gwg.GetLiefWaKonto(Left(recPos.m_ARTNRHWP, 2), recPos.m_ARTNR);
                    // Falls back to the default account from the settings when the supplier and
                    // article have no goods-group account.
                    if (cAbKto == "")
                        cAbKto = cAnf;

                    // dNetto holds the price-unit factor here, 1 when no price-unit record exists.
                    dNetto = 1;
                    if (recPE.FindFirst(this.SYSTEM.FormatLong(recPos.m_PE + 1, 2), 2))
                    {
                        dNetto = recPE.m_Faktor;
                    }

                    recPosG.SeekTo(0);
                    recPosG.o_BelNr = recKopf.m_BelNr;
                    recPosG.o_BelTyp = recKopf.m_Typ;
                    recPosG.o_NRHW = recPos.m_NRHW;
                    recPosG.o_POSNRHW = recPos.m_POSNRHW;
                    recPosG.o_PosNr = nPos;
                    recPosG.o_UPosNr = 0;
                    recPosG.o_PrjNr = recKopf.m_PrjNr;
                    recPosG.o_Lkz = Left(recPos.m_ARTNRHWP, 2);
                    recPosG.o_Artnr = recPos.m_ARTNR;
                    // With a call-off, its quantity replaces the position quantity.
                    recPosG.o_Menge = recPos.m_MENGE;
                    if (mAbrufLfdNr > 0)
                    {
                        recPosG.o_Menge = recAbruf.m_MENGE;
                    }
                    recPosG.o_Bez1 = recPos.m_TEXT1;
                    recPosG.o_Bez2 = recPos.m_TEXT2;
                    recPosG.o_BruttoEk = recPos.m_BRUTTO;
                    recPosG.o_Rabatt1 = recPos.m_RAB1;
                    recPosG.o_Rabatt2 = recPos.m_RAB2;
                    // NeJe100 comes from LagerAb for the article and is added per unit in the line
                    // total below.
                    recPosG.o_NeJe100 = fun.Ne_Artikel(Left(recPos.m_ARTNRHWP, 2),
                                                       recPos.m_ARTNR);
                    recPosG.o_LgKto = cAbKto;
                    recPosG.o_PreisJe = dNetto;
                    recPosG.o_ZuAb = "A";
                    recPosG.o_UstSchl = "";

                    dPreis = recPos.m_BRUTTO;
                    // Discounts are applied one after the other, e.g. 100 with 10 and 5 gives
                    // 85.50.
                    if ((recPosG.m_Rabatt1 != 0) || (recPosG.m_Rabatt2 != 0))
                    {
                        if (recPosG.m_Rabatt1 != 0)
                        {
                            dPreis = dPreis - dPreis * recPosG.m_Rabatt1 / 100;
                        }
                        if (recPosG.m_Rabatt2 != 0)
                        {
                            dPreis = dPreis - dPreis * recPosG.m_Rabatt2 / 100;
                        }
                    }
                    // NettoEk is the net unit price after discounts.
                    recPosG.o_NettoEk = dPreis;

                    if ((recPosG.m_PreisJe != 0) && (dPreis != 0))
                    {
                        // Line total = quantity × net price / price-unit factor + quantity ×
                        // NeJe100 / 100, e.g. 10 × 85.50 / 100 + 10 × 2 / 100 = 8.755.
                        dPreis = recPosG.m_Menge * dPreis / recPosG.m_PreisJe +
                               recPosG.m_Menge * recPosG.m_NeJe100 / 100;
                    }
                    // When the factor or the net price is 0, NettoGes keeps the net unit price as
                    // it is.
                    recPosG.o_NettoGes = dPreis;
                    recPosG.Insert();
                    nPos = nPos + 1;
                }
                recPos.GoNext();
            }

            // The number is read before Calculation runs, and the slip header is then moved with
            // GoTop.
            var rtcx = recKopf.m_BelNr;
            fun.Calculation(recKopf.m_BelNr);
            recKopf.GoTop();
            this.WaitCount = this.WaitCount - 1;
            return rtcx;
        }

        // sub SaveToLagerschein
        public int SaveToLagerschein(int mAbrufLfdNr)
        {
            // Works like SaveToAbgangsschein, but creates an incoming slip of type Z. The question
            // offers Yes, No or Cancel, and the answer decides whether article items are posted.
            // Each line also gets a tax key from its account.
            bool lArtPosten = false;

            craftsMgt.Database.IBestellpositionen recPos;
            craftsMgt.Database.ILagerEinKopf recKopf;
            craftsMgt.Database.ILagerEinPos recPosG;
            craftsMgt.Database.IPreiseinheiten recPE;
            craftsMgt.Database.IAdressen recLief;
            craftsMgt.Database.IBelege recBeleg;
            craftsMgt.Database.IBestellAbrufMengen recAbruf;

            string pAnswer = "";

            // Cancel creates nothing. Yes or No decides whether article postings are made.
            pAnswer = this.Confirm("YesNoCancel", "Eingangsrechnung mit Lagerposten erstellen?");
            // Cancel, or any other answer, returns 0 without creating anything.
            switch (pAnswer)
            {
                case "Yes":
                    lArtPosten = true;
                    break;
                case "No":
                    lArtPosten = false;
                    break;
                default:
                    return 0;
            }

            recPos = this.Create_Bestellpositionen();
            recKopf = this.Create_LagerEinKopf();
            recPosG = this.Create_LagerEinPos();
            recPE = this.Create_Preiseinheiten();
            recLief = this.Create_Adressen();
            recBeleg = this.Create_Belege();
            recAbruf = this.Create_BestellAbrufMengen();

            string cAnf = "";
            int nEiNr = 0;
            string cEiKto = "";
            double dPreis = 0;
            int nPos = 0;

            // Default stock account for incoming slips from the settings.
            cAnf = this.GetFS_String(6233);

            nEiNr = this.SYSTEM.CastLong(this.BSH.Main.NextBelNr(41, recBeleg.m_PRJNR));

            // An existing slip with the next number stops the run before the number counter is
            // advanced.
            if (recKopf.FindFirst("Z" + this.SYSTEM.FormatLong(nEiNr, 8), 9))
            {
                this.Confirm("", "Eingangsschein " +
                         this.SYSTEM.FormatLong(nEiNr, 8) +
                         " ist bereits vorhanden.");
                return 0;
            }
            // The number counter is advanced once the number is known to be free.
            this.BSH.Main.SetLastBelNr(41, nEiNr, recBeleg.m_PRJNR);

            // Lines still stored under the new slip number are removed first.
            while (recPosG.FindFirst("Z" + this.SYSTEM.FormatLong(nEiNr, 8), 9))
            {
                recPosG.Delete();
            }

            var gwg = new LiefWaGru(this.BSH);
            var fun = new LagerEin(this.FormModule);

            // update records
            recPos.CurrentKey = 0;
            recPE.CurrentKey = 0;
            recLief.CurrentKey = 5;
            recBeleg.CurrentKey = 0;

            this.WaitCount = this.WaitCount + 1;

            recKopf.SeekTo(0);
            recKopf.o_BelNr = nEiNr;
            recKopf.o_Typ = "Z";
            recKopf.o_UZ = this.BSH.Main.GetUnserZeichen();
            recKopf.o_Waehrung = this.BSH.Waehrung;
            recKopf.o_Eurokurs = this.BSH.Eurokurs(this.BSH.Waehrung);
            recKopf.o_Datum = this.BSH.DateStr("H");
            recKopf.o_ArtPosten = lArtPosten;

            if (recLief.FindFirst(" 3" + KeyStr(Vorlauf.m_LKZ, 2), 4))
            {
                recKopf.o_AdrNr = recLief.m_DESTDEBNR;
                recKopf.o_KredKto = recLief.m_FibuKonto;
                recKopf.o_Name1 = recLief.m_Name1;
            }

            if (recBeleg.FindFirst(KeyStr(Vorlauf.m_PRJNR, 8) +
                                      " 0" +
                                      KeyStr(Vorlauf.m_PRJNR, 8), 18))
            {
                recKopf.o_PrjNr = recBeleg.m_PRJNR;
                recKopf.o_UZ = recBeleg.m_UNSERZEI;
                recKopf.o_Eurokurs = recBeleg.m_KURSZUEURO;
                recKopf.o_Waehrung = recBeleg.m_WAEHRUNG;
            }

            recKopf.Insert();
            nPos = 1;

            recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15);
            while (recPos.Recno > 0 && recPos.m_NRHW == Vorlauf.m_NRHW)
            {
                recAbruf.CurrentKey = 0;
                if ((mAbrufLfdNr == 0) ||
                    (mAbrufLfdNr > 0 &&
                     recAbruf.FindFirst(KeyStr(recPos.m_NRHW, 15) +
                                        this.SYSTEM.FormatLong(mAbrufLfdNr, 8) +
                                        KeyStr(recPos.m_POSNRHW, 10), 33)))
                {
                    //find warenwert
                    cEiKto = gwg.GetLiefWaKonto(Left(recPos.m_ARTNRHWP, 2), recPos.m_ARTNR);
                    if (cEiKto == "")
                        cEiKto = cAnf;

                    // dPreis first holds the price-unit factor, which is stored as PreisJe. Only
                    // after that is it reused for the price, so these steps must stay in this
                    // order.
                    dPreis = 1;
                    if (recPE.FindFirst(this.SYSTEM.FormatLong(recPos.m_PE + 1, 2), 2))
                    {
                        dPreis = recPE.m_Faktor;
                    }

                    recPosG.SeekTo(0);
                    recPosG.o_BelNr = recKopf.m_BelNr;
                    recPosG.o_BelTyp = recKopf.m_Typ;
                    recPosG.o_NRHW = recPos.m_NRHW;
                    recPosG.o_POSNRHW = recPos.m_POSNRHW;
                    recPosG.o_PosNr = nPos;
                    recPosG.o_UPosNr = 0;
                    recPosG.o_PrjNr = recKopf.m_PrjNr;
                    recPosG.o_Lkz = Left(recPos.m_ARTNRHWP, 2);
                    recPosG.o_Artnr = recPos.m_ARTNR;
                    recPosG.o_Menge = recPos.m_MENGE;
                    if (mAbrufLfdNr > 0)
                    {
                        recPosG.o_Menge = recAbruf.m_MENGE;
                    }

                    recPosG.o_Bez1 = recPos.m_TEXT1;
                    recPosG.o_Bez2 = recPos.m_TEXT2;

                    recPosG.o_BruttoEk = recPos.m_BRUTTO;
                    recPosG.o_Rabatt1 = recPos.m_RAB1;
                    recPosG.o_Rabatt2 = recPos.m_RAB2;
                    recPosG.o_NeJe100 = fun.Ne_Artikel(Left(recPos.m_ARTNRHWP, 2),
                                                       recPos.m_ARTNR);
                    recPosG.o_LgKto = cEiKto;
                    // The tax key is derived from the chosen account.
                    recPosG.o_UstSchl = fun.GetUstFromKonto(cEiKto);
                    recPosG.o_PreisJe = dPreis;
                    recPosG.o_ZuAb = "Z";
                    // From here on dPreis is the gross price being discounted.
                    dPreis = recPos.m_BRUTTO;

                    if ((recPosG.m_Rabatt1 != 0) || (recPosG.m_Rabatt2 != 0))
                    {
                        if (recPosG.m_Rabatt1 != 0)
                        {
                            dPreis = dPreis - dPreis * recPosG.m_Rabatt1 / 100;
                        }
                        if (recPosG.m_Rabatt2 != 0)
                        {
                            dPreis = dPreis - dPreis * recPosG.m_Rabatt2 / 100;
                        }
                    }
                    recPosG.o_NettoEk = dPreis;

                    if ((recPosG.m_PreisJe != 0) && (dPreis != 0))
                    {
                        // Line total = quantity × net price / price-unit factor + quantity ×
                        // NeJe100 / 100.
                        dPreis = recPosG.m_Menge * dPreis / recPosG.m_PreisJe +
                               recPosG.m_Menge * recPosG.m_NeJe100 / 100;
                    }
                    recPosG.o_NettoGes = dPreis;
                    recPosG.Insert();
                    nPos = nPos + 1;
                }
                recPos.GoNext();
            }

            var rtcx = recKopf.m_BelNr;
            // LagerEin.Calculation recomputes the slip after all its lines are in.
            fun.Calculation(recKopf.m_BelNr);
            recKopf.GoTop();
            this.WaitCount = this.WaitCount - 1;
            return rtcx;
        }

        // sub AskXmlExportName
        public string AskXmlExportName()
        {
            // Proposes the last XML export name from WIN.INI, or UGL*.xml in the export path, and
            // stores a non-empty choice back.
            string cName = "";

            cName = this.SYSTEM.GetProfileString("WIN.INI", "HwpColor", "XmlFileUGL");
            if (cName == "")
            {
                cName = this.BSH.Main.GetExportPath() + "UGL*.xml";
            }
            cName = this.BSH.AskSaveFileName(this.FormModule, CStr(cName), "xml");
            if (cName != "")
            {
                this.SYSTEM.WriteProfile("WIN.INI", "HwpColor", "XmlFileUGL", cName);
            }

            return cName;
        }

        // sub SaveToSiemensFile
        public bool SaveToSiemensFile(string cName)
        {
            // Writes the order as a plain text file of key;value lines: a header block, a
            // Positionen marker, then one block of fields per position followed by its text lines,
            // named Anm plus their running number. The file is written without OEM conversion,
            // unlike the UGL files. Returns false when the file cannot be created.
            craftsMgt.Database.IBestellpositionen recPos;
            craftsMgt.Database.IBestelltexte recTxt;
            craftsMgt.saScriptLib.IsaTextFile fOut = this.Create_TextFile();

            fOut.OEMCode = false;
            fOut.FileName = cName;
            if (!fOut.Open(true))
            {
                this.Confirm("", "Die Datei konnte nicht angelegt werden.");
                return false;
            }

            this.WaitCount = this.WaitCount + 1;

            recPos = this.Create_Bestellpositionen();
            recTxt = this.Create_Bestelltexte();

            // Blank lines separate the blocks.
            fOut.NextLine = "";
            fOut.NextLine = "AID;" + Vorlauf.m_NRHW;
            fOut.NextLine = "WLT;" + Vorlauf.m_TERMIN;
            fOut.NextLine = "KommNr;" + Vorlauf.m_NRGH;
            fOut.NextLine = "CUR;" + Vorlauf.m_WAEHR;
            fOut.NextLine = "BNAME;" + Vorlauf.m_BEARB;
            fOut.NextLine = "KDNRHW;" + Vorlauf.m_KDNRHW;
            fOut.NextLine = "KDNRGH;" + Vorlauf.m_KDNRGH;
            fOut.NextLine = "Klartext1;" + Vorlauf.m_INFO1;
            fOut.NextLine = "Klartext2;" + Vorlauf.m_INFO2;
            fOut.NextLine = "Klartext3;" + Vorlauf.m_INFO3;
            fOut.NextLine = "Klartext4;" + Vorlauf.m_INFO4;
            fOut.NextLine = "";
            fOut.NextLine = "";
            fOut.NextLine = "Positionen;";

            // Position files 
            recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15);
            while (recPos.Recno > 0 && (recPos.m_NRHW == Vorlauf.m_NRHW))
            {
                fOut.NextLine = "";
                // Pos and POSNRHW both carry the own position number.
                fOut.NextLine = "Pos;" + recPos.m_POSNRHW;
                fOut.NextLine = "POSNRHW;" + recPos.m_POSNRHW;
                fOut.NextLine = "POSNRGH;" + recPos.m_POSNRGH;
                fOut.NextLine = "LVNR;" + recPos.m_LVNR;
                fOut.NextLine = "ANZ;" + LTrim(this.SYSTEM.FormatDouble(recPos.m_MENGE, 12, 3));
                fOut.NextLine = "MLFB;" + recPos.m_ARTNR;
                fOut.NextLine = "CustPartNo;" + recPos.m_ARTNRHWP;
                fOut.NextLine = "Klartext;" + recPos.m_TEXT1;
                fOut.NextLine = "Klartext2;" + recPos.m_TEXT2;
                fOut.NextLine = "LP;" + LTrim(this.SYSTEM.FormatDouble(recPos.m_BRUTTO, 12, 2));
                fOut.NextLine = "Rab;" + LTrim(this.SYSTEM.FormatDouble(recPos.m_RAB1, 12, 2));
                fOut.NextLine = "Rab2;" + LTrim(this.SYSTEM.FormatDouble(recPos.m_RAB2, 12, 2));
                // PE is written as the stored zero-based index, not as the factor.
                fOut.NextLine = "PE;" + LTrim(this.SYSTEM.FormatLong(recPos.m_PE, 4));
                fOut.NextLine = "ME;" + this.BSH.Main.GetMeText(recPos.m_ME);
                fOut.NextLine = "";

                // Text lines are found by the 25-character order and position key.
                recTxt.FindFirst(KeyStr(recPos.m_NRHW, 15) +
                                 KeyStr(recPos.m_POSNRHW, 10), 25);
                while (recPos.Recno > 0 &&
                      (recPos.m_NRHW == recTxt.m_NRHW) &&
                      (recPos.m_POSNRHW == recTxt.m_POSNRHW))
                {
                    // Each text line is named Anm followed by its two-digit running number.
                    fOut.NextLine = "Anm" + recTxt.m_LFDNR + ";" + recTxt.m_TEXT;
                    recTxt.GoNext();
                }

                recPos.GoNext();
            }

            fOut.Close();

            this.WaitCount = this.WaitCount - 1;
            this.Confirm("", "Ausgabe O.K.");
            return true;
        }

        // sub AskSiemensExportName
        public string AskSiemensExportName()
        {
            // Proposes the last name from WIN.INI, or EB*.TXT in the export path, and stores a
            // non-empty choice back.
            string cName = "";

            cName = this.SYSTEM.GetProfileString("WIN.INI", "HwpColor", "SiemensFileEB");
            if (cName == "")
            {
                cName = this.BSH.Main.GetExportPath() + "EB*.TXT";
            }
            cName = this.BSH.AskSaveFileName(this.FormModule, CStr(cName), "TXT");
            if (cName != "")
            {
                this.SYSTEM.WriteProfile("WIN.INI", "HwpColor", "SiemensFileEB", cName);
            }

            return cName;
        }

        // sub SaveToUglFile
        public bool SaveToUglFile(string cName)
        {
            // Writes the order as a UGL file of fixed 200-character lines in OEM code. The file
            // holds a KOP header, an ADR line when a delivery address exists, a POA or POZ line
            // per position followed by POT text lines, and an END line with the info texts. The
            // columns are the ones LoadKopfFromUglFile, ImportUgl_POA, ImportUgl_POZ and
            // ImportUgl_POT read.
            string cLine = "";
            string cCount = "";
            int nAnz = 0;
            bool lSkip = false;

            craftsMgt.Database.IBestellpositionen recPos;
            craftsMgt.Database.IBestelltexte recTxt;
            craftsMgt.Database.IAdressen recLief;
            craftsMgt.saScriptLib.IsaTextFile fOut = this.Create_TextFile();

            fOut.OEMCode = true;
            fOut.FileName = cName;
            if (!fOut.Open(true))
            {
                this.Confirm("", "Die Datei konnte nicht angelegt werden.");
                return false;
            }

            this.WaitCount = this.WaitCount + 1;

            recPos = this.Create_Bestellpositionen();
            recTxt = this.Create_Bestelltexte();
            recLief = this.Create_Adressen();

            // KOP layout: customer numbers 10 each, status 2, order number 15, subject 50,
            // supplier offer 15, delivery date 8, currency 3, version 5, clerk 40, date 8.
            cLine = "KOP" + UGLStr(Vorlauf.m_KDNRHW, 10);             //KundennummerHW,LS10
            cLine = cLine + UGLStr(Vorlauf.m_KDNRGH, 10);            //KundennummerGH,LS10
            cLine = cLine + UGLStr(Vorlauf.m_STATUS, 2);              //Status,LS2
            cLine = cLine + UGLStr(Vorlauf.m_NRHW, 15);               //AnfrageNr,LS15
            cLine = cLine + UGLStr(Vorlauf.m_BETREFF, 50);            //Betreff,LS50
            cLine = cLine + UGLStr(Vorlauf.m_NRGH, 15);               //AngebotsnummerLieferant,LS15 (GH)
            cCount = this.BSH.DateStr(Vorlauf.m_TERMIN);
            // Dates are written as YYYYMMDD from the DD.MM.YYYY form.
            cLine = cLine + UGLStr(Right(cCount, 4) +
                      SubStr(cCount, 4, 2) +
                      Left(cCount, 2), 8);                            //Liefertermin,LS8
            cLine = cLine + UGLStr(Vorlauf.m_WAEHR, 3);                //LB-Waehrung,LS3
            // The export always writes format version 04.00, which is the richest layout the
            // import reads.
            cLine = cLine + "04.00";
            cLine = cLine + UGLStr(Vorlauf.m_BEARB, 40);               //Bearbeiter,LS40
            cCount = this.BSH.DateStr(Vorlauf.m_Datum);
            cLine = cLine + UGLStr(Right(cCount, 4) +
                      SubStr(cCount, 4, 2) +
                      Left(cCount, 2), 8);                            //Datum,LS8
            // Every line is padded to exactly 200 characters.
            fOut.NextLine = UGLStr(cLine, 200);

            // The ADR line is written only when there is a delivery address number. The import
            // skips it.
            if (Vorlauf.m_LADRNR != "")
            {
                recLief.FindFirst(KeyStr(Vorlauf.m_LADRNR, 15), 15);
                cLine = "ADR" + UGLStr(recLief.m_Name1, 30);           //Name1,LS30
                cLine = cLine + UGLStr(recLief.m_Name2, 30);        //Name2,LS30
                cLine = cLine + UGLStr(recLief.m_zuHaenden, 30);    //Name3,LS30
                cLine = cLine + UGLStr(recLief.m_Strasse, 30);      //Strasse,LS30
                // A three-character blank field sits between street and postcode.
                cLine = cLine + UGLStr(" ", 3);                     //Ladekap,LS3
                cLine = cLine + UGLStr(recLief.m_Plz, 6);           //PLZ,LS6
                cLine = cLine + UGLStr(recLief.m_Ort, 30);             //Ort,LS30
                fOut.NextLine = UGLStr(cLine, 200);
            }

            recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15);
            while (recPos.Recno > 0 && recPos.m_NRHW == Vorlauf.m_NRHW)
            {
                lSkip = false;

                // Text-only positions write no POA or POZ line, only their POT text lines.
                if (recPos.m_PosTyp == "T")
                {
                    lSkip = true;
                }
                else if (recPos.m_PosTyp == "Z")
                {
                    // POZ layout: own and supplier numbers zero-padded to 10, type 2, two
                    // 40-character texts, then gross and net as 11 digits with two implied
                    // decimals.
                    cLine = "POZ" + UGLStrN(recPos.m_POSNRHW, 10);
                    cLine = cLine + UGLStrN(recPos.m_POSNRGH, 10);
                    cLine = cLine + UGLStr(recPos.m_ZuschlTyp, 2);
                    cLine = cLine + UGLStr(recPos.m_TEXT1, 40);
                    cLine = cLine + UGLStr(recPos.m_TEXT2, 40);
                    cLine = cLine + UGLNum(recPos.m_BRUTTO, 11, 2);
                    cLine = cLine + UGLNum(recPos.m_NETTO, 11, 2);
                    fOut.NextLine = UGLStr(cLine, 200);
                }
                else
                {
                    // POA layout: zero-padded numbers, article 15, quantity with three implied
                    // decimals, two texts, gross, one-digit PE index, net, both discounts as five
                    // digits, LVNR 18.
                    cLine = "POA" + UGLStrN(recPos.m_POSNRHW, 10);
                    cLine = cLine + UGLStrN(recPos.m_POSNRGH, 10);
                    cLine = cLine + UGLStr(recPos.m_ARTNR, 15);
                    cLine = cLine + UGLNum(recPos.m_MENGE, 11, 3);
                    cLine = cLine + UGLStr(recPos.m_TEXT1, 40);
                    cLine = cLine + UGLStr(recPos.m_TEXT2, 40);
                    cLine = cLine + UGLNum(recPos.m_BRUTTO, 11, 2);
                    // PE is written as its zero-based index in a single digit.
                    cLine = cLine + UGLNum(recPos.m_PE, 1, 0);
                    cLine = cLine + UGLNum(recPos.m_NETTO, 11, 2);
                    cLine = cLine + UGLNum(recPos.m_RAB1, 5, 2);
                    cLine = cLine + UGLNum(recPos.m_RAB2, 5, 2);
                    cLine = cLine + UGLStr(recPos.m_LVNR, 18);
                    // The tail of the line follows the 04.00 layout read by ImportUgl_POA:
                    // alternative flag, type, reservation, unit, price flag and stock flag.
                    cLine = cLine + IIF(recPos.m_Alternativ, "A", " ");
                    // A blank type is written as H.
                    cLine = cLine + IIF(recPos.m_PosTyp == "", "H", recPos.m_PosTyp);
                    cLine = cLine + IIF(recPos.m_Vorbehalt, "J", " ");
                    cLine = cLine + UGLStr(this.BSH.Main.GetMeText(recPos.m_ME), 3); //Mengeneinheit
                    // A price flag of 0 is written as 1.
                    cLine = cLine + this.SYSTEM.FormatLong(IIF(recPos.m_PreisKz == 0, 1, recPos.m_PreisKz), 1);
                    cLine = cLine + IIF(recPos.m_KzLager, "L", " ");
                    fOut.NextLine = UGLStr(cLine, 200);
                    // With lSkip true, POT lines follow; this holds for article positions as well
                    // as text positions. Surcharge positions get none.
                    lSkip = true;
                }

                if (lSkip)
                {
                    nAnz = 0;
                    // Each POT line starts with both position numbers, zero-padded.
                    cLine = "POT" + UGLStrN(recPos.m_POSNRHW, 10) + UGLStrN(recPos.m_POSNRGH, 10);
                    recTxt.FindFirst(KeyStr(recPos.m_NRHW, 15) + KeyStr(recPos.m_POSNRHW, 10), 25);
                    while (recPos.Recno > 0 && (recPos.m_NRHW == recTxt.m_NRHW) && recPos.m_POSNRHW == recTxt.m_POSNRHW)
                    {
                        nAnz = nAnz + 1;
                        cLine = cLine + UGLStr(recTxt.m_TEXT, 40);
                        // Each POT line holds three 40-character texts followed by the LVNR. A
                        // remainder of one or two texts is padded with blanks so the LVNR stays at
                        // column 144.
                        if (nAnz == 3)
                        {
                            cLine = cLine + UGLStr(recPos.m_LVNR, 18);
                            fOut.NextLine = UGLStr(cLine, 200);
                            nAnz = 0;
                            cLine = "POT" + UGLStrN(recPos.m_POSNRHW, 10) + UGLStrN(recPos.m_POSNRGH, 10);
                        }
                        recTxt.GoNext();
                    }

                    // When the text count is a multiple of three, zero included, nothing is left
                    // to write, so a position without text lines gets no POT line.
                    switch (nAnz)
                    {
                        case 1:
                            cLine = cLine + Space(80) + UGLStr(recPos.m_LVNR, 18);
                            fOut.NextLine = UGLStr(cLine, 200);
                            break;
                        case 2:
                            cLine = cLine + Space(40) + UGLStr(recPos.m_LVNR, 18);
                            fOut.NextLine = UGLStr(cLine, 200);
                            break;
                        default:
                            break;
                    }
                }

                recPos.GoNext();
            }

            // END carries the four info lines at 40 characters each.
            cLine = "END" + UGLStr(Vorlauf.m_INFO1, 40);
            cLine = cLine + UGLStr(Vorlauf.m_INFO2, 40);
            cLine = cLine + UGLStr(Vorlauf.m_INFO3, 40);
            cLine = cLine + UGLStr(Vorlauf.m_INFO4, 40);
            fOut.NextLine = UGLStr(cLine, 200);

            fOut.Close();

            this.WaitCount = this.WaitCount - 1;
            // Reports success. The method returns true once the file is closed.
            this.Confirm("", "Ausgabe O.K.");
            return true;
        }

        // sub AskUGLExportName
        public string AskUGLExportName()
        {
            // Proposes an export name of eight characters plus a three-digit extension. The name
            // is "A" followed by the last three characters of DateStr("S"), its characters 4 and
            // 5, and its first two characters. With ".001" the file name is therefore 12
            // characters long.
            string cName = "";
            string cDefault = "";
            string cD = "";
            string cVal = "";
            string cFill = "";

            cDefault = this.BSH.DateStr("S");
            cDefault = "A" + Right(cDefault, 3) + SubStr(cDefault, 4, 2) + Left(cDefault, 2);

            cName = this.SYSTEM.GetProfileString("WIN.INI", "HwpColor", "FileUGL");
            if (cName == "")
            {
                // Without a stored name, the proposal is the default name with .001 in the export
                // path.
                cName = this.BSH.Main.GetExportPath() + cDefault + ".001";
            }

            // The last 12 characters are the file name. If today's name was used before, the
            // three-digit extension is counted up, e.g. ".001" becomes ".002". Otherwise it
            // restarts at ".001".
            if (Len(cName) > 12)
            {
                // The directory part is kept, and the name part is replaced by today's default.
                cD = Left(cName, this.SYSTEM.LEN(cName) - 12);
                cVal = Right(cName, 12);
                cName = cD + cDefault + ".001";
                if (Left(cVal, 8) == cDefault)
                {
                    // The extension is counted up and zero-padded to three digits, e.g. ".009"
                    // becomes ".010".
                    cFill = ("000" + LTrim(this.SYSTEM.FormatLong(this.SYSTEM.CastLong(Right(cVal, 3)) + 1, 3)));
                    cFill = Right(cFill, 3);
                    cName = cD + cDefault + "." + cFill;
                }
            }
            // The filter comes from the extension, and a non-empty choice is stored back to
            // WIN.INI for the next count.
            cName = this.BSH.AskSaveFileName(this.FormModule, CStr(cName), Right(cName, 3));
            if (cName != "")
            {
                this.SYSTEM.WriteProfile("WIN.INI", "HwpColor", "FileUGL", cName);
            }

            return cName;
        }

        // sub AskImportName
        public string AskImportName()
        {
            // Proposes the last import name from WIN.INI, or *.001 in the export path, and stores
            // a non-empty choice back.
            string cName = "";

            cName = this.SYSTEM.GetProfileString("WIN.INI", "HwpColor", "UGLImportName");
            if (cName == "")
            {
                cName = this.BSH.Main.GetExportPath() + "*.001";
            }
            cName = this.BSH.AskOpenFileName(this.FormModule, CStr(cName), Right(cName, 3), false);
            if (cName != "")
            {
                this.SYSTEM.WriteProfile("WIN.INI", "HwpColor", "UGLImportName", cName);
            }

            return cName;
        }

        // sub GetImportFileFormat
        public string GetImportFileFormat(string cName)
        {
            // Identifies an import file from its first line. A KOP line longer than 50 characters
            // means UGL. A #begin[GAEB] line means GAEB plus its data phase. An XML prolog is
            // passed on to DetectXmlFormat. A file that cannot be opened or is not recognised
            // gives an empty result.
            string cFirst = "";
            craftsMgt.saScriptLib.IsaTextFile fIn = this.Create_TextFile();

            // The first line is read in OEM code, as UGL files are.
            fIn.OEMCode = true;
            fIn.FileName = cName;
            if (!fIn.Open(false))
            {
                return "";
            }

            cFirst = fIn.NextLine;
            fIn.Close();

            // UGL files are recognised by a KOP header line longer than 50 characters.
            if (Len(cFirst) > 50 && Left(cFirst, 3) == "KOP")
            {
                return "UGL";
            }

            // The GAEB marker is compared case-sensitively. The data phase is then read in a
            // second pass over the file.
            if (Len(cFirst) >= 12 && Left(cFirst, 12) == "#begin[GAEB]")
            {
                return "GAEB" + this.GetGaebPhase(cName);
            }

            // Only a prolog that starts exactly with version "1.0" in double quotes is recognised.
            if (Len(cFirst) >= 19 && Left(cFirst, 19) == "<?xml version=\"1.0\"")
            {
                return this.DetectXmlFormat(cName);
            }

            return "";
        }

        // sub GetGaebPhase
        public string GetGaebPhase(string cName)
        {
            // Scans a GAEB text file for the data phase. Lines are left-trimmed and upper-cased.
            // Once the order section marker has appeared, the first line of at least 11 characters
            // starting with "[DP]9" yields the two characters after "[DP]". Reading stops at that
            // match or at end of file. With no match the result is empty, and GetImportFileFormat
            // then returns just "GAEB".
            bool lBestellung = false;
            string cResult = "";
            string cNext = "";
            craftsMgt.saScriptLib.IsaTextFile fIn = this.Create_TextFile();

            cResult = "";
            lBestellung = false;
            // GAEB files are read without OEM conversion.
            fIn.OEMCode = false;
            fIn.FileName = cName;
            if (!fIn.Open(false))
            {
                return "";
            }

            while (cResult == "" && !(fIn.EOF))
            {
                cNext = UCase(LTrim(fIn.NextLine));
                if (cNext == "#BEGIN[BESTELLUNG]")
                {
                    lBestellung = true;
                }
                // Returns the two characters after "[DP]", e.g. "[DP]96" gives "96". Only lines
                // after the order section start are considered.
                if (lBestellung && (Len(cNext) >= 11) && (Left(cNext, 5) == "[DP]9"))
                {
                    cResult = SubStr(cNext, 5, 2);
                }
            }

            fIn.Close();
            return cResult;
        }

        // sub DetectXmlFormat
        public string DetectXmlFormat(string bsName)
        {
            string cResult = "";
            saXmlHtmlParser.Xml.IsaXmlItem xRoot;

            xRoot = this.Create_XmlItem();
            // Only a root named Warenkorb with a WarenkorbInfo child counts as a basket. A file
            // that fails to load, or has another root, gives an empty result.
            if (xRoot.Load(bsName, saXmlHtmlParser.Xml.XmlStorageType.XmlFile))
            {
                if (xRoot.Name == "Warenkorb" &&
                   !this.SYSTEM.IsEmpty(xRoot.FindItemName("WarenkorbInfo")))
                {
                    cResult = "XML-Warenkorb";
                }
                // The loaded tree is cleared after the check.
                xRoot.RemoveChilds();
            }

            return cResult;
        }

        // sub GetPosText
        public string GetPosText(object recPos)
        {
            // Wraps the COM record as a position around its inner record. null stays null.
            return private_GetPosText(recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null);
        }

        private string private_GetPosText(craftsMgt.Database.IBestellpositionen recPos)
        {
            // Returns the full text: TEXT1, TEXT2 and all text lines.
            return GetPosTextEx(recPos, true, true, true);
        }

        // sub GetPosTextEx
        public string GetPosTextEx(object recPos, bool bKtxt1, bool bKtxt2, bool bLang)
        {
            return private_GetPosTextEx(recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null, bKtxt1, bKtxt2, bLang);
        }

        /// <summary>
        /// Joins the selected parts with CR LF. A selected part counts as present even when it is
        /// empty, so the separator is still added; TEXT1 empty and TEXT2 "x" give CR LF followed by
        /// "x". Text lines follow in key order of the 25-character order and position key.
        /// </summary>
        private string private_GetPosTextEx(craftsMgt.Database.IBestellpositionen recPos, bool bKtxt1, bool bKtxt2, bool bLang)
        {
            craftsMgt.Database.IBestelltexte recTxt;
            string cText = "";
            string cLF = "";
            bool lAnyText = false;

            this.WaitCount = this.WaitCount + 1;
            cLF = CHR(13) + CHR(10);

            lAnyText = false;
            if (bKtxt1)
            {
                cText = recPos.m_TEXT1;
                lAnyText = true;
            }
            else
            {
                cText = "";
            }

            if (bKtxt2)
            {
                if (lAnyText)
                {
                    cText = cText + cLF;
                }
                cText = cText + recPos.m_TEXT2;
                lAnyText = true;
            }

            if (bLang)
            {
                recTxt = this.Create_Bestelltexte();
                recTxt.FindFirst(KeyStr(recPos.m_NRHW, 15) +
                                 KeyStr(recPos.m_POSNRHW, 10), 25);
                while (recTxt.Recno > 0 &&
                      (recTxt.m_NRHW == recPos.m_NRHW) &&
                      (recTxt.m_POSNRHW == recPos.m_POSNRHW))
                {
                    if (lAnyText)
                    {
                        cText = cText + cLF;
                    }
                    cText = cText + recTxt.m_TEXT;
                    lAnyText = true;
                    recTxt.GoNext();
                }
            }

            this.WaitCount = this.WaitCount - 1;
            return cText;
        }

        // sub SavePosText
        public bool SavePosText(object recPos, string cText)
        {
            return private_SavePosText(recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null, cText);
        }

        /// <summary>
        /// Splits a text into the position's TEXT1, TEXT2 and text lines. The position record must
        /// already exist, because it is updated here and its numbers key the text lines. Returns
        /// true.
        /// </summary>
        private bool private_SavePosText(craftsMgt.Database.IBestellpositionen recPos, string cText)
        {
            craftsMgt.Database.IBestelltexte recTxt = this.Create_Bestelltexte();
            craftsMgt.craftsMgtTextML mpText = this.Create_TextML();

            int nAnz = 0;
            int nPart = 0;

            mpText.Text = cText;
            // The text is wrapped at 40 characters. Lines 0 and 1 go into TEXT1 and TEXT2, and
            // lines 2 to 100 into text records numbered 01 to 99. Anything beyond is dropped.
            mpText.FormatLines(40);
            nAnz = mpText.LineCount;
            recPos.o_TEXT1 = mpText.Line(0);
            recPos.o_TEXT2 = mpText.Line(1);
            // TEXT1 and TEXT2 are stored before the old text lines are deleted.
            recPos.Update();

            // Old text lines are deleted first, so a shorter text leaves no stale lines behind.
            while (recTxt.FindFirst(KeyStr(recPos.m_NRHW, 15) + KeyStr(recPos.m_POSNRHW, 10), 25))
                recTxt.Delete();

            for (nPart = 2; nPart < nAnz && nPart < 101; nPart++)
            {
                // The lookup uses the 27-character key that ends with the two-digit running
                // number. After the deletion above, a new line is inserted each time.
                if (!recTxt.FindFirst(KeyStr(recPos.m_NRHW, 15) + KeyStr(recPos.m_POSNRHW, 10) + this.SYSTEM.FormatLong(nPart - 1, 2), 27))
                {
                    recTxt.o_NRHW = recPos.m_NRHW;
                    recTxt.o_POSNRHW = recPos.m_POSNRHW;
                    recTxt.o_POSNRGH = recPos.m_POSNRGH;
                    recTxt.o_LFDNR = this.SYSTEM.FormatLong(nPart - 1, 2);
                    recTxt.Insert();
                }
                recTxt.o_TEXT = mpText.Line(nPart);
                recTxt.Update();
            }

            return true;
        }

        // sub PeFaktor
        public double PeFaktor(object recPos)
        {
            return private_PeFaktor(recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null);
        }

        private double private_PeFaktor(craftsMgt.Database.IBestellpositionen recPos)
        {
            // The price-unit index is stored zero-based, while the lookup is one-based.
            return this.BSH.Main.GetPeValue(recPos.m_PE + 1);
        }

        // sub CalcPosPreis
        public double CalcPosPreis(object recPos)
        {
            return private_CalcPosPreis(recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null);
        }

        /// <summary>
        /// Recalculates without the flag 4 test. CalcBelegSumme and the field edits use this.
        /// </summary>
        private double private_CalcPosPreis(craftsMgt.Database.IBestellpositionen recPos)
        {
            return this.CalcPosPreisEx(recPos, false);
        }

        // sub CalcPosPreisEx
        private double CalcPosPreisEx(craftsMgt.Database.IBestellpositionen recPos, bool fTestRW1)
        {
            // Derives the position's prices from its price flag and returns NETTO; surcharges
            // return their net unchanged. A flag below 1 is first chosen from the values. Flag 1
            // computes net from gross and chained discounts. Flag 2 derives discounts from a given
            // net. Flag 3 derives gross from a given net, with no discounts. Flag 4 computes net
            // with summed discounts. With fTestRW1, a flag 1 position whose stored net matches the
            // summed-discount result within 0.01 is switched to flag 4.
            double dNetto = 0;
            double dPeFakt = 0;
            double dRab = 0;

            if (recPos.m_ZuschlTyp != "")
            {
                // Surcharge positions keep their net price exactly as supplied.
                return recPos.m_NETTO;
            }

            // dPeFakt is the price-unit factor, looked up one-based like PeFaktor.
            dPeFakt = this.BSH.Main.GetPeValue(recPos.m_PE + 1);

            // init m_PreisKz
            if (recPos.m_PreisKz < 1)
            {
                // The values are compared in their formatted form, so anything that rounds to 0,00
                // counts as zero. Kz 2 is used when a net price and a gross price exist without
                // discounts, Kz 1 when only a gross price exists, and Kz 3 when there is no gross
                // price at all.
                if ((LTrim(this.SYSTEM.FormatDouble(recPos.m_RAB1, 6, 2)) == "0,00") &&
                   (LTrim(this.SYSTEM.FormatDouble(recPos.m_RAB2, 6, 2)) == "0,00") &&
                   (LTrim(this.SYSTEM.FormatDouble(recPos.m_NETTO, 14, 2)) != "0,00") &&
                   (LTrim(this.SYSTEM.FormatDouble(recPos.m_BRUTTO, 14, 2)) != "0,00"))
                {
                    recPos.o_PreisKz = 2;
                }
                else
                {
                    if (LTrim(this.SYSTEM.FormatDouble(recPos.m_BRUTTO, 14, 2)) != "0,00")
                        recPos.o_PreisKz = 1;
                    else
                        recPos.o_PreisKz = 3;
                }
            }

            // calc brutto
            switch (recPos.m_PreisKz)
            {
                case 1: // Standard RW1                   
                    if (fTestRW1)
                    {
                        // Test ob SAP-logik (mit Gesamt-rabatt) das selbe ergibt
                        dNetto = this.CalcPosNettoRW4(recPos, dPeFakt) - recPos.m_NETTO;
                        // Example: gross 100, discounts 10 and 5, quantity 1, factor 1. The summed
                        // method gives 85.00, so a stored net of 85.00 switches to flag 4, while a
                        // stored net of 85.50 stays flag 1.
                        if (dNetto >= -0.01 && dNetto <= 0.01)
                        {
                            recPos.o_PreisKz = 4;
                            // Recursion ends because Kz 4 is not re-tested and the call passes
                            // false.
                            return this.CalcPosPreisEx(recPos, false);
                        }
                    }
                    // Flag 1 overwrites NETTO with the result from gross and chained discounts.
                    recPos.o_NETTO = this.CalcPosNettoRW1(recPos, dPeFakt);
                    break;
                case 2: // von Lieferant NETTO und RABATT vorgegeben                
                    if (recPos.m_BRUTTO == 0)
                    {
                        recPos.o_PreisKz = 3;
                        // Without a gross price no discount can be derived, so the net line price
                        // is treated as given.
                        return this.CalcPosPreisEx(recPos, false);
                    }
                    if (recPos.m_MENGE == 0)
                    {
                        // A quantity of 0 would divide by zero in the formulas below, so it is
                        // forced to 1.
                        recPos.o_MENGE = 1;
                    }
                    dNetto = recPos.m_BRUTTO;
                    // The discounts are derived from the given net price. RAB1 is computed first,
                    // and RAB2 then absorbs whatever RAB1 leaves unexplained. Example: gross 100,
                    // factor 1, quantity 2, net 160 gives RAB1 20 and RAB2 0.
                    dRab = recPos.m_NETTO * dPeFakt / (recPos.m_MENGE * dNetto);
                    recPos.o_RAB1 = 100 * (1 - dRab);
                    dNetto = recPos.m_BRUTTO;
                    dNetto = dNetto - dNetto * recPos.m_RAB1 / 100;
                    dRab = recPos.m_NETTO * dPeFakt / (recPos.m_MENGE * dNetto);
                    // RAB2 is whatever remains after RAB1 is applied, so it is near 0 when RAB1
                    // alone explains the net price.
                    recPos.o_RAB2 = 100 * (1 - dRab);
                    break;
                case 3: // von Lieferant NettoMenegenPreis
                    dNetto = recPos.m_NETTO;
                    if (recPos.m_MENGE != 0)
                    {
                        recPos.o_RAB1 = 0;
                        recPos.o_RAB2 = 0;
                        // Back-calculates the unit gross price from the line net price, e.g. net
                        // 50 for quantity 4 at factor 1 gives 12.50. With quantity 0 the prices
                        // are left unchanged.
                        recPos.o_BRUTTO = this.SYSTEM.RoundKfm(recPos.m_NETTO * dPeFakt / recPos.m_MENGE, 2);
                    }
                    break;
                case 4:
                    // Flag 4 overwrites NETTO with the summed-discount result.
                    recPos.o_NETTO = this.CalcPosNettoRW4(recPos, dPeFakt);
                    break;
            }

            // A flag above 4 leaves the prices untouched, and the stored NETTO is returned.
            return recPos.m_NETTO;
        }

        // sub CalcPosNettoRW1
        private double CalcPosNettoRW1(craftsMgt.Database.IBestellpositionen recPos, double nPe)
        {
            // The line total is gross with both discounts applied one after the other, times
            // quantity, divided by the price-unit factor. For example, gross 100, discounts 10 and
            // 5, quantity 3 and factor 1 give 256.50.
            double dLine = 0;
            double dResult = 0;

            // kaufm. Rundungsregel
            dLine = recPos.m_BRUTTO;
            dLine = dLine - dLine * recPos.m_RAB1 / 100;
            dLine = dLine - dLine * recPos.m_RAB2 / 100;

            // GAEB documents use plain rounding on price × quantity / factor; other documents use
            // commercial rounding.
            if (Vorlauf.m_KzGaeb > 0)
            {
                // GAEB-konforme Rundung
                dResult = this.SYSTEM.Round(dLine * recPos.m_MENGE / nPe, 2);
            }
            else
            {
                dResult = this.SYSTEM.RoundKfm(recPos.m_MENGE * dLine / nPe, 2);
            }

            return dResult;
        }

        /// <summary>
        /// Line total with the two discounts added together and applied once: price times quantity
        /// divided by the factor, rounded commercially.
        /// </summary>
        private double CalcPosNettoRW4(craftsMgt.Database.IBestellpositionen recPos, double nPe)
        {
            double dResult = 0;

            // kaufm Rundungsregel
            dResult = recPos.m_BRUTTO;
            // Both discounts are added and applied once, e.g. 100 with 10 and 5 gives 85.00
            // instead of the chained 85.50.
            dResult = dResult - dResult * (recPos.m_RAB1 + recPos.m_RAB2) / 100;

            return this.SYSTEM.RoundKfm(recPos.m_MENGE * dResult / nPe, 2);
        }

        // sub CalcBelegSumme
        public double CalcBelegSumme()
        {
            // Recalculates every position of the order, sums the NETTO of the non-alternative
            // positions into the header's net total, and returns the stored total.
            double dSum = 0;
            craftsMgt.Database.IBestellpositionen recPos = this.Create_Bestellpositionen();

            this.WaitCount = this.WaitCount + 1;

            dSum = 0;
            recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15);
            while (recPos.Recno > 0 && recPos.m_NRHW == Vorlauf.m_NRHW)
            {
                // Recalculates each position so the stored NETTO matches the current prices before
                // summing.
                CalcPosPreis(recPos);
                // Alternative positions are recalculated but left out of the order total.
                if (!recPos.m_Alternativ)
                {
                    dSum = dSum + recPos.m_NETTO;
                }
                recPos.Update();
                recPos.GoNext();
            }

            Vorlauf.o_NettoSumme = dSum;
            // The total is stored in the header and then read back for the result.
            Vorlauf.Update();

            this.WaitCount = this.WaitCount - 1;
            return Vorlauf.m_NettoSumme;
        }

        // sub OnFieldValidate
        public bool OnFieldValidate(object recPos, string cFieldName, string mNewText)
        {
            return private_OnFieldValidate(recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null, cFieldName, mNewText);
        }

        /// <summary>
        /// Handles an edited cell of a position, matching the field name case-insensitively. Price
        /// fields change only when TestEditablePreisKz allows it; they are then recalculated and
        /// stored, and return true even when the edit was refused. A unit is stored only if
        /// recognised. Text, LVNR and flag fields are stored directly. Unknown field names return
        /// false.
        /// </summary>
        private bool private_OnFieldValidate(craftsMgt.Database.IBestellpositionen recPos, string cFieldName, string mNewText)
        {
            bool lResult = false;
            int nVal = 0;

            lResult = false;

            switch (UCase(cFieldName))
            {
                case "MENGE":
                    if (this.TestEditablePreisKz(recPos))
                    {
                        recPos.o_MENGE = this.SYSTEM.CastDouble(mNewText);
                        this.CalcPosPreis(recPos);
                        recPos.Update();
                    }
                    lResult = true;
                    break;
                case "EINHEIT":
                    // A negative result leaves the unit unchanged and returns false.
                    nVal = this.BSH.Main.ValidateMeText(mNewText);
                    if (nVal >= 0)
                    {
                        recPos.o_ME = nVal;
                        recPos.Update();
                        lResult = true;
                    }
                    break;
                case "BRUTTO":
                    if (this.TestEditablePreisKz(recPos))
                    {
                        recPos.o_BRUTTO = this.SYSTEM.CastDouble(mNewText);
                        this.CalcPosPreis(recPos);
                        recPos.Update();
                    }
                    lResult = true;
                    break;
                case "RAB1":
                    if (this.TestEditablePreisKz(recPos))
                    {
                        recPos.o_RAB1 = this.SYSTEM.CastDouble(mNewText);
                        this.CalcPosPreis(recPos);
                        recPos.Update();
                    }
                    lResult = true;
                    break;
                case "RAB2":
                    if (this.TestEditablePreisKz(recPos))
                    {
                        recPos.o_RAB2 = this.SYSTEM.CastDouble(mNewText);
                        this.CalcPosPreis(recPos);
                        recPos.Update();
                    }
                    lResult = true;
                    break;
                case "NETTO":
                    if (this.TestEditablePreisKz(recPos))
                    {
                        recPos.o_NETTO = this.SYSTEM.CastDouble(mNewText);
                        this.CalcPosPreis(recPos);
                        recPos.Update();
                    }
                    lResult = true;
                    break;
                case "PE":
                    if (this.TestEditablePreisKz(recPos))
                    {
                        recPos.o_PE = this.SYSTEM.CastLong(mNewText);
                        // Only price units 0 to 4 exist. Anything else falls back to 0.
                        if (recPos.m_PE < 0 || recPos.m_PE > 4)
                        {
                            recPos.o_PE = 0;
                        }
                        this.CalcPosPreis(recPos);
                        recPos.Update();
                    }
                    lResult = true;
                    break;
                case "TEXT1":
                    recPos.o_TEXT1 = mNewText;
                    recPos.Update();
                    lResult = true;
                    break;
                case "TEXT2":
                    recPos.o_TEXT2 = mNewText;
                    recPos.Update();
                    lResult = true;
                    break;
                case "LVNR":
                    recPos.o_LVNR = mNewText;
                    recPos.Update();
                    lResult = true;
                    break;
                case "ALTERNATIV":
                    recPos.o_Alternativ = mNewText;
                    recPos.Update();
                    lResult = true;
                    break;
                case "VORBEHALT":
                    recPos.o_Vorbehalt = mNewText;
                    recPos.Update();
                    lResult = true;
                    break;
            }
            return lResult;
        }

        // sub TestEditablePreisKz
        public bool TestEditablePreisKz(object recPos)
        {
            return private_TestEditablePreisKz(recPos != null ? new craftsMgt.Database.CBestellpositionen(((saRecordLib.IsaRecord)recPos).innerRecord) : null);
        }

        /// <summary>
        /// Decides whether price fields may be edited. Flags 0 and 1 are set to 1 and allowed.
        /// Flags 2 to 4 ask whether to switch to flag 1, and only Yes allows editing. Any other
        /// flag is refused without asking.
        /// </summary>
        private bool private_TestEditablePreisKz(craftsMgt.Database.IBestellpositionen recPos)
        {
            bool lResult = false;
            string cMessage = "";

            // Positions with flag 0 or 1 are editable at once. For flags 2 to 4 the user must
            // agree to switch to the gross/discount/net method first.
            if (recPos.m_PreisKz <= 1)
            {
                recPos.o_PreisKz = 1; // alles wie vorher
            }
            else if (recPos.m_PreisKz >= 2 && recPos.m_PreisKz <= 4)
            {

                cMessage = "Die vom Lieferanten vorgegebene Preisfindungsmethode ";
                cMessage = cMessage + "weicht von der Standardmethode ab. Die Berechnung kann ";
                cMessage = cMessage + "jetzt auf Datanorm-Logik umgestellt werden. Dadurch ";
                cMessage = cMessage + "wird wahrscheinlich ein anderer Positionspreis ermittlt.";
                if ("Yes" == this.Confirm2("YesNo", "Rechenweg auf Brutto/Rabatt/Netto umstellen ?", cMessage))
                {
                    recPos.o_PreisKz = 1;
                }
            }

            // Only flag 1 allows editing, so a declined switch keeps the flag and blocks the
            // change.
            if (recPos.m_PreisKz == 1)
            {
                lResult = true;
            }
            else
            {
                lResult = false;
            }

            return lResult;
        }

        // sub UGLStr
        private string UGLStr(string bsText, int nLen)
        {
            // Pads or truncates to exactly nLen characters, because every UGL field sits at a
            // fixed column.
            if (CStr(bsText) == "")
                return Space(nLen);
            else
                return Left(bsText + Space(nLen), nLen);
        }

        // sub UGLStrN
        private string UGLStrN(string bsText, int nLen)
        {
            // Left-pads with zeros to exactly nLen characters, e.g. "42" with nLen 10 gives
            // "0000000042". A longer input keeps only its rightmost nLen characters.
            var text = "".PadRight(nLen, '0') + LTrim(bsText);
            // Leading spaces are trimmed before padding, e.g. "  7" gives "0000000007".
            return Right(text, nLen);
        }

        // sub UGLNum
        private string UGLNum(double nValue, int nLen, int nDec)
        {
            string cRes = "";

            // UGL numbers carry implied decimals. The value is formatted to 18 characters, the
            // separator character is cut out, and the digits are zero-padded to nLen, e.g. 12.5
            // with nLen 11 and nDec 2 gives "00000001250".
            cRes = this.SYSTEM.FormatDouble(this.SYSTEM.CastDouble(nValue), 18, nDec);
            if (nDec > 0)
            {
                // The separator and the nDec digits after it are the last nDec + 1 characters of
                // the 18-character text. Dropping that one separator character keeps the digits,
                // e.g. "12,50" becomes "1250".
                cRes = Left(cRes, 18 - (nDec + 1)) + Right(cRes, nDec);
            }
            cRes = LTrim(cRes);
            // A negative value keeps its sign in the first column, so only nLen-1 digits remain,
            // e.g. -12.5 with nLen 11 and nDec 2 gives "-0000001250".
            if (Left(cRes, 1) == "-")
            {
                cRes = Right(cRes, Len(cRes) - 1);
                return "-" + Right(Space(nLen).Replace(' ', '0') + cRes, nLen - 1);
            }
            else
            {
                // A value with more digits than nLen keeps only its last nLen digits.
                return Right(Space(nLen).Replace(' ', '0') + cRes, nLen);
            }
        }

        // sub RecordToXmlItem
        private void RecordToXmlItem(saXmlHtmlParser.Xml.IsaXmlItem xItem, saRecordLib.IsaRecord xRec)
        {
            // Appends every field of the record to the item by its name, in field order from 1 to
            // FieldCount.
            int nAnz = 0;
            int n = 0;

            nAnz = xRec.FieldCount;
            for (n = 1; n <= nAnz; n++)
            {
                xItem.SetAppend(xRec.FieldName(n), xRec.GetI(n));
            }
        }

        // sub SaveToXmlFile
        public bool SaveToXmlFile(string cName)
        {
            // Dumps the header and all positions to an XML file. The file holds a Vorlauf element
            // with every header field, and per position a Position element with every field plus
            // the unit text and a Beschreibung. Beschreibung combines a non-empty TEXT1, a
            // non-empty TEXT2 and the text lines. Reports the outcome together with the file name
            // and returns it.
            saXmlHtmlParser.Xml.IsaXmlItem xRoot;
            saXmlHtmlParser.Xml.IsaXmlItem xItem;

            craftsMgt.Database.IBestelltexte recTxt;
            craftsMgt.Database.IBestellpositionen recPos;

            this.WaitCount = this.WaitCount + 1;

            xRoot = this.Create_XmlItem();
            xRoot.Name = "UGL";
            xItem = xRoot.AddStructure("Vorlauf");

            // The header record is passed as a plain record, so all its fields are copied.
            this.RecordToXmlItem(xItem, Vorlauf);

            recTxt = this.Create_Bestelltexte();
            recPos = this.Create_Bestellpositionen();

            recPos.FindFirst(KeyStr(Vorlauf.m_NRHW, 15), 15);
            while (recPos.Recno > 0 && (recPos.m_NRHW == Vorlauf.m_NRHW))
            {
                xItem = xRoot.AddStructure("Position");
                this.RecordToXmlItem(xItem, recPos);
                xItem.SetAppend("METEXT", this.BSH.Main.GetMeText(recPos.m_ME));

                // AppendLine ends every part with the platform line break, so Beschreibung ends
                // with one as well.
                var stb = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(recPos.m_TEXT1))
                    stb.AppendLine(recPos.m_TEXT1);
                if (!string.IsNullOrEmpty(recPos.m_TEXT2))
                    stb.AppendLine(recPos.m_TEXT2);

                recTxt.FindFirst(KeyStr(recPos.m_NRHW, 15) + KeyStr(recPos.m_POSNRHW, 10), 25);
                // Text lines are collected while they still belong to this position.
                while (recTxt.Recno != 0 && (recPos.m_NRHW == recTxt.m_NRHW && recPos.m_POSNRHW == recTxt.m_POSNRHW))
                {
                    stb.AppendLine(recTxt.m_TEXT);
                    recTxt.GoNext();
                }

                xItem.SetAppend("Beschreibung", stb.ToString());
                recPos.GoNext();
            }

            // The counter is lowered before saving, so both outcomes return with it balanced.
            this.WaitCount = this.WaitCount - 1;
            if (xRoot.Save(cName, saXmlHtmlParser.Xml.XmlStorageType.XmlFile))
            {
                this.Confirm2("", "Ausgabe O.K.", cName);
                return true;
            }
            else
            {
                this.Confirm2("", "Es ist ein Fehler beim Speichern aufgetreten.", cName);
                return false;
            }
        }
    }
}
