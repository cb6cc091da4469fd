/*
 * Expands the measurement texts of one document into one row per text line in tmpBelTxtLns, then
 * runs report 456 for that document. OnInit opens the table only if no table with that alias is
 * open. Raumaufmass rebuilds the rows before calling the report.
 */
namespace dalririo.translated
{
	using System;
	using System.Runtime.InteropServices;
	using craftsBase.Modules;
	using craftsMgt;
	using craftsMgt.Database;

	[ComVisible(true), 
	 Guid("7435426D-10C0-4B3A-9CA3-BF80000950F1"), 
	 ClassInterface(ClassInterfaceType.None)]
	public class BelMassPrint : CDalriRio, IBelMassPrint
	{
		public BelMassPrint(CVbsFormModule param_Form)
			: base(param_Form)
		{

		}
		
		public override void DalriRioMain()
		{
		}
		
		BelMassPrint ThisObject()
		{
			return this;
		}
		
		#region DalriRioInit
		
		public override void OnInit()
		{
            if (!BSH.TestTable("tmpBelTxtLns"))
            {
                BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "tmpBelTxtLns.STR"), "tmpBelTxtLns");
            }
		}
		
		public override void OnDestroy()
		{
		}
		
		#endregion

		#region System
		#endregion
		#region UserModules
        public void Raumaufmass(object oBTree, int nVonAufmass, int nBisAufmass, string cRaumFilter)
        {
            private_Raumaufmass((TmpBelMain)oBTree, nVonAufmass, nBisAufmass, cRaumFilter);
        }
        private void private_Raumaufmass(TmpBelMain oBTree, int nVonAufmass, int nBisAufmass, string cRaumFilter)
        {
            string cPara = "";
            MasskettenExpandieren(oBTree);
            cPara = "FltKey=" + oBTree.mBelegKey + ";";
            BSH.ReportCall(FormModule, 456, cPara + "PubDocNo=" + oBTree.CalcPublicDocNo() + ";");
        }
        private void MasskettenExpandieren(TmpBelMain oBTree)
        {
            craftsMgtTextML o_textMl = null;
            IBelMassRef rMRef = null;
            ItmpBelTxtLns rBTxt = null;
            int i = 0;
            int n = 0;
            o_textMl = Create_TextML();
            rMRef = Create_BelMassRef();
            rBTxt = new CtmpBelTxtLns(BSH.CreateRecord("tmpBelTxtLns"));
            WaitCount++;
            // Deletes the document's existing type-9 rows (document key plus "9") one at a time
            // until none remain, so each rebuild starts empty.
            while (rBTxt.FindFirst(oBTree.mBelegKey + "9", 19))
            {
                rBTxt.Delete();
            }
            rMRef.FindFirst(oBTree.mBelegKey, 18);
            // Reads references from the document's first one for as long as GehoertZuBeleg accepts
            // them.
            while (oBTree.GehoertZuBeleg(rMRef))
            {
                o_textMl.Text = BSH.LoadBelegText(9, rMRef.m_PrjNr, rMRef.m_BelArt, rMRef.m_BelNr, rMRef.m_AmRefKey);
                n = o_textMl.LineCount;
                for (i = 0; i < n; i++)
                {
                    rBTxt.o_PrjNr = rMRef.m_PrjNr;
                    rBTxt.o_BelArt = rMRef.m_BelArt;
                    rBTxt.o_BelNr = rMRef.m_BelNr;
                    rBTxt.o_TextArt = 9;
                    rBTxt.o_RefKey = rMRef.m_AmRefKey;
                    rBTxt.o_LfdNr = i + 1;
                    rBTxt.o_TextLine = o_textMl.Line(i);
                    // HasValue marks lines ending in "=". Value is stored for every line, whether
                    // or not it has that mark.
                    rBTxt.o_HasValue = CVbsBase.KeyStrR(rBTxt.m_TextLine, 1) == "=";
                    rBTxt.o_Value = o_textMl.ValueOfLine(i);
                    rBTxt.Insert();
                }
                rMRef.GoNext();
            }
            WaitCount--;
        }
        #endregion
    }
}
