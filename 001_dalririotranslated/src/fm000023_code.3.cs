using craftsBase.Modules;

namespace dalririo.translated
{
	public partial class fm000023_code : CVbsFormModule, Ifm000023_code
	{
		/// <summary>
		/// Each click flips the flag in the temporary record in place.
		/// </summary>
		public void OnClick_Page1005_C2003()
		{
			base.FORM.SubForm.UserData.m_rTmp.m_TITELZUS = !base.FORM.SubForm.UserData.m_rTmp.m_TITELZUS;
		}

		public object Source_Page1005_C2004()
		{
			return base.FORM.SubForm.UserData.m_rTmp.m_UEBERTRAG;
		}

		public void OnClick_Page1005_C2004()
		{
			base.FORM.SubForm.UserData.m_rTmp.m_UEBERTRAG = !base.FORM.SubForm.UserData.m_rTmp.m_UEBERTRAG;
		}

		public object Source_Page1005_C2005()
		{
			return base.FORM.SubForm.UserData.m_rTmp.m_DRKNETTO;
		}

		public void OnClick_Page1005_C2005()
		{
			base.FORM.SubForm.UserData.m_rTmp.m_DRKNETTO = !base.FORM.SubForm.UserData.m_rTmp.m_DRKNETTO;
		}

		public object Source_Page1005_C2006()
		{
			// The box shows the stored flag inverted, so a checked box means m_DRKNULLWER is
			// false; the click handler still negates the stored flag, which keeps the box and the
			// record in step.
			return !base.FORM.SubForm.UserData.m_rTmp.m_DRKNULLWER;
		}

		public void OnClick_Page1005_C2006()
		{
			base.FORM.SubForm.UserData.m_rTmp.m_DRKNULLWER = !base.FORM.SubForm.UserData.m_rTmp.m_DRKNULLWER;
		}
	}
}
