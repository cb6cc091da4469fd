/*
 * Drives the page that creates a purchase order for a project and a supplier country code held in
 * PARAM. The constructor positions only the project record. SetPrjNr, SetLiefNr and SetLkz
 * validate user input or look up the linked values, then store them in PARAM. On Accept,
 * BestellungErrichtenEx builds the order, the result is handed back in m_Beleg with return type 2,
 * and the dialog closes.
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
public class Page1002 : CVbsClass
{

private fm000023_code m_DalriRio;
public IBelege recPrj {get; set;}
/// <summary>
/// Supplier address record; only SetLiefNr and SetLkz position it.
/// </summary>
public IAdressen recLief {get; set;}


public Page1002(fm000023_code x_Module) : base(x_Module.BSH)
{
	m_DalriRio = x_Module;
	Class_Initialize();
}


~Page1002()
{
	Class_Terminate();
	m_DalriRio = null;
}


private void Class_Initialize()
{
	CVbsBelegCreateStruct recPara = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	recPrj = Create_Belege();
	recLief = Create_Adressen();
	recPrj.CurrentKey = 0;
	recPrj.FindFirst(KeyStr(recPara.m_PrjNr, 8) + " 0", 10);
}


private void Class_Terminate()
{
	recPrj = null;
	recLief = null;
}


public void UpdateControls()
{
	ICraftsForm rFrm = null;
	rFrm = m_DalriRio.FORM;
	
	//------------------
	rFrm.AcceptEnabled = true;
	rFrm.SubForm.UpdateControls();
}


public void Handle_OnCmdSearch()
{
	switch (m_DalriRio.FORM.SubForm.FocusControl)
	{
	case 2002 : // Projekt
			m_DalriRio.OnClick_Page1002_C2003(); 
        break;
	case 2005 : // Lieferant
	// Controls 2005 and 2006 both open the supplier search.
	case 2006 :	
			m_DalriRio.OnClick_Page1002_C2007(); 
        break;
	}
}


public void Handle_OnCmdAccept()
{
	IBestellungen rBest = null;
	CVbsBelegCreateStruct recPara = null;
	ICraftsForm rFrm = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	rFrm = m_DalriRio.FORM;
	
	//------------------
	
	rBest = null;
	// Only the project and country code are passed; m_LiefNr is not.
	rBest = BSH.Main.BestellungErrichtenEx(m_DalriRio, recPara.m_PrjNr, recPara.m_Lkz, null);
	if (!SYSTEM.IsEmpty(rBest))
	{
		// An empty result leaves any earlier m_Beleg in place, and the check below reads m_Beleg.
		recPara.m_Beleg = rBest;
	}
	if (SYSTEM.IsEmpty(recPara.m_Beleg))
	{
		m_DalriRio.Confirm("", "Fehler beim Anlegen der Bestellung.");
		return;
	}
	if (!SYSTEM.IsEmpty(recPara.m_ExtData))
	{
		recPara.m_ExtData.m_ReturnType = 2;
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
	if (!recPrj.FindFirst(KeyStr(cPrjNr, 8) + " 0", 10))
	{
		// Moves the record back to the stored project so that it matches PARAM again.
		recPrj.FindFirst(KeyStr(recPara.m_PrjNr, 8) + " 0", 10);
		m_DalriRio.Confirm("", "Dieses Projekt ist nicht vorhanden.");
		return;
	}
	recPara.m_PrjNr = KeyStr(cPrjNr, 8);
	rFrm.SubForm.UpdateItem(2002);
}


public void SetLiefNr(String cLiefNr)
{
	CVbsBelegCreateStruct recPara = null;
	ICraftsForm rFrm = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	rFrm = m_DalriRio.FORM;
	
	//----------
	
	recLief.CurrentKey = 0;
	if (!recLief.FindFirst(KeyStr(cLiefNr, 15), 15))
	{
		// Restores the record to the stored supplier, and PARAM stays unchanged.
		recLief.FindFirst(KeyStr(recPara.m_LiefNr, 15), 15);
		m_DalriRio.Confirm("", "Diese Adresse ist nicht vorhanden.");
		return;
	}
	
	//----------
	
	recPara.m_Lkz = KeyStr(recLief.m_LkzImport, 2);
	recPara.m_LiefNr = KeyStr(cLiefNr, 15);
	rFrm.SubForm.UpdateItem(2005);
	rFrm.SubForm.UpdateItem(2006);
	rFrm.SubForm.UpdateItem(2008);
}


public void SetLkz(String cLkz)
{
	CVbsBelegCreateStruct recPara = null;
	ICraftsForm rFrm = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	rFrm = m_DalriRio.FORM;
	
	//----------
	
	recLief.CurrentKey = 5;
	// Searches index 5 with " 3" plus the two-character code, a 4-character key. The result is not
	// tested, and m_LiefNr is read from recLief afterwards.
	recLief.FindFirst(" 3" + KeyStr(cLkz, 2), 4);
	recPara.m_Lkz = KeyStr(cLkz, 2);
	recPara.m_LiefNr = KeyStr(recLief.m_DESTDEBNR, 15);
	rFrm.SubForm.UpdateItem(2005);
	rFrm.SubForm.UpdateItem(2006);
	rFrm.SubForm.UpdateItem(2008);
}

}
} //end of root namespace dalririo.translated.fm000023_code_classes
