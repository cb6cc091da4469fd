/*
 * Copies an existing document, located by the source key in PARAM's extension data, into a working
 * record. The copy's type becomes "7" plus the last type digit. On Accept the copy overwrites a
 * document with the same 18-character key or is inserted as new. Its phase and posting flags are
 * then reset, and it is handed back with return type 4.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;
using craftsMgt;
using craftsMgt.Database;
using System.Windows.Forms;

namespace dalririo.translated.fm000023_code_classes
{
public class Page1005 : CVbsClass
{

private fm000023_code m_DalriRio;
public IBelege m_rTmp {get; set;}


public Page1005(fm000023_code x_Module) : base(x_Module.BSH)
{
	m_DalriRio = x_Module;
	Class_Initialize();
}


~Page1005()
{
	Class_Terminate();
	m_DalriRio = null;
}


private void Class_Initialize()
{
	CVbsBelegCreateStruct recPara = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	m_rTmp = Create_Belege();
	m_rTmp.FindFirst(KeyStr(recPara.m_ExtData.m_cSourceKey, 18), 18);
	// A source type ending in 8 becomes "78", for example.
	m_rTmp.o_BELEGART = "7" + Right(KeyStr(m_rTmp.m_BELEGART, 2), 1);
}


private void Class_Terminate()
{
	m_rTmp = null;
}


public void UpdateControls()
{
	ICraftsForm rFrm = null;
	rFrm = m_DalriRio.FORM;
	//----------
	rFrm.AcceptEnabled = true;
	rFrm.SubForm.UpdateControls();
}


public void Handle_OnCmdAccept()
{
	CVbsBelegCreateStruct recPara = null;
	IBelege rRec = null;
	ICraftsForm rFrm = null;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	rFrm = m_DalriRio.FORM;
	
	//-------------------------------
	
	rRec = m_rTmp.CreateNewInstance();
	// The key is project (8) plus type (2) plus number (8), 18 characters, matching the lookup in
	// the constructor.
	if (rRec.FindFirst(KeyStr(m_rTmp.m_PRJNR, 8) + KeyStr(m_rTmp.m_BELEGART, 2) + KeyStr(m_rTmp.m_BELEGNR, 8), 18))
	{
		rRec.CopyBufferFrom(m_rTmp);
		rRec.Update();
		// Moves m_rTmp onto the overwritten record so that the flag update below changes that
		// record.
		m_rTmp.SeekTo(rRec.Recno);
	}
	else
	{
		m_rTmp.Insert();
	}
	// Runs after both the update and the insert path.
	m_rTmp.o_PHASE = "0";
	m_rTmp.o_VERBUCHT = false;
	m_rTmp.o_ZUVERBUCH = false;
	m_rTmp.Update();
	recPara.SeekReturnBeleg(m_rTmp.Recno);
	
	recPara.m_ExtData.m_ReturnType = 4;
	rFrm.PostEvent("CmdExitModal");
}
}
} //end of root namespace dalririo.translated.fm000023_code_classes
