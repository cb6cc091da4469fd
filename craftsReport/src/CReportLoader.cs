using System;
using System.IO;
using System.Reflection;

using craftsReport.Interfaces;

namespace craftsReport
{
    /// <summary>
    /// Finds report files and loads report modules. A report module is an assembly
    /// &lt;report&gt;.dll with a public class that implements IReportModule.
    /// </summary>
    public static class CReportLoader
    {
        /// <summary>
        /// Folder of the reports: "reports" in the company folder (above the work folder of the
        /// configuration) if there is one, else "reports" beside the program.
        /// </summary>
        public static string CalcPathFromConfig(craftsMgt.craftsMgtConfigData config)
        {
            if (config != null && !string.IsNullOrEmpty(config.workDir))
            {
                string bsPath = Path.GetFullPath(Path.Combine(config.workDir, "..", "reports"));
                if (Directory.Exists(bsPath))
                {
                    return bsPath;
                }
            }
            return Path.Combine(craftsMgt.craftsMgtTools.GetMainModulePath(), "reports");
        }

        /// <summary>
        /// Looks for &lt;report&gt;.dll, with bXbs also .xbs, with bCrystal also .rpt; "" when no
        /// file is there.
        /// </summary>
        public static string FindReportFile(string bsReportName, string bsInstallDir, bool bCrystal, bool bXbs)
        {
            if (string.IsNullOrEmpty(bsReportName) || string.IsNullOrEmpty(bsInstallDir))
            {
                return "";
            }
            foreach (string bsExt in new string[] { ".dll", bXbs ? ".xbs" : null, bCrystal ? ".rpt" : null })
            {
                if (bsExt != null && File.Exists(Path.Combine(bsInstallDir, bsReportName + bsExt)))
                {
                    return Path.Combine(bsInstallDir, bsReportName + bsExt);
                }
            }
            return "";
        }

        /// <summary>
        /// Resources (texts, images) of a report lie in &lt;report&gt;.res beside it; "" without a file.
        /// </summary>
        public static string FindResourceFile(string bsReportName, string bsInstallDir)
        {
            if (string.IsNullOrEmpty(bsReportName) || string.IsNullOrEmpty(bsInstallDir))
            {
                return "";
            }
            string bsPath = Path.Combine(bsInstallDir, bsReportName + ".res");
            return File.Exists(bsPath) ? bsPath : "";
        }

        /// <summary>
        /// Loads the report module from the file; null when that fails. XBS scripts need the
        /// maker's script interpreter, which is not available: they are not loaded.
        /// </summary>
        public static IReportModule LoadReportFromFile(string bsReportName, string bsPath, bool bEnableMessages)
        {
            string bsError;
            try
            {
                if (Path.GetExtension(bsPath).ToLowerInvariant() != ".dll")
                {
                    bsError = "Das Format der Datei " + bsPath + " kann nicht geladen werden.";
                }
                else
                {
                    foreach (Type type in Assembly.LoadFrom(bsPath).GetExportedTypes())
                    {
                        if (typeof(IReportModule).IsAssignableFrom(type) && !type.IsAbstract
                            && type.GetConstructor(Type.EmptyTypes) != null)
                        {
                            return (IReportModule)Activator.CreateInstance(type);
                        }
                    }
                    bsError = "Die Datei " + bsPath + " enthält kein Reportmodul.";
                }
            }
            catch (Exception ex)
            {
                bsError = craftsMgt.craftsMgtTools.GetMessageFromException(ex);
            }

            if (bEnableMessages)
            {
                craftsMgt.craftsMgtTools.Confirm2("", bsError, "LoadReportFromFile " + bsReportName);
            }
            return null;
        }
    }
}
