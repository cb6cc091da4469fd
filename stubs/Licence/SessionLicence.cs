// Stand-in for the maker's licence check: the licence service that issues the licence of the
// session for the product ID of a client (unlocked modules as HWP bits, number of
// network licences, expiry date). That service does not exist here, so the stand-in refuses every
// licence: no module bits, no network licence, no expiry date. craftsBase.Modules.CVbsMain asks
// it (GetSessionLicence, GetLicenceExpirationDate, TestRight of the modules that need a licence).
namespace Licence
{
	/// <summary>
	/// Licence of a session, as the licence service issues it for a product ID.
	/// </summary>
	public class CSessionLicence
	{
		private readonly string m_ProductId;

		internal CSessionLicence(string bsProductId)
		{
			m_ProductId = bsProductId ?? "";
		}

		/// <summary>
		/// Product ID of the client for which the licence was requested.
		/// </summary>
		public string ProductId
		{
			get { return m_ProductId; }
		}

		/// <summary>
		/// Unlocked modules, one bit per module; without a licence 0.
		/// </summary>
		public int getHwpBits()
		{
			return 0;
		}

		/// <summary>
		/// Number of network licences (concurrent workstations); without a licence 0.
		/// </summary>
		public int getCountEIN()
		{
			return 0;
		}

		/// <summary>
		/// Expiry date (DD.MM.YYYY); without a licence empty.
		/// </summary>
		public string ExpirationDate
		{
			get { return ""; }
		}
	}

	/// <summary>
	/// The licence service: without licence data it refuses every request.
	/// </summary>
	public static class LicenceService
	{
		public static CSessionLicence GetSessionLicence(string bsProductId)
		{
			return new CSessionLicence(bsProductId);
		}
	}
}
