/*
 * Reads and toggles boolean flags held in Pg1005.m_rTmp: each OnClick method flips one flag, and
 * each Source method returns a value read from one flag.
 */
using craftsBase.Modules;

namespace dalririo.translated
{
	public partial class fm000023_code : CVbsFormModule, Ifm000023_code
	{
		public void OnClick_Page1005_C2003()
		{
			Pg1005.m_rTmp.m_TITELZUS = !Pg1005.m_rTmp.m_TITELZUS;
		}

		public object Source_Page1005_C2004()
		{
			return Pg1005.m_rTmp.m_UEBERTRAG;
		}

		public void OnClick_Page1005_C2004()
		{
			Pg1005.m_rTmp.m_UEBERTRAG = !Pg1005.m_rTmp.m_UEBERTRAG;
		}

		public object Source_Page1005_C2005()
		{
			return Pg1005.m_rTmp.m_DRKNETTO;
		}

		public void OnClick_Page1005_C2005()
		{
			Pg1005.m_rTmp.m_DRKNETTO = !Pg1005.m_rTmp.m_DRKNETTO;
		}

		public object Source_Page1005_C2006()
		{
			// Reports the inverse of m_DRKNULLWER, so a stored true gives false; the click handler
			// below toggles the stored flag, which flips this result too.
			return !Pg1005.m_rTmp.m_DRKNULLWER;
		}

		public void OnClick_Page1005_C2006()
		{
			Pg1005.m_rTmp.m_DRKNULLWER = !Pg1005.m_rTmp.m_DRKNULLWER;
		}
	}
}
