/*
 * Script class bound to a CVbsBsh. Search_Formel returns null and Replace_Parameter returns an
 * empty string for any input, so callers must handle both results.
 */
using craftsMgt;
using craftsBase.Modules;

using craftsMgt.Database;

namespace calriDex.Revised
{
    public class CFormelMgt : CVbsClass
    {
        public CFormelMgt(CVbsBsh bsh) : base(bsh)
        {
        }

        public IFormeln Search_Formel()
        {
            return null;
        }
        public string Replace_Parameter(IFormeln rFormel)
        {
            return "";
        }
    }
}
