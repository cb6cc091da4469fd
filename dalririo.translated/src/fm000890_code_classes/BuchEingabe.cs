/*
 * Collects the input for one booking: amount, dates, texts, cost fields, an IKontenplan account
 * record and an IBelege record. Construction takes the date from BSH.DateStr("H"), clears the
 * texts and checks the default account from option 6204, which also sets cExtBelNr. ValidateKonto
 * positions rKonto on a chosen account. OnDataChange fills the amount and cKtr from a payment
 * record. SachkontoSuchen lets the user pick an account and moves rKonto to it.
 */
using craftsBase.Modules;
using saPdfLib;
using saRecordLib;
using System.Collections.Concurrent;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.Serialization;
using dalririo.translated;
using System.Windows.Forms.Design;

namespace dalririo.translated.fm000890_code_classes
{
	public class BuchEingabe : CVbsClass
	{
		
		public double nBetrag {get; set;}
		public string cDatum {get; set;}
		public string cBuchtext {get; set;}
		public string cExtBelNr {get; set;}
		public string cKst {get; set;}
		public string cKtr {get; set;}
		public string cVorgang {get; set;}
		public string cBelNr {get; set;}
		public string cBelDatum {get; set;}
		public string cGutschrift {get; set;}
		public craftsMgt.Database.IKontenplan rKonto {get; set;}
		public craftsMgt.Database.IBelege rBelege {get; set;}
		
		private fm000890_code __m_DalriRio;
		
		public BuchEingabe(fm000890_code x_Module)
			: base(x_Module.BSH)
		{
			__m_DalriRio = x_Module;
			Class_Initialize();
		}
		
		~BuchEingabe()
		{
			Class_Terminate();
			__m_DalriRio = null;
		}
		private void Class_Initialize()
		{
			cDatum = BSH.DateStr("H");
			nBetrag = 0.0;
			cBuchtext = "";
			cExtBelNr = "";
			cKst = "";
			cKtr = "";
			cVorgang = "";
			cBelNr = "";
			cBelDatum = "";
			cGutschrift = "";
			rKonto = Create_Kontenplan();
			rBelege = Create_Belege();
			ValidateKonto(BSH.GetFs99OptString(6204));
		}
		
		private void Class_Terminate()
		{
			rKonto = null;
			rBelege = null;
		}
		
		public bool ValidateKonto(  string cNew)
		{
			// An empty account is accepted and seeks rKonto to position 0, so option 6204 may be
			// blank.
			if (cNew == "")
			{
				((saRecordLib.IsaRecord) rKonto).SeekTo(0);
				return true;
			}
			((saRecordLib.IsaRecord) rKonto).CurrentKey = 0;
			// Searches index 0 for "S" plus the account padded to 8, which is 9 characters in all.
			// An unknown account shows a message and returns false, leaving cExtBelNr unchanged.
			if (!((saRecordLib.IsaRecord) rKonto).FindFirst("S" + KeyStr( cNew, 8), 9))
			{
				__m_DalriRio.Confirm("", "Konto " + cNew + " existiert nicht.");
				return false;
			}
			// An account with m_KzKasse "K" gets the value that IncString derives from option 6203
			// as its external document number. Any other account clears it.
			if (rKonto.m_KzKasse == "K")
			{
				cExtBelNr = IncString( BSH.GetFs99OptString(6203));
			}
			else
			{
				cExtBelNr = "";
			}
			return true;
		}
		
		public bool OnDataChange(object rDATA, bool bNotChange)
		{
			// Wraps the untyped record's inner record as a CZahlBelege. A null record is passed on
			// as null.
			return private_OnDataChange((rDATA != null) ? new craftsMgt.Database.CZahlBelege(((saRecordLib.IsaRecord) rDATA).innerRecord) : null, bNotChange);
		}
		
		private bool private_OnDataChange(craftsMgt.Database.IZahlBelege rDATA, bool bNotChange)
		{
			string cKey;
			cKey = "";
			cGutschrift = "";
			// The 18-character key is the project number padded to 8, the document type padded to
			// 2 and the document number padded to 8. It is used to find the matching IBelege
			// record.
			cKey = KeyStr(rDATA.m_PRJNR, 8) + KeyStr(rDATA.m_BELART, 2) + KeyStr(rDATA.m_BELNR, 8);
			if (BSH.GetFs99OptLong(6165) == 1)
			{
				cKtr = rDATA.m_PRJNR;
			}
			if (!bNotChange)
			{
				// Unless bNotChange is set, the amount is the open balance. For example, m_Brutto
				// 119.00 minus m_BezahltSum 50.00 gives 69.00.
				nBetrag = rDATA.m_Brutto - rDATA.m_BezahltSum;
			}
			// When option 9802 is 1 and a matching IBelege record is found, the gross amount comes
			// from that record instead, still less the paid sum.
			if (BSH.GetFs99OptLong(9802) == 1)
			{
				if (((saRecordLib.IsaRecord) rBelege).FindFirst(cKey, 18))
				{
					if (!bNotChange)
					{
						nBetrag = rBelege.m_BRUTTO - rDATA.m_BezahltSum;
					}
				}
			}
			// Document type 2 overrides both earlier results with 0 unless bNotChange is set. cKtr
			// and the cleared cGutschrift stay as set above.
			if (SYSTEM.CastLong( rDATA.m_BELART) == 2)
			{
				if (!bNotChange)
				{
					nBetrag = 0.0;
				}
			}
			return true;
		}
		
		public bool SachkontoSuchen()
		{
			craftsMgt.Database.IKontenplan r_Konto;
			// The search opens at the current account. An empty result leaves rKonto where it was,
			// and true is returned either way.
			r_Konto = BSH.Main.Search_Sachkonto2(__m_DalriRio, "", rKonto.m_Konto);
			if (!SYSTEM.IsEmpty( r_Konto))
			{
				((saRecordLib.IsaRecord) rKonto).SeekTo(((saRecordLib.IsaRecord) r_Konto).Recno);
			}
			return true;
		}
	}
}
