/*
 * Builds two lists of record numbers for one document, which is identified by the 18-character key
 * in m_BelegKey. InitList first fills gaps. For each measurement number in the BelMassRef records
 * it makes sure a BelAufmasse header exists, and for each section reference in BelMassPosRef it
 * makes sure a BelBauabschnitte record exists. It then appends the record numbers of the
 * document's headers to m_AList and of its sections to m_BList. The caller must assign both lists
 * first.
 */
using System.Linq;
using System.Windows.Forms;
using craftsBase.Modules;
using saRecordLib;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saXmlHtmlParser;
using saScriptLib = craftsMgt.saScriptLib;

namespace dalririo.translated
{
internal class fm004007_Parameters : CVbsClass
{
    public fm004007_Parameters(CVbsBsh bsh) : base(bsh)
    {
        Class_Initialize();
    }

    ~fm004007_Parameters()
    {
        Class_Terminate();
    }

    /// <summary>
    /// Both the constructor and the finalizer reset the state, leaving m_Success false and both
    /// lists null until the caller assigns them.
    /// </summary>
    private void Class_Initialize()
    {
        m_Success = false;
        m_BelegKey = "";
        m_AList = null;
        m_BList = null;
    }

    private void Class_Terminate()
    {
        m_Success = false;
        m_BelegKey = "";
        m_AList = null;
        m_BList = null;
    }

    public bool m_Success { get; set; }
    public saScriptLib.IsaLongList m_AList { get; set; }

    public saScriptLib.IsaLongList m_BList { get; set; }

    public string m_BelegKey { get; set; }

    /// <summary>
    /// m_BelegKey must be built as KeyStr of the project (8), document type (2) and document number
    /// (8), because every loop compares it against that same 18-character concatenation of the
    /// record fields.
    /// </summary>
    public void InitList()
    {
        IBelAufmasse recBelAm = Create_BelAufmasse();
        IBelMassRef recBelMr = Create_BelMassRef();
        recBelAm.CurrentKey=0;
        recBelMr.CurrentKey=1;
        // The loop ends at the end of the table (Recno 0) or at the first reference that belongs
        // to another document.
        if (recBelMr.FindFirst(m_BelegKey, 18))
        {
            while (!((recBelMr.Recno == 0 || (CVbsBase.KeyStr(recBelMr.m_PrjNr, 8) + CVbsBase.KeyStr(recBelMr.m_BelArt, 2) + CVbsBase.KeyStr(recBelMr.m_BelNr, 8)) != m_BelegKey)))
            {
                // The header key is the document key plus the four-digit measurement number, 22
                // characters. A missing header is inserted with a zero date and a label built from
                // the trimmed number.
                if (!(recBelAm.FindFirst(m_BelegKey + SYSTEM.FormatLong(recBelMr.m_AmNr, 4), 22)))
                {
                    recBelAm.SeekTo(0);
                    recBelAm.o_PrjNr = recBelMr.m_PrjNr;
                    recBelAm.o_BelArt = recBelMr.m_BelArt;
                    recBelAm.o_BelNr = recBelMr.m_BelNr;
                    recBelAm.o_AmNr = recBelMr.m_AmNr;
                    recBelAm.o_Datum = "00.00.0000";
                    recBelAm.o_Bez1 = "Aufmass Nr. " + CVbsBase.LTrim(SYSTEM.FormatLong(recBelMr.m_AmNr, 4));
                    recBelAm.Insert();
                }
                // Jumping to the last reference with the same measurement number and then one step
                // on visits each number once, however many references share it.
                recBelMr.FindLast(m_BelegKey + SYSTEM.FormatLong(recBelMr.m_AmNr, 4), 22);
                recBelMr.GoNext();
            }
        }
        IBelBauabschnitte recBelBa = Create_BelBauabschnitte();
        IBelMassPosRef recBelMrPos = Create_BelMassPosRef();
        recBelBa.CurrentKey=0;
        recBelMrPos.CurrentKey=3;
        if (recBelMrPos.FindFirst(m_BelegKey, 18))
        {
            while (!((recBelMrPos.Recno == 0 || (CVbsBase.KeyStr(recBelMrPos.m_PrjNr, 8) + CVbsBase.KeyStr(recBelMrPos.m_BelArt, 2) + CVbsBase.KeyStr(recBelMrPos.m_BelNr, 8)) != m_BelegKey)))
            {
                // This is the same pattern for sections. The reference is padded to 20 characters,
                // which gives a 38-character key, and a missing section is inserted with only its
                // key fields set.
                if (!(recBelBa.FindFirst(m_BelegKey + CVbsBase.KeyStr(recBelMrPos.m_BaRef, 20), 38)))
                {
                    recBelBa.SeekTo(0);
                    recBelBa.o_PrjNr = recBelMrPos.m_PrjNr;
                    recBelBa.o_BelArt = recBelMrPos.m_BelArt;
                    recBelBa.o_BelNr = recBelMrPos.m_BelNr;
                    recBelBa.o_BaRef = CVbsBase.KeyStr(recBelMrPos.m_BaRef, 20);
                    recBelBa.Insert();
                }
                recBelMrPos.FindLast(m_BelegKey + CVbsBase.KeyStr(recBelMrPos.m_BaRef, 20), 38);
                recBelMrPos.GoNext();
            }
        }
        // This collects the record numbers of the document's headers in key 0 order. Any header
        // inserted above has a key with this prefix as well.
        recBelAm.FindFirst(m_BelegKey, 18);
        while (!((recBelAm.Recno == 0 || (CVbsBase.KeyStr(recBelAm.m_PrjNr, 8) + CVbsBase.KeyStr(recBelAm.m_BelArt, 2) + CVbsBase.KeyStr(recBelAm.m_BelNr, 8)) != m_BelegKey)))
        {
            m_AList.Append(recBelAm.Recno);
            recBelAm.GoNext();
        }
        recBelBa.FindFirst(m_BelegKey, 18);
        while (!((recBelBa.Recno == 0 || (CVbsBase.KeyStr(recBelBa.m_PrjNr, 8) + CVbsBase.KeyStr(recBelBa.m_BelArt, 2) + CVbsBase.KeyStr(recBelBa.m_BelNr, 8)) != m_BelegKey)))
        {
            m_BList.Append(recBelBa.Recno);
            recBelBa.GoNext();
        }
    }
}

}
