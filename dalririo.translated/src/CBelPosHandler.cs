/*
 * Computes the numbers and texts a document position shows in lists, trees and printed forms:
 * prices before and after discount, material, labour and Fremd shares, costs, times, margins,
 * percentages and icon paths. Callers first pass in the position, document header, header
 * extension and form header through the Map methods, and every later call reads these shared
 * references. CalcFieldA resolves a bracketed field name through its built-in names, then record
 * fields, then the EkAnt/CEkAnt names. CalcPrtLine finds a stored line definition, expands the
 * slash macros of each of its data records and resolves value macros through CalcFieldA or the
 * calling host.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using craftsMgt;
using craftsReport;
using saRecordLib;
using System;
using System.Linq;
using System.Text;

namespace dalririo.translated
{
    /// <summary>
    /// The four mapped references are independent. Each Map call replaces only its own reference,
    /// so a header or extension from an earlier document stays in use until it is mapped again.
    /// Calculations mix whatever is currently set.
    /// </summary>
    public class CBelPosHandler : CVbsClass
    {
        /// <summary>
        /// Backing field of AlternativMode33Kompatibel. When set, positions flagged alternative, on
        /// demand or omitted keep their price, hours and total in brackets. The status words then
        /// move onto the extra text line that CalcExtraTextZeile builds.
        /// </summary>
        private bool m_bAlterMode33;
        /// <summary>
        /// Document header. It supplies target markups, overhead, VAT rate, date, net and VAT
        /// totals and the article-number print switch that the extra text line needs. When it is
        /// null, most of these values become 0, GetAufFremd becomes 5 and GetU1Preis returns the
        /// net value.
        /// </summary>
        private CBelege m_lpVorlauf;
        /// <summary>
        /// Header extension. It supplies quantity decimals, print flags and both rounding switches.
        /// When it is null, quantities use 3 decimals and dRnd and PreisRunden round in the
        /// standard way, but GetDrkTitelUPos still needs it.
        /// </summary>
        private CBelKopfExt m_lpVorlaufEx;
        /// <summary>
        /// Position currently mapped by the core. Every calculation reads it, and GetPosUtrVK2Diff
        /// also writes its Vk2JN flag for a moment and then sets it back.
        /// </summary>
        private CBelPos m_lpData;
        /// <summary>
        /// Second record instance, filled lazily by LookupPos and used only for key searches so
        /// that the core's current record is not moved.
        /// </summary>
        private IBelPos m_LookupPos;
        /// <summary>
        /// Form header: form number, default-form flag, line spacing, the letter macros and the
        /// font names A to L used when print lines are built.
        /// </summary>
        private CBelFormHeader m_lpFormHdr;
        /// <summary>
        /// Form line definition table. It is created on the first search and stays on the line
        /// found last. ReadLineData, ReplaceValue and CalcUtrField read its current record, so they
        /// depend on the latest successful FindAndLoadPrtLine.
        /// </summary>
        private CBelFormLineTypes m_Line;

        /// <summary>
        /// When true, ReplaceData drops line data records flagged preview-only (m_OnlyPV).
        /// </summary>
        public bool SkipPreviewOnly { get; set; } = true;
        /// <summary>
        /// When true, value macros print bracketed field names instead of values, and a missing
        /// line definition prints a placeholder text line.
        /// </summary>
        public bool DebugMode { get; set; } = false;
        public string PosTableName { get; set; }

        /// <summary>
        /// Template for the supplement note on the extra text line. "%d" is replaced by the
        /// position's Nachtrag number, so Nachtrag 3 gives "Nachtrag 3". When the template is null,
        /// CalcExtraTextZeile leaves the note out.
        /// </summary>
        public string txtNachtrag { get; set; } = "Nachtrag %d";
        /// <summary>
        /// Status words. Outside mode 33, GetDispPreis, GetDispZeitStd and GetDispGP return them as
        /// the column value. In mode 33, CalcExtraTextZeile appends them and skips any that is
        /// null.
        /// </summary>
        public string txtAlternativ { get; set; } = "alternativ";
        public string txtBedarfsweise { get; set; } = "bedarfsweise";
        public string txtEntfaellt { get; set; } = "entfällt";


        /// <summary>
        /// The flag is read at each call, so switching it between calls changes how the status
        /// columns and the extra text line come out.
        /// </summary>
        public bool AlternativMode33Kompatibel
        {
            get
            {
                return m_bAlterMode33;
            }
            set
            {
                m_bAlterMode33 = value;
            }
        }

        /// <summary>
        /// Minimum hourly contribution margin. GetPosDB1hMin returns it unchanged and
        /// GetPosDB1hRest subtracts it, so it should be set before either value is read.
        /// </summary>
        public double MindestDB1h { get; set; }

        /// <summary>
        /// Only passes the host to the base class. No record is mapped yet, so CalcFieldA echoes
        /// every name back until MapRecordObject is called.
        /// </summary>
        public CBelPosHandler(CVbsBsh bsh) : base(bsh)
        {

        }

        public void MapVorlaufObject(IBelege mVorlauf)
        {
            // Each map call wraps the record anew. Passing null clears it and turns the dependent
            // values off.
            m_lpVorlauf = mVorlauf != null ? new CBelege(mVorlauf) : null;
        }

        /// <summary>
        /// The extension also decides the rounding method for every later dRnd and PreisRunden
        /// call, so the same position can give different cents after a different extension is
        /// mapped.
        /// </summary>
        public void MapVorlaufExObject(IBelKopfExt mVorlaufEx)
        {
            m_lpVorlaufEx = mVorlaufEx != null ? new CBelKopfExt(mVorlaufEx) : null;
        }

        /// <summary>
        /// Returns whether a position is now mapped. m_LookupPos is not reset here, so the search
        /// instance created for an earlier position keeps serving ChildPosExists.
        /// </summary>
        public bool MapRecordObject(IsaRecord posRec)
        {
            m_lpData = posRec != null ? new CBelPos(posRec) : null;
            return (m_lpData != null);
        }

        //------------------------------------------------------------------------------
        // Der Cursor darf nicht verändert werden, weil das Core-System diesen 
        // über MapRecordObject setzt. Für Suchen wird daher diese zusätzliche
        // Property verwendet.
        //
        private IBelPos LookupPos
        {
            get
            {
                if (m_LookupPos == null && m_lpData != null)
                {
                    // The copy is created once and then reused for all later searches.
                    m_LookupPos = m_lpData.CreateNewInstance();
                }
                // Once created, the instance is kept, even after MapRecordObject(null).
                return m_LookupPos;
            }
        }

        /// <summary>
        /// CalcPrtLine, CalcUtrField and the macro expansion read the header without a null check,
        /// so a header must be mapped before any print call.
        /// </summary>
        public void MapFormHdrObject(IBelFormHeader hdr)
        {
            // A new form header invalidates form data cached for the previous one.
            m_lpFormHdr = hdr != null ? new CBelFormHeader(hdr) : null;
            ClearFormCache();
        }

        /// <summary>
        /// Asks for the name itself on a miss, so an unknown field Foo comes back as the string
        /// "[Foo]". With bFormat false most names still give a double, but record fields and
        /// display texts come back as strings.
        /// </summary>
        public object CalcField(string cFieldName, bool bFormat)
        {
            return CalcFieldA("[" + cFieldName + "]", bFormat, false);
        }

        /// <summary>
        /// Fixed field names are tried first, then record fields of position, document header and
        /// extension by name. The EkAnt/CEkAnt fields come last, so a record field with the same
        /// name shadows them. Unknown names return the name itself, or null when bFalseIfNotFound
        /// is set.
        /// </summary>
        public object CalcFieldA(string szName, bool bFormat, bool bFalseIfNotFound)
        {
            // Names must include the brackets, because every case label and the later field lookup
            // expect them.
            if (m_lpData == null)
            {
                // With no position mapped, every field echoes its own bracketed name.
                return szName;
            }
            // bFormat chooses between a trimmed display string and a raw double or int. The length
            // and decimals passed to GetDoubleValue only affect the string form; unformatted
            // callers get the computed value as it is.
            switch (szName)
            {
                case "[PeFaktor]":
                    return GetDoubleValue(bFormat, GetPeFaktor(), 10, 0);
                case "[PreisJe]":
                    // Three decimals here because GetPreisJe rounds the Gebinde product to 3
                    // places.
                    return GetDoubleValue(bFormat, GetPreisJe(), 12, 3);
                case "[EkMatMitNe]":
                    return GetDoubleValue(bFormat, GetEkMatMitNe(), 12, 2);
                case "[EkMatGes]":
                    return GetDoubleValue(bFormat, GetEkMatGes(), 12, 2);
                case "[EkMatGes1]":
                    return GetDoubleValue(bFormat, GetEkMatGes1(), 12, 2);
                case "[Vk1Mat]":
                    return GetDoubleValue(bFormat, GetVk1Mat(), 12, 2);
                case "[Vk1Lohn]":
                    return GetDoubleValue(bFormat, GetVk1Lohn(), 12, 2);
                case "[PosEP]":
                    return GetDoubleValue(bFormat, GetPosEP(), 12, 2);
                case "[PosGP]":
                    return GetDoubleValue(bFormat, GetPosGP(), 12, 2);
                case "[PosPreis]":
                    return GetDoubleValue(bFormat, GetPosPreis(), 12, 2);
                case "[PosZeit]":
                    // PosZeit is in minutes and PosZeitStd in hours. PosZeitTage is derived from
                    // the already rounded hours, so it can differ slightly from minutes divided by
                    // 480.
                    return GetDoubleValue(bFormat, GetPosZeit(), 10, 2);
                case "[PosZeitStd]":
                    return GetDoubleValue(bFormat, GetPosZeitStd(), 10, 2);
                case "[PosZeitTage]":
                    // Days assume 8 hours, so 12 hours shows as 1.50.
                    return GetDoubleValue(bFormat, GetPosZeitStd() / 8.0, 10, 2);
                case "[PosVkLohnStd]":
                    return GetDoubleValue(bFormat, GetPosVkLohnStd(), 12, 2);
                case "[ZeitAW]":
                    return GetDoubleValue(bFormat, GetZeitAW(), 10, 2);
                case "[PosEkMat]":
                    return GetDoubleValue(bFormat, GetPosEkMat(), 12, 2);
                case "[PosEkLohn]":
                    return GetDoubleValue(bFormat, GetPosEkLohn(), 12, 2);
                case "[PosEkFremd]":
                    return GetDoubleValue(bFormat, GetPosEkFremd(), 12, 2);
                case "[PosEkGem]":
                    return GetDoubleValue(bFormat, GetPosEkGem(), 12, 2);
                case "[PosEk]":
                    return GetDoubleValue(bFormat, GetPosEk(), 12, 2);
                case "[PosEkLohnStd]":
                    return GetDoubleValue(bFormat, GetPosEkLohnStd(), 12, 2);
                case "[PosCuGewicht]":
                    return GetDoubleValue(bFormat, GetPosCuGewicht(), 12, 2);
                case "[PosAlGewicht]":
                    return GetDoubleValue(bFormat, GetPosAlGewicht(), 12, 2);
                case "[PosVkMat]":
                    return GetDoubleValue(bFormat, GetPosVkMat(), 12, 2);
                case "[PosVkLohn]":
                    return GetDoubleValue(bFormat, GetPosVkLohn(), 12, 2);
                case "[PosVkFremd]":
                    return GetDoubleValue(bFormat, GetPosVkFremd(), 12, 2);
                case "[PosVk]":
                    return GetDoubleValue(bFormat, GetPosVk(), 12, 2);

           // DB1 margins are sales minus cost for each share. The h variants divide by the
           // position time and scale to one hour. The vH variants relate the margin to the sales
           // share and the Auf variants to the cost share.
           case "[PosDB1Mat]":
                    return GetDoubleValue(bFormat, GetPosDB1Mat(), 12, 2);
                case "[PosDB1Lohn]":
                    return GetDoubleValue(bFormat, GetPosDB1Lohn(), 12, 2);
                case "[PosDB1Fremd]":
                    return GetDoubleValue(bFormat, GetPosDB1Fremd(), 12, 2);
                case "[PosDB1Gem]":
                    return GetDoubleValue(bFormat, GetPosDB1Gem(), 12, 2);
                case "[PosDB1]":
                    return GetDoubleValue(bFormat, GetPosDB1(), 12, 2);
                case "[PosDB1hMat]":
                    return GetDoubleValue(bFormat, GetPosDB1hMat(), 12, 2);
                case "[PosDB1hLohn]":
                    return GetDoubleValue(bFormat, GetPosDB1hLohn(), 12, 2);
                case "[PosDB1hFremd]":
                    return GetDoubleValue(bFormat, GetPosDB1hFremd(), 12, 2);
                case "[PosDB1hGem]":
                    return GetDoubleValue(bFormat, GetPosDB1hGem(), 12, 2);
                case "[PosDB1h]":
                    return GetDoubleValue(bFormat, GetPosDB1h(), 12, 2);
                case "[PosDB1hMin]":
                    return GetDoubleValue(bFormat, GetPosDB1hMin(), 12, 2);
                case "[PosDB1hRest]":
                    return GetDoubleValue(bFormat, GetPosDB1hRest(), 12, 2);
                case "[PosDB1Rest]":
                    return GetDoubleValue(bFormat, GetPosDB1Rest(), 12, 2);
                case "[AufFremd]":
                    return GetDoubleValue(bFormat, GetAufFremd(), 10, 2);
                case "[PosAufFremd]":
                    return GetDoubleValue(bFormat, GetPosAufFremd(), 10, 2);
                case "[PosAufLohn]":
                    return GetDoubleValue(bFormat, GetPosAufLohn(), 10, 2);
                case "[PosAufMat]":
                    return GetDoubleValue(bFormat, GetPosAufMat(), 10, 2);
                case "[PosAufGes]":
                    return GetDoubleValue(bFormat, GetPosAufGes(), 10, 2);
                case "[SollAufMat]":
                    return GetDoubleValue(bFormat, GetSollAufMat(), 10, 2);
                case "[SollAufLohn]":
                    return GetDoubleValue(bFormat, GetSollAufLohn(), 10, 2);
                case "[SollAufFremd]":
                    return GetDoubleValue(bFormat, GetSollAufFremd(), 10, 2);

                // Each vH value goes through CalcPercent, which returns 0 when the sales share is
                // 0, so a position without Fremd work shows 0 for PosDB1vHFremd.
                case "[PosDB1vHFremd]":
                    return GetDoubleValue(bFormat, GetPosDB1vHFremd(), 10, 2);
                case "[PosDB1vHLohn]":
                    return GetDoubleValue(bFormat, GetPosDB1vHLohn(), 10, 2);
                case "[PosDB1vHMat]":
                    return GetDoubleValue(bFormat, GetPosDB1vHMat(), 10, 2);
                case "[PosDB1vH]":
                    return GetDoubleValue(bFormat, GetPosDB1vH(), 10, 2);
                // Share of each part in the whole position price. All are relative to GetPosVk,
                // which is the price after discount.
                case "[PosAntFremd]":
                    return GetDoubleValue(bFormat, GetPosAntFremd(), 10, 2);
                case "[PosAntLohn]":
                    return GetDoubleValue(bFormat, GetPosAntLohn(), 10, 2);
                case "[PosAntMat]":
                    return GetDoubleValue(bFormat, GetPosAntMat(), 10, 2);
                case "[PosMWStMat]":
                    return GetDoubleValue(bFormat, GetPosMWStMat(), 10, 2);
                case "[PosMWStLohn]":
                    return GetDoubleValue(bFormat, GetPosMWStLohn(), 10, 2);
                case "[PosMWStSkonto]":
                    return GetDoubleValue(bFormat, GetPosMWStSkonto(), 10, 2);
                // SuSp values depend on the record's SuSpTyp, not on its record type, and are
                // computed for any type whose field name is asked here.
                case "[SuSpBasis]":
                    return GetDoubleValue(bFormat, GetSuSpBasis(), 10, 2);
                case "[SuSpVkMat]":
                    return GetDoubleValue(bFormat, _GetSuSpVkMat(), 10, 2);
                case "[SuSpVkLohn]":
                    return GetDoubleValue(bFormat, _GetSuSpVkLohn(), 10, 2);
                // The Disp names return display-ready values and may return strings even when
                // bFormat is false, such as blanks, units or status words. Callers using them as
                // numbers must expect either.
                case "[DispMenge]":
                    return GetDispMenge(bFormat);
                case "[DispAbsMenge]":
                    return GetDispAbsMenge(bFormat);
                case "[DispEinheit]":
                    return GetDispEinheit(bFormat);
                case "[DispEinheitM]":
                    return GetDispEinheitM(bFormat);
                case "[DispEinheitL]":
                    return GetDispEinheitL(bFormat);
                case "[DispPreis]":
                    return GetDispPreis(bFormat);
                case "[DispZeitStd]":
                    return GetDispZeitStd(bFormat);
                case "[DispEP]":
                    return GetDispEP(bFormat);
                case "[DispGP]":
                    return GetDispGP(bFormat);
                case "[DispArtnr]":
                    return GetDispArtnr(bFormat);
                case "[BelegDatum]":
                    return GetDispDatum(bFormat);
                // True adds the level prefix and the expand marker. False gives the plain icon
                // path.
                case "[TreeIconName]":
                    return GetIconName(true);
                case "[PosIconName]":
                    return GetIconName(false);

                // Neue Flows
                case "[PosRabatt]":
                    // Discount shown as a negative amount; PosZuschlag reuses it.
                    return GetDoubleValue(bFormat, GetPosRabatt(), 10, 2);
                case "[PosZuschlag]":
                    // PosZuschlag shows the same value as PosRabatt, the negated RabattDM.
                    return GetDoubleValue(bFormat, GetPosRabatt(), 10, 2);
                case "[PosZuschlVH]":
                    return GetDoubleValue(bFormat, GetPosZuschlVH(), 10, 2);
                case "[PosRabVH]":
                    return GetDoubleValue(bFormat, GetPosRabVH(), 10, 2);
                case "[DispZuschlVH]":
                    return GetDispZuschlVH(bFormat);
                case "[DispRabVH]":
                    return GetDispRabVH(bFormat);

                // EP-Anteil Einstellungen
                case "[DispEPMat]":
                    return GetDispEPMat(bFormat);
                case "[DispEPLohn]":
                    return GetDispEPLohn(bFormat);
                case "[DispAufMat]":
                    return GetDispAufMat(bFormat);
                case "[DispAufLohn]":
                    return GetDispAufLohn(bFormat);
                // U1 names add VAT through GetU1Preis. The plain names return the gross amount and
                // the PosU1Mat-style names only the VAT part. At a rate of 19, sales of 200 give
                // 238 and 38.
                case "[PosU1VkMat]":
                    return GetDoubleValue(bFormat, GetU1Preis(GetPosVkMat()), 12, 2);
                case "[PosU1VkLohn]":
                    return GetDoubleValue(bFormat, GetU1Preis(GetPosVkLohn()), 12, 2);
                case "[PosU1VkFremd]":
                    return GetDoubleValue(bFormat, GetU1Preis(GetPosVkFremd()), 12, 2);
                case "[PosU1Vk]":
                    return GetDoubleValue(bFormat, GetU1Preis(GetPosVk()), 12, 2);
                case "[PosU1Mat]":
                    return GetDoubleValue(bFormat, GetU1Preis(GetPosVkMat()) - GetPosVkMat(), 12, 2);
                case "[PosU1Lohn]":
                    return GetDoubleValue(bFormat, GetU1Preis(GetPosVkLohn()) - GetPosVkLohn(), 12, 2);
                case "[PosU1Fremd]":
                    return GetDoubleValue(bFormat, GetU1Preis(GetPosVkFremd()) - GetPosVkFremd(), 12, 2);
                case "[PosU1]":
                    return GetDoubleValue(bFormat, GetU1Preis(GetPosVk()) - GetPosVk(), 12, 2);

                // Utr names return 0 for flagged positions because GetUTRPreis clears them.
                // PosUtrMat and PosUtrLohn use the stored VkMat and VkLohn, not the
                // discount-weighted shares.
                case "[PosUtrLohn]":
                    return GetDoubleValue(bFormat, GetPosUtrLohn(), 12, 2);
                case "[PosUtrMat]":
                    return GetDoubleValue(bFormat, GetPosUtrMat(), 12, 2);
                case "[PosUtrRab]":
                    return GetDoubleValue(bFormat, GetUTRPreis((GetPosRabatt())), 12, 2);
                case "[PosUtrPreis]":
                    return GetDoubleValue(bFormat, GetUTRPreis((GetPosPreis())), 12, 2);
                case "[PosUtrGP]":
                    return GetDoubleValue(bFormat, GetUTRPreis((GetPosGP())), 12, 2);
                case "[PosUtrVK2Diff]":
                    return GetDoubleValue(bFormat, GetPosUtrVK2Diff(), 12, 2);
                // Values for BSA_TEILRECH lines only; every other type gives 0.
                case "[PosTrSoll]":
                    return GetDoubleValue(bFormat, GetPosTrSoll(), 12, 2);
                case "[PosTrIst]":
                    return GetDoubleValue(bFormat, GetPosTrIst(), 12, 2);
                case "[PosTrFehl]":
                    return GetDoubleValue(bFormat, GetPosTrFehl(), 12, 2);
                case "[PosTrSkonto]":
                    return GetDoubleValue(bFormat, GetPosTrSkonto(), 12, 2);
                // Gross figures come from the header and extension totals alone, so they do not
                // depend on which position is mapped.
                case "[BRUTTO_Heute]":
                    return GetDoubleValue(bFormat, GetBRUTTO_Heute(), 12, 2);
                case "[BRUTTO_Offen]":
                    return GetDoubleValue(bFormat, GetBRUTTO_Offen(), 12, 2);
                case "[BRUTTO_ZUAB]":
                    return GetDoubleValue(bFormat, GetBRUTTO_ZUAB(), 12, 2);

                // Integers are formatted with width 1. EPAufglType is 0, 1 or 2, and NRWegEkRab is
                // 0 or 1.
                case "[EPAufglType]":
                    return GetLongValue(bFormat, GetEPAufglType(), 1);
                case "[DispHerkunft]":
                    return GetDispHerkunft(bFormat);
                case "[NRWegEkRab]":
                    return GetLongValue(bFormat, (GetNRWegEkRab()) ? 1 : 0, 1);
                default:
                    break;
            }

            if (szName.Length > 2)
            {
                // Strips the surrounding brackets. Names of two characters or fewer skip the
                // record lookup.
                string szFieldName = szName.Substring(1, szName.Length - 2);
                // The position is searched before the header and the extension, so a field present
                // in several records takes the position's value. FormatRecordField2 returns
                // strings, so these results are formatted even when bFormat is false.
                object res = FormatFieldByName(szFieldName);
                if (res != null)
                    return res;
            }

            // Reached only when none of the mapped records has a field of a handled type with this
            // name.
            switch (szName)
            {
                case "[EkAnt1]":
                    return GetDoubleValue(bFormat, GetEkAnt(1), 14, 2);
                case "[EkAnt2]":
                    return GetDoubleValue(bFormat, GetEkAnt(2), 14, 2);
                case "[EkAnt3]":
                    return GetDoubleValue(bFormat, GetEkAnt(3), 14, 2);
                case "[EkAnt4]":
                    return GetDoubleValue(bFormat, GetEkAnt(4), 14, 2);
                case "[EkAnt5]":
                    return GetDoubleValue(bFormat, GetEkAnt(5), 14, 2);
                case "[EkAnt6]":
                    return GetDoubleValue(bFormat, GetEkAnt(6), 14, 2);

                case "[CEkAnt1]":
                    return GetDoubleValue(bFormat, GetCEkAnt(1), 14, 2);
                case "[CEkAnt2]":
                    return GetDoubleValue(bFormat, GetCEkAnt(2), 14, 2);
                case "[CEkAnt3]":
                    return GetDoubleValue(bFormat, GetCEkAnt(3), 14, 2);
                case "[CEkAnt4]":
                    return GetDoubleValue(bFormat, GetCEkAnt(4), 14, 2);
                case "[CEkAnt5]":
                    return GetDoubleValue(bFormat, GetCEkAnt(5), 14, 2);
                case "[CEkAnt6]":
                    return GetDoubleValue(bFormat, GetCEkAnt(6), 14, 2);
            }

            // CalcField passes false and gets the name back. ReplaceValue passes true so that a
            // miss can go on to the calling host.
            return bFalseIfNotFound ? null : szName;

        }

        // *******************************************
        // CalcField Helpers
        // *******************************************

        private string GetIconName(bool bTree)
        {
            if (m_lpData == null)
            {
                return "";
            }

            // bShowKlammer stays false for every type except 4, 6, 7 and 8, so all other types get
            // the BP form.
            bool bShowKlammer = false;
            int nSType = m_lpData.m_SatzArt;

            switch (nSType)
            {
                case 4:
                case 6:
                case 7:
                case 8:
                    bShowKlammer = (m_lpData.m_Alternativ | m_lpData.m_Bedarf | m_lpData.m_Entfaellt);
                    break;

            }

            // Icon name is "16", then "NP" for bracketed (alternative, on demand or omitted)
            // positions or "BP", then the type padded to 2 digits. Example: type 7, alternative
            // gives 16NP07.
            string bsValue = "16" + ((bShowKlammer) ? "NP" : "BP") + nSType.ToString().PadLeft(2, '0');

            // The file name is appended to the directory string as it is, with no separator added.
            string bsFullIconDir = BSH.Main.GetIconPath();

            if (bTree)
            {
                // The tree variant prefixes the level as two digits and a colon before the
                // directory path.
                bsFullIconDir = m_lpData.m_Ebene.ToString().PadLeft(2, '0') + ":" + bsFullIconDir;

                // Each call for these types runs a key search through ChildPosExists, so building
                // a tree costs one search per node of these types.
                switch (nSType)
                {
                    case 1:
                    case 4:
                    case 6:
                    case 7:
                        // An E or C suffix is added only when children exist, so leaf nodes get no
                        // expand marker.
                        if (ChildPosExists())
                        {
                            if (m_lpData.m_Expanded)
                            {
                                bsValue += "E";
                            }
                            else
                            {
                                bsValue += "C";
                            }
                        }
                        break;
                }
            }

            // Example: level 2, type 6, not flagged, with children and expanded, gives "02:" +
            // directory + "16BP06E.ico". The non-tree variant for the same position gives
            // directory + "16BP06.ico".
            return bsFullIconDir + bsValue + ".ico";
        }

        /// <summary>
        /// Uses the separate lookup instance so the core's current record stays where it is.
        /// Returns false when no position was ever mapped, because LookupPos is then null.
        /// </summary>
        private bool ChildPosExists()
        {
            bool res = false;

            IBelPos oPos = LookupPos;

            if (oPos != null)
            {
                // Key is project (8) + document type (2) + document number (8) + RefKey (6) = 24
                // characters. The search matches all 24, so only rows that share this record's
                // RefKey count as children.
                string bsFullKey = KeyStr(m_lpData.m_PrjNr, 8)
                                    + KeyStr(m_lpData.m_BelArt, 2)
                                    + KeyStr(m_lpData.m_BelNr, 8)
                                    + KeyStr(m_lpData.m_RefKey, 6);

                // 5: Beleg,Pos,Satzart,RefKey
                oPos.CurrentKey = 5;
                res = oPos.FindFirst(bsFullKey, 24);
            }
            return res;
        }

        /// <summary>
        /// Quantity column. It picks a blank, a markup or the quantity by record type, then applies
        /// the individual print settings and the decimal count.
        /// </summary>
        private object GetDispMenge(bool bFormat)
        {
            // The decimal count comes from the extension, or is 3 without one.
            int nDec = (m_lpVorlaufEx != null) ? m_lpVorlaufEx.m_NkMengen : 3;
            double dValue = m_lpData.m_Menge;

            switch (m_lpData.m_SatzArt)
            {
                case 9:
                    // For percentage lines (type 9) a quantity is shown only when material and
                    // labour are both set and have the same markup. That markup is then shown with
                    // 2 decimals.
                    if (m_lpData.m_MatJN && m_lpData.m_LohnJN && dblcmp(m_lpData.m_AufMat, m_lpData.m_AufLohn, DEC_2) == 0)
                    {
                        dValue = m_lpData.m_AufMat;
                        nDec = 2;
                    }
                    else
                    {
                        return (bFormat) ? "" : GetDoubleValue(bFormat, 0.0, 12, 0, false);
                    }
                    break;
                case 0:
                case 1:
                case 4:
                case 13:
                case 15:
                case 50:
                    // Types without a quantity print blank when formatted and 0 otherwise, so
                    // numeric callers still get a double.
                    return (bFormat) ? "" : GetDoubleValue(bFormat, 0.0, 12, 0, false);
                case 12:
                    // Type 12 shows its material markup only while RWegRoot is below 2.
                    if (m_lpVorlaufEx != null && m_lpVorlaufEx.m_RWegRoot < 2)
                    {
                        // The markup is returned in unformatted calls too, so a numeric caller
                        // gets the markup instead of a quantity for such lines.
                        return GetDoubleValue(bFormat, m_lpData.m_AufMat, 12, DEC_2);
                    }
                    else
                    {
                        return (bFormat) ? "" : GetDoubleValue(bFormat, 0.0, 12, 0, false);
                    }
                default:
                    break;
            }

            // Individual print settings can hide the quantity, but only in formatted output.
            if (bFormat && m_lpData.m_DrkIndi && m_lpData.m_DrkMenge == false)
            {
                return "";
            }

            // With 0 configured decimals the formatted value is printed with 3 decimals and
            // trailing zeros and comma trimmed. Example: 2.500 shows as 2,5 and 3.000 shows as 3.
            if (bFormat && nDec == 0)
            {
                return FormatNumeric(dValue, 3).TrimEnd('0').TrimEnd(',');
            }

            // Unformatted output never uses 0 decimals, so the raw value keeps 3 decimals.
            if (nDec == 0)
            {
                nDec = 3;
            }

            // With bFormat false the raw double comes back whatever nDec is; the decimals only
            // shape the string.
            return GetDoubleValue(bFormat, dValue, 12, nDec, false);
        }

        /// <summary>
        /// Same decimal and print-setting rules as GetDispMenge, but with no type cases. Every type
        /// shows its AbsMenge, including the types GetDispMenge blanks.
        /// </summary>
        private object GetDispAbsMenge(bool bFormat)
        {
            int nDec = (m_lpVorlaufEx != null) ? m_lpVorlaufEx.m_NkMengen : 3;
            double dValue = m_lpData.m_AbsMenge;
            if (bFormat && m_lpData.m_DrkIndi && m_lpData.m_DrkMenge == false)
            {
                return "";
            }

            if (bFormat && nDec == 0)
            {
                return FormatNumeric(dValue, 3).TrimEnd('0').TrimEnd(',');
            }

            if (nDec == 0)
            {
                nDec = 3;
            }

            return GetDoubleValue(bFormat, dValue, 12, nDec, false);
        }

        /// <summary>
        /// Unit column. The individual print check here does not look at bFormat, so articles hide
        /// their unit in unformatted calls too. Any type not listed shows a blank.
        /// </summary>
        private object GetDispEinheit(bool bFormat)
        {
            switch (m_lpData.m_SatzArt)
            {
                case 6:
                case 7:
                case 8:
                    if (m_lpData.m_DrkIndi && m_lpData.m_DrkMenge == false)
                    {
                        return "";
                    }
                    return m_lpData.m_Me;

                case 12:
                    // Type 12 shows "%" only when a material markup other than 0 exists.
                    if (dblcmp(m_lpData.m_AufMat, 0.0, DEC_2) == 0)
                    {
                        return "";
                    }
                    return "%";

                case 9:
                case 17:
                    return "%";

                default:
                    return "";
            }
        }

        /// <summary>
        /// For BSA_BETRAG lines the material and labour unit columns decide separately, each
        /// showing % only when its own markup is not 0. Other types share GetDispEinheit.
        /// </summary>
        private object GetDispEinheitM(bool bFormat)
        {

            if (m_lpData.m_SatzArt == BSA_BETRAG)
            {
                if (dblcmp(m_lpData.m_AufMat, 0.0, DEC_2) == 0)
                {
                    return "";
                }
                return "%";
            }
            else
            {
                return GetDispEinheit(bFormat);
            }
        }

        private object GetDispEinheitL(bool bFormat)
        {
            if (m_lpData.m_SatzArt == BSA_BETRAG)
            {
                if (dblcmp(m_lpData.m_AufLohn, 0.0, DEC_2) == 0)
                {
                    return "";
                }
                return "%";
            }
            else
            {
                return GetDispEinheit(bFormat);
            }
        }

        /// <summary>
        /// Type 0 lines show their text number, types 6, 7 and 8 their article number, and all
        /// other types a blank.
        /// </summary>
        private object GetDispArtnr(bool bFormat)
        {
            switch (m_lpData.m_SatzArt)
            {
                case 0:
                    return m_lpData.m_TxtNr;
                case 6:
                case 7:
                case 8:
                    return m_lpData.m_ArtNr;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds day.month.year from the header fields and leaves the formatting to BSH.DateStr.
        /// Returns a blank without a header.
        /// </summary>
        private object GetDispDatum(bool bFormat)
        {
            if (m_lpVorlauf != null)
            {
                return BSH.DateStr(m_lpVorlauf.m_TAG + "." + m_lpVorlauf.m_MONAT + "." + m_lpVorlauf.m_JAHR);
            }
            return "";
        }

        private object GetDispHerkunft(bool bFormat)
        {

            // Types other than 6, 7 and 8 never show an origin text.
            switch (m_lpData.m_SatzArt)
            {
                case 6:
                case 7:
                case 8:
                    int nIndex = m_lpData.m_Herkunft;
                    if ((nIndex > 0) && (nIndex < 10))
                    {
                        // Origin codes 1 to 9 map to option strings 5071 to 5079. Other values
                        // show nothing.
                        return BSH.GetFs99OptString(5070 + nIndex);
                    }
                    break;
            }
            return "";
        }

        /// <summary>
        /// Price column. The value is fixed before the status check, so mode 33 brackets the same
        /// number that would otherwise be shown, including the EK sum for BSA_ZWISU lines.
        /// </summary>
        private object GetDispPreis(bool bFormat)
        {
            double dValue = GetPosPreis();

            // A percentage line with no markups shows the raw EK sum instead of the calculated
            // price.
            if (m_lpData.m_SatzArt == BSA_ZWISU && dblcmp(m_lpData.m_AufMat, 0.0, DEC_2) == 0 && dblcmp(m_lpData.m_AufLohn, 0.0, DEC_2) == 0)
            {
                dValue = m_lpData.m_EkMat + m_lpData.m_EkLohn;
            }

            if (m_lpData.m_Alternativ || m_lpData.m_Bedarf || m_lpData.m_Entfaellt)
            {

                // In mode 33 the price stays visible in brackets. Otherwise a text replaces it,
                // with alternative taking precedence, then on-demand, then omitted.
                if (m_bAlterMode33)
                {
                    return GetPreisInKlammer(dValue);
                }
                else
                {
                    if (m_lpData.m_Alternativ)
                    {
                        return txtAlternativ;
                    }
                    if (m_lpData.m_Bedarf)
                    {
                        return txtBedarfsweise;
                    }
                    if (m_lpData.m_Entfaellt)
                    {
                        return txtEntfaellt;
                    }
                }
            }

            // Flagged positions never reach this line outside mode 33, because one of the three
            // texts always matches a set flag.
            return GetDoubleValue(bFormat, dValue, 12, 2);
        }

        /// <summary>
        /// Hours column with the same status rules as GetDispPreis. Outside mode 33 a status word
        /// replaces the hours, so a flagged position shows no time.
        /// </summary>
        private object GetDispZeitStd(bool bFormat)
        {
            double dValue = GetPosZeitStd();
            if (m_lpData.m_Alternativ || m_lpData.m_Bedarf || m_lpData.m_Entfaellt)
            {

                if (m_bAlterMode33)
                {
                    return GetPreisInKlammer(dValue);
                }
                else
                {
                    if (m_lpData.m_Alternativ)
                    {
                        return txtAlternativ;
                    }
                    if (m_lpData.m_Bedarf)
                    {
                        return txtBedarfsweise;
                    }
                    if (m_lpData.m_Entfaellt)
                    {
                        return txtEntfaellt;
                    }
                }
            }

            return GetDoubleValue(bFormat, dValue, 12, 2);
        }

        /// <summary>
        /// Total column. An individual print setting with DrkGP off blanks it before any status
        /// handling. Mode 33 brackets the total before discount, not the discounted price.
        /// </summary>
        private object GetDispGP(bool bFormat)
        {
            if (bFormat && m_lpData.m_DrkIndi && !m_lpData.m_DrkGP)
            {
                return "";
            }

            if (m_lpData.m_Alternativ || m_lpData.m_Bedarf || m_lpData.m_Entfaellt)
            {
                if (m_bAlterMode33)
                {
                    return GetPreisInKlammer(GetPosGP());
                }
                else
                {
                    // Outside mode 33 the total column shows the same status text as the price
                    // column.
                    return GetDispPreis(bFormat);
                }
            }

            return GetDoubleValue(bFormat, GetPosGP(), 12, 2);
        }

        /// <summary>
        /// Unit price column. It has no status handling, so flagged positions still show a plain
        /// unit price.
        /// </summary>
        private object GetDispEP(bool bFormat)
        {
            if (bFormat && m_lpData.m_DrkIndi && !m_lpData.m_DrkEP)
            {
                return "";
            }
            return GetDoubleValue(bFormat, GetPosEP(), 12, 2);
        }

        // EP-Anteile
        private object GetDispEPMat(bool bFormat)
        {
            // Type 13 shows the EK share, blank when its markup is 0. Other types show the VK
            // share.
            if (m_lpData.m_SatzArt == BSA_BETRAG)
            {
                if (dblcmp(m_lpData.m_AufMat, 0.0, DEC_2) == 0)
                {
                    return "";
                }
                return GetDoubleValue(bFormat, m_lpData.m_EkMat, 12, 2);
            }
            else
            {
                if (bFormat && m_lpData.m_DrkIndi && !m_lpData.m_DrkEP)
                {
                    return "";
                }
                // Other types show the stored VkMat as it is, not the quantity- and
                // discount-weighted share from GetPosVkMat.
                return GetDoubleValue(bFormat, m_lpData.m_VkMat, 12, 2);
            }
        }

        private object GetDispEPLohn(bool bFormat)
        {
            if (m_lpData.m_SatzArt == BSA_BETRAG)
            {
                if (dblcmp(m_lpData.m_AufLohn, 0.0, DEC_2) == 0)
                {
                    return "";
                }
                return GetDoubleValue(bFormat, m_lpData.m_EkLohn, 12, 2);
            }
            else
            {
                if (bFormat && m_lpData.m_DrkIndi && !m_lpData.m_DrkEP)
                {
                    return "";
                }
                return GetDoubleValue(bFormat, m_lpData.m_VkLohn, 12, 2);
            }
        }

        /// <summary>
        /// Markup column. Types 1, 4, 6 and 7 show the stored markup; types 2, 3 and 5 and all
        /// unlisted types show 0; type 13 shows a blank for a zero markup.
        /// </summary>
        private object GetDispAufMat(bool bFormat)
        {
            switch (m_lpData.m_SatzArt)
            {
                case 1:
                case 4:
                case 6:
                case 7:
                    return GetDoubleValue(bFormat, m_lpData.m_AufMat, 12, 2);

                case 2:
                case 3:
                case 5:
                    return GetDoubleValue(bFormat, 0.0, 12, 2);

                case 13:
                    if (dblcmp(m_lpData.m_AufMat, 0.0, DEC_2) == 0)
                    {
                        return "";
                    }
                    return GetDoubleValue(bFormat, m_lpData.m_AufMat, 12, 2);
            }
            return GetDoubleValue(bFormat, 0.0, 12, 2);
        }

        /// <summary>
        /// Labour counterpart of GetDispAufMat, with the same type rules, reading AufLohn.
        /// </summary>
        private object GetDispAufLohn(bool bFormat)
        {
            switch (m_lpData.m_SatzArt)
            {
                case 1:
                case 4:
                case 6:
                case 7:
                    return GetDoubleValue(bFormat, m_lpData.m_AufLohn, 12, 2);

                case 2:
                case 3:
                case 5:
                    return GetDoubleValue(bFormat, 0.0, 12, 2);

                case 13:
                    if (dblcmp(m_lpData.m_AufLohn, 0.0, DEC_2) == 0)
                    {
                        return "";
                    }
                    return GetDoubleValue(bFormat, m_lpData.m_AufLohn, 12, 2);
            }
            return GetDoubleValue(bFormat, 0.0, 12, 2);
        }

        // Flows
        private double GetPeFaktor()
        {
            // The factor comes from BSH.Main.GetPeValue for the record's Pe value.
            double dRet = BSH.Main.GetPeValue(m_lpData.m_Pe);
            // A PE value of 0 or less is treated as 1 so that divisions by the price unit stay
            // defined.
            return (dRet > 0) ? dRet : 1.0;
        }

        private double GetPreisJe()
        {

            switch (m_lpData.m_SatzArt)
            {
                case 7:
                case 8:
                    // Price basis for article types 7 and 8 is Gebinde × PE factor when a Gebinde
                    // is set. Example: Gebinde 50, PE factor 100 gives 5000.
                    return (m_lpData.m_Gebinde > 0) ? dRnd(m_lpData.m_Gebinde * GetPeFaktor(), 3) : GetPeFaktor();
                default:
                    // Types other than 7 and 8 use a basis of 1, so EkZube and the EK division are
                    // not scaled for them.
                    return 1.0;
            }
        }

        private double GetSollAufMat()
        {
            // Target markups come straight from the header and are 0 without one; they do not
            // depend on the position.
            if (m_lpVorlauf != null)
            {
                return m_lpVorlauf.m_AUFMAT;
            }
            return 0.0;
        }

        private double GetSollAufLohn()
        {
            if (m_lpVorlauf != null)
            {
                return m_lpVorlauf.m_AUFLOHN;
            }
            return 0.0;
        }

        private double GetSollAufFremd()
        {
            if (m_lpVorlauf != null)
            {
                return m_lpVorlauf.m_AUFFREMD;
            }
            return 0.0;
        }

        private double GetPosZeit()
        {
            // Minutes of labour for the whole position. Fremd positions and lines without the
            // labour flag have none, and types 16 and 17 never have any.
            switch (m_lpData.m_SatzArt)
            {

                case 7:
                    if (m_lpData.m_Fremd)
                    {
                        return 0.0;
                    }
                    if (m_lpData.m_LohnJN == false)
                    {
                        return 0.0;
                    }
                    // Time in minutes = Factor2 × quantity × labour effort × minutes per unit.
                    // Example: 1 × 4 × 1 × 15 = 60.
                    return dRnd(GetPosFaktor() * m_lpData.m_Menge * GetLohnAufwand() * m_lpData.m_Zeit, DEC_2);

                case 16:
                case 17:
                    return 0.0;
                default:
                    if (m_lpData.m_Fremd)
                    {
                        return 0.0;
                    }
                    if (m_lpData.m_LohnJN == false)
                    {
                        return 0.0;
                    }
                    // Other types skip Factor2. Example: quantity 2, labour effort 1.5 and 20
                    // minutes per unit give 60 minutes.
                    return dRnd((m_lpData.m_Menge) * GetLohnAufwand() * m_lpData.m_Zeit, DEC_2);
            }
        }

        private double GetPosZeitStd()
        {
            // Minutes to hours, rounded to 2 decimals, so 50 minutes gives 0.83.
            return dRnd((GetPosZeit() / 60.0), DEC_2);
        }

        private double GetZeitAW()
        {
            // Hours per single unit, without quantity or labour effort. Type 7 applies Factor2, so
            // Factor2 1.5 with 40 minutes gives 1.00. The other types give Zeit / 60.
            switch (m_lpData.m_SatzArt)
            {

                case 7:
                    if (m_lpData.m_Fremd)
                    {
                        return 0.0;
                    }
                    if (m_lpData.m_LohnJN == false)
                    {
                        return 0.0;
                    }
                    return dRnd((GetPosFaktor() * m_lpData.m_Zeit / 60.0), DEC_2);

                case 16:
                case 17:
                    return 0.0;
                default:
                    if (m_lpData.m_Fremd)
                    {
                        return 0.0;
                    }
                    if (m_lpData.m_LohnJN == false)
                    {
                        return 0.0;
                    }
                    return dRnd((m_lpData.m_Zeit / 60.0), DEC_2);
            }
        }

        private double GetEkMatMitNe()
        {
            // EkNe is added for any non-zero RWegNe, whether the mode is 1 or 2.
            if (m_lpData.m_RWegNe != 0)
            {
                return dRnd(m_lpData.m_EkMat + m_lpData.m_EkNe, DEC_2);
            }
            else
            {
                return dRnd(m_lpData.m_EkMat, DEC_2);
            }
        }

        /// <summary>
        /// Purchase material including EkNe and the EkZube surcharge. Any non-zero RWegZube adds
        /// the surcharge here; unlike in GetVk1Mat, the mode does not matter.
        /// </summary>
        private double GetEkMatGes()
        {
            //Nebenzshlg.
            double dValue = GetEkMatMitNe();

            // Zusschl. auf Ek-Mat. addieren:
            if (m_lpData.m_RWegZube != 0)
            {
                // Surcharge is scaled by the price basis, because EkZube is per single unit while
                // EkMat is per price unit.
                return dRnd(dValue + m_lpData.m_EkZube * GetPreisJe(), DEC_2);
            }

            return dRnd(dValue, DEC_2);
        }

        /// <summary>
        /// Purchase material per single unit. Example: 5000 over a price basis of 100 gives 50. The
        /// result is not rounded.
        /// </summary>
        private double GetEkMatGes1()
        {
            double dDiv = GetPreisJe();
            return GetEkMatGes() / ((dDiv != 0) ? dDiv : 1.0);
        }

        /// <summary>
        /// Example: EkMat 100, EkNe 10 in mode 1, EkZube 2 in mode 2 at basis 1 and a markup of 20:
        /// (100 + 10) × 1.2 = 132, plus 2 = 134.
        /// </summary>
        private double GetVk1Mat()
        {
            double dResInP = m_lpData.m_EkMat;
            double dResOutP = 0.0;

            // RWegNe/RWegZube value 1 adds the cost before the material markup. Value 2 adds it
            // after, unmarked.
            switch (m_lpData.m_RWegNe)
            {
                case 1:
                    dResInP = dResInP + m_lpData.m_EkNe;
                    break;
                case 2:
                    dResOutP = dResOutP + m_lpData.m_EkNe;
                    break;
            }

            switch (m_lpData.m_RWegZube)
            {
                case 1:
                    dResInP = dResInP + m_lpData.m_EkZube * GetPreisJe();
                    break;
                case 2:
                    dResOutP = dResOutP + m_lpData.m_EkZube * GetPreisJe();
                    break;
            }

            // Zuschlag auf Mat
            dResInP = dResInP + dResInP * m_lpData.m_AufMat / 100;

            return dRnd(dResInP + dResOutP, DEC_2);
        }

        private double GetVk1Lohn()
        {
            // Example: EkLohn 50 with a markup of 30 gives 65.00.
            double dResInP = m_lpData.m_EkLohn;
            dResInP = dResInP + dResInP * m_lpData.m_AufLohn / 100;
            return dRnd(dResInP, DEC_2);
        }

        private double GetPosEPMat()
        {
            // Stored material unit price, or 0 when the material flag is off.
            if (m_lpData.m_MatJN)
            {
                return m_lpData.m_VkMat;
            }
            return 0.0;
        }

        private double GetPosEPLohn()
        {

            // For BSA_LSTG with Factor1 1.5, a VkLohn of 40 gives 60; for other types the factor
            // is 1.
            if (m_lpData.m_LohnJN)
            {
                return dRnd(m_lpData.m_VkLohn * GetLohnFaktor(), DEC_2);
            }
            return 0.0;
        }

        private double GetPosEP()
        {
            // Types 16 and 17 show the SuSp base as their unit price. Others multiply Aufwand by
            // the material and labour unit prices. Example: Aufwand 2 with 30 and 60 gives 180.
            switch (m_lpData.m_SatzArt)
            {
                case 16:
                case 17:
                    return GetSuSpBasis();
                default:
                    return dRnd(m_lpData.m_Aufwand * (GetPosEPMat() + GetPosEPLohn()), DEC_2);
            }
        }

        /// <summary>
        /// Total before discount. It is also the base that RabattWichten weights against, and the
        /// value that GetPosPreis reduces by RabattDM.
        /// </summary>
        private double GetPosGP()
        {
            switch (m_lpData.m_SatzArt)
            {
                // Types 12, 13 and 15 take the unit price as the total without the quantity, so a
                // quantity on them has no effect here.
                case 12:
                case 13:
                case 15:
                    return GetPosEP();

                case 16:
                case 17:
                    return GetSuSpPreis();

                case 7:
                    // Type 7 total price includes the hourly Factor2. Types 12, 13 and 15 use the
                    // unit price as the total, without quantity.
                    return PreisRunden(GetPosFaktor() * m_lpData.m_Menge * GetPosEP());

                default:
                    // Example: quantity 3 at a unit price of 19.99 gives 59.97, rounded through
                    // PreisRunden.
                    return PreisRunden(m_lpData.m_Menge * GetPosEP());
            }
        }

        private double GetPosPreis()
        {
            // Price after the absolute discount (RabattDM). GetPosRabatt returns it negated for
            // display.
            return dRnd(GetPosGP() - m_lpData.m_RabattDM, DEC_2);
        }

        private double GetPosCuGewicht()
        {
            // Other types, and a missing position, report 0.
            if (m_lpData != null)
            {
                switch (m_lpData.m_SatzArt)
                {
                    case 1:
                    case 4:
                    case 6:
                        return m_lpData.m_CuGewicht;
                    case 7:
                    case 8:
                        // For types 7 and 8 the stored weight is divided by 100, while types 1, 4
                        // and 6 use it as stored.
                        return m_lpData.m_CuGewicht / 100;
                }
            }
            return 0;
        }

        private double GetPosAlGewicht()
        {
            if (m_lpData != null)
            {
                switch (m_lpData.m_SatzArt)
                {
                    case 1:
                    case 4:
                    case 6:
                        return m_lpData.m_AlGewicht;
                    case 7:
                    case 8:
                        return m_lpData.m_AlGewicht / 100;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sales material share. Fremd positions report 0 here; for types 1, 4, 6 and 7 their value
        /// is carried by GetPosVkFremd instead.
        /// </summary>
        private double GetPosVkMat()
        {

            switch (m_lpData.m_SatzArt)
            {

                case 1:
                case 4:
                    // For types 1 and 4, external work (Fremd) is subtracted out of VkMat before
                    // discount weighting. That keeps material, labour and Fremd shares adding up
                    // to the position price.
                    return (!m_lpData.m_Fremd) ? RabattWichten(m_lpData.m_VkMat - m_lpData.m_VkFremd) : 0.0;
                default:
                    return (!m_lpData.m_Fremd) ? _GetPosVkMat() : 0.0;
            }
        }

        /// <summary>
        /// Material share by record type before the Fremd check. Types without a case give 0.
        /// </summary>
        private double _GetPosVkMat()
        {
            double dRes = 0.0;

            switch (m_lpData.m_SatzArt)
            {
                case 7:
                    if (m_lpData.m_MatJN)
                    {
                        if (m_lpData.m_LohnJN)
                        {
                            // Example: 3 × 1 × 30 = 90 with Factor2 1. With GP 270 and a price of
                            // 243, the weighting gives 81.
                            dRes = m_lpData.m_Menge * GetMatAufwand() * GetPosEPMat();
                            dRes = RabattWichten(dRes * GetPosFaktor());
                        }
                        else
                        {
                            // Without labour, the whole discounted price counts as material, so no
                            // further weighting is applied.
                            dRes = GetPosPreis();
                        }
                    }
                    break;

                case 6:
                    if (m_lpData.m_MatJN)
                    {
                        // Type 6 takes VkFremd out of VkMat before scaling, so the Fremd part is
                        // counted only in _GetPosVkFremd.
                        dRes = m_lpData.m_Menge * GetMatAufwand() * (m_lpData.m_VkMat - m_lpData.m_VkFremd);
                        dRes = RabattWichten(dRes);
                    }
                    break;
                case 9:
                    if (m_lpData.m_MatJN)
                    {
                        dRes = m_lpData.m_VkMat;
                    }
                    break;

                case 12:
                    if (m_lpData.m_MatJN)
                    {
                        // Type 12 adds the stored EK and VK material values and ignores the
                        // quantity.
                        dRes = dRnd(m_lpData.m_EkMat + m_lpData.m_VkMat, DEC_2);
                    }
                    break;
                case 16:
                case 17:
                    return _GetSuSpVkMat();

            }
            return dRes;
        }

        private double GetPosVkLohn()
        {
            switch (m_lpData.m_SatzArt)
            {

                // Example: GP 200, price 180, VkMat 100 and VkFremd 20. Material 80 is weighted to
                // 72 and Fremd 20 to 18, so labour is 180 − 90 = 90.
                case 1:
                case 4:
                    // Labour is the remainder of the price after material and Fremd, so the three
                    // shares sum exactly to GetPosPreis with no rounding gap.
                    return (!m_lpData.m_Fremd) ? dRnd(GetPosPreis() - (GetPosVkMat() + GetPosVkFremd()), DEC_2) : 0.0;

                default:
                    return (!m_lpData.m_Fremd) ? _GetPosVkLohn() : 0.0;
            }
        }

        private double _GetPosVkLohn()
        {
            double dRes = 0.0;

            switch (m_lpData.m_SatzArt)
            {
                case 7:
                    if (m_lpData.m_LohnJN)
                    {
                        // Labour is derived as price minus material, so a rounding difference ends
                        // up in the labour share.
                        dRes = GetPosPreis() - _GetPosVkMat();
                        // Example: a price of 243 and material of 81 give labour of 162.
                        dRes = dRnd(dRes, DEC_2);
                    }
                    break;

                case 6:
                    if (m_lpData.m_LohnJN)
                    {
                        // Type 6 takes both the material and the Fremd share off the price, so the
                        // three shares add up to the discounted price.
                        dRes = GetPosPreis() - (_GetPosVkMat() + _GetPosVkFremd());
                        dRes = dRnd(dRes, DEC_2);
                    }
                    break;

                case 9:
                    if (m_lpData.m_LohnJN)
                    {
                        dRes = m_lpData.m_VkLohn;
                    }
                    break;

                case 12:
                    // Type 12 labour is stored EK plus VK labour, independent of the labour flag.
                    dRes = dRnd(m_lpData.m_EkLohn + m_lpData.m_VkLohn, DEC_2);
                    break;

                case 16:
                case 17:
                    return _GetSuSpVkLohn();
            }
            return dRes;
        }

        private double GetPosVkFremd()
        {

            // Fremd share. Types 1 and 4 weight the stored Fremd value by the discount ratio, or
            // material plus labour for a Fremd position. Types not listed give 0.
            switch (m_lpData.m_SatzArt)
            {
                case 7:
                    if (m_lpData.m_Fremd)
                    {
                        // A Fremd position reports its whole material and labour value as Fremd.
                        // GetPosVkMat and GetPosVkLohn return 0 for it, so nothing is counted
                        // twice.
                        return dRnd(_GetPosVkLohn() + _GetPosVkMat(), DEC_2);
                    }
                    break;
                case 6:
                    if (m_lpData.m_Fremd)
                    {
                        return dRnd(_GetPosVkLohn() + _GetPosVkMat() + _GetPosVkFremd(), DEC_2);
                    }
                    // A type 6 position that is not Fremd reports only its own Fremd part.
                    return _GetPosVkFremd();

                case 1:
                case 4:
                    if (m_lpData.m_Fremd)
                    {
                        return RabattWichten(m_lpData.m_VkMat + m_lpData.m_VkLohn);
                    }
                    return RabattWichten(m_lpData.m_VkFremd);

            }
            return 0.0;
        }

        private double _GetPosVkFremd()
        {
            double dRes = 0.0;
            // Only BSA_PAKET lines with the material flag have a Fremd part: quantity × Aufwand ×
            // VkFremd, then discount-weighted. Example: 2 × 1 × 25 = 50 before weighting.
            if (m_lpData.m_SatzArt == BSA_PAKET)
            {
                if (m_lpData.m_MatJN)
                {
                    dRes = m_lpData.m_Menge * m_lpData.m_Aufwand * m_lpData.m_VkFremd;
                    dRes = RabattWichten(dRes);
                }
            }

            return dRes;
        }

        private double GetPosVk()
        {
            // The sales total is the discounted price, so margins, shares and percentages all
            // build on the figure after discount.
            return GetPosPreis();
        }

        private double GetPosEkLohnStd()
        {
            // Per-hour values return 0 when the position has no time.
            double dDiv = GetPosZeitStd();
            return ((dDiv != 0) ? GetPosEkLohn() / dDiv : 0);
        }

        private double GetPosVkLohnStd()
        {
            double dDiv = GetPosZeitStd();
            return (dDiv != 0) ? GetPosVkLohn() / dDiv : 0;
        }

        private double GetPosEkFremd()
        {
            double dRes = 0.0;

            // Fremd cost. Type 7 Fremd positions sum their own labour and material cost, and types
            // 1 and 4 use the stored fields directly. Types not listed give 0.
            switch (m_lpData.m_SatzArt)
            {
                case 7:
                    if (m_lpData.m_Fremd)
                    {
                        dRes = dRnd(_GetPosEkLohn() + _GetPosEkMat(), DEC_2);
                    }
                    break;
                case 6:
                    if (m_lpData.m_Fremd)
                    {
                        dRes = dRnd(m_lpData.m_EkMat + m_lpData.m_EkLohn, DEC_2);
                    }
                    else
                    {
                        dRes = m_lpData.m_EkFremd;
                    }
                    // For type 6 both branches get multiplied by quantity × Aufwand, so EkFremd
                    // here is a per-unit value.
                    dRes = dRnd(m_lpData.m_Menge * m_lpData.m_Aufwand * dRes, DEC_2);
                    break;

                case 1:
                case 4:
                    if (m_lpData.m_Fremd)
                    {
                        dRes = dRnd(m_lpData.m_EkMat + m_lpData.m_EkLohn, DEC_2);
                    }
                    else
                    {
                        dRes = m_lpData.m_EkFremd;
                    }
                    break;
            }

            return dRes;

        }

        private double GetPosEkMat()
        {

            switch (m_lpData.m_SatzArt)
            {

                case 1:
                case 4:
                    // Types 1 and 4 take EkFremd out of the stored EK material, so the Fremd cost
                    // is counted only by GetPosEkFremd.
                    return (!m_lpData.m_Fremd) ? (m_lpData.m_EkMat - m_lpData.m_EkFremd) : 0.0;

                default:
                    return (!m_lpData.m_Fremd) ? _GetPosEkMat() : 0.0;
            }
        }

        private double _GetPosEkMat()
        {
            double dRes = 0.0;

            switch (m_lpData.m_SatzArt)
            {
                case 7:
                    if (m_lpData.m_MatJN)
                    {
                        // Example: quantity 10, Aufwand 1 and EkMatGes 250 at a price basis of 100
                        // with Factor2 1 give 25.00.
                        dRes = m_lpData.m_Menge * GetMatAufwand() * GetEkMatGes();
                        // Divides by GetPreisJe because purchase prices for types 7 and 8 are
                        // quoted per price unit. GetPreisJe is never below 1 for these types only
                        // when PE factor or Gebinde yield a positive value.
                        dRes = dRnd((dRes * GetPosFaktor()) / GetPreisJe(), DEC_2);
                    }
                    break;

                case 8:
                    if (m_lpData.m_MatJN)
                    {
                        dRes = m_lpData.m_Menge * GetMatAufwand() * GetEkMatGes();
                        // Type 8 also divides by the price basis but has no Factor2.
                        dRes = dRnd(dRes / GetPreisJe(), DEC_2);
                    }
                    break;

                case 6:
                    if (m_lpData.m_MatJN)
                    {
                        dRes = m_lpData.m_Menge * GetMatAufwand() * (m_lpData.m_EkMat - m_lpData.m_EkFremd);
                        dRes = dRnd(dRes, DEC_2);
                    }
                    break;

                case 9:
                    // For types 9, 16 and 17 the sales value counts as cost only when ZSNeutral is
                    // set, so such lines then add no material margin.
                    if (m_lpData.m_MatJN && m_lpData.m_ZSNeutral)
                    {
                        dRes = m_lpData.m_VkMat;
                    }
                    break;

                case 1:
                case 4:
                    dRes = dRnd(m_lpData.m_EkMat - m_lpData.m_EkFremd, DEC_2);
                    break;

                case 16:
                case 17:
                    if (m_lpData.m_ZSNeutral)
                    {
                        dRes = _GetPosVkMat();
                    }
                    break;
            }
            return dRes;
        }

        private double GetPosEkLohn()
        {
            switch (m_lpData.m_SatzArt)
            {

                case 1:
                case 4:
                    return (m_lpData.m_Fremd == false) ? m_lpData.m_EkLohn : 0.0;

                default:
                    return (!m_lpData.m_Fremd) ? _GetPosEkLohn() : 0.0;
            }
        }

        private double _GetPosEkLohn()
        {
            double dRes = 0.0;

            // Labour cost uses the labour effort, which includes Factor1 for BSA_LSTG; type 7 also
            // applies Factor2. Example: quantity 4, effort 1, EkLohn 30 and Factor2 1.5 give 180.
            switch (m_lpData.m_SatzArt)
            {
                case 6:
                    if (m_lpData.m_LohnJN)
                    {
                        dRes = m_lpData.m_Menge * GetLohnAufwand() * m_lpData.m_EkLohn;
                        dRes = dRnd(dRes, DEC_2);
                    }
                    break;

                case 7:
                    if (m_lpData.m_LohnJN)
                    {
                        dRes = m_lpData.m_Menge * GetLohnAufwand() * m_lpData.m_EkLohn;
                        dRes = dRnd(dRes * GetPosFaktor(), DEC_2);
                    }
                    break;

                case 9:
                    // The same ZSNeutral rule as for material: the labour share then adds no
                    // margin.
                    if (m_lpData.m_LohnJN && m_lpData.m_ZSNeutral)
                    {
                        dRes = m_lpData.m_VkLohn;
                    }
                    break;

                case 1:
                case 4:
                    dRes = m_lpData.m_EkLohn;
                    break;

                case 16:
                case 17:
                    if (m_lpData.m_ZSNeutral)
                    {
                        dRes = _GetPosVkLohn();
                    }
                    break;
            }
            return dRes;
        }

        private double GetPosEk()
        {
            // Fremd positions move their cost into the Fremd share and report 0 for material and
            // labour, so nothing is counted twice.
            return dRnd(GetPosEkLohn() + GetPosEkMat() + GetPosEkFremd(), DEC_2);
        }


        private double GetPosEkGem()
        {
            // Overhead from the header counts only on type 1 lines. Every other type, and a
            // missing header, gives 0.
            switch (m_lpData.m_SatzArt)
            {
                case 1:
                    if (m_lpVorlauf != null)
                    {
                        return m_lpVorlauf.m_GEMEINK;
                    }
                    break;
            }

            return 0;
        }
        private double GetPosUtrMat()
        {
            // Uses the stored sales values directly, not the discount-weighted shares.
            return GetUTRPreis(m_lpData.m_VkMat);
        }

        private double GetPosUtrLohn()
        {
            return GetUTRPreis(m_lpData.m_VkLohn);
        }

        private double GetUTRPreis(double dValue)
        {
            // The untransferred (UTR) value counts only for positions that are not alternative,
            // on-demand or omitted.
            if (m_lpData != null && !(m_lpData.m_Alternativ || m_lpData.m_Bedarf || m_lpData.m_Entfaellt))
            {
                return dValue;
            }
            return 0;
        }

        private double GetPosUtrVK2Diff()
        {
            // The result is 0 for types other than 1 and 4, and for a flagged position that is not
            // BSA_LVROOT. Such a position returns its whole price when GetDrkTitelUPos is false.
            // Otherwise the VK2 difference is taken, which is 0 when Vk2JN is off.
            double dRes = 0;
            if (m_lpData != null)
            {
                switch (m_lpData.m_SatzArt)
                {
                    case 1:
                    case 4:
                        // Reached for both 1 and 4, but only type 4 goes through the
                        // alternative/UPos checks. Type 1 goes straight to the VK2 difference.
                        if (m_lpData.m_SatzArt != BSA_LVROOT)
                        {
                            if (m_lpData.m_Alternativ || m_lpData.m_Bedarf || m_lpData.m_Entfaellt)
                            {
                                break;
                            }
                            if (!GetDrkTitelUPos())
                            {
                                dRes = GetPosPreis();
                                break;
                            }
                        }
                        // Computes the VK2 difference by flipping m_Vk2JN on the live record. It
                        // reads GetPosPreis() with the flag set, then again with it cleared, and
                        // restores it. If GetPosPreis throws in between, the flag stays false.
                        if (m_lpData.m_Vk2JN)
                        {
                            // Example: a price of 120 with VK2 and 100 without gives 20.
                            dRes = GetPosPreis();
                            m_lpData.m_Vk2JN = false;
                            dRes = dRnd(dRes - GetPosPreis(), DEC_2);
                            m_lpData.m_Vk2JN = true;
                        }
                        break;
                }
            }
            return dRes;
        }
        private bool GetDrkTitelUPos()
        {
            // Dereferences m_lpVorlaufEx without a null check, so MapVorlaufExObject must have
            // been given a record before this runs.
            return ((m_lpVorlaufEx.m_DrkFlags1 & 0x40) == 0) || m_lpData.m_DrkIndi == false || m_lpData.m_DrkUpos;
        }

        private double GetPosRabatt()
        {
            if (m_lpData != null)
            {
                // Example: RabattDM 20 gives −20.
                return 0.0 - m_lpData.m_RabattDM;
            }
            return 0.0;
        }

        private double GetPosRabVH()
        {
            if (m_lpData != null)
            {
                return m_lpData.m_RabattVH;
            }
            return 0.0;
        }

        private double GetPosZuschlVH()
        {
            if (m_lpData != null)
            {
                // Surcharge percent is the negated discount percent, so a discount of -5 shows as
                // a surcharge of 5.
                return 0.0 - m_lpData.m_RabattVH;
            }
            return 0.0;
        }

        private object GetDispZuschlVH(bool bFormat)
        {

            double dValue = GetPosZuschlVH();
            // The zero check applies only to formatted output; unformatted callers get 0.0.
            if (bFormat && dblcmp(dValue, 0.0, DEC_2) == 0)
            {
                return "";
            }

            return GetDoubleValue(bFormat, dValue, 6, 2);
        }

        private object GetDispRabVH(bool bFormat)
        {
            double dValue = GetPosRabVH();
            if (bFormat && dblcmp(dValue, 0.0, DEC_2) == 0)
            {
                return "";
            }

            return GetDoubleValue(bFormat, dValue, 6, 2);
        }

        private double GetPosDB1Mat()
        {
            // Example: material sales of 54 and a cost of 40 give a margin of 14.
            return dRnd(GetPosVkMat() - GetPosEkMat(), DEC_2);
        }

        private double GetPosDB1Lohn()
        {
            return dRnd(GetPosVkLohn() - GetPosEkLohn(), DEC_2);
        }

        private double GetPosDB1Fremd()
        {
            return dRnd(GetPosVkFremd() - GetPosEkFremd(), DEC_2);
        }

        private double GetPosDB1Rest()
        {
            // Converts the excess hourly margin back to an amount. Example: rest 10 per hour × 90
            // minutes / 60 = 15.
            return dRnd(GetPosDB1hRest() * GetPosZeit() / 60, DEC_2);
        }

        private double GetPosDB1()
        {
            // Uses the whole discounted price and the total cost, each already rounded.
            return dRnd(GetPosVk() - GetPosEk(), DEC_2);
        }

        private double GetPosDB1Gem()
        {
            // Overhead is subtracted without another rounding step, unlike the other margins.
            return GetPosDB1() - GetPosEkGem();
        }

        private double GetPosDB1h()
        {
            double dDiv = GetPosZeit();
            // Contribution margin per hour: PosZeit is in minutes, hence × 60. Example: DB1 90
            // over 120 minutes gives 45 per hour. Zero time yields 0.
            return (dDiv != 0) ? (GetPosDB1() * 60 / dDiv) : 0;
        }

        private double GetPosDB1hGem()
        {
            double dDiv = GetPosZeit();
            return (dDiv != 0) ? (GetPosDB1Gem() * 60 / dDiv) : 0;
        }

        private double GetPosDB1hMat()
        {
            // Every hourly variant divides by the whole position time, not by a time for its own
            // share.
            double dDiv = GetPosZeit();
            return (dDiv != 0) ? (GetPosDB1Mat() * 60 / dDiv) : 0;
        }

        private double GetPosDB1hLohn()
        {
            double dDiv = GetPosZeit();
            return (dDiv != 0) ? (GetPosDB1Lohn() * 60 / dDiv) : 0;
        }

        private double GetPosDB1hFremd()
        {
            double dDiv = GetPosZeit();
            return (dDiv != 0) ? (GetPosDB1Fremd() * 60 / dDiv) : 0;
        }

        private double GetPosDB1hMin()
        {
            // The same value is returned for every position.
            return MindestDB1h;
        }

        private double GetPosDB1hRest()
        {
            // Hourly margin above the configured minimum (MindestDB1h). It is 0 when the position
            // carries no time.
            return (GetPosZeit() > 0) ? (GetPosDB1h() - GetPosDB1hMin()) : 0;
        }

        private double GetPosDB1vHFremd()
        {
            // Example: a margin of 14 on material sales of 54 gives 25.93.
            return CalcPercent(GetPosDB1Fremd(), GetPosVkFremd());
        }

        private double GetPosDB1vHLohn()
        {
            return CalcPercent(GetPosDB1Lohn(), GetPosVkLohn());
        }

        private double GetPosDB1vHMat()
        {
            return CalcPercent(GetPosDB1Mat(), GetPosVkMat());
        }

        private double GetPosDB1vH()
        {
            return CalcPercent(GetPosDB1(), GetPosVk());
        }

        /// <summary>
        /// Unlike GetSollAufFremd, which gives 0 without a header, this falls back to 5.
        /// </summary>
        private double GetAufFremd()
        {
            if (m_lpVorlauf != null)
            {
                return m_lpVorlauf.m_AUFFREMD;
            }
            return 5.0;
        }

        private double GetPosAufFremd()
        {
            // Markup from margin over cost. Example: a margin of 14 on a cost of 40 gives 35.00.
            return CalcPercent(GetPosDB1Fremd(), GetPosEkFremd());
        }

        private double GetPosAufLohn()
        {
            return CalcPercent(GetPosDB1Lohn(), GetPosEkLohn());
        }

        private double GetPosAufMat()
        {
            return CalcPercent(GetPosDB1Mat(), GetPosEkMat());
        }

        private double GetPosAufGes()
        {
            return CalcPercent(GetPosDB1(), GetPosEk());
        }

        private double GetLohnFaktor()
        {
            // Factor1 applies only to type 7 and only from 0.1 upward. Smaller values, including
            // 0, fall back to 1.
            if (m_lpData.m_SatzArt == BSA_LSTG && m_lpData.m_Faktor1 >= 0.1)
            {
                return m_lpData.m_Faktor1;
            }
            return 1.0;
        }

        private double GetLohnAufwand()
        {
            if (m_lpData.m_SatzArt == BSA_LSTG && m_lpData.m_Faktor1 >= 0.1)
            {
                return m_lpData.m_Aufwand * m_lpData.m_Faktor1;
            }
            // For every path other than the one above, GetLohnFaktor returns 1 here, so this
            // yields the plain Aufwand.
            return GetLohnFaktor() * m_lpData.m_Aufwand;
        }

        private double GetMatAufwand()
        {
            // Material effort is the plain Aufwand; Factor1 acts only on labour.
            return m_lpData.m_Aufwand;
        }

        private double GetPosAntFremd()
        {
            // Example: a Fremd share of 18 in a price of 180 gives 10.00.
            return CalcPercent(GetPosVkFremd(), GetPosVk());
        }

        private double GetPosAntLohn()
        {
            return CalcPercent(GetPosVkLohn(), GetPosVk());
        }

        private double GetPosAntMat()
        {
            return CalcPercent(GetPosVkMat(), GetPosVk());
        }

        private double _GetSuSpVkMat()
        {

            double dRes = 0.0;

            switch (m_lpData.m_SuSpTyp)
            {
                case 0:
                    // Material share for type 0 applies the same percent to VkMat only. Labour
                    // takes the rest, so the two parts sum to GetSuSpPreis.
                    dRes = m_lpData.m_VkMat * m_lpData.m_Menge / 100.0;
                    break;
                case 1:
                case 5:
                    dRes = GetSuSpPreis();
                    break;
            }
            return dRnd(dRes, DEC_2);
        }

        private double _GetSuSpVkLohn()
        {

            // SuSpTyp 2 puts the whole price into labour, types 1 and 5 put it into material, and
            // type 0 splits it. Types 3, 4 and 6 give 0 for both shares.
            double dRes = 0.0;

            switch (m_lpData.m_SuSpTyp)
            {
                case 0:
                    dRes = GetSuSpPreis() - _GetSuSpVkMat();
                    break;

                case 2:
                    dRes = GetSuSpPreis();
                    break;

            }
            return dRnd(dRes, DEC_2);
        }

        private double GetSuSpPreis()
        {
            // Types 3, 4 and 6 have a base but no price, so GetPosGP gives 0 for them while
            // GetPosEP still shows the base.
            double dRes = 0.0;

            switch (m_lpData.m_SuSpTyp)
            {
                case 0:
                case 1:
                case 2:
                case 5:
                    // Surcharge/special-position price is a percentage of the base, with m_Menge
                    // holding the percent. Example: base 500 and 3 gives 15.00.
                    dRes = GetSuSpBasis() * m_lpData.m_Menge / 100.0;
                    break;
            }
            return dRnd(dRes, DEC_2);
        }

        private double GetSuSpBasis()
        {
            double dRes = 0.0;
            // SuSpTyp selects the base. Type 4 takes the Zeit field, and types not listed give 0.
            switch (m_lpData.m_SuSpTyp)
            {
                case 0:
                    dRes = m_lpData.m_VkMat + m_lpData.m_VkLohn;
                    break;

                case 1:
                    dRes = m_lpData.m_VkMat;
                    break;

                case 2:
                    dRes = m_lpData.m_VkLohn;
                    break;

                case 3:
                    dRes = m_lpData.m_EkNe;
                    break;

                case 4:
                    dRes = m_lpData.m_Zeit;
                    break;

                case 5:
                    dRes = m_lpData.m_EkMat + m_lpData.m_EkLohn + m_lpData.m_EkNe;
                    break;

                case 6:
                    dRes = m_lpData.m_EkZube;
                    break;
            }
            return dRnd(dRes, DEC_2);
        }

        private double GetPosMWStLohn()
        {
            // These values apply only to BSA_TEILRECH lines and are differences of stored VK and
            // EK fields; all other types give 0.
            if (m_lpData.m_SatzArt == BSA_TEILRECH)
            {
                return dRnd(m_lpData.m_VkLohn - m_lpData.m_EkLohn, DEC_2);
            }

            return 0.0;
        }

        private double GetPosMWStMat()
        {
            if (m_lpData.m_SatzArt == BSA_TEILRECH)
            {
                return dRnd(m_lpData.m_VkMat - m_lpData.m_EkMat, DEC_2);
            }
            return 0.0;
        }

        private double GetPosMWStSkonto()
        {
            if (m_lpData.m_SatzArt == BSA_TEILRECH)
            {
                return dRnd(m_lpData.m_VkFremd - m_lpData.m_EkFremd, DEC_2);
            }
            return 0.0;
        }

        private double GetPosTrSoll()
        {
            // Example: VkLohn 1000 and VkMat 800 give TrSoll −1000, TrIst −800 and TrFehl 200.
            if (m_lpData.m_SatzArt == BSA_TEILRECH)
            {
                return dRnd(0.0 - m_lpData.m_VkLohn, DEC_2);
            }
            return 0.0;
        }

        private double GetPosTrIst()
        {
            if (m_lpData.m_SatzArt == BSA_TEILRECH)
            {
                return dRnd(0.0 - m_lpData.m_VkMat, DEC_2);
            }
            return 0.0;
        }

        private double GetPosTrFehl()
        {
            if (m_lpData.m_SatzArt == BSA_TEILRECH)
            {
                return dRnd(m_lpData.m_VkLohn - m_lpData.m_VkMat, DEC_2);
            }
            return 0.0;
        }

        private double GetPosTrSkonto()
        {
            if (m_lpData.m_SatzArt == BSA_TEILRECH)
            {
                return dRnd(0.0 - m_lpData.m_VkFremd, DEC_2);
            }
            return 0.0;
        }

        private double GetBRUTTO_Heute()
        {
            if (m_lpVorlauf != null)
            {
                // Document gross from header net plus VAT, or 0 without a header.
                return dRnd(m_lpVorlauf.m_NETTO + m_lpVorlauf.m_MWST, DEC_2);
            }
            return 0.0;
        }

        private double GetBRUTTO_Offen()
        {
            if (m_lpVorlaufEx != null)
            {
                // Open gross from the extension sums, or 0 without an extension.
                return dRnd(m_lpVorlaufEx.m_Sum_Netto + m_lpVorlaufEx.m_Sum_Mwst, DEC_2);
            }
            return 0.0;
        }

        private double GetBRUTTO_ZUAB()
        {
            if (m_lpVorlaufEx != null)
            {
                // Example: a total of 5000, open net of 3000 and open VAT of 570 give 1430.
                return dRnd(m_lpVorlaufEx.m_Sum_Gesamt - GetBRUTTO_Offen(), DEC_2);
            }
            return 0.0;
        }

        // FormatFieldByName
        private string FormatFieldByName(string szFieldName)
        {

            // Returns null only when no mapped record has a field of a handled type with this
            // name.
            if (m_lpData != null)
            {
                string res2 = FormatRecordField2(m_lpData, szFieldName);
                if (res2 != null)
                {
                    return res2;
                }
            }
            if (m_lpVorlauf != null)
            {
                string res2 = FormatRecordField2(m_lpVorlauf, szFieldName);
                if (res2 != null)
                {
                    return res2;
                }
            }
            if (m_lpVorlaufEx != null)
            {
                string res2 = FormatRecordField2(m_lpVorlaufEx, szFieldName);
                if (res2 != null)
                {
                    return res2;
                }
            }
            return null;
        }

        public string FormatRecordField2(IsaRecord rec, string szName)
        {

            // Field index 0 or less is treated as not found. Other field types also return null,
            // so the caller keeps looking.
            int nField = rec.FieldIndex(szName);
            if (nField > 0)
            {
                switch (rec.FieldType(nField))
                {
                    case 78:
                        // Field type code 78: whole numbers of up to 8 digits print unformatted.
                        // Others print with their decimals.
                        if (rec.FieldDec(nField) == 0 && rec.FieldLen(nField) <= 8)
                        {
                            // A whole-number field of up to 8 digits is returned by plain
                            // ToString, without number formatting.
                            return ((object)rec.GetI(nField)).ToString();
                        }
                        // Other fields of this type are formatted with their own decimal count
                        // through FormatNumeric.
                        return FormatNumeric((double)rec.GetI(nField), rec.FieldDec(nField));

                    case 67:
                    case 68:
                    case 99:
                    case 117:
                        return ((object)rec.GetI(nField)).ToString();
                    // Values of this field type are cast to bool, so the field must hold a
                    // boolean.
                    case 76:
                        // Field type 76 prints as 0 or 1.
                        if (!(bool)rec.GetI(nField))
                        {
                            return "0";
                        }
                        return "1";
                }
            }
            return null;
        }

        private object GetDoubleValue(bool bFormat, double dValue, int nLen, int nDec, bool fPreis = true)
        {
            if (bFormat)
            {
                // Formatted output is a string from craftsMgtTools.DoubleToString with leading
                // spaces removed. Unformatted output is the boxed double, and the length, decimals
                // and fPreis are then ignored.
                return craftsMgtTools.DoubleToString(dValue, nLen, nDec, fPreis).TrimStart();
            }
            return dValue;
        }

        private object GetLongValue(bool bFormat, int lValue, int nLen)
        {
            if (bFormat)
            {
                // Same pattern for integers through SYSTEM.FormatLong; unformatted output is the
                // boxed int.
                return SYSTEM.FormatLong(lValue, nLen).TrimStart();
            }
            return lValue;
        }

        public string FormatNumeric(double dValue, int nDecimals)
        {
            // Uses a fixed width of 18 and the price flag, then trims leading spaces, so only the
            // decimal count varies between callers.
            return craftsMgtTools.DoubleToString(dValue, 18, nDecimals, true).TrimStart();
        }

        public string GetPreisInKlammer(double dValue)
        {
            // Used for flagged positions in mode 33. The value always has 2 decimals inside
            // parentheses.
            return "(" + FormatNumeric(dValue, 2) + ")";
        }

        private double GetU1Preis(double dValue)
        {
            if (m_lpVorlauf != null)
            {
                // Adds VAT at the document's rate. Example: 100 at a rate of 19 gives 119.00.
                // Without a document record, the net value is returned unchanged.
                double dValue2 = m_lpVorlauf.m_MWSTSATZ * dValue / 100;
                return dRnd(dValue2 + dValue, DEC_2);
            }
            return dValue;
        }

        private int dblcmp(double d1, double d2, int nDec)
        {
            // Returns 0 when the values match at the given decimals; every caller here only tests
            // for 0.
            return craftsMgtTools.DoubleCompare(d1, d2, nDec);
        }

        private double dRnd(double d, int n)
        {
            // Bit 0 of DrkFlags2 switches all rounding in this class to commercial rounding
            // (RoundKfm). Without a document extension, standard rounding is used.
            if (m_lpVorlaufEx != null && (m_lpVorlaufEx.m_DrkFlags2 & 0x00000001L) == 0x00000001L)
            {
                // dRnd rounds nearly every value in this class, so this one flag changes many
                // results at once.
                return SYSTEM.RoundKfm(d, n);
            }
            return SYSTEM.Round(d, n);
        }

        private double PreisRunden(double d)
        {
            // Total-price rounding has its own switch (m_RndGPKfm). Otherwise it follows dRnd.
            if (m_lpVorlaufEx != null && m_lpVorlaufEx.m_RndGPKfm)
            {
                // Only totals from GetPosGP go through PreisRunden.
                return SYSTEM.RoundKfm(d, DEC_2);
            }
            else
            {
                return dRnd(d, DEC_2);
            }
        }

        private double RabattWichten(double dValue)
        {
            // Weights a share by the discount ratio price / GP. Example: share 60, GP 200, price
            // after discount 180 gives 60 * 180 / 200 = 54. When GP is 0 the share is returned
            // unweighted to avoid dividing by zero.
            double dBasis = GetPosGP();
            if (dBasis != 0)
            {
                // Calls GetPosGP and GetPosPreis. The callers used by GetPosGP must therefore
                // never call RabattWichten, or the recursion would not end.
                return dRnd((dValue * GetPosPreis()) / dBasis, DEC_2);
            }
            else
            {
                return dValue;
            }
        }

        private double CalcPercent(double dValue, double dBasis)
        {
            if (dBasis != 0)
            {
                // Percentage with a zero base returns 0 rather than dividing by zero. Example: 30
                // of 120 gives 25.00.
                return dRnd((100.0 * dValue) / dBasis, DEC_2);
            }
            return 0.0;
        }

        // Stundenfaktor F2
        private double GetPosFaktor()
        {
            // Factor2 values of 0 and 1 (to 2 decimals) both mean "no factor", so an empty field
            // does not zero the time and prices.
            if (dblcmp(m_lpData.m_Faktor2, 0.0, DEC_2) != 0 && dblcmp(m_lpData.m_Faktor2, 1.0, DEC_2) != 0)
            {
                // Example: Factor2 1.5 is used as it is, while 0 or 1 gives 1.
                return m_lpData.m_Faktor2;
            }
            return 1.0;
        }

        private bool GetNRWegEkRab()
        {
            // CalcFieldA reports this flag test as 1 or 0.
            return ((m_lpData.m_Flags & 0x00000040) == 0x00000040);
        }

        // EP-Aufgliederung vorhanden ?
        private int GetEPAufglType()
        {
            if (m_lpData.m_EPAufgl)
            {
                // Returns 2 when a breakdown text exists, 1 when the flag is set without text, and
                // 0 otherwise.
                if (!string.IsNullOrEmpty(m_lpData.m_EpAnteile.TrimEnd()))
                {
                    return 2;
                }
                // A text of only blanks counts as no text.
                return 1;
            }
            return 0;
        }

        // EK-Anteile
        public double GetEkAnt(int nAnteil)
        {
            if (nAnteil >= 1 && nAnteil <= 6 && m_lpData != null)
            {
                // EK shares are stored as six 14-character numbers in one string. Padding to 84
                // prevents Substring from throwing on short strings. Example: share 3 reads
                // characters 28 to 41.
                return craftsMgtTools.StringToDouble(m_lpData.m_EkAnteile.PadRight(84).Substring((nAnteil - 1) * 14, 14));
            }
            // Share numbers outside 1 to 6, or a missing position, give 0.
            return 0.0;
        }

        public void SetEkAnt(int n, double dValue)
        {

        }

        public double GetCEkAnt(int nAnteil)
        {
            if (nAnteil >= 1 && nAnteil <= 6 && m_lpData != null)
            {
                // Type 7 has no separate second block and reuses the first one.
                if (m_lpData.m_SatzArt == BSA_LSTG)
                {
                    // For this type the CEkAnt names therefore return the same six values as
                    // EkAnt.
                    return GetEkAnt(nAnteil);
                }
                else
                {
                    // The second block of six follows at offset 84, padded to 168 characters.
                    return craftsMgtTools.StringToDouble(
                        m_lpData.m_EkAnteile.PadRight(168).Substring((nAnteil - 1) * 14 + 84, 14));
                }
            }
            return 0.0;
        }

        public void SetCEkAnt(int n, double dValue)
        {

        }

        // ********************************************
        // F O R M G E N E R A T O R 
        // ********************************************

        private bool ReadLineData(CBelFormLineData rec, ref int nPos)
        {
            // The first call positions by FormNr+LfdNr. Later calls step forward until the record
            // no longer belongs to that form line. nPos counts the records delivered.
            if (nPos == 0)
            {
                nPos++;
                // The search string is the form number and the line number, each formatted with
                // width 8, and all 16 characters are matched.
                rec.CurrentKey = 0;
                return rec.FindFirst(SYSTEM.FormatLong(m_Line.m_FormNr, 8)
                                    + SYSTEM.FormatLong(m_Line.m_LfdNr, 8), 16);
            }

            // GoNext continues from the previous record, so the same rec instance must be passed
            // on every call of one loop.
            rec.GoNext();
            // A Recno of 0 means the end of the table was reached.
            if (rec.Recno != 0 && rec.m_FormNr == m_Line.m_FormNr && rec.m_LfdNr == m_Line.m_LfdNr)
            {
                nPos++;
                return true;
            }
            return false;
        }

        public string CalcUtrField(string bsZeilenTyp, int nSubTyp, int nSeite)
        {
            if (FindAndLoadPrtLine(bsZeilenTyp, nSubTyp, nSeite))
            {
                // Returns the carry-over text of the matching line definition, or a blank. The
                // search moves m_Line just as CalcPrtLine does.
                return m_Line.m_Uebertrag;
            }
            return "";
        }

        /// <summary>
        /// Builds the print commands for one line type and sub-type on a given page, one block per
        /// data record of the matching line definition.
        /// </summary>
        public string CalcPrtLine(string bsZeilenTyp, int nSubTyp, int nSeite, craftsMgtTextML oText, double dYOffset, ITmpBelMain oCallingHost,
                                    IBelPos oCallingObject, double dCurrUebertrag)
        {

            // When no definition is found, debug mode prints a placeholder text line at the
            // current y so the missing line is visible. Otherwise it outputs nothing.
            if (!FindAndLoadPrtLine(bsZeilenTyp, nSubTyp, nSeite))
            {
                if (DebugMode)
                {
                    string szDef = bsZeilenTyp + ", FormNr " + m_lpFormHdr.m_FormNr.ToString()
                         + ", Seite " + nSeite.ToString()
                         + ", SubType " + nSubTyp.ToString() + " nicht vorhanden.";
                    // The placeholder is 200 wide and one header line space high, placed at x 6
                    // and the current offset.
                    return "Text: x=6;y=" + craftsMgtTools.DoubleToCoreString(dYOffset, ".") + ";cx=200;cy="
                        + craftsMgtTools.DoubleToCoreString(m_lpFormHdr.m_LineSpace, ".") + ";Text=" + szDef + ";";
                }
                return "";
            }

            return ReplaceData(nSubTyp, nSeite, oText, dYOffset, oCallingHost, oCallingObject, dCurrUebertrag);
        }

        private string ReplaceData(int nSubTyp, int nSeite, craftsMgtTextML oText, double dYOffset, ITmpBelMain oCallingHost,
                                    IBelPos oCallingObject, double dCurrUebertrag)
        {

            StringBuilder oSb = new StringBuilder();
            // A new table instance is opened for each call, so m_Line keeps its position while the
            // data records are read.
            CBelFormLineData tbl = Create_BelFormLineData();
            int nPos = 0;
            while (ReadLineData(tbl, ref nPos))
            {
                // Lines flagged preview-only are left out unless SkipPreviewOnly is switched off.
                if (!(SkipPreviewOnly && tbl.m_OnlyPV))
                {
                    StringBuilder oValue = new StringBuilder();
                    // Each record gives a "Data:" line with its raw data, followed by a command
                    // line with kind, position, size, colour, style, font size and font.
                    oValue.AppendLine("Data:" + tbl.m_Data);
                    // Example: kind Text, x 10, y 20, cx 50 and cy 5 give
                    // "Text:x=10;y=20;cx=50;cy=5;".
                    oValue.AppendFormat("{0}:x={1};y={2};cx={3};cy={4};", tbl.m_GDI, tbl.m_X, tbl.m_Y, tbl.m_CX, tbl.m_CY);
                    oValue.AppendFormat("R={0};G={1};B={2};Style={3};Size={4};UseData=1;Font={5}", tbl.m_R, tbl.m_G, tbl.m_B, tbl.m_Style, tbl.m_Size, tbl.m_Font);
                    // Spaces are stripped before macro expansion, so values inserted afterwards
                    // keep their spaces.
                    oSb.AppendLine(ReplaceAll(oValue.ToString().Replace(" ", ""),
                                                tbl, oCallingHost, oCallingObject, oText, nSubTyp, dYOffset, nSeite, dCurrUebertrag));
                }
            }

            return oSb.ToString();
        }

        private string ReplaceAll(string src, CBelFormLineData rec, ITmpBelMain oCallingHost,
                IBelPos oCallingObject, craftsMgtTextML oText, int nSubTyp, double dYOffset, int nSeite, double dCurrUebertrag)
        {
            StringBuilder oSb = new StringBuilder();

            // bMacro marks that the previous character was a "/" not yet consumed.
            bool bMacro = false;
            foreach (char c in src)
            {
                // "/" starts a two-character macro. Letters expand to header macros or fonts, and
                // the value codes call ReplaceValue. Unknown codes are written back as typed. A
                // trailing "/" at the end of the string is dropped.
                if (bMacro)
                {
                    bMacro = false;
                    switch (c)
                    {
                        case 'L':
                            oSb.Append(m_lpFormHdr.m_MacroL);
                            break;
                        case 'C':
                            oSb.Append(m_lpFormHdr.m_MacroC);
                            break;
                        case 'R':
                            oSb.Append(m_lpFormHdr.m_MacroR);
                            break;
                        case 'T':
                            oSb.Append(m_lpFormHdr.m_MacroT);
                            break;
                        case 'M':
                            oSb.Append(m_lpFormHdr.m_MacroM);
                            break;
                        case 'N':
                            oSb.Append(m_lpFormHdr.m_MacroN);
                            break;
                        case 'E':
                            oSb.Append(m_lpFormHdr.m_MacroE);
                            break;
                        case 'P':
                            oSb.Append(m_lpFormHdr.m_MacroP);
                            break;
                        case 'G':
                            oSb.Append(m_lpFormHdr.m_MacroG);
                            break;
                        case 'X':
                            oSb.Append(m_lpFormHdr.m_MacroX);
                            break;
                        case 'Z':
                            oSb.Append(m_lpFormHdr.m_MacroZ);
                            break;
                        case 'W':
                            oSb.Append(m_lpFormHdr.m_MacroW);
                            break;
                        case 'Y':
                            // Y inserts the current vertical offset, formatted by
                            // DoubleToCoreString with "." as its separator argument.
                            oSb.Append(craftsMgtTools.DoubleToCoreString(dYOffset, "."));
                            break;
                        case 'A':
                            // A inserts the sub-type number.
                            oSb.Append(nSubTyp.ToString());
                            break;
                        case 'a':
                            oSb.Append(m_lpFormHdr.m_FontNameA);
                            break;
                        case 'b':
                            oSb.Append(m_lpFormHdr.m_FontNameB);
                            break;
                        case 'c':
                            oSb.Append(m_lpFormHdr.m_FontNameC);
                            break;
                        case 'd':
                            oSb.Append(m_lpFormHdr.m_FontNameD);
                            break;
                        case 'e':
                            oSb.Append(m_lpFormHdr.m_FontNameE);
                            break;
                        case 'f':
                            oSb.Append(m_lpFormHdr.m_FontNameF);
                            break;
                        case 'g':
                            oSb.Append(m_lpFormHdr.m_FontNameG);
                            break;
                        case 'h':
                            oSb.Append(m_lpFormHdr.m_FontNameH);
                            break;
                        case 'i':
                            oSb.Append(m_lpFormHdr.m_FontNameI);
                            break;
                        case 'j':
                            oSb.Append(m_lpFormHdr.m_FontNameJ);
                            break;
                        case 'k':
                            oSb.Append(m_lpFormHdr.m_FontNameK);
                            break;
                        case 'l':
                            oSb.Append(m_lpFormHdr.m_FontNameL);
                            break;
                        case '*':
                        case '0':
                        case '1':
                        case '2':
                        case '3':
                        case '4':
                        case '5':
                        case '6':
                        case '7':
                        case '8':
                        case '9':
                        case '?':
                        case 'S':
                        case 'U':
                        case 'm':
                        case 'n':
                        case 'o':
                        case 'w':
                            // Value macros: digits select field names 0 to 9 of the line
                            // definition, ? the data record's own field, S the page, U the
                            // carry-over, * the text line, and m, n, o and w the numbered
                            // MassText, MassMass, Discl and MassWert fields. Example: "/3" prints
                            // field 3.
                            oSb.Append(ReplaceValue(c, rec, oCallingHost, oCallingObject, oText,
                                                        nSubTyp, nSeite, dCurrUebertrag));
                            break;

                        default:
                            // Unknown codes are written back with their slash, so "/q" stays "/q".
                            oSb.Append("/");
                            oSb.Append(c);
                            break;
                    }
                }
                else
                {
                    if (c == '/')
                    {
                        // The slash itself is never copied; the next character decides what it
                        // becomes.
                        bMacro = true;
                        continue;
                    }
                    oSb.Append(c);
                }
            }

            return oSb.ToString();
        }

        private string ReplaceValue(char src, CBelFormLineData rec, ITmpBelMain oCallingHost,
                                    IBelPos oCallingObject, craftsMgtTextML oText, int nSubTyp, int nSeite, double dCurrUebertrag)
        {

            // Without a position, or in debug mode, placeholders are printed in brackets instead
            // of values.
            if (DebugMode || m_lpData == null)
            {
                // Debug-Ausgabe ohne Auflösung der Felder
                switch (src)
                {
                    // Field macros show the configured field name, such as "[PosGP]" for a line
                    // whose field 0 is PosGP.
                    case '0':
                        return "[" + m_Line.m_Field0 + "]";
                    case '1':
                        return "[" + m_Line.m_Field1 + "]";
                    case '2':
                        return "[" + m_Line.m_Field2 + "]";
                    case '3':
                        return "[" + m_Line.m_Field3 + "]";
                    case '4':
                        return "[" + m_Line.m_Field4 + "]";
                    case '5':
                        return "[" + m_Line.m_Field5 + "]";
                    case '6':
                        return "[" + m_Line.m_Field6 + "]";
                    case '7':
                        return "[" + m_Line.m_Field7 + "]";
                    case '8':
                        return "[" + m_Line.m_Field8 + "]";
                    case '9':
                        return "[" + m_Line.m_Field9 + "]";
                    case '?':
                        return "[" + rec.m_Field + "]";
                    case 'S':
                        return "[Seite]";
                    case 'U':
                        return "[Uebertrag]";
                    case '*':
                        return "[Zeilentext" + nSubTyp.ToString() + "]";
                    case 'm':
                        return "[MassText" + nSubTyp.ToString() + "]";
                    case 'n':
                        return "[MassMass" + nSubTyp.ToString() + "]";
                    case 'o':
                        return "[Discl" + nSubTyp.ToString() + "]";
                    case 'w':
                        return "[MassWert" + nSubTyp.ToString() + "]";
                    default:
                        return "[" + src.ToString() + "]";
                }
            }

            // Field names chosen here are resolved through CalcFieldA and then the host, while S,
            // U and * return directly.
            string bsField = null;
            switch (src)
            {
                case '?':
                    bsField = rec.m_Field;
                    break;
                case '0':
                    bsField = m_Line.m_Field0;
                    break;
                case '1':
                    bsField = m_Line.m_Field1;
                    break;
                case '2':
                    bsField = m_Line.m_Field2;
                    break;
                case '3':
                    bsField = m_Line.m_Field3;
                    break;
                case '4':
                    bsField = m_Line.m_Field4;
                    break;
                case '5':
                    bsField = m_Line.m_Field5;
                    break;
                case '6':
                    bsField = m_Line.m_Field6;
                    break;
                case '7':
                    bsField = m_Line.m_Field7;
                    break;
                case '8':
                    bsField = m_Line.m_Field8;
                    break;
                case '9':
                    bsField = m_Line.m_Field9;
                    break;
                case 'S':
                    return nSeite.ToString();
                case 'U':
                    // The carry-over passed in is formatted with 2 decimals.
                    return FormatNumeric(dCurrUebertrag, 2);
                case '*':
                    // When an extra text line exists it takes sub-type 0, so the form text lines
                    // shift down by one. Example: sub-type 0 gives the extra line and sub-type 1
                    // gives text line 0.
                    if (TestExtraTextZeile())
                    {
                        // The decrement changes only this call's copy of nSubTyp.
                        if (--nSubTyp < 0)
                        {
                            return CalcExtraTextZeile();
                        }
                    }
                    // Without a text object the text line resolves to nothing, and because bsField
                    // is null the result is an empty string.
                    if (oText != null)
                    {
                        return oText.Line(nSubTyp);
                    }
                    break;
                case 'm':
                    // Example: sub-type 3 gives the field name MassText000003.
                    bsField = "MassText" + nSubTyp.ToString().PadLeft(6, '0');
                    break;
                case 'w':
                    bsField = "MassWert" + nSubTyp.ToString().PadLeft(6, '0');
                    break;
                case 'n':
                    bsField = "MassMass" + nSubTyp.ToString().PadLeft(6, '0');
                    break;
                case 'o':
                    bsField = "Discl" + nSubTyp.ToString().PadLeft(6, '0');
                    break;

            }

            if (!string.IsNullOrEmpty(bsField))
            {
                // Values are requested formatted, with null on a miss, so a field CalcFieldA does
                // not know goes on to the calling host.
                string bsFieldExt = "[" + bsField + "]";
                // Flows und die Verwendung des Basis-Bereichs 
                object res = CalcFieldA(bsFieldExt, true, true);
                if (res != null)
                {
                    return res.ToString();
                }

                if (oCallingHost != null)
                {
                    // The host gets the bracketed name and the calling position. Without a host,
                    // an unknown field prints as empty.
                    return oCallingHost.CalcExtraField(bsFieldExt, oCallingObject);
                }
            }
            return "";
        }

        private string CalcExtraTextZeile()
        {
            // Artikelnummer
            // Nachtrag
            // Alternativ

            string bsRes = "";

            // Joins the article number, the supplement note and, in mode 33, the status words with
            // single spaces. Example: a position that is not BSA_TITEL, with DRKARTNR set, article
            // A100, Nachtrag 2 and the alternative flag, gives "A100 Nachtrag 2 alternativ".
            switch (m_lpData.m_SatzArt)
            {
                case 6:
                case 7:
                case 8:
                case 4:
                    // Dereferences m_lpVorlauf without a null check, as does TestExtraTextZeile.
                    // These callers need a document header mapped.
                    if (m_lpData.m_SatzArt != BSA_TITEL
                            && m_lpVorlauf.m_DRKARTNR
                            && string.IsNullOrEmpty(m_lpData.m_ArtNr) == false)
                    {
                        bsRes = m_lpData.m_ArtNr;
                    }

                    // The supplement note is added in either mode; only the status words depend on
                    // mode 33.
                    if (m_lpData.m_Nachtrag != 0 && txtNachtrag != null)
                    {
                        if (bsRes.Length > 0)
                        {
                            bsRes += " ";
                        }
                        bsRes += txtNachtrag.Replace("%d", m_lpData.m_Nachtrag.ToString());
                    }

                    if (m_bAlterMode33)
                    {
                        if (m_lpData.m_Alternativ || m_lpData.m_Bedarf || m_lpData.m_Entfaellt)
                        {
                            if (m_lpData.m_Alternativ && txtAlternativ != null)
                            {
                                if (bsRes.Length > 0)
                                    bsRes += " ";
                                // Lookup cursor repositions this record: if the map fails, it
                                // reports no children.
                                bsRes += txtAlternativ;
                            }
                            if (m_lpData.m_Bedarf && txtBedarfsweise != null)
                            {
                                if (bsRes.Length > 0)
                                    bsRes += " ";
                                bsRes += txtBedarfsweise;
                            }
                            if (m_lpData.m_Entfaellt && txtEntfaellt != null)
                            {
                                if (bsRes.Length > 0)
                                    bsRes += " ";
                                bsRes += txtEntfaellt;
                            }
                            // Reached only when the status texts for the set flags are null and
                            // nothing else was added.
                            if (string.IsNullOrEmpty(bsRes))
                            {
                                bsRes += "- nicht enthaltene Position -";
                            }
                        }

                    }
                    break;
            }
            return bsRes;
        }

        /// <summary>
        /// Must stay in step with CalcExtraTextZeile, or the sub-type shift in ReplaceValue would
        /// skip or duplicate a line.
        /// </summary>
        private bool TestExtraTextZeile()
        {
            // Types other than 4, 6, 7 and 8 never get an extra line.
            switch (m_lpData.m_SatzArt)
            {
                case 4:
                case 6:
                case 7:
                case 8:
                    if (m_lpData.m_SatzArt != BSA_TITEL && m_lpVorlauf.m_DRKARTNR
                        && string.IsNullOrEmpty(m_lpData.m_ArtNr) == false)
                    {
                        return true;
                    }

                    // In mode 33 any status flag reserves the line, even without an article number
                    // or a supplement.
                    if (m_bAlterMode33)
                    {
                        if (m_lpData.m_Alternativ || m_lpData.m_Bedarf || m_lpData.m_Entfaellt)
                        {
                            return true;
                        }
                    }
                    if (m_lpData.m_Nachtrag != 0)
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        private void ClearFormCache()
        {
        }

        // Einstiegsfunktion, ohne Cache-Suche.
        private bool FindAndLoadPrtLine(string bsZeilenTyp, int nSubTyp, int nSeite)
        {
            // Passes straight to the direct search; no cache is consulted.
            return FindAndLoadPrtLine_Direct(bsZeilenTyp, nSubTyp, nSeite);
        }

        private bool FindAndLoadPrtLine_Direct(string bsZeilenTyp, int nSubTyp, int nSeite)
        {
            if (m_Line == null)
            {
                // Created once and reused, so each later search overwrites its current record.
                m_Line = Create_BelFormLineTypes();
            }

            // Only for the default form (0): a line specific to this position's RefKey is tried
            // first. The form's own line comes next, then form 1 as the fallback.
            if (m_lpFormHdr.m_DefForm == 0 && m_lpData != null)
            {
                // Testen nach einer individuellen Zeile.
                m_Line.CurrentKey = 2;
                // Key 2 is built from the form number, RefKey, line type and sub-type with the
                // widths 8, 6, 20 and 4 passed to the formatters, and the whole string is matched.
                string szFull = SYSTEM.FormatLong(m_lpFormHdr.m_FormNr, 8)
                                        + KeyStr(m_lpData.m_RefKey, 6)
                                        + KeyStr(bsZeilenTyp, 20)
                                        + SYSTEM.FormatLong(nSubTyp, 4);

                if (m_Line.FindFirst(szFull, szFull.Length))
                    return true;
            }

            // The mapped form is searched next, then form 1 unless the mapped form already is 1,
            // so form 1 serves as the common fallback.
            if (__FindAndLoadPrtLine_Direct(m_lpFormHdr.m_FormNr, bsZeilenTyp, nSubTyp, nSeite))
                return true;

            // Und jetzt noch den Standard
            if (m_lpFormHdr.m_FormNr != 1)
                if (__FindAndLoadPrtLine_Direct(1, bsZeilenTyp, nSubTyp, nSeite))
                    return true;

            return false;
        }

        private bool __FindAndLoadPrtLine_Direct(int nFormNo, string bsZeilenTyp, int nSubTyp, int nSeite)
        {

            // Seitenkennung: 0 = 1. Seite, 1 = Folgeseiten
            m_Line.CurrentKey = 0;
            // Page code 0 stands for the first page and 1 for following pages. The order is: exact
            // sub-type on this page kind, then the other page kind, then the last sub-type of that
            // line type on either.
            string szFull = SYSTEM.FormatLong(nFormNo, 8) + ((nSeite > 1) ? "1" : "0")
                                        + KeyStr(bsZeilenTyp, 20)
                                        + SYSTEM.FormatLong(nSubTyp, 4);

            // Example: nSeite 3 tries page code 1 first, while nSeite 1 or 0 tries code 0 first.
            if (m_Line.FindFirst(szFull, szFull.Length))
                return true;

            // Dann mit der anderen Seitenkennung
            szFull = SYSTEM.FormatLong(nFormNo, 8) + ((nSeite > 1) ? "0" : "1")
                                        + KeyStr(bsZeilenTyp, 20)
                                        + SYSTEM.FormatLong(nSubTyp, 4);
            if (m_Line.FindFirst(szFull, szFull.Length))
                return true;

            // Ohne Sub-Typ den letzten Eintrag benutzen
            szFull = SYSTEM.FormatLong(nFormNo, 8) + ((nSeite > 1) ? "1" : "0") + KeyStr(bsZeilenTyp, 20);
            // FindLast takes the highest sub-type present, so requests beyond the defined ones
            // reuse the last line.
            if (m_Line.FindLast(szFull, szFull.Length))
                return true;

            // Und ohne Sub-Typ mit der anderen Seitenkennung
            szFull = SYSTEM.FormatLong(nFormNo, 8) + ((nSeite > 1) ? "0" : "1") + KeyStr(bsZeilenTyp, 20);
            if (m_Line.FindLast(szFull, szFull.Length))
                return true;
            return false;
        }
    }
}
