// Stand-in fuer die Lizenzpruefung des Herstellers: der Lizenzdienst, der zur Produkt-ID eines
// Klienten die Lizenz der Sitzung ausgibt (freigeschaltete Module als HWP-Bits, Zahl der
// Netzlizenzen, Ablaufdatum). Diesen Dienst gibt es hier nicht, darum verweigert der Stand-in jede
// Lizenz: keine Modul-Bits, keine Netzlizenz, kein Ablaufdatum. craftsBase.Modules.CVbsMain fragt
// ihn (GetSessionLicence, GetLicenceExpirationDate, TestRight der lizenzpflichtigen Module).
namespace Licence
{
	/// <summary>
	/// Lizenz einer Sitzung, wie sie der Lizenzdienst fuer eine Produkt-ID ausgibt.
	/// </summary>
	public class CSessionLicence
	{
		private readonly string m_ProductId;

		internal CSessionLicence(string bsProductId)
		{
			m_ProductId = bsProductId ?? "";
		}

		/// <summary>
		/// Produkt-ID des Klienten, fuer den die Lizenz angefragt wurde.
		/// </summary>
		public string ProductId
		{
			get { return m_ProductId; }
		}

		/// <summary>
		/// Freigeschaltete Module, ein Bit je Modul; ohne Lizenz 0.
		/// </summary>
		public int getHwpBits()
		{
			return 0;
		}

		/// <summary>
		/// Zahl der Netzlizenzen (gleichzeitige Arbeitsplaetze); ohne Lizenz 0.
		/// </summary>
		public int getCountEIN()
		{
			return 0;
		}

		/// <summary>
		/// Ablaufdatum (TT.MM.JJJJ); ohne Lizenz leer.
		/// </summary>
		public string ExpirationDate
		{
			get { return ""; }
		}
	}

	/// <summary>
	/// Der Lizenzdienst: ohne Lizenzdaten verweigert er jede Anfrage.
	/// </summary>
	public static class LicenceService
	{
		public static CSessionLicence GetSessionLicence(string bsProductId)
		{
			return new CSessionLicence(bsProductId);
		}
	}
}
