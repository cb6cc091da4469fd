/*
 * Page that shows two grids and, on its first refresh only, marks in them the records listed in
 * PARAM's extension data. Grid 2001 is marked from m_oAMList and grid 2002 from m_oBAList.
 * m_fNeedInit is set in the constructor and cleared on the first refresh, so later refreshes keep
 * the user's marks. Accept stays disabled on this page.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using System.Windows.Forms;

namespace dalririo.translated.fm000023_code_classes
{
public class Page1004 : CVbsClass
{

private fm000023_code m_DalriRio;
public bool m_fNeedInit {get; set;}


public Page1004(fm000023_code x_Module) : base(x_Module.BSH)
{
	m_DalriRio = x_Module;
	Class_Initialize();
}


~Page1004()
{
	Class_Terminate();
	m_DalriRio = null;
}


private void Class_Initialize()
{
	m_fNeedInit = true;
}


private void Class_Terminate()
{
	
}


public void UpdateControls()
{
	ICraftsForm rFrm = null;
	CVbsBelegCreateStruct recPara = null;
	IsaGridRecord rGrid = null;
	IsaLongList lst = null;
	int x = 0;
	recPara = (CVbsBelegCreateStruct) m_DalriRio.PARAM;
	rFrm = m_DalriRio.FORM;
	
	//-------------
	
	rFrm.AcceptEnabled = false;
	if (m_fNeedInit)
	{
		m_fNeedInit = false;
		rGrid = m_DalriRio.GetSubFormGrid(2001);
		// Requires recPara.m_ExtData to be non-null here.
		lst = recPara.m_ExtData.m_oAMList;
		// markiere AM
		for (x = 0; x <= lst.Count - 1; x++)
		{
            // CurrPos must be set before Value is read; each Value is passed to the grid as a
            // record to mark. An empty list skips the loop.
            lst.CurrPos = x;
            rGrid.SetRecordMarked(lst.Value, true);
		}
		
		rGrid = m_DalriRio.GetSubFormGrid(2002);
		lst = recPara.m_ExtData.m_oBAList;
		// markiere BA
		for (x = 0; x <= lst.Count - 1; x++)
		{
            lst.CurrPos = x;
            rGrid.SetRecordMarked(lst.Value, true);
        }
	}
	rFrm.SubForm.UpdateControls();
}

}
} //end of root namespace dalririo.translated.fm000023_code_classes
