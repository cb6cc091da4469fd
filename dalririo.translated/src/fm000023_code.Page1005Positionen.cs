/*
 * Binds four page 1005 controls to flags on m_rTmp, which sits in the subform's UserData. Each
 * Source method reads its flag, and each OnClick method flips it. Because UserData is used through
 * dynamic, its member names are resolved only at run time.
 */
namespace dalririo.translated
{
    public partial class fm000023_code : craftsBase.Modules.CVbsFormModule, Ifm000023_code
    {
        /// <summary>
        /// Returns the flag as an object, and the other three Source methods follow the same
        /// pattern.
        /// </summary>
        public object Source_Page1005_C2007()
        {
            return ((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKAUFMASS;
        }

        /// <summary>
        /// Reads the flag and writes back its negation, so true becomes false; the value must
        /// support ! at run time.
        /// </summary>
        public void OnClick_Page1005_C2007()
        {
            ((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKAUFMASS = !((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKAUFMASS;
        }

        public object Source_Page1005_C2008()
        {
            return ((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKLM;
        }

        public void OnClick_Page1005_C2008()
        {
            ((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKLM = !((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKLM;
        }

        public object Source_Page1005_C2009()
        {
            return ((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKARTNR;
        }

        public void OnClick_Page1005_C2009()
        {
            ((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKARTNR = !((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKARTNR;
        }

        public object Source_Page1005_C2010()
        {
            return ((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKUPOS;
        }

        public void OnClick_Page1005_C2010()
        {
            ((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKUPOS = !((dynamic)base.FORM.SubForm.UserData).m_rTmp.m_DRKUPOS;
        }
    }
}
