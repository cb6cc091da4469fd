/*
 * Connects controls C2011 to C2014 of page 1005 with flags on the shared record Pg1005.m_rTmp:
 * Source methods return a flag boxed as object, and OnClick methods invert that flag, so the next
 * Source call reflects the click.
 */
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm000023_code : CVbsFormModule, dalririo.translated.Ifm000023_code
    {
        public object Source_Page1005_C2011()
        {
            return this.Pg1005.m_rTmp.m_DRKUPOSPR;
        }

        public void OnClick_Page1005_C2011()
        {
            // Negation flips the stored bool, so two clicks restore the original value.
            this.Pg1005.m_rTmp.m_DRKUPOSPR = !this.Pg1005.m_rTmp.m_DRKUPOSPR;
        }

        public object Source_Page1005_C2012()
        {
            return this.Pg1005.m_rTmp.m_DRKZUBEHOE;
        }

        public void OnClick_Page1005_C2012()
        {
            this.Pg1005.m_rTmp.m_DRKZUBEHOE = !this.Pg1005.m_rTmp.m_DRKZUBEHOE;
        }

        public object Source_Page1005_C2013()
        {
            return this.Pg1005.m_rTmp.m_DRKVORTEXT;
        }

        public void OnClick_Page1005_C2013()
      {
          this.Pg1005.m_rTmp.m_DRKVORTEXT = !this.Pg1005.m_rTmp.m_DRKVORTEXT;
      }

        public object Source_Page1005_C2014()
        {
            return this.Pg1005.m_rTmp.m_DRKNACTEXT;
        }
    }
}
