/*
 * Parameters passed when saving: a source file name, a name and a Belege record in m_recAmvz.
 */
using craftsMgt.Database;

namespace craftsBase.Modules
{
    public class CVbsGaebSaveParameters
    {
		public string m_SrcFile { get; set; } = "";
		public string m_Name { get; set; } = "";
		public IBelege m_recAmvz { get; set; }
    }
}
