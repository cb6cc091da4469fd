/*
 * Builds temporary calculation-list tables from a document's position tree and passes them to a
 * report. The two public preview methods reopen tmpKalkList (PreviewExEx also tmpMassText), fill
 * it through AufbereitungEx and then call the report with a FltKey/PubDocNo parameter string.
 * AufbereitungEx walks the top-level nodes and writes header, child and sum rows through the
 * recursive AddChildsRekursEx, plus deduction rows and root text rows. Every row takes its LfdNr
 * from the one last written to the shared recKalk record, so all rows must go through that one
 * record. The bEp flag switches amounts from quantity-scaled totals to per-unit values.
 */
namespace dalririo.translated
{
	using System;
	using System.Runtime.InteropServices;
	using craftsBase.Modules;
	using craftsMgt;
	using craftsMgt.Database;

	[ComVisible(true), 
	 Guid("7435426D-10C0-4B3A-9CA3-BF80000928E1"), 
	 ClassInterface(ClassInterfaceType.None)]
	public class BelKalkListe : CDalriRio, IBelKalkListe
	{
		public BelKalkListe(CVbsFormModule param_Form)
			: base(param_Form)
		{

		}
		
		/// <summary>
		/// When true, the temp tables stay open after the report call, and the next preview closes
		/// them at its start. DalriRioMain resets it to false.
		/// </summary>
		public bool fDesignMode
		{
			get;
			set;
		}

		public override void DalriRioMain()
		{
			fDesignMode = false;
		}
		
		BelKalkListe ThisObject()
		{
			return this;
		}
		
		#region DalriRioInit
		
		public override void OnInit()
		{
		}
		
		public override void OnDestroy()
		{
		}
		
		#endregion

