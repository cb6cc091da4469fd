/*
 * Drives the page that creates a new document of the type in the module's creation parameters
 * (PARAM). On construction it positions the project and address records from those parameters and
 * fills in a missing customer number from the project. It also computes the proposed document
 * number and cost centre (Ktr). SetPrjNr and SetKdNr validate user input against the records
 * before storing it in PARAM, and they recalculate the dependent values. Handle_OnCmdAccept
 * validates the number, checks the right for the type, creates the document through BelegInit,
 * hands it back through PARAM and closes the modal dialog.
 */
using System;
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;
using craftsMgt;
using craftsMgt.Database;
using System.Windows.Forms;

namespace dalririo.translated.fm000023_code_classes
{
public class Page1001 : CVbsClass
{

/// <summary>
/// Owning module; it supplies PARAM, FORM, Confirm and the search click handlers.
/// </summary>
private fm000023_code m_DalriRio;
public IBelege recPrj {get; set;}
public IAdressen recAdr {get; set;}

public BelegInit oInit {get; set;}
public String mBnr {get; set;}
public String mKtr {get; set;}
/// <summary>
/// Set to true whenever mKtr is recalculated. While it is true, Accept writes a freshly computed
/// Ktr instead of mKtr.
/// </summary>
public bool bSaveKtr {get; set;}
/// <summary>
/// True once at least one type from 10 to 40, other than 22, is enabled in PARAM's m_Arten.
/// </summary>
public bool bExtraArten {get; set;}


public Page1001(fm000023_code x_Module) : base(x_Module.BSH)
{
	m_DalriRio = x_Module;
	Class_Initialize();
}


/// <summary>
/// Runs on the garbage collector at an unpredictable time, not when the page closes.
/// </summary>
~Page1001()
{
	Class_Terminate();
	m_DalriRio = null;
}


private void Class_Initialize()
{
	IBelegarten rArt = null;
	CVbsBelegCreateStruct recPara = null;
	// Throws InvalidCastException if PARAM holds another type.
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	recPrj = Create_Belege();
	recAdr = Create_Adressen();
	oInit = new BelegInit(m_DalriRio);
	recPrj.CurrentKey = 0;
	// The key is the project number padded to 8 characters plus " 0", 10 characters in all. The
	// result is not tested.
	recPrj.FindFirst(KeyStr(recPara.m_PrjNr, 8) + " 0", 10);
	// An empty customer number is taken from the project record.
	if (recPara.m_KdNr == "")
	{
		recPara.m_KdNr = recPrj.m_KDNR;
	}
	recAdr.CurrentKey = 0;
	recAdr.FindFirst(KeyStr(recPara.m_KdNr, 15), 15);
	
	//--------------------------
	
	mKtr = "";
	mBnr = CalcBelegNr();
	mKtr = CalcKtr(false);
	bSaveKtr = true;
	bExtraArten = false;
	rArt = Create_Belegarten();
	rArt.GoTop();
	// Walks every document type until Recno becomes 0.
	while (rArt.Recno != 0)
	{
		if (rArt.m_Nr >= 10 && rArt.m_Nr <= 40 && rArt.m_Nr != 22)
		{
			if (TestArt(rArt.m_Nr))
			{
				bExtraArten = true;
                // Jumping to the last record lets the following GoNext end the scan after the
                // first match.
                rArt.GoBottom();
			}
		}
        rArt.GoNext();
    }
    
}


private void Class_Terminate()
{
	oInit = null;
	recPrj = null;
	recAdr = null;
}


/// <summary>
/// Recomputes the number and Ktr on every refresh, so earlier values in mBnr and mKtr are replaced.
/// </summary>
public void UpdateControls()
{
	ICraftsForm rFrm = null;
	rFrm = m_DalriRio.FORM;
	
	//--------------------------
	
	mBnr = CalcBelegNr();
	mKtr = CalcKtr(false);
	bSaveKtr = true;
	
	//--------------------------
	
	rFrm.AcceptEnabled = true;
	rFrm.SubForm.UpdateControls();
	
	// Labels 2001 to 2009 show the names of document types 1 to 9.
	rFrm.SubForm.Control(2001).Text = BSH.Main.BelArtName(1);
	rFrm.SubForm.Control(2002).Text = BSH.Main.BelArtName(2);
	rFrm.SubForm.Control(2003).Text = BSH.Main.BelArtName(3);
	
	rFrm.SubForm.Control(2004).Text = BSH.Main.BelArtName(4);
	rFrm.SubForm.Control(2005).Text = BSH.Main.BelArtName(5);
	rFrm.SubForm.Control(2006).Text = BSH.Main.BelArtName(6);
	
	rFrm.SubForm.Control(2007).Text = BSH.Main.BelArtName(7);
	rFrm.SubForm.Control(2008).Text = BSH.Main.BelArtName(8);
	rFrm.SubForm.Control(2009).Text = BSH.Main.BelArtName(9);
}


public void Handle_OnCmdSearch()
{
	// The focused control picks the search: 2010 searches for a project and 2013 for an address.
	switch (m_DalriRio.FORM.SubForm.FocusControl)
	{
	case 2010 : // Projekt
			m_DalriRio.OnClick_Page1001_C2011();
		break;
	case 2013 : // Adresse
			m_DalriRio.OnClick_Page1001_C2014();
		break;
	}
}


public void Handle_OnCmdAccept()
{
	int nBnr = 0;
	IBelege rBel = null;
	CVbsBelegCreateStruct recPara = null;
	ICraftsForm rFrm = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	rFrm = m_DalriRio.FORM;
	
	//-------------------------------
	
	nBnr = SYSTEM.CastLong(mBnr);
	rBel = null;
	
	//-------------------------------
	
	if (!ValidBnr(mBnr))
	{
		return;
	}
	
	//-------------------------------
	
	switch (recPara.m_DefArt)
	{
	case 7 : //  Auftrag
			if (BSH.Main.TestRight("Auftr_Neu"))
			{
				rBel = oInit.CreateAuftrag(nBnr, recPara.m_PrjNr, recPara.m_KdNr);
			}
		break;
	case 8 : // Angebot
			if (BSH.Main.TestRight("Ang_Neu"))
			{
				rBel = oInit.CreateAngebot(nBnr, recPara.m_PrjNr, recPara.m_KdNr);
			}
		break;
	case 1 : // Rechnung
			if (BSH.Main.TestRight("Rng_Neu"))
			{
				rBel = oInit.CreateRechnung(nBnr, recPara.m_PrjNr, recPara.m_KdNr);
			}
		break;
	case 2 : // Gutschrift
			if (BSH.Main.TestRight("Rng_Neu"))
			{
				rBel = oInit.CreateGutschrift(nBnr, recPara.m_PrjNr, recPara.m_KdNr);
			}
		break;
	case 3 : // Teilrechnung
			if (BSH.Main.TestRight("Rng_Neu"))
			{
				rBel = oInit.CreateTeilrechnung(nBnr, recPara.m_PrjNr, recPara.m_KdNr);
			}
		break;
	case 4 : // Schlussrechnung
			if (BSH.Main.TestRight("Rng_Neu"))
			{
				rBel = oInit.CreateSchlussrechnung(nBnr, recPara.m_PrjNr, recPara.m_KdNr);
			}
		break;
	case 9 : // Reserve
			if (BSH.Main.TestRight("BelArt09"))
			{
				rBel = oInit.CreateReservebeleg(nBnr, recPara.m_PrjNr, recPara.m_KdNr);
			}
		break;
	case 5 : // Materialschein
			if (BSH.Main.TestRight("BelArt05"))
			{
                rBel = oInit.CreateMaterialschein(nBnr, recPara.m_PrjNr, recPara.m_KdNr);
			}
		break;
	case 6 : // Lieferschein
			if (BSH.Main.TestRight("BelArt06"))
			{
				rBel = oInit.CreateLieferschein(nBnr, recPara.m_PrjNr, recPara.m_KdNr);
			}
		break;
	default:
		if (recPara.m_DefArt >= 10 && recPara.m_DefArt <= 40)
		{
			// Nutzerdefinierter BelegTyp
			rBel = oInit.CreateBelegX(nBnr, recPara.m_PrjNr, recPara.m_KdNr, recPara.m_DefArt);
		}
		break;
	}
	if (!SYSTEM.IsEmpty(rBel))
	{
		// Setting 5302 decides whether a Ktr is written to the new document at all.
		if (GetFS_Bool(5302))
		{
			if (bSaveKtr)
			{
				rBel.o_KTR = CalcKtr(true);
			}
			else
			{
				rBel.o_KTR = mKtr;
			}
			rBel.Update();
		}
		// Hands the new record back through PARAM; the check below reads recPara.m_Beleg, not
		// rBel.
		recPara.SeekReturnBeleg(rBel.Recno);
		rBel = null;
	}
	
	//------------------
	
	if (SYSTEM.IsEmpty(recPara.m_Beleg))
	{
		m_DalriRio.Confirm("", "Fehler beim Anlegen des Beleges.");
		return;
	}
	
	//------------------
	
	if (!SYSTEM.IsEmpty(recPara.m_ExtData))
	{
		// Return type 1 marks document creation; the order page uses 2 and the copy page uses 4.
		recPara.m_ExtData.m_ReturnType = 1;
	}
	rFrm.PostEvent("CmdExitModal");
}


public void SetPrjNr(String cPrjNr)
{
	CVbsBelegCreateStruct recPara = null;
	ICraftsForm rFrm = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	rFrm = m_DalriRio.FORM;
	
	//------------------
	
	recPrj.CurrentKey = 0;
	// For an unknown project, the record is moved back to the stored project so that recPrj and
	// recPara.m_PrjNr still agree.
	if (!recPrj.FindFirst(KeyStr(cPrjNr, 8) + " 0", 10))
	{
		recPrj.FindFirst(KeyStr(recPara.m_PrjNr, 8) + " 0", 10);
		m_DalriRio.Confirm("", "Dieses Projekt ist nicht vorhanden.");
		return;
	}
	
	//-------------------------------------
	
	recPara.m_PrjNr = KeyStr(cPrjNr, 8);
	// The number and Ktr depend on the project, so they are recalculated after it changes.
	mBnr = CalcBelegNr();
	mKtr = CalcKtr(false);
	bSaveKtr = true;
	rFrm.SubForm.UpdateItem(2010);
	rFrm.SubForm.UpdateItem(2012);
	rFrm.SubForm.UpdateItem(2016);
	
	// The project's customer is used only if no customer has been chosen yet.
	if (recPara.m_KdNr == "")
	{
		recPara.m_KdNr = recPrj.m_KDNR;
		recAdr.CurrentKey = 0;
		recAdr.FindFirst(KeyStr(recPara.m_KdNr, 15), 15);
		rFrm.SubForm.UpdateItem(2013);
		rFrm.SubForm.UpdateItem(2015);
	}
}


public void SetKdNr(String cKdNr)
{
	CVbsBelegCreateStruct recPara = null;
	ICraftsForm rFrm = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	rFrm = m_DalriRio.FORM;
	
	//-------------
	
	recAdr.CurrentKey = 0;
	// An unknown address restores the record to the stored customer, and PARAM stays unchanged.
	if (!recAdr.FindFirst(KeyStr(cKdNr, 15), 15))
	{
		recAdr.FindFirst(KeyStr(recPara.m_KdNr, 15), 15);
		m_DalriRio.Confirm("", "Diese Adresse ist nicht vorhanden.");
		return;
	}
	
	//-------------
	
	recPara.m_KdNr = KeyStr(cKdNr, 15);
	rFrm.SubForm.UpdateItem(2013);
	rFrm.SubForm.UpdateItem(2015);
}

public String CalcBelegNr()
{
	int nNrKreis = 0;
	CVbsBelegCreateStruct recPara = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	// The number range comes from the document type, and NextBelNr then gives a number for that
	// range within the project.
	nNrKreis = BSH.Main.NrKreis(recPara.m_DefArt);
	return BSH.Main.NextBelNr(nNrKreis, recPara.m_PrjNr);
}


public bool ValidBnr(String cNr)
{
	bool functionReturnValue = false;
	int nNr = 0;
	CVbsBelegCreateStruct recPara = null;
	ICraftsForm rFrm = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	rFrm = m_DalriRio.FORM;
	
	//-------------
	
	nNr = SYSTEM.CastLong(cNr);
	if (nNr <= 0)
	{
		m_DalriRio.Confirm("", "Die Belegnummer muss größer als 0 sein.");
		return functionReturnValue;
	}
	// The type is passed formatted to two places and the number as a plain string.
	if (oInit.TestBelegNummer(recPara.m_PrjNr, SYSTEM.FormatLong(recPara.m_DefArt, 2), CStr(nNr))) // gültige Nummer
	{
		// On success mBnr holds the number formatted to 8 places, and Ktr is refreshed with it.
		mBnr = SYSTEM.FormatLong(nNr, 8);
		functionReturnValue = true;
		mKtr = CalcKtr(false);
		bSaveKtr = true;
		rFrm.SubForm.UpdateItem(2016);
		return functionReturnValue;
	}
	m_DalriRio.Confirm("", "Diese Belegnummer ist bereits vergeben.");
	return functionReturnValue;
}


public bool TestArt(int nArt)
{
	bool functionReturnValue = false;
	CVbsBelegCreateStruct recPara = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	functionReturnValue = false;
	// Position nArt of m_Arten must be "J"; positions past the end count as not enabled.
	if (nArt <= Len(recPara.m_Arten))
	{
		if (SubStr(recPara.m_Arten, nArt, 1) == "J")
		{
			functionReturnValue = true;
		}
	}
	return functionReturnValue;
}

public String CalcKtr(bool bSave)
{
	String functionReturnValue = null;
	CVbsBelegCreateStruct rPara = null;
	rPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	// With setting 6165 off, the Ktr is the m_oldKtr passed in; otherwise it is the project
	// number.
	if (!GetFS_Bool(6165))
	{
		functionReturnValue = rPara.m_oldKtr;
	}
	else
	{
		functionReturnValue = rPara.m_PrjNr;
	}
	return functionReturnValue;
}


}
} //end of root namespace dalririo.translated.fm000023_code_classes
