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


			// Always returns zero whatever type, account or date is passed, so callers get a zero
			// balance rather than an error.
			return 0;
		}




		//                                                                          closeup 
		public string GetAbschlussTag() 
		{

			// The closing day is whatever BSH.DateStr yields for the "H" format code.
			return BSH.DateStr("H");
		}




	}
}