		#region System
		#endregion
		#region UserModules
        /// <summary>
        /// The object is cast to ITmpBelMain, so an argument of any other type throws
        /// InvalidCastException before any table is touched.
        /// </summary>
        public void PreviewExEx(object oBTree, int nReport, string cParams, bool bMassText)
        {
            private_PreviewExEx((ITmpBelMain)oBTree, nReport, cParams, bMassText);
        }
        private void private_PreviewExEx(ITmpBelMain oBTree, int nReport, string cParams, bool bMassText)
        {
            string cPara = "";
            // Extra parameters are appended as given, so the caller supplies its own separators;
            // for example cParams "A=1;" gives "FltKey=<key>;PubDocNo=<no>;A=1;".
            cPara = "FltKey=" + oBTree.mBelegKey + ";PubDocNo=" + oBTree.CalcPublicDocNo() + ";";
            if (cParams != "")
            {
                cPara += cParams;
            }
            // An open table under the alias is closed first, so the alias can be given to the
            // newly opened temp table.
            if (BSH.TestTable("tmpKalkList"))
            {
                BSH.CloseTable("tmpKalkList");
            }
            if (BSH.TestTable("tmpMassText"))
            {
                BSH.CloseTable("tmpMassText");
            }
            WaitCount++;
            // The temp tables are opened from the structure files in the Fox path and renamed to
            // the aliases that the fill code and the report use.
            BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "TMPKLST.STR"), "tmpKalkList");
            BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "TMPMASS.STR"), "tmpMassText");
            AufbereitungEx(oBTree, bMassText, false);
            WaitCount--;
            BSH.ReportCall(FormModule, nReport, cPara);
            // In design mode the tables are left open after the report returns.
            if (!fDesignMode)
            {
                BSH.CloseTable("tmpKalkList");
                BSH.CloseTable("tmpMassText");
            }
        }
        /// <summary>
        /// Works like PreviewExEx but opens only tmpKalkList and fills it in per-unit mode, with no
        /// measurement text.
        /// </summary>
        public void PreviewEp(object oBTree, int nReport, string cParams)
        {
            private_PreviewEp((ITmpBelMain)oBTree, nReport, cParams);
        }
        private void private_PreviewEp(ITmpBelMain oBTree, int nReport, string cParams)
        {
            string cPara = "";
            cPara = "FltKey=" + oBTree.mBelegKey + ";PubDocNo=" + oBTree.CalcPublicDocNo() + ";";
            if (cParams != "")
            {
                cPara += cParams;
            }
            if (BSH.TestTable("tmpKalkList"))
            {
                BSH.CloseTable("tmpKalkList");
            }
            WaitCount++;
            BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "TMPKLST.STR"), "tmpKalkList");
            AufbereitungEp(oBTree);
            WaitCount--;
            BSH.ReportCall(FormModule, nReport, cPara);
            if (!fDesignMode)
            {
                BSH.CloseTable("tmpKalkList");
            }
        }
        private void AufbereitungEp(ITmpBelMain oBTree)
        {
            AufbereitungEx(oBTree, false, true);
        }
        /// <summary>
        /// Fills tmpKalkList from the whole document tree and, if bMassText is set, fills
        /// tmpMassText from the document's measurement references. bEp is passed to every child row
        /// to select per-unit amounts.
        /// </summary>
        private void AufbereitungEx(ITmpBelMain oBTree, bool bMassText, bool bEp)
        {
            IBelPos rBPos = null;
            ItmpKalkList rKalk = null;
            IBelMassPosRef rMPosRef = null;
            ItmpMassText rMText = null;
            string cPrjNr = "";
            string cBelArt = "";
            string cBelNr = "";
            string cKey = "";
            string cLastRef = "";
            string cTmpKey = "";
            string cLastAnchor = "";
            craftsMgtTextML oTxt = null;
            double dValue = 0;
            int n = 0;
            cPrjNr = "";
            cBelArt = "";
            cBelNr = "";
            cLastRef = "";
            IIF(oBTree.mVorlaufEx.m_CxAufmass > 20, oBTree.mVorlaufEx.m_CxAufmass, 45);
            rBPos = oBTree.GetRootPos();
            rKalk = new CtmpKalkList(BSH.CreateRecord("TMPKALKLIST"));
            // Moves back from the root node to its first sibling, so the forward walk below covers
            // every top-level node.
            while (!SYSTEM.IsEmpty(oBTree.GetPrevSibling(rBPos)))
            {
                rBPos = oBTree.GetPrevSibling(rBPos);
            }
            while (!SYSTEM.IsEmpty(rBPos))
            {
                switch (rBPos.m_SatzArt)
                {
                    // A type-1 node is framed by an "H" row before its subtree and an "S" row
                    // after it, with parent quantity 1. Its project, document type and number are
                    // kept for the measurement key below.
                    case 1:
                        cPrjNr = rBPos.m_PrjNr;
                        cBelArt = rBPos.m_BelArt;
                        cBelNr = rBPos.m_BelNr;
                        AddRecordToList(oBTree, "H", rKalk, rBPos, 1);
                        AddChildsRekursEx(oBTree, " ", rKalk, rBPos, 1, bEp);
                        AddRecordToList(oBTree, "S", rKalk, rBPos, 1);
                        break;
                        
                    // Types 12, 13, 15 and 51 each give a single "B" row with stored amounts.
                    case 12:
                        AddAbzugsZeileToList(oBTree, rKalk, rBPos);
                        break;
                        
                    case 13:
                        AddAbzugsZeileToList(oBTree, rKalk, rBPos);
                        break;
                        
                    case 15:
                        AddAbzugsZeileToList(oBTree, rKalk, rBPos);
                        break;
                        
                    case 51:
                        AddAbzugsZeileToList(oBTree, rKalk, rBPos);
                        break;
                        
                    // A type-0 node gives one "T" row per line of its position text.
                    case 0:
                        AddRootTextToList(oBTree, rKalk, rBPos);
                        break;
                        
                    // Any other top-level type is skipped and gets no row.
                    default:
                        break;
                }
                rBPos = oBTree.GetNextSibling(rBPos);
            }
            // Running line number for tmpMassText. It continues across all anchors, so the lines
            // of the whole document are numbered in one sequence.
            cTmpKey = "000001";
            // The three parts are padded to 8, 2 and 8 characters, giving the 18-character prefix
            // searched below. They come from the last type-1 node seen, or are empty if there was
            // none.
            cKey = CVbsBase.KeyStr(cPrjNr, 8) + CVbsBase.KeyStr(cBelArt, 2) + CVbsBase.KeyStr(cBelNr, 8);
            if (bMassText)
            {
                rMText = new CtmpMassText(BSH.CreateRecord("TMPMASSTEXT"));
                oTxt = Create_TextML();
                rMPosRef = Create_BelMassPosRef();
                rMPosRef.CurrentKey = 1;
                if (rMPosRef.FindFirst(cKey, 18))
                {
                    // The walk stops at the first reference that belongs to another document.
                    while (rMPosRef.m_PrjNr == cPrjNr && rMPosRef.m_BelArt == cBelArt && rMPosRef.m_BelNr == cBelNr)
                    {
                        // Text is loaded only when the anchor changes, so consecutive references
                        // with the same AmRefKey produce one set of lines.
                        if (cLastAnchor != rMPosRef.m_AmRefKey)
                        {
                            oTxt.Text = BSH.LoadBelegText(9, rMPosRef.m_PrjNr, rMPosRef.m_BelArt, rMPosRef.m_BelNr, rMPosRef.m_AmRefKey);
                            for (n = 0; n <= oTxt.LineCount - 1; n++)
                            {
                                rMText.SeekTo(0);
                                rMText.o_PrjNr = rMPosRef.m_PrjNr;
                                rMText.o_BelArt = rMPosRef.m_BelArt;
                                rMText.o_BelNr = rMPosRef.m_BelNr;
                                rMText.o_AmRefKey = rMPosRef.m_AmRefKey;
                                rMText.o_LfdNr = cTmpKey;
                                rMText.o_Daten = CVbsBase.RTrim(CVbsBase.CStr(oTxt.Line(n)));
                                // Only a line ending in "=" is read as a value line, and a value
                                // of 0 leaves Wert unset.
                                if (CVbsBase.Len(rMText.m_Daten) > 0 && CVbsBase.Right(rMText.m_Daten, 1) == "=")
                                {
                                    dValue = oTxt.ValueOfLine(n);
                                    if (dValue != 0)
                                    {
                                        rMText.o_Wert = dValue;
                                    }
                                }
                                rMText.Insert();
                                cTmpKey = CVbsBase.IncString(cTmpKey);
                            }
                        }
                        cLastAnchor = rMPosRef.m_AmRefKey;
                        rMPosRef.GoNext();
                    }
                }
            }
        }
        /// <summary>
        /// Writes one row per relevant child of recParent and recurses into groups. nSKZ is the
        /// mark handed down by the parent, and ParentMenge is the product of the quantities above,
        /// used to scale amounts in total mode.
        /// </summary>
        private void AddChildsRekursEx(ITmpBelMain oBTree, string nSKZ, ItmpKalkList recKalk, IBelPos recParent, double ParentMenge, bool bEp)
        {
            for (IBelPos recChild = oBTree.GetFirstChild(recParent); !SYSTEM.IsEmpty(recChild); recChild = oBTree.GetNextSibling(recChild))
            {
                switch (recChild.m_SatzArt)
                {
                    // Type-5 children are skipped together with everything below them.
                    case 5:
                        break;
                        
                    // A type-4 group is framed by "H" and "S" rows, and its children get the mark
                    // " " and the unchanged ParentMenge.
                    case 4:
                        AddRecordToList(oBTree, "H", recKalk, recChild);
                        AddChildsRekursEx(oBTree, " ", recKalk, recChild, ParentMenge, bEp);
                        AddRecordToList(oBTree, "S", recKalk, recChild, ParentMenge);
                        break;
                        
                    // A type-6 child is marked "U" below a "U" parent and "J" otherwise. Its own
                    // children are then always marked "U".
                    case 6:
                        if (nSKZ == "U")
                        {
                            AddRecordToListEx(oBTree, "U", recKalk, recChild, ParentMenge, bEp);
                        }
                        else
                        {
                            AddRecordToListEx(oBTree, "J", recKalk, recChild, ParentMenge, bEp);
                        }
                        // The multiplier uses the Menge and Aufwand that AddRecordToListEx just
                        // wrote for this child. For example, ParentMenge 2, Menge 3 and Aufwand
                        // 1.5 give 9 for the next level.
                        AddChildsRekursEx(oBTree, "U", recKalk, recChild, ParentMenge * recKalk.m_Menge * recKalk.m_Aufwand, bEp);
                        break;
                        
                    // A type-7 child is marked "U" below a "U" parent and "P" otherwise. Its
                    // children get "Z", so a type 6 or 7 below it is marked "J" or "P", not "U".
                    case 7:
                        if (nSKZ == "U")
                        {
                            AddRecordToListEx(oBTree, "U", recKalk, recChild, ParentMenge, bEp);
                        }
                        else
                        {
                            AddRecordToListEx(oBTree, "P", recKalk, recChild, ParentMenge, bEp);
                        }
                        AddChildsRekursEx(oBTree, "Z", recKalk, recChild, ParentMenge * recKalk.m_Menge * recKalk.m_Aufwand, bEp);
                        break;
                        
                    // Type 8 is always marked "Z", and types 9 and 17 "X". None of them is
                    // recursed into.
                    case 8:
                        AddRecordToListEx(oBTree, "Z", recKalk, recChild, ParentMenge, bEp);
                        break;
                        
                    case 9:
                        AddRecordToListEx(oBTree, "X", recKalk, recChild, ParentMenge, bEp);
                        break;
                        
                    case 17:
                        AddRecordToListEx(oBTree, "X", recKalk, recChild, ParentMenge, bEp);
                        break;
                        
                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// Both overloads write in total mode (bEp false). This one uses a parent quantity of 1.
        /// </summary>
        private void AddRecordToList(ITmpBelMain oBTree, string nSKZ, ItmpKalkList recKalk, IBelPos recTree)
        {
        	AddRecordToListEx(oBTree, nSKZ, recKalk, recTree, 1, false);
        }
        private void AddRecordToList(ITmpBelMain oBTree, string nSKZ, ItmpKalkList recKalk, IBelPos recTree, double ParentMenge)
        {
        	AddRecordToListEx(oBTree, nSKZ, recKalk, recTree, ParentMenge, false);
        }
        /// <summary>
        /// Appends one row for recTree, numbered one past the LfdNr last held in recKalk and
        /// formatted to 6 digits. Header rows ("H") carry only identity and text fields. All other
        /// marks also get the calculated amounts, minutes, prices and hour:minute strings.
        /// </summary>
        private void AddRecordToListEx(ITmpBelMain oBTree, string nSKZ, ItmpKalkList recKalk, IBelPos recTree, double ParentMenge, bool bEp)
        {
            int n = 0;
            double dValue = 0;
            n = SYSTEM.CastLong(recKalk.m_LfdNr) + 1;
            recKalk.SeekTo(0);
            recKalk.o_PrjNr = recTree.m_PrjNr;
            recKalk.o_BelArt = recTree.m_BelArt;
            recKalk.o_BelNr = recTree.m_BelNr;
            recKalk.o_LfdNr = SYSTEM.FormatLong(n, 6);
            recKalk.o_RefKey = recTree.m_RefKey;
            recKalk.o_RefLfd = recTree.m_LfdNr;
            recKalk.o_Ebene = recTree.m_Ebene;
            recKalk.o_SatzArt = recTree.m_SatzArt;
            recKalk.o_VKZ = nSKZ;
            recKalk.o_PosNr = recTree.m_PosNr;
            recKalk.o_ArtNr = recTree.m_ArtNr;
            recKalk.o_Ktxt1 = recTree.m_Ktxt1;
            recKalk.o_Ktxt2 = recTree.m_Ktxt2;
            recKalk.o_Ktxt3 = recTree.m_Ktxt3;
            recKalk.o_NEP = recTree.m_Alternativ;
            recKalk.o_Entfaellt = recTree.m_Entfaellt;
            recKalk.o_Bedarf = recTree.m_Bedarf;
            recKalk.o_Fremd = recTree.m_Fremd;
            recKalk.o_Einheit = recTree.m_Me;
            recKalk.o_Menge = recTree.m_Menge;
            recKalk.o_Aufwand = recTree.m_Aufwand;
            recKalk.o_ParMenge = ParentMenge;
            if (nSKZ != "H")
            {
                // Per-unit mode divides the amount fields by the node's own quantity. Percentage,
                // share and hourly-rate fields are copied unscaled.
                if (bEp)
                {
                    dValue = 1;
                    // A quantity of 0 keeps the divisor at 1, so the amounts stay undivided
                    // instead of dividing by zero. For example, PosEk 120 with Menge 4 gives 30.
                    if (recTree.m_Menge != 0)
                    {
                        dValue = recTree.m_Menge;
                    }
                    recKalk.o_EkLohn = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosEkLohn", false)) / dValue;
                    recKalk.o_VkLohn = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosVkLohn", false)) / dValue;
                    recKalk.o_AntLohn = oBTree.CalcFieldX(recTree, "PosAntLohn", false);
                    recKalk.o_AufLohn = oBTree.CalcFieldX(recTree, "PosAufLohn", false);
                    recKalk.o_DB1Lohn = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosDB1Lohn", false)) / dValue;
                    recKalk.o_DB1vHLohn = oBTree.CalcFieldX(recTree, "PosDB1vHLohn", false);
                    recKalk.o_DB1hLohn = oBTree.CalcFieldX(recTree, "PosDB1hLohn", false);
                    recKalk.o_EkMat = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosEkMat", false)) / dValue;
                    recKalk.o_VkMat = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosVkMat", false)) / dValue;
                    recKalk.o_AntMat = oBTree.CalcFieldX(recTree, "PosAntMat", false);
                    recKalk.o_AufMat = oBTree.CalcFieldX(recTree, "PosAufMat", false);
                    recKalk.o_DB1Mat = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosDB1Mat", false)) / dValue;
                    recKalk.o_DB1vHMat = oBTree.CalcFieldX(recTree, "PosDB1vHMat", false);
                    recKalk.o_DB1hMat = oBTree.CalcFieldX(recTree, "PosDB1hMat", false);
                    recKalk.o_EkFremd = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosEkFremd", false)) / dValue;
                    recKalk.o_VkFremd = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosVkFremd", false)) / dValue;
                    recKalk.o_AntFremd = oBTree.CalcFieldX(recTree, "PosAntFremd", false);
                    recKalk.o_AufFremd = oBTree.CalcFieldX(recTree, "PosAufFremd", false);
                    recKalk.o_DB1Fremd = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosDB1Fremd", false)) / dValue;
                    recKalk.o_DB1vHFremd = oBTree.CalcFieldX(recTree, "PosDB1vHFremd", false);
                    recKalk.o_DB1hFremd = oBTree.CalcFieldX(recTree, "PosDB1hFremd", false);
                    recKalk.o_Ek = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosEk", false)) / dValue;
                    recKalk.o_Vk = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosVk", false)) / dValue;
                    recKalk.o_AufGes = oBTree.CalcFieldX(recTree, "PosAufGes", false);
                    recKalk.o_DB1 = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosDB1", false)) / dValue;
                    recKalk.o_DB1vH = oBTree.CalcFieldX(recTree, "PosDB1vH", false);
                    recKalk.o_DB1h = oBTree.CalcFieldX(recTree, "PosDB1h", false);
                    recKalk.o_Zeit = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosZeit", false)) / dValue;
                    recKalk.o_ZeitStd = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosZeitStd", false)) / dValue;
                    recKalk.o_EkLohnStd = oBTree.CalcFieldX(recTree, "PosEkLohnStd", false);
                    recKalk.o_VkLohnStd = oBTree.CalcFieldX(recTree, "PosVkLohnStd", false);
                }
                else
                {
                    // Total mode multiplies the same amount fields by the accumulated parent
                    // quantity. For example, PosEk 120 with ParentMenge 3 gives 360.
                    recKalk.o_EkLohn = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosEkLohn", false)) * ParentMenge;
                    recKalk.o_VkLohn = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosVkLohn", false)) * ParentMenge;
                    recKalk.o_AntLohn = oBTree.CalcFieldX(recTree, "PosAntLohn", false);
                    recKalk.o_AufLohn = oBTree.CalcFieldX(recTree, "PosAufLohn", false);
                    recKalk.o_DB1Lohn = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosDB1Lohn", false)) * ParentMenge;
                    recKalk.o_DB1vHLohn = oBTree.CalcFieldX(recTree, "PosDB1vHLohn", false);
                    recKalk.o_DB1hLohn = oBTree.CalcFieldX(recTree, "PosDB1hLohn", false);
                    recKalk.o_EkMat = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosEkMat", false)) * ParentMenge;
                    recKalk.o_VkMat = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosVkMat", false)) * ParentMenge;
                    recKalk.o_AntMat = oBTree.CalcFieldX(recTree, "PosAntMat", false);
                    recKalk.o_AufMat = oBTree.CalcFieldX(recTree, "PosAufMat", false);
                    recKalk.o_DB1Mat = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosDB1Mat", false)) * ParentMenge;
                    recKalk.o_DB1vHMat = oBTree.CalcFieldX(recTree, "PosDB1vHMat", false);
                    recKalk.o_DB1hMat = oBTree.CalcFieldX(recTree, "PosDB1hMat", false);
                    recKalk.o_EkFremd = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosEkFremd", false)) * ParentMenge;
                    recKalk.o_VkFremd = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosVkFremd", false)) * ParentMenge;
                    recKalk.o_AntFremd = oBTree.CalcFieldX(recTree, "PosAntFremd", false);
                    recKalk.o_AufFremd = oBTree.CalcFieldX(recTree, "PosAufFremd", false);
                    recKalk.o_DB1Fremd = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosDB1Fremd", false)) * ParentMenge;
                    recKalk.o_DB1vHFremd = oBTree.CalcFieldX(recTree, "PosDB1vHFremd", false);
                    recKalk.o_DB1hFremd = oBTree.CalcFieldX(recTree, "PosDB1hFremd", false);
                    recKalk.o_Ek = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosEk", false)) * ParentMenge;
                    recKalk.o_Vk = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosVk", false)) * ParentMenge;
                    recKalk.o_AufGes = oBTree.CalcFieldX(recTree, "PosAufGes", false);
                    recKalk.o_DB1 = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosDB1", false)) * ParentMenge;
                    recKalk.o_DB1vH = oBTree.CalcFieldX(recTree, "PosDB1vH", false);
                    recKalk.o_DB1h = oBTree.CalcFieldX(recTree, "PosDB1h", false);
                    recKalk.o_Zeit = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosZeit", false)) * ParentMenge;
                    recKalk.o_ZeitStd = SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosZeitStd", false)) * ParentMenge;
                    recKalk.o_EkLohnStd = oBTree.CalcFieldX(recTree, "PosEkLohnStd", false);
                    recKalk.o_VkLohnStd = oBTree.CalcFieldX(recTree, "PosVkLohnStd", false);
                }
                // A factor below 0.01, including zero or a negative value, is treated as 1, so
                // Minuten then equals Zeit.
                recKalk.o_Minuten = recTree.m_Zeit * IIF(recTree.m_Faktor1 >= 0.01, recTree.m_Faktor1, 1d);
                recKalk.o_RabattVH = recTree.m_RabattVH;
                recKalk.o_RabattDM = recTree.m_RabattDM;
                recKalk.o_EP = oBTree.CalcFieldX(recTree, "PosEP", false);
                recKalk.o_GP = oBTree.CalcFieldX(recTree, "PosGP", false);
                recKalk.o_Preis = oBTree.CalcFieldX(recTree, "PosPreis", false);
                // StdMin formats the ZeitStd just written, which is per unit or scaled depending
                // on bEp. StdMinGes is always PosZeitStd times ParentMenge, in both modes.
                recKalk.o_StdMin = FormatStdMin(recKalk.m_ZeitStd);
                recKalk.o_StdMinGes = FormatStdMin(SYSTEM.CastDouble(oBTree.CalcFieldX(recTree, "PosZeitStd", false)) * ParentMenge);
            }
            recKalk.Insert();
        }

        /// <summary>
        /// Writes a "B" row whose labour and material amounts are copied from the node as stored.
        /// Only Preis is calculated.
        /// </summary>
        private void AddAbzugsZeileToList(ITmpBelMain oBTree, ItmpKalkList recKalk, IBelPos recTree)
        {
            int n = 0;
            n = SYSTEM.CastLong(recKalk.m_LfdNr) + 1;
            recKalk.SeekTo(0);
            recKalk.o_PrjNr = recTree.m_PrjNr;
            recKalk.o_BelArt = recTree.m_BelArt;
            recKalk.o_BelNr = recTree.m_BelNr;
            recKalk.o_LfdNr = SYSTEM.FormatLong(n, 6);
            recKalk.o_RefKey = recTree.m_RefKey;
            recKalk.o_Ebene = recTree.m_Ebene;
            recKalk.o_RefLfd = recTree.m_LfdNr;
            recKalk.o_SatzArt = recTree.m_SatzArt;
            recKalk.o_ArtNr = recTree.m_ArtNr;
            recKalk.o_Ktxt1 = recTree.m_Ktxt1;
            recKalk.o_Ktxt2 = recTree.m_Ktxt2;
            recKalk.o_Ktxt3 = recTree.m_Ktxt3;
            recKalk.o_Preis = oBTree.CalcFieldX(recTree, "PosPreis", false);
            recKalk.o_VKZ = "B";
            recKalk.o_EkLohn = recTree.m_EkLohn;
            recKalk.o_VkLohn = recTree.m_VkLohn;
            recKalk.o_AufLohn = recTree.m_AufLohn;
            recKalk.o_EkMat = recTree.m_EkMat;
            recKalk.o_VkMat = recTree.m_VkMat;
            recKalk.o_AufMat = recTree.m_AufMat;
            recKalk.Insert();
        }

        /// <summary>
        /// Writes one "T" row per text line of the node. Text with no lines writes no row.
        /// </summary>
        private void AddRootTextToList(ITmpBelMain oBTree, ItmpKalkList recKalk, IBelPos recTree)
        {
            craftsMgtTextML oTxt = null;
            int n = 0;
            int i = 0;
            int cnt = 0;
            oTxt = oBTree.GetPosTextEx(recTree);
            n = SYSTEM.CastLong(recKalk.m_LfdNr) + 1;
            cnt = oTxt.LineCount - 1;
            for (i = 0; i <= cnt; i++)
            {
                recKalk.SeekTo(0);
                recKalk.o_PrjNr = recTree.m_PrjNr;
                recKalk.o_BelArt = recTree.m_BelArt;
                recKalk.o_BelNr = recTree.m_BelNr;
                recKalk.o_LfdNr = SYSTEM.FormatLong(n, 6);
                recKalk.o_RefKey = recTree.m_RefKey;
                recKalk.o_RefLfd = recTree.m_LfdNr;
                recKalk.o_Ebene = recTree.m_Ebene;
                recKalk.o_SatzArt = recTree.m_SatzArt;
                recKalk.o_VKZ = "T";
                recKalk.o_TextZeile = oTxt.Line(i);
                // n is read back from the LfdNr just assigned, so consecutive lines get
                // consecutive numbers.
                n = SYSTEM.CastLong(recKalk.m_LfdNr) + 1;
                recKalk.Insert();
            }
        }

        /// <summary>
        /// Turns decimal hours into "h:mm", with h right-aligned in 9 characters. Exactly zero
        /// gives an empty string.
        /// </summary>
        private string FormatStdMin(double dZeit)
        {
            string cRet = "";
            int n = 0;
            int h = 0;
            cRet = "";
            if (dZeit > 0 || dZeit < 0)
            {
                // The 12-character, 2-decimal form puts the whole hours in the first 9 characters
                // and the hundredths in the last 2. For example, 2.50 gives h 2 and minutes 50 ×
                // 0.6 = 30, so "2:30".
                cRet = SYSTEM.FormatDouble(dZeit, 12, 2);
                h = SYSTEM.CastLong(CVbsBase.Left(cRet, 9));
                n = SYSTEM.CastLong(SYSTEM.CastLong(CVbsBase.Right(cRet, 2)) * 0.6);
                // Minutes that come out at 60 or more carry one hour away from zero and reset to
                // 0.
                if (n >= 60)
                {
                    if (dZeit > 0)
                    {
                        h = h + 1;
                    }
                    else
                    {
                        h = h - 1;
                    }
                    n = 0;
                }
                // The minutes are zero-padded to two digits, so 5 becomes "05".
                cRet = SYSTEM.FormatLong(h, 9) + ":" + CVbsBase.Right("0" + CVbsBase.LTrim(SYSTEM.FormatLong(n, 2)), 2);
            }
            return cRet;
        }
		#endregion
	}
}
