/*
 * Turns a user-chosen bid or order file (GAEB 90, GAEB 2000, GAEB XML or Önorm) into a temporary
 * price table. GetGaebType reads the file's first line or its XML root to detect the format.
 * KonvertToTempGAEB2K then copies or converts the file into a temporary GAEB 2000 file.
 * RekuScanPreise walks the loaded XML tree and inserts one record per position or order item.
 * While it walks, the scan builds an ordinal-number mask from the level definitions and uses that
 * mask to format each record's number in masked, dotted and zero-trimmed forms.
 */
using System;
using System.IO;
using saXmlHtmlParser.Xml;
using craftsMgt;
using saDtaConvert2;
using craftsMgt.Database;
using saRecordLib;
using craftsBase.Modules;

namespace dalririo.translated
{
    public class GAEBFileSelect : craftsBase.Modules.CDalriRio
    {
        public GAEBFileSelect(craftsBase.Modules.CVbsFormModule Form) : base(Form)
        {
        }

        /// <summary>
        /// Mask built during a scan: a leading "#" followed by one character per LVGLIED level
        /// length; it is reset by RekuScanPreise and grows in document order.
        /// </summary>
        private string mOzMaske { get; set; }
        /// <summary>
        /// Mask given by SetOzMaskeExtern; the scan only copies it into o_OZMaske of order items
        /// and never formats with it.
        /// </summary>
        private string mOzMaskeExtern { get; set; }
        /// <summary>
        /// Number of records inserted by the most recent scan, read back through GetCountPos.
        /// </summary>
        private int mCountPos { get; set; }

        public override void DalriRioMain()
        {
            mOzMaske = "#";
            mOzMaskeExtern = "";
            mCountPos = 0;
        }

