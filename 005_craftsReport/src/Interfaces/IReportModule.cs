namespace craftsReport.Interfaces
{
    /// <summary>
    /// Ein geladenes Reportmodul (eine Klasse in einer Bericht-Assembly rpNNNN.dll). Der Host
    /// (CReportHost) reicht Konfiguration und Datenbank; das Modul schreibt die Ausgabedatei.
    /// </summary>
    public interface IReportModule
    {
        /// <summary>
        /// Führt den Bericht aus. bsPreCode enthält die Berichtsvariablen ("VAR X(N,10,2)" und
        /// "X=1.50", je eine Zeile). Fehler meldet das Modul durch eine Exception oder false.
        /// </summary>
        bool Run(CReportHost host, string bsPreCode, string bsOutputFileName, string bsResourceFile);
    }
}
