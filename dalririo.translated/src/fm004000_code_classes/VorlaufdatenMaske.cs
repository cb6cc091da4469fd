/*
 * Holds a set of choices for module fm004000: on/off flags, integer selections, and new values for
 * discounts, groups and surcharges. Class_Initialize sets the defaults, and the Get_ methods read
 * them back. Most getters return one property each, while a few turn an integer selection into a
 * flag. Callers therefore fill the properties first and query the getters afterwards. Many
 * settings come in pairs: a flag that says whether to change a value, and a value that gives the
 * new one.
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

namespace dalririo.translated.fm004000_code_classes
{
	public class VorlaufdatenMaske : CVbsClass
	{
		
		public bool m_Option1 {get; set;}
		public bool m_Option2 {get; set;}
		public bool m_Option3 {get; set;}
		public bool m_Option4 {get; set;}
		public bool m_Option5 {get; set;}
		public bool m_Option6 {get; set;}
		public bool m_Option7 {get; set;}
		public bool m_Option8 {get; set;}
		public bool m_Option9 {get; set;}
		public bool m_Option9T {get; set;}
		public bool m_Option10 {get; set;}
		public bool m_Option11 {get; set;}
		public bool m_Option12 {get; set;}
		public bool m_Option13 {get; set;}
		public bool m_Option14 {get; set;}
		public bool m_Option15 {get; set;}
		public bool m_Option16 {get; set;}
		public bool m_Option17 {get; set;}
		/// <summary>
		/// Each m_bSet flag pairs with the m_n or m_bs value of the same suffix, and the two are
		/// read through Get_ModifyX and Get_NewX.
		/// </summary>
		public bool m_bSetRab1 {get; set;}
		public bool m_bSetRab2 {get; set;}
		public bool m_bSetKGruppe {get; set;}
		public bool m_bSetBeschKZ {get; set;}
		public bool m_bSetKreditor {get; set;}
		public double m_nRab1 {get; set;}
		public double m_nRab2 {get; set;}
		public int m_nKGruppe {get; set;}
		public string m_bsBeschKZ {get; set;}
		public string m_bsKreditor {get; set;}
		public bool m_bSetRWegNe {get; set;}
		public bool m_bSetRWegZb {get; set;}
		public bool m_bSetAufMat {get; set;}
		public bool m_bSetAufLohn {get; set;}
		public bool m_bSetVhMontage {get; set;}
		public bool m_bSetVhFracht {get; set;}
		public int m_nRWegNe {get; set;}
		public int m_nRWegZb {get; set;}
		public double m_nAufMat {get; set;}
		public double m_nAufLohn {get; set;}
		public double m_nVhMontage {get; set;}
		public double m_nVhFracht {get; set;}
		public int m_KzDrk1 {get; set;}
		public int m_KzDrk2 {get; set;}
		public int m_KzDrk1T {get; set;}
		public int m_KzDrk2T {get; set;}
		/// <summary>
		/// The nOption values are selection indexes; nOption4 and nOption6 feed Get_NewVK2JN,
		/// Get_SetVK2Current and Get_NewLohnJN.
		/// </summary>
		public int nOption4 {get; set;}
		public int nOption5 {get; set;}
		public int nOption6 {get; set;}
		public int nOption8 {get; set;}
		public int nOption10 {get; set;}
		public int nOption11 {get; set;}
		public int nOption12 {get; set;}
		public int nOption13 {get; set;}
		public int nOption14 {get; set;}
		public int nOption15 {get; set;}
		public int nOption16 {get; set;}
		public bool m_bMatJN {get; set;}
		public int m_nMatJN {get; set;}
		public bool m_Gefilterte {get; set;}
		public bool m_ZeitAusStamm {get; set;}
		
		private fm004000_code __m_DalriRio;
		
		public VorlaufdatenMaske(fm004000_code x_Module)
			: base(x_Module.BSH)
		{
			__m_DalriRio = x_Module;
			Class_Initialize();
		}
		
		~VorlaufdatenMaske()
		{
			Class_Terminate();
			__m_DalriRio = null;
		}
		private void Class_Initialize()
		{
			m_Option1 = false;
			m_Option2 = false;
			m_Option3 = false;
			m_Option4 = false;
			m_Option5 = false;
			m_Option6 = false;
			m_Option7 = false;
			m_Option8 = false;
			m_Option9 = false;
			m_Option9T = false;
			m_Option10 = false;
			m_Option11 = false;
			// m_Option12 to m_Option16 are not set here and keep the bool default false.
			m_Option17 = false;
			m_KzDrk1 = 0;
			m_KzDrk2 = 0;
			m_KzDrk1T = 0;
			m_KzDrk2T = 0;
			nOption4 = 0;
			// nOption5 and nOption8 start at 1; every other nOption starts at 0.
			nOption5 = 1;
			nOption6 = 0;
			nOption8 = 1;
			nOption10 = 0;
			nOption11 = 0;
			nOption12 = 0;
			nOption13 = 0;
			nOption14 = 0;
			nOption15 = 0;
			nOption16 = 0;
			m_bSetRab1 = false;
			m_bSetRab2 = false;
			m_bSetKGruppe = false;
			m_bSetBeschKZ = false;
			m_bSetKreditor = false;
			m_nRab1 = 0.0;
			m_nRab2 = 0.0;
			// m_nKGruppe starts at 1, not 0.
			m_nKGruppe = 1;
			m_bsBeschKZ = "";
			m_bsKreditor = "";
			m_bSetRWegNe = false;
			m_bSetRWegZb = false;
			m_bSetAufMat = false;
			m_bSetAufLohn = false;
			m_bSetVhMontage = false;
			m_bSetVhFracht = false;
			m_nRWegNe = 0;
			m_nRWegZb = 0;
			m_nAufMat = 0.0;
			m_nAufLohn = 0.0;
			m_nVhMontage = 0.0;
			m_nVhFracht = 0.0;
			m_bMatJN = false;
			// Because m_nMatJN starts at 1, Get_NewMatJN returns true until it is changed.
			m_nMatJN = 1;
			m_Gefilterte = false;
			m_ZeitAusStamm = false;
		}
		
		private void Class_Terminate()
		{
		}
		
		/// <summary>
		/// Getter names do not follow the option numbers: m_Option2 backs this getter, m_Option1
		/// backs Get_ModifyEinkaufAusStamm, m_Option7 backs Get_CalculateVkPreis and m_Option17
		/// backs Get_StammdatenAusPosNr.
		/// </summary>
		public bool Get_ModifyNichteisenPreise()
		{
			return m_Option2;
		}
		
		public bool Get_ModifyEinkaufAusStamm()
		{
			return m_Option1;
		}
		
		public bool Get_CalculateVkPreis()
		{
			return m_Option7;
		}
		
		public bool Get_StammdatenAusPosNr()
		{
			return m_Option17;
		}
		
		public bool Get_BuildArtNrFromPosNr()
		{
			return m_Option3;
		}
		
		public bool Get_ModifyLohnJN()
		{
			return m_Option6;
		}
		
		public bool Get_NewLohnJN()
		{
			// True only when nOption6 is exactly 1; 0 or 2 give false.
			return IIF(nOption6 == 1, true,  false);
		}
		
		public bool Get_ModifyVK2JN()
		{
			return m_Option4;
		}
		
		public bool Get_NewVK2JN()
		{
			// Any nonzero nOption4 counts as yes, so 1 and 2 both give true; Get_SetVK2Current
			// narrows this to 2 alone.
			return IIF(nOption4 != 0, true,  false);
		}
		
		public bool Get_SetVK2Current()
		{
			return IIF(nOption4 == 2, true,  false);
		}
		
		public bool Get_ModifyMatJN()
		{
			return m_bMatJN;
		}
		
		public bool Get_NewMatJN()
		{
			return IIF(m_nMatJN == 1, true,  false);
		}
		
		public bool Get_UseFilter()
		{
			return m_Gefilterte;
		}
		
		public bool Get_ModifyRab1()
		{
			return m_bSetRab1;
		}
		
		/// <summary>
		/// Each Get_New getter returns its stored value whether or not the matching Modify flag is
		/// set, so callers must check the flag themselves.
		/// </summary>
		public double Get_NewRab1()
		{
			return m_nRab1;
		}
		
		public bool Get_ModifyRab2()
		{
			return m_bSetRab2;
		}
		
		public double Get_NewRab2()
		{
			return m_nRab2;
		}
		
		public bool Get_ModifyKGruppe()
		{
			return m_bSetKGruppe;
		}
		
		public int Get_NewKGruppe()
		{
			return m_nKGruppe;
		}
		
		public bool Get_ModifyBeschKZ()
		{
			return m_bSetBeschKZ;
		}
		
		public string Get_NewBeschKZ()
		{
			return m_bsBeschKZ;
		}
		
		public bool Get_ModifyKreditor()
		{
			return m_bSetKreditor;
		}
		
		public string Get_NewKreditor()
		{
			return m_bsKreditor;
		}
		
		public bool Get_ModifyRWegNe()
		{
			return m_bSetRWegNe;
		}
		
		/// <summary>
		/// m_nRWegNe and m_nRWegZb are int, while the discount and surcharge values of the other
		/// pairs are double.
		/// </summary>
		public int Get_NewRWegNe()
		{
			return m_nRWegNe;
		}
		
		public bool Get_ModifyRWegZb()
		{
			return m_bSetRWegZb;
		}
		
		public int Get_NewRWegZb()
		{
			return m_nRWegZb;
		}
		
		public bool Get_ModifyAufMat()
		{
			return m_bSetAufMat;
		}
		
		public double Get_NewAufMat()
		{
			return m_nAufMat;
		}
		
		public bool Get_ModifyAufLohn()
		{
			return m_bSetAufLohn;
		}
		
		public double Get_NewAufLohn()
		{
			return m_nAufLohn;
		}
		
		public bool Get_ModifyVhMontage()
		{
			return m_bSetVhMontage;
		}
		
		public double Get_NewVhMontage()
		{
			return m_nVhMontage;
		}
		
		public bool Get_ModifyVhFracht()
		{
			return m_bSetVhFracht;
		}
		
		public double Get_NewVhFracht()
		{
			return m_nVhFracht;
		}
		
		/// <summary>
		/// Returns m_ZeitAusStamm, which has no separate value partner and starts false.
		/// </summary>
		public bool Get_ZeitAusStamm()
		{
			return m_ZeitAusStamm;
		}
	}
}
