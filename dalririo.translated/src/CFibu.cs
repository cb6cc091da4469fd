#pragma warning disable CS0067,CS0108,CS0109,CS0162,CS0219,CS0168
using craftsBase;
using craftsBase.Client;
using craftsBase.Modules;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using static craftsBase.Modules.STATICS; // alle statischen Classen, Konstanten gleich vorhanden ob Modul oder nicht
namespace dalririo.translated
{
	/// <summary>
	/// Ledger module whose shown members keep no state; every call is independent of the form
	/// passed to the base class.
	/// </summary>
	public class CFibu : CDalriRio 
	{





	        //                                                                        closeup

		public CFibu(CVbsFormModule param_Form) : base(param_Form)
		{
		}

		//                                                                         closeup
		public override void DalriRioMain()
		{

		}

		//                                                                         closeup
		public override void OnInit()
		{

		}

		//                                                                         closeup
		public override void OnDestroy()
		{

		}


		//                                                                          closeup 
		public double SaldoAm(string bsTyp, string bsKonto, string bsDatum) 
		{


			// Balance of the account (debit minus credit) in the ledger up to and including the day
			// bsDatum: the lines of key 0 (type, account, year, month, day) of the account.
			string bsKonto9 = KeyStr(bsTyp, 1) + KeyStr(bsKonto, 8);
			string bsBis = craftsMgt.craftsMgtTools.DateFromString(BSH.DateStr(bsDatum)).ToString("yyyyMMdd");
			craftsMgt.Database.IBuchungszeilen recKazl = Create_Buchungszeilen();
			recKazl.CurrentKey = 0;
			double nSaldo = 0;
			for (bool b = recKazl.FindFirst(bsKonto9, 9); b && recKazl.Recno != 0 && recKazl.m_Typ + KeyStr(recKazl.m_Konto, 8) == bsKonto9; recKazl.GoNext())
			{
				if (string.CompareOrdinal(recKazl.m_Jahr + recKazl.m_Monat + recKazl.m_Tag, bsBis) <= 0)
				{
					nSaldo += recKazl.m_Soll - recKazl.m_Haben;
				}
			}
			return SYSTEM.Round(nSaldo, 2);
		}




		//                                                                          closeup 
		public string GetAbschlussTag() 
		{

			// The closing day is whatever BSH.DateStr yields for the "H" format code.
			return BSH.DateStr("H");
		}




	}
}
