/*
 * Declares the COM-visible contract that WartStamm implements: building item rows for a
 * maintenance order, reading and replacing free texts looked up by integer ident, and validating
 * fields of a service report.
 */
using System.Runtime.InteropServices;
using craftsBase.Modules;
namespace dalririo.translated
{
	[ComVisible(true)]
	public interface IWartStamm : IDalriRio
	{
		//Component-ID: 7435426D-10C0-4B3A-9CA3-BF8000061521 
		 int PostenErrichten(int mAuftragId, int mGrund, double mPauschale);
		 bool PaketAnfuegen(int nAuftragId, int nGrund, string bsPaketNrParam);
		 string GetMonteurText(int mAnlIdent);
		 bool SetMonteurText(int mAnlIdent, string mText);
		 string GetAnlagenText(int mAnlIdent);
		 bool SetAnlagenText(int mAnlIdent, string mText);
		 string GetObjektText(int mObjektIdent);
		 bool SetObjektText(int mObjektIdent, string mText);
		 string GetVertragsText(int mVertragIdent);
		 bool SetVertragsText(int mVertragIdent, string mText);
		 string GetAuftragsText(int mAuftragId);
		 bool SetAuftragsText(int mAuftragId, string mText);
		 /// <summary>
		 /// The validators take the report as a plain object so COM callers can pass any record;
		 /// the implementation wraps its inner record before use.
		 /// </summary>
		 bool WMeldung_ValidateMonteur(object recWMeld, string cValue);
		 bool WMeldung_ValidateUhrzeit(object recWMeld, string cValue);
		 bool WMeldung_ValidateDauer(object recWMeld, string cValue);
		 bool WMeldung_ValidateTermin(object recWMeld, string cValue);
		 bool WMeldung_TerminInteraktiv(object recWMeld);
	}
}
