/*
 * Page with no state of its own: its refresh disables Accept and then updates the subform, so this
 * page cannot accept the dialog.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;
using craftsMgt;
using craftsMgt.Database;
using System.Windows.Forms;

namespace dalririo.translated.fm000023_code_classes
{
public class Page1003 : CVbsClass
{

private fm000023_code m_DalriRio;


public Page1003(fm000023_code x_Module) : base(x_Module.BSH)
{
	m_DalriRio = x_Module;
	Class_Initialize();
}


~Page1003()
{
	Class_Terminate();
	m_DalriRio = null;
}


private void Class_Initialize()
{
	
}


private void Class_Terminate()
{
	
}


public void UpdateControls()
{
	ICraftsForm rFrm = null;
	rFrm = m_DalriRio.FORM;
	
	//----
	
	rFrm.AcceptEnabled = false;
	rFrm.SubForm.UpdateControls();
}
}
} //end of root namespace dalririo.translated.fm000023_code_classes