        public override void OnInit()
        {
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Cuts the right-trimmed number into chunks sized by the mask digits and left-pads each
        /// chunk with zeros to its full size. Example: " 1 23" with "#22" gives "01", then "02",
        /// and the unconsumed "3" is appended, so the result is "01023". A mask of length one or
        /// less, a mask not starting with "#", or a level length below 1 returns the input
        /// unchanged.
        /// </summary>
        private string CalcMaskedOz(string cOZ, string cMaske)
        {
            string cRetVal = "";
            string cRest = "";
            int nR = 0, nIC = 0, nLen2 = 0;
            string cAdd = "";

            nIC = CVbsBase.Len(cMaske);
            if (nIC <= 1) return cOZ;

            if (CVbsBase.Left(cMaske, 1) != "#") return cOZ;

            cRetVal = "";

            cRest = CVbsBase.RTrim(cOZ);
            nR = CVbsBase.Len(cRest);

            for (nIC = 2; nR > 0 && nIC <= CVbsBase.Len(cMaske); nIC++)
            {
                nLen2 = SYSTEM.CastLong(CVbsBase.SubStr(cMaske, nIC, 1));
                if (nLen2 < 1) return cOZ;

                if (nLen2 < nR)
                {
                    cAdd = CVbsBase.Left(cRest, nLen2);
                    nR -= nLen2;
                    cRest = CVbsBase.Right(cRest, nR);
                }
                else
                {
                    cAdd = cRest;
                    cRest = "";
                    nR = 0;
                }
                
                // Nine spaces are prepended before taking the rightmost nLen2 characters. Every
                // space, including one inside the chunk, then becomes "0".
                string paddedAdd = CVbsBase.Right("         " + CVbsBase.RTrim(cAdd), nLen2);
                cRetVal += CVbsBase.Replace(paddedAdd, " ", "0");
            }
            return cRetVal + cRest;
        }

        /// <summary>
        /// Cuts the number into chunks in the same way as CalcMaskedOz, but joins the trimmed
        /// chunks with "." and adds no padding. Example: "0102" with "#22" gives "01.02", or "1.2"
        /// when bLTrim0 strips leading zeros through OzNrTrim. Characters left over after the last
        /// mask digit are appended without a dot.
        /// </summary>
        private string CalcPublicOz(string cOZ, string cMaske, bool bLTrim0)
        {
            string cRetVal = "";
            string cRest = "";
            int nR = 0, nIC = 0, nLen2 = 0;
            string cAdd = "";

            nIC = CVbsBase.Len(cMaske);
            if (nIC <= 1) return cOZ;

            if (CVbsBase.Left(cMaske, 1) != "#") return cOZ;

            cRetVal = "";

            cRest = CVbsBase.RTrim(cOZ);
            nR = CVbsBase.Len(cRest);

            for (nIC = 2; nR > 0 && nIC <= CVbsBase.Len(cMaske); nIC++)
            {
                nLen2 = SYSTEM.CastLong(CVbsBase.SubStr(cMaske, nIC, 1));
                if (nLen2 < 1) return cOZ;

                if (nLen2 < nR)
                {
                    cAdd = CVbsBase.Left(cRest, nLen2);
                    nR -= nLen2;
                    cRest = CVbsBase.Right(cRest, nR);
                }
                else
                {
                    cAdd = cRest;
                    cRest = "";
                    nR = 0;
                }

                if (cRetVal != "") cRetVal += ".";

                if (bLTrim0)
                {
                    cRetVal += OzNrTrim(cAdd);
                }
                else
                {
                    cRetVal += CVbsBase.LTrim(CVbsBase.RTrim(cAdd));
                }
            }
            return cRetVal + cRest;
        }

        /// <summary>
        /// Trims spaces, then removes leading zeros while more than one character remains. "007"
        /// becomes "7". An input of only zeros, such as "000" or "0", becomes an empty string, as
        /// does empty input.
        /// </summary>
        private string OzNrTrim(string cInp)
        {
            string cRetVal = "";
            string cOrg = "";
            int nIC = 0;

            cOrg = CVbsBase.LTrim(CVbsBase.RTrim(cInp));
            nIC = CVbsBase.Len(cOrg);

            while (nIC > 1)
            {
                if (CVbsBase.Left(cOrg, 1) != "0")
                {
                    cRetVal = cOrg;
                    return cRetVal;
                }
                nIC--;
                cOrg = CVbsBase.Right(cOrg, nIC);
            }

            if (cOrg == "0")
            {
                cRetVal = "";
            }
            else
            {
                cRetVal = cOrg;
            }
            return cRetVal;
        }

        /// <summary>
        /// Applies OzNrTrim to each dot-separated segment and rejoins the segments with dots.
        /// "01.002.0" becomes "1.2.", because the final all-zero segment trims to empty but keeps
        /// its separator.
        /// </summary>
        private string CalcPublicPosNr(string cPosNr)
        {
            string cRetVal = "";
            int nIC = 0, nLen = 0;
            string cTemp = "";

            cTemp = "";
            cRetVal = "";
            nIC = 1;
            nLen = CVbsBase.Len(cPosNr);

            for (nIC = 1; nIC <= nLen; nIC++)
            {
                if (CVbsBase.SubStr(cPosNr, nIC, 1) == ".")
                {
                    if (cTemp != "") cTemp += ".";
                    cTemp += OzNrTrim(cRetVal);
                    cRetVal = "";
                }
                else
                {
                    cRetVal += CVbsBase.SubStr(cPosNr, nIC, 1);
                }
            }
            if (cRetVal != "")
            {
                if (cTemp != "") cTemp += ".";
                cTemp += OzNrTrim(cRetVal);
            }
            return cTemp;
        }

        /// <summary>
        /// Asks for a file through a filter list of GAEB and Önorm types, with "*.?8?" as the
        /// preselected pattern. OpenTempPriceTable treats an empty result as no file chosen.
        /// </summary>
        public string SelectImportFileName()
        {
            string cFilter = "|GAEB 90/2000/XML Dateien (*.?8?)|*.?8?" +
                "|Angebotsaufforderung GAEB XML (*.X83)|*.X83" +
                "|Angebotsaufforderung GAEB 2000 (*.P83)|*.P83" +
                "|Angebotsaufforderung GAEB 90 (*.D83)|*.D83" +
                "|Angebotsaufforderung Önorm A2063 (*.onlv?)|*.onlv" +
                "|Angebotsaufforderung Önorm B2063 (*.dt?)|*.dt?" +
                "|Leistungsbeschreibung GAEB 2000 (*.P81)|*.P81" +
                "|Leistungsbeschreibung GAEB 90 (*.D81)|*.D81" +
                "|alle relevanten GAEB XML Typen (*.X8?)|*.X8?" +
                "|alle relevanten GAEB 2000 Typen (*.P8?)|*.P8?" +
                "|alle relevanten GAEB 90 Typen (*.D8?)|*.D8?" +
                "|alle Dateien (*.*)|*.*";
            return BSH.AskOpenFileName(FormModule, "*.?8?", cFilter, false);
        }

        /// <summary>
        /// Returns a temporary GAEB 2000 file path, or an empty string after telling the user the
        /// format is unknown. Only "Gaeb2000" gets a plain copy. Every other detected format, and a
        /// Gaeb2000 file whose copy failed, goes through the converter.
        /// </summary>
        public string KonvertToTempGAEB2K(string bsOrgFileName)
        {
            string bsNewFileName = "";

            switch (GetGaebType(bsOrgFileName))
            {
                case "":
                    Confirm2("", "Es wurde kein bekanntes LV-Format erkannt.", bsOrgFileName);
                    return "";
                case "Gaeb2000":
                    bsNewFileName = TempGAEB2k_Copy(bsOrgFileName);
                    break;
                default:
                    break;
            }

            if (string.IsNullOrEmpty(bsNewFileName))
            {
                bsNewFileName = TempGAEB2k_WithKonverter(bsOrgFileName);
            }
            return bsNewFileName;
        }

        /// <summary>
        /// Copies the file to a new temporary name ending in ".g2k". Any copy exception yields an
        /// empty string, and the caller then falls back to the converter.
        /// </summary>
        private string TempGAEB2k_Copy(string bsOrgFileName)
        {
            string bsNewFileName = craftsMgtTools.CreateTempFileName("", ".g2k");

            try
            {
                System.IO.File.Copy(bsOrgFileName, bsNewFileName);
            }
            catch (Exception)
            {
                bsNewFileName = "";
            }

            return bsNewFileName;
        }

        /// <summary>
        /// Loads the file with the LV loader and converts it to GAEB 2000 in memory. It saves the
        /// result under a temporary name whose extension is ".p" followed by the reader's GetOrgDP
        /// value, for example ".p83" when that value is 83. If GetOrgDP returns 0, the method
        /// returns an empty string without a message.
        /// </summary>
        private string TempGAEB2k_WithKonverter(string bsOrgFileName)
        {
            saLVLoader oLVLoader = new saLVLoader();

            if (!oLVLoader.LoadFile(bsOrgFileName))
            {
                return "";
            }

            IsaLVReader oLVReader = oLVLoader.GetLVReader();
            IsaGaeb2kHandler oGaeb2kHandler = oLVReader.KonvertToGaeb2k();

            if (oGaeb2kHandler == null)
            {
                Confirm2("", "Fehler bei der Konvertierung nach GAEB2000", oLVReader.GetMessages());
                return "";
            }

            if (oLVReader.GetOrgDP() != 0)
            {
                string bsNewFileName = craftsMgtTools.CreateTempFileName("", ".p" + CVbsBase.CStr(oLVReader.GetOrgDP()));
                if (oGaeb2kHandler.SaveToFile(bsNewFileName))
                {
                    return bsNewFileName;
                }
                else
                {
                    Confirm2("", "Fehler beim Schreiben der Zwischendatei", bsNewFileName);
                }
            }

            return "";
        }

        /// <summary>
        /// Opens a temporary table whose structure is read from TMPGP8X.STR in the Fox path. It
        /// fills the table from the converted file and returns the table name. On failure it closes
        /// the table if it exists and returns an empty string.
        /// </summary>
        public string CreateTempPreisTable(string cFileName)
        {
            string cGaebTempFile = KonvertToTempGAEB2K(cFileName);
            if (string.IsNullOrEmpty(cGaebTempFile)) return "";

            string cTMPFILE = BSH.OpenTempTable(BSH.Main.GetFoxPath() + "TMPGP8X.STR");
            CsaXmlItem xRoot = new CsaXmlItem();
            IsaRecord oTemp = BSH.CreateRecord(cTMPFILE);

            if (oTemp != null)
            {
                // The temporary file is loaded with the ktSmbxStorage storage type, while
                // GetGaebType loads the original file with ktFileName.
                if (xRoot.Load(cGaebTempFile, XmlStorageType.ktSmbxStorage))
                {
                    RekuScanPreise(new CtmpGAEBImport(oTemp), xRoot);
                    // Releases the parsed tree once its records are inserted; the open table stays
                    // with the caller through the returned name.
                    xRoot.RemoveChilds();
                    return cTMPFILE;
                }
            }

            if (BSH.TestTable(cTMPFILE))
            {
                BSH.CloseTable(cTMPFILE);
            }
            xRoot.RemoveChilds();
            return "";
        }

        /// <summary>
        /// Resets the mask to "#" and the counter to zero, so a scan never reuses level lengths
        /// from an earlier file. With a null record or a null parent it does nothing and returns
        /// false.
        /// </summary>
        public bool RekuScanPreise(ItmpGAEBImport rec, IsaXmlItem xParent)
        {
            bool lRetVal = false;
            if (rec != null && xParent != null)
            {
                mOzMaske = "#";
                mCountPos = 0;
                lRetVal = RekuScanPreise2(rec, xParent);
            }
            return lRetVal;
        }

        public int GetCountPos()
        {
            return mCountPos;
        }

        /// <summary>
        /// Visits children in document order and descends into the container elements listed below,
        /// comparing names in upper case. Because the mask grows as LVGLIED elements appear, a
        /// position is formatted only with the levels seen before it. Always returns true.
        /// </summary>
        private bool RekuScanPreise2(ItmpGAEBImport rec, IsaXmlItem xParent)
        {
            for (IsaXmlItem xIter = xParent.FirstChild; xIter != null; xIter = xIter.NextSibling)
            {
                switch (CVbsBase.UCase(xIter.Name))
                {
                    case "VERGABE":
                        RekuScanPreise2(rec, xIter);
                        break;
                    case "LV":
                        RekuScanPreise2(rec, xIter);
                        break;
                    case "LVINFO":
                        RekuScanPreise2(rec, xIter);
                        break;
                    case "LVGLIED":
                        // Each level adds its Laenge value to the mask as text. Two levels with
                        // lengths 2 and 3 give "#23", which CalcMaskedOz and CalcPublicOz read one
                        // digit per level.
                        mOzMaske += CVbsBase.CStr(xIter.GetInt("Laenge"));
                        break;
                    case "LVBEREICH":
                        RekuScanPreise2(rec, xIter);
                        break;
                    case "BESTELLUNG":
                        RekuScanPreise2(rec, xIter);
                        break;
                    case "POSITION":
                        // The running number continues from whatever the record object last held,
                        // so it counts across all positions of one scan.
                        rec.m_LfdNr = rec.m_LfdNr + 1;
                        rec.m_OZ = CVbsBase.KeyStr(xIter.Get("OZ"), 20);
                        rec.m_Menge = xIter.GetDouble("Menge");
                        // A position counts as NEP when ZZLfdNr is nonzero. The total price is
                        // read from the "GB" attribute.
                        rec.m_NEP = xIter.GetInt("ZZLfdNr") != 0;
                        rec.m_EP = xIter.GetDouble("EP");
                        rec.m_GP = xIter.GetDouble("GB");
                        rec.m_RabVH = xIter.GetDouble("NachlassProz");
                        rec.m_Bez = GetBeschreibung(xIter).Line(0);
                        rec.m_OZMaske = mOzMaske;
                        rec.m_OZMasked = CVbsBase.KeyStr(CalcMaskedOz(rec.m_OZ, rec.m_OZMaske), 20);
                        rec.m_OZPublic = CVbsBase.KeyStr(CalcPublicOz(rec.m_OZ, rec.m_OZMaske, false), 20);
                        rec.m_OZShort = CVbsBase.KeyStr(CalcPublicOz(rec.m_OZ, rec.m_OZMaske, true), 20);

                        // A missing unit price is derived from the total. For example, GP 100 and
                        // Menge 4 give EP 25. With Menge 0, the total itself is taken as the unit
                        // price, which avoids a division by zero.
                        if (rec.m_EP == 0.0 && rec.m_GP != 0.0)
                        {
                            if (rec.m_Menge != 0.0)
                            {
                                rec.m_EP = rec.m_GP / rec.m_Menge;
                            }
                            else
                            {
                                rec.m_EP = rec.m_GP;
                            }
                        }
                        // Inserts the current field values as a new row; the same record object is
                        // then overwritten for the next position.
                        rec.Insert();
                        mCountPos += 1;
                        break;
                    case "BESTPOSITION":
                        rec.m_LfdNr = rec.m_LfdNr + 1;
                        rec.m_OZ = CVbsBase.KeyStr(xIter.Get("OZ"), 20);
                        // Order items take their quantity from ArtMenge, the unit price from
                        // PrBrutto and the total from PrNetto. NEP is set when LiefKennZ holds any
                        // non-blank text.
                        rec.m_Menge = xIter.GetDouble("ArtMenge");
                        rec.m_NEP = "" != CVbsBase.LTrim(xIter.Get("LiefKennZ"));
                        rec.m_EP = xIter.GetDouble("PrBrutto");
                        rec.m_GP = xIter.GetDouble("PrNetto");
                        rec.m_Bez = GetBeschreibung(xIter).Line(0);
                        // Order items store their formatted numbers in the o_ fields with the
                        // externally set mask. The formatting itself uses that same stored mask.
                        rec.o_OZMaske = mOzMaskeExtern;
                        rec.o_OZMasked = CVbsBase.KeyStr(CalcMaskedOz(rec.m_OZ, rec.m_OZMaske), 20);
                        rec.o_OZPublic = CVbsBase.KeyStr(CalcPublicOz(rec.m_OZ, rec.m_OZMaske, false), 20);
                        rec.o_OZShort = CVbsBase.KeyStr(CalcPublicOz(rec.m_OZ, rec.m_OZMaske, true), 20);

                        if (rec.m_EP == 0.0 && rec.m_GP != 0.0)
                        {
                            if (rec.m_Menge != 0.0)
                            {
                                rec.m_EP = rec.m_GP / rec.m_Menge;
                            }
                            else
                            {
                                rec.m_EP = rec.m_GP;
                            }
                        }
                        rec.Insert();
                        mCountPos += 1;
                        break;
                    default:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Takes the first text found in this order: long text, short text, "StLNr. " plus the
        /// standard item number, article long text, then article short text. If none is found, it
        /// returns the empty text object, so the callers' Line(0) reads the first line of whatever
        /// was found.
        /// </summary>
        private craftsMgtTextML GetBeschreibung(IsaXmlItem xItem)
        {
            IsaXmlItem xDummy;
            craftsMgtTextML result = Create_TextML();

            xDummy = xItem.FindItemName("Beschreibung/Langtext");
            if (!SYSTEM.IsEmpty(xDummy))
            {
                result.Text = xDummy.DataAsString;
                return result;
            }

            xDummy = xItem.FindItemName("Beschreibung/Kurztext");
            if (!SYSTEM.IsEmpty(xDummy))
            {
                result.Text = xDummy.DataAsString;
                return result;
            }

            xDummy = xItem.FindItemName("Beschreibung/StLNr");
            if (!SYSTEM.IsEmpty(xDummy))
            {
                result.Text = "StLNr. " + xDummy.DataAsString;
                return result;
            }

            xDummy = xItem.FindItemName("ArtLangtext");
            if (!SYSTEM.IsEmpty(xDummy))
            {
                result.Text = xDummy.DataAsString;
                return result;
            }

            xDummy = xItem.FindItemName("ArtKurztext");
            if (!SYSTEM.IsEmpty(xDummy))
            {
                result.Text = xDummy.DataAsString;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Detects the format from the first line, read with the OEM code page. An 88-character
        /// line with "0", "1" or "3" at position 13 means Önorm. An 80-character line starting with
        /// "00" or "T0" means GAEB 90. A line starting with "#begin[GAEB]" means GAEB 2000. Only
        /// when none of these match is the file parsed as XML, where a root named "GAEB" or "onlv"
        /// decides the result. An empty name, an unopened file or no match returns an empty string.
        /// </summary>
        public string GetGaebType(string cOrgFileName)
        {
            if (string.IsNullOrEmpty(cOrgFileName)) return "";

            craftsMgtTextFile oLVFile = new craftsMgtTextFile();
            oLVFile.OEMCode = true;
            oLVFile.FileName = cOrgFileName;
            if (!oLVFile.Open(false)) return "";

            string cFirstLine = oLVFile.NextLine;
            oLVFile.Close();

            if (CVbsBase.Len(cFirstLine) == 88)
            {
                string cPos13 = CVbsBase.SubStr(cFirstLine, 13, 1);
                if (cPos13 == "0" || cPos13 == "1" || cPos13 == "3")
                {
                    return "Oenorm";
                }
            }
            if (CVbsBase.Len(cFirstLine) == 80)
            {
                string cPos12 = CVbsBase.SubStr(cFirstLine, 1, 2);
                if (cPos12 == "00" || cPos12 == "T0")
                {
                    return "Gaeb90";
                }
            }
            if (CVbsBase.Len(cFirstLine) >= 12)
            {
                if (CVbsBase.SubStr(cFirstLine, 1, 12) == "#begin[GAEB]")
                {
                    return "Gaeb2000";
                }
            }

            IsaXmlItem xRoot = Create_XmlItem();
            if (xRoot.Load(cOrgFileName, XmlStorageType.ktFileName))
            {
                string cTemp = xRoot.LocalName;
                switch (cTemp)
                {
                    case "GAEB":
                        xRoot.RemoveChilds();
                        return "GaebXml";
                    case "onlv":
                        xRoot.RemoveChilds();
                        return "Oenorm (onlv)";
                    default:
                        break;
                }
            }
            xRoot.RemoveChilds();
            return "";
        }

        /// <summary>
        /// Runs the whole flow: file selection, conversion and table creation. It returns the
        /// temporary table name, or an empty string when no file was chosen or a step failed.
        /// </summary>
        public string OpenTempPriceTable()
        {
            string bsFileName = SelectImportFileName();
            if (!string.IsNullOrEmpty(bsFileName))
            {
                return CreateTempPreisTable(bsFileName);
            }
            return "";
        }

        /// <summary>
        /// Must be called before a scan for order items to receive this value in o_OZMaske;
        /// RekuScanPreise does not reset it.
        /// </summary>
        public void SetOzMaskeExtern(string cOZ)
        {
            mOzMaskeExtern = cOZ;
        }
    }
}
