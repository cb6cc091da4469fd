/*
 * Reads and writes the payment terms of one address record. They are packed by position in its
 * m_SkontoTole string, next to the record's direct-debit bank data. The record comes from the
 * constructor, from SetMappedRec or from a successful FindDestDebNr. With no record, every getter
 * returns a default (false, 0 or "???") and every setter does nothing. Each setter rebuilds the
 * string as 50 characters with one flag replaced and calls Update at once, so every call writes
 * the record.
 */
#pragma warning disable CS0067,CS0108,CS0109,CS0162,CS0219,CS0168
using craftsBase;
using craftsBase.Client;
using craftsBase.Modules;
using Microsoft.VisualBasic;
using craftsReport;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using static craftsBase.Modules.STATICS; // alle statischen Classen, Konstanten gleich vorhanden ob Modul oder nicht
namespace dalririo.translated
{
	public class DestSkontoHandler : craftsBase.Modules.CVbsClass
	{


	  public DestSkontoHandler(CVbsBsh bsh, IAdressen recDest = null) : base(bsh)
	  {
	    // m_MappedRec now: Saved as reference = recDest  (may be nothing)
	    m_MappedRec = recDest;
	  }

	  /// <summary>
	  /// Shared by all getters and setters, which cast it to IAdressen before reading fields.
	  /// </summary>
	  private craftsMgt.Database.IAdressen m_MappedRec;

	  //                                              closeup 
	  public void SetMappedRec(craftsMgt.Database.IAdressen recDest) {

	    m_MappedRec = recDest;    // passed per reference
	  }




	  //                                              closeup 
	  public bool FindDestDebNr(string bsNr) {

	    // create separated adress rec instance for possible kunde or lieferant
	    var recDestH = Create_Adressen();
	    // The key is the number padded to 15 characters. On a miss the earlier mapped record stays
	    // in place.
	    if(((IsaRecord)recDestH).FindFirst(KeyStr(bsNr, 15), 15))
	    {
	      m_MappedRec = recDestH;

	      return true;
	    }


	    return false;
	  }


	  //                                              closeup 
	  public  bool GetKonditionValid() {
	    // Assure Fill rec pointers

	    if(m_MappedRec == null) {
	      return false;
	    }

	    string bsRes = "1";

	    IAdressen recAdr = (IAdressen)m_MappedRec;

	    // Reads character 10 of the field; only "1" counts as valid.
	    bsRes = Right(KeyStr(recAdr.m_SkontoTole, 10), 1);

	    return bsRes == "1";
	  }

      //                                              closeup 
	  public void SetKonditionValid(bool bValid) {
	    // Assure Fill rec pointers

	    if(m_MappedRec == null) {
	      return;
	    }


	    IAdressen recAdr = (IAdressen)m_MappedRec;

	    string sbHelp = KeyStr(recAdr.m_SkontoTole, 50);

	    // Characters 1-9 and 11-50 are kept and position 10 is replaced, so the other terms
	    // survive the write.
	    sbHelp = SubStr(sbHelp, 1, 9) + IIF(bValid, "1", "0") + SubStr(sbHelp, 11, 40);   // Invalid ist normal

	    recAdr.m_SkontoTole = sbHelp;
	    ((IsaRecord)recAdr).Update();
	  }





	  //                                              closeup 
	  public  bool GetLastschriftBank1() {
	    // Assure Fill rec pointers

	    if(m_MappedRec == null) {
	      return false;
	    }

	    string bsRes = "1";      // true means LS1

	    IAdressen recAdr = (IAdressen)m_MappedRec;

	    // Reads character 11, the same position that SetLastschriftBank1 writes.
	    bsRes = Right(KeyStr(recAdr.m_SkontoTole, 11), 1);

	    return bsRes == "1";
	  }


