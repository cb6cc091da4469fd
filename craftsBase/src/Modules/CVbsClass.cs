/*
 * Base for script helper classes: it keeps the CVbsBsh given to the constructor and returns it as
 * BSH.
 */
using craftsMgt;
using craftsMgt.Database;

namespace craftsBase.Modules
{
    public class CVbsClass : CVbsBase
    {
		protected CVbsBsh m_BSH;
		public override CVbsBsh BSH
		{
			get
			{
				return this.m_BSH;
			}
		}

		public CVbsClass(CVbsBsh param_Bsh)
		{
			this.m_BSH = param_Bsh;
		}
	}
}
