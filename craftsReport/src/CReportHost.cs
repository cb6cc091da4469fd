using System;

using craftsReport.Interfaces;

namespace craftsReport
{
    /// <summary>
    /// Environment of a report run: configuration, database and calling object. Execute
    /// runs a report module and keeps the error text of the last run.
    /// </summary>
    public class CReportHost
    {
        public CReportHost(craftsMgt.craftsMgtConfigData config, saRecordLib.IsaDb22Env database, object owner)
        {
            Config = config;
            Database = database;
            Owner = owner;
        }

        public craftsMgt.craftsMgtConfigData Config { get; private set; }

        public saRecordLib.IsaDb22Env Database { get; private set; }

        /// <summary>
        /// Calling object (form/window), null without a caller.
        /// </summary>
        public object Owner { get; private set; }

        public string ErrorMessage { get; private set; } = "";

        public bool Execute(IReportModule module, string bsPreCode, string bsOutputFileName, string bsResourceFile)
        {
            ErrorMessage = "";
            if (module == null)
            {
                ErrorMessage = "Es wurde kein Reportmodul übergeben.";
                return false;
            }
            // A report reads its data from the database, so it cannot run without one.
            if (Database == null)
            {
                ErrorMessage = "Für den Bericht ist keine Datenbank geöffnet.";
                return false;
            }

            try
            {
                if (!module.Run(this, bsPreCode ?? "", bsOutputFileName, bsResourceFile))
                {
                    ErrorMessage = "Der Bericht " + module.GetType().Name + " wurde nicht ausgeführt.";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = craftsMgt.craftsMgtTools.GetMessageFromException(ex);
                return false;
            }
        }
    }
}