      //                                              closeup 
	  public void SetLastschriftBank1(bool bValid) {
	    // Assure Fill rec pointers

	    if(m_MappedRec == null) {
	      return;
	    }


	    IAdressen recAdr = (IAdressen)m_MappedRec;

	    string sbHelp = KeyStr(recAdr.m_SkontoTole, 50);

	    // Keeps 10 characters, writes position 11, then keeps the remaining 39, for 50 in total.
	    sbHelp = SubStr(sbHelp, 1, 10) + IIF(bValid, "1", "0") + SubStr(sbHelp, 12, 39);   // Invalid ist normal

	    recAdr.m_SkontoTole = sbHelp;
	    ((IsaRecord)recAdr).Update();
	  }



	  //                                              closeup
	  public double GetSkontoSatz() {
	    double nSatz = 0;

	    if(m_MappedRec == null) {
	      return nSatz;
	    }

	    IAdressen recAdr = (IAdressen)m_MappedRec;

	    // For a field starting "2.501430" this reads the rate "2.50". GetSkontoTage gets "14" and
	    // GetFaelligTage gets "30" from the same string.
	    string sbHelp = KeyStr(recAdr.m_SkontoTole, 4);
	    nSatz = SYSTEM.CastDouble(sbHelp);

	    return nSatz;
	  }



	  //                                              closeup  GetSkontoTage
	  public int GetSkontoTage() {

	    int nHelp = 0;

	    if(m_MappedRec == null) {
	       return nHelp;
	    }

	    IAdressen recAdr = (IAdressen)m_MappedRec;

	    // Characters 5-6 of the field.
	    string sbHelp = Right(KeyStr(recAdr.m_SkontoTole, 6), 2);

	    nHelp = SYSTEM.CastLong(sbHelp);

	    return nHelp;
	  }



	  public int GetFaelligTage() {

	    int nHelp = 0;

	    if(m_MappedRec == null) {
	      return nHelp;
	    }

	    IAdressen recAdr = (IAdressen)m_MappedRec;

	    // Characters 7-8 of the field.
	    nHelp = SYSTEM.CastLong(Right(KeyStr(recAdr.m_SkontoTole, 8), 2));

	    return nHelp;
	  }


	  public bool GetUStG13b() {

	    bool bUStG13b = false;

	    if(m_MappedRec == null) {
	      return bUStG13b;
	    }

	    // Character 9 of the field; SetUStG13b writes the same position.
	    var sbHelp = Right(KeyStr(((IAdressen)m_MappedRec).m_SkontoTole, 9), 1);

	    bUStG13b = sbHelp == "1";

	    return bUStG13b;
	  }

	  public void SetUStG13b(bool bValid) {

	    if(m_MappedRec == null) {
	      return;
	    }

	    IAdressen recAdr = (IAdressen)m_MappedRec;

	    string sbHelp = KeyStr(recAdr.m_SkontoTole, 50);

	    // Keeps 8 characters, writes position 9, then keeps the remaining 41, for 50 in total.
	    sbHelp = SubStr(sbHelp, 1, 8) + IIF(bValid, "1", "0") + SubStr(sbHelp, 10, 41);

	    recAdr.m_SkontoTole = sbHelp;
	    ((IsaRecord)recAdr).Update();
	  }



	  public string GetLSKonto1() {

	    if(m_MappedRec == null) {
	      // "???" stands in for the value when no record is mapped, as in the other bank getters.
	      return "???";
	    }

	    return ((IAdressen)m_MappedRec).m_KontoNr1;
	  }


	  public string GetLSBLZ1() {

	    if(m_MappedRec == null) {
	      return "???";
	    }

	    return ((IAdressen)m_MappedRec).m_Blz1  ;
	  }



	  public string GetLSBankName1() {

	    if(m_MappedRec != null) {
	      // Create dedicated bankleitzahlen instance
	      var recBL = Create_Bankleitzahlen();
	      // A separate bank-code record is searched with the first bank code padded to 8
	      // characters. A miss also returns "???".
	      if(((IsaRecord)recBL).FindFirst(KeyStr(((IAdressen)m_MappedRec).m_Blz1, 8), 8))
	      {
	        return recBL.m_Bankname;
	      }
	    }

	    return "???";
	  }








	}
}
