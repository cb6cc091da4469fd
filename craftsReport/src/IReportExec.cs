using System.Runtime.InteropServices;

namespace craftsReport
{
    /// <summary>
    /// COM interface of the report starter CReportExec: open the configuration, open
    /// or take over the database, run a report.
    /// </summary>
    [ComVisible(true)]
    [Guid("efa4667d-6899-4daa-9f5e-91dc5cdec269")]
    public interface IReportExec
    {
        bool openConfig(string bsConfigName, string bsUserName, string bsPassword);
        bool attachDatabase(object DbEnv);
        bool openDatabase();
        void closeDatabase();
        bool execute(string bsReportName, string bsPreCode, string bsOutputFileName);
        void enableMessages(bool bEnableMessages);
        void enableXbsFormat(bool bEnableXbs);
        void enableCrystalReports(bool bEnableCrystalReports);
    }
}
