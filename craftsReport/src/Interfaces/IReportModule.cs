namespace craftsReport.Interfaces
{
    /// <summary>
    /// A loaded report module (a class in a report assembly rpNNNN.dll). The host
    /// (CReportHost) hands over configuration and database; the module writes the output file.
    /// </summary>
    public interface IReportModule
    {
        /// <summary>
        /// Runs the report. bsPreCode holds the report variables ("VAR X(N,10,2)" and
        /// "X=1.50", one per line). The module reports errors by an exception or false.
        /// </summary>
        bool Run(CReportHost host, string bsPreCode, string bsOutputFileName, string bsResourceFile);
    }
}
