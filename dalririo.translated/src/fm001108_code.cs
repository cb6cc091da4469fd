/*
 * Lists LAGERBEWEGUNGEN records with KZ_ZA "4" in a grid, optionally narrowed to the article
 * and/or project number passed as dialog parameters. The user marks rows and then either deletes
 * them or rewrites them as KZ_ZA "2" postings in a chosen ledger. DalriRioMain must run before
 * OnInit, because it creates the helper cursors and the TeilCalc object that later handlers use
 * without null checks. Deleting one row, deleting marked rows and rewriting marked rows each call
 * PostenGegenBuchen first. PostenGegenBuchen adjusts m_Resbest on the matching Stammpositionen
 * record, which it finds through the cursor cached by luTeil.
 */
using System;
using System.Diagnostics;using System.Runtime.InteropServices;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.saScriptLib;
using craftsMgt.Database;
using saRecordLib;
namespace dalririo.translated{[ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF800004B6A1"), ClassInterface(ClassInterfaceType.None)]public class fm001108_code:CVbsFormModule,Ifm001108_code{private ILagerbewegungen m_DataProxy;public fm001108_code(CVbsBsh param_Bsh):base(param_Bsh){}private ILagerbewegungen Data{get{if((object)m_DataProxy==null){m_DataProxy=new CLagerbewegungen(DATA);}return m_DataProxy;}}private CVbsDialogParameters Param{get{if((object)PARAM==null){return null;}return(CVbsDialogParameters)PARAM;}}private ICraftsSubForm Toolbar{get;set;}private string mToSearch{get;set;}
/// <summary>
/// Second cursor used only by PostenGegenBuchen to inspect neighbouring records under key 10, so
/// the grid's own cursor does not move.
/// </summary>
private ILagerbewegungen mRecSearch{get;set;}
/// <summary>
/// Built in OnInit as "4", plus the article number padded to 20 and/or the project number padded to
/// 8. Its length (1, 21, 9 or 29) selects the comparison in CheckFilter. Example: article only
/// gives 1+20 = 21. It is also returned as the key prefix for grid rows.
/// </summary>
private string bsKeyFilter{get;set;}
public TeilCalc TC{get;set;}
/// <summary>
/// Shared cursor returned by luTeil, so every caller gets the same object and a later lookup
/// repositions it for all of them.
/// </summary>
public IStammpositionen recLuTeil{get;set;}
public override void DalriRioMain(){mToSearch="";mRecSearch=Create_Lagerbewegungen("Lagerbewegungen");FORM.Messages=true;FORM.Profile="..\\VBS\\FM001108.ini";FORM.GridColors=true;FORM.ValidateGrid=true;FORM.TableName="LAGERBEWEGUNGEN";FORM.GridName="LAGERBEWEGUNGEN";FORM.RecordFilter=false;FORM.SubFormVisible=false;FORM.GridVisible=true;FORM.PageTitles="";TC=new TeilCalc(BSH);recLuTeil=Create_Stammpositionen();}
/// <summary>
/// OnInit uses key 10, or key 9 when only a project number is given. KeyFilterLen fixes that many
/// leading key characters. A header click on column 2001 or 2002 clears all marks if any exist.
/// Otherwise it marks every record from the first filter match onward and stops at the first record
/// that fails CheckFilter.
/// </summary>
private fm001108_code ThisObject(){return this;}public override int GetFormNo(){return 1108;}public override void OnInit(){int bsKey=0;bsKey=10;bsKeyFilter="4";if(FORM.ParamExists){if(Param.m_PrjNr!=""&&Param.m_ArtNr!=""){bsKeyFilter="4"+KeyStr(Param.m_ArtNr,20)+KeyStr(Param.m_PrjNr,8);}else if(Param.m_ArtNr!=""){bsKeyFilter="4"+KeyStr(Param.m_ArtNr,20);}else if(Param.m_PrjNr!=""){bsKeyFilter="4"+KeyStr(Param.m_PrjNr,8);bsKey=9;}}FORM.KeyFilterLen=Len(bsKeyFilter);FORM.CreateToolbar();Toolbar=FORM.Toolbar;Toolbar.UpdateControls();FORM.AcceptEnabled=false;FORM.InsertEnabled=false;FORM.DeleteEnabled=true;FORM.SaveEnabled=false;FORM.PrintEnabled=false;if(FORM.SetupGrid()){DATA.CurrentKey=bsKey;DATA.GoTop();FORM.DlgPages="(auto)";FORM.PostEvent("OnAfterInit");}}public void OnAfterInit(){}public override void OnExit(){FORM.SetSubForm("",0,0);TC=null;}public override void Grid_OnRecordChange(){}public override void Grid_OnAfterDelete(){Grid_OnRecordChange();}public override void Grid_OnHdrClk(){IsaLongList marked;ILagerbewegungen scur=null;if(DATA.CurrentColumn!=2001&&DATA.CurrentColumn!=2002){return;}marked=(IsaLongList)(object)(DATA.MarkedList);DATA.MarkedOnly =false;if(marked.Count>0){DATA.SetRecordMarked(0,false);DATA.GoTop();}else{scur=Create_Lagerbewegungen("Lagerbewegungen");scur.CurrentKey=DATA.CurrentKey;WaitCount++;scur.FindFirst(bsKeyFilter,Len(bsKeyFilter));
while(CheckFilter(scur)){DATA.SetRecordMarked(scur.Recno,true);scur.GoNext();}WaitCount--;DATA.GoTop();}}public void MarkierteEntfernen(){ILagerbewegungen scur;IsaLongList marked;int li=0;
// Walks the marked list by index, setting CurrPos and then reading Value as a record number. Each
// record is counter-booked before it is deleted, and the marks are cleared afterwards.
if("Yes" != (Confirm("YesNo","Markierte Posten entfernen?"))){return;}scur=Create_Lagerbewegungen("Lagerbewegungen");marked=(IsaLongList)(object)(DATA.MarkedList);while(li<marked.Count){marked.CurrPos=li;li++;scur.SeekTo(marked.Value);PostenGegenBuchen(scur);scur.Delete();}DATA.SetRecordMarked(0,false);DATA.GoTop();}public void MarkierteBereitstellen(){IArtikelKladdenKopf recKladde;IKladdenKopf recZiel;ILagerbewegungen scur;IsaLongList marked;string datum="";IStammpositionen rLuTeil;int li=0;
// Aborts if no ledger header is chosen. The target header is searched only when m_BuchKladde is
// set. The SubStr calls below read the date string as day at 1, month at 4 and year at 7.
recKladde=BSH.Main.Search_ArtikelKladdenKopf(this);if(SYSTEM.IsEmpty(recKladde)){return;}if("Yes" != (Confirm("YesNo","Markierte Posten als Abgangsposten in Kladde "+recKladde.m_Bez+" bereitstellen?"))){return;}recZiel=Create_KladdenKopf();if(recKladde.m_BuchKladde!=""){recZiel.FindFirst(KeyStr(recKladde.m_BuchKladde,20),20);
}scur=Create_Lagerbewegungen("Lagerbewegungen");marked=(IsaLongList)(object)(DATA.MarkedList);datum=BSH.DateStr("H");while(li<marked.Count){marked.CurrPos=li;li++;scur.SeekTo(marked.Value);PostenGegenBuchen(scur);rLuTeil=luTeil(SubStr(scur.m_ARTNR,1,2),SubStr(KeyStr(scur.m_ARTNR,20),3,18));
// Only records whose Stammpositionen entry is found get rewritten: posting flags are reset, the
// date and ledger code are set, and the unit and price come from TC. Wert is
// m_EKPREIS*m_MENGE/m_GEBINDE; for example 25*30/10 = 75. Accounts are copied only when the target
// header has them.
if(rLuTeil.Recno!=0){TC.AssignData(rLuTeil);scur.o_VERBUCHT=false;scur.o_VerbFibu=false;scur.o_JAHR=SubStr(datum,7,4);scur.o_MONAT=SubStr(datum,4,2);scur.o_TAG=SubStr(datum,1,2);scur.o_BuchDatum=datum;scur.o_Kladde=recKladde.m_Code;scur.o_GEBINDE=TC.CalcEinheit();scur.o_EKPREIS=(TC.CalcEkAsZubehoer()*scur.m_GEBINDE) ;scur.o_Wert=scur.m_EKPREIS*scur.m_MENGE/scur.m_GEBINDE;scur.o_KZ_ZA="2";if(recZiel.m_Kto!=""){scur.o_Konto=recZiel.m_Kto;}if(recZiel.m_GK_Kto!=""){scur.o_GKonto=recZiel.m_GK_Kto;}scur.Update();}}DATA.SetRecordMarked(0,false);DATA.GoTop();BSH.Main.Mdi_ArtikelKladde(recKladde.m_Code);}
/// <summary>
/// Splits ARTNR into a 2-character Lkz and the 18 characters after it, then searches the
/// 20-character key under key 0. It searches only when the cached record differs. Recno 0 on the
/// result means nothing was found.
/// </summary>
public IStammpositionen luTeil(string bsLkz,string bsArtnr){if(recLuTeil.m_Lkz!=bsLkz||recLuTeil.m_Artnr!=bsArtnr){recLuTeil.CurrentKey=0;recLuTeil.FindFirst(KeyStr(bsLkz,2)+KeyStr(bsArtnr,18),20);}return recLuTeil;}
/// <summary>
/// Only rows with KZ_ZA "4" can be deleted, and only after confirmation. The counter-booking and
/// the unmarking happen before true lets the grid delete the row. Typing a nonzero value into
/// column 2001 marks the row.
/// </summary>
public override bool Grid_OnDeleteRecord(){if(DATA.Recno==0||Data.m_KZ_ZA!="4"){return false;}if(!AskDelete("Reservierungsposten entfernen?")){return false;}PostenGegenBuchen(DATA);DATA.SetRecordMarked(DATA.Recno,false);return true;}public override bool Grid_OnInsertRecord(){return false;}public override string Grid_GenKeyPrefix(){return bsKeyFilter;}public override bool Grid_OnValidate(){if(DATA.InputCol==2001){DATA.SetRecordMarked(DATA.Recno,SYSTEM.CastLong(DATA.InputText)!=0);}return true;}
public bool PostenGegenBuchen(object recLabe){return private_PostenGegenBuchen(recLabe!=null?new CLagerbewegungen(((saRecordLib.IsaRecord)recLabe).innerRecord):null);}private bool private_PostenGegenBuchen(ILagerbewegungen recLabe){bool returnValue=false;IStammpositionen rLuTeil;bool parentKnown=false;
// Checks whether the next or the previous record under key 10 has the same KZ_ZA and ARTNR. If
// neither does, m_Resbest is set to 0. Otherwise, a booked record subtracts its quantity: Resbest
// 50 and MENGE 20 leave 30.
rLuTeil=luTeil(SubStr(recLabe.m_ARTNR,1,2),SubStr(KeyStr(recLabe.m_ARTNR,20),3,18));if(rLuTeil.Recno!=0){parentKnown=false;mRecSearch.CurrentKey=10;mRecSearch.SeekTo(recLabe.Recno);mRecSearch.GoNext();if(mRecSearch.Recno!=0&&mRecSearch.m_KZ_ZA==recLabe.m_KZ_ZA&&mRecSearch.m_ARTNR==recLabe.m_ARTNR){parentKnown=true;
}else{mRecSearch.SeekTo(recLabe.Recno);mRecSearch.GoPrev();if(mRecSearch.Recno!=0&&mRecSearch.m_KZ_ZA==recLabe.m_KZ_ZA&&mRecSearch.m_ARTNR==recLabe.m_ARTNR){parentKnown=true;}}if(!parentKnown){rLuTeil.o_Resbest=0;rLuTeil.Update();return returnValue;}else if(recLabe.m_VERBUCHT){rLuTeil.o_Resbest=rLuTeil.m_Resbest-recLabe.m_MENGE;rLuTeil.Update();}}return returnValue;}
/// <summary>
/// Requires a nonzero Recno, which ends the header-click loop at the end of the data, and KZ_ZA
/// "4". Any filter length other than the four handled ones yields false. User column 2003 shows the
/// record's date as day.month.year.
/// </summary>
public bool CheckFilter(object mRec){return private_CheckFilter(mRec!=null?new CLagerbewegungen(((saRecordLib.IsaRecord)mRec).innerRecord):null);}private bool private_CheckFilter(ILagerbewegungen mRec){bool returnValue=false;if(mRec.Recno!=0&&mRec.m_KZ_ZA=="4"){switch(Len(bsKeyFilter)){case 1:
returnValue=true;return returnValue;case 21:returnValue=mRec.m_ARTNR==Param.m_ArtNr;return returnValue;case 9:returnValue=mRec.m_PrjNr==Param.m_PrjNr;return returnValue;case 29:returnValue=mRec.m_PrjNr==Param.m_PrjNr&&mRec.m_ARTNR==Param.m_ArtNr;return returnValue;}}return returnValue;}public override string Grid_CalcUserCol(IsaGridRecord oCtl,int nColId){string returnValue="";if(nColId==2003){returnValue=Data.x_TAG+"."+Data.x_MONAT+"."+Data.x_JAHR;}else{returnValue="Column "+SYSTEM.FormatLong(nColId,4);
}return returnValue;}public void OnSelect_Toolbar(){FORM.SetSubForm("Toolbar",0,0);}public object Source_Toolbar_C2001(){return "";}public void OnClick_Toolbar_C2001(){}public object Source_Toolbar_C2002(){return "";}public void OnClick_Toolbar_C2002(){int menuAuswahl=0;string mnuStr="";IsaLongList marked;marked=(IsaLongList)(object)(DATA.MarkedList);if(DATA.Recno==0||Data.m_KZ_ZA!="4"||marked.Count<=0){Confirm("","Es sind keine Posten markiert.");return;}mnuStr="101 Posten entfernen;"+"102 Als Abgangsposten bereitstellen;"+"-;"+"100 Abbrechen;";
// Choices 101 and 102 are posted as events rather than called directly; 100 or a cancelled menu
// does nothing. The guard above requires that the current row has KZ_ZA "4" and that at least one
// row is marked.
menuAuswahl=GetMenuChoice(mnuStr);switch(menuAuswahl){case 101:FORM.PostEvent("MarkierteEntfernen");break;case 102:FORM.PostEvent("MarkierteBereitstellen");break;}}public override ICraftsSubForm CreateSubFormByName(string bsName){if(bsName=="Toolbar"){return CreateSubForm_Toolbar();}
else{return null;}}public override string GetAutoDlgPages(){return "";}private ICraftsSubForm CreateSubForm_Toolbar(){ICraftsSubForm rSubForm=FORM.Create_SubForm("Toolbar");if(OnBeforeCreateSubFormControl(rSubForm,2001)){IVbsIconButton ivbCtl=Create_Toolbar_IVbsIconButton_2001();rSubForm.AddControl(ivbCtl);
// Each button is added only if OnBeforeCreateSubFormControl allows it, and the after-hook receives
// the created control.
OnAfterCreateSubFormControl(rSubForm,2001,ivbCtl);}if(OnBeforeCreateSubFormControl(rSubForm,2002)){IVbsIconButton ivbCtl=Create_Toolbar_IVbsIconButton_2002();rSubForm.AddControl(ivbCtl);OnAfterCreateSubFormControl(rSubForm,2002,ivbCtl);}return rSubForm;}
/// <summary>
/// Button 2001 starts disabled, and its click handler does nothing.
/// </summary>
private IVbsIconButton Create_Toolbar_IVbsIconButton_2001(){IVbsIconButton returnValue=FORM.Create_IVbsIconButton("C2001");returnValue.Text="..\\icons\\32newrec.ico";returnValue.x=2;returnValue.y=1;returnValue.cx=18;returnValue.cy=18;returnValue.Visible=true;returnValue.Enabled=false;
// Button 2002 is enabled and opens the menu in OnClick_Toolbar_C2002.
returnValue.TabStop=true;returnValue.OnClick +=new __OnClickHandler__(OnClick_Toolbar_C2001);return returnValue;}private IVbsIconButton Create_Toolbar_IVbsIconButton_2002(){IVbsIconButton returnValue=FORM.Create_IVbsIconButton("C2002");returnValue.Text="..\\icons\\32verarb.ico";returnValue.x=-20;returnValue.y=1;returnValue.cx=18;
returnValue.cy=18;returnValue.Visible=true;returnValue.Enabled=true;returnValue.TabStop=true;returnValue.OnClick +=new __OnClickHandler__(OnClick_Toolbar_C2002);return returnValue;}}}
