using System;
using System.IO;
using System.Reflection;

using craftsReport.Interfaces;

namespace craftsReport
{
    /// <summary>
    /// Findet Berichtsdateien und lädt Reportmodule. Ein Reportmodul ist eine Assembly
    /// &lt;Bericht&gt;.dll mit einer öffentlichen Klasse, die IReportModule implementiert.
    /// </summary>
    public static class CReportLoader
    {
        /// <summary>
        /// Ordner der Berichte: "reports" im Mandantenordner (über dem Arbeitsordner der
        /// Konfiguration), wenn es ihn gibt, sonst "reports" neben dem Programm.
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
        /// Sucht &lt;Bericht&gt;.dll, mit bXbs auch .xbs, mit bCrystal auch .rpt; "" wenn keine
        /// Datei da ist.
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
        /// Ressourcen (Texte, Bilder) eines Berichts liegen in &lt;Bericht&gt;.res daneben; "" ohne Datei.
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
        /// Lädt das Reportmodul aus der Datei; null, wenn das nicht geht. XBS-Skripte brauchen den
        /// Skript-Interpreter des Herstellers, der nicht vorliegt: sie werden nicht geladen.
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
