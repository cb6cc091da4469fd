using System;
using System.IO;
using System.Reflection;

namespace craftsMgt
{
	public static partial class craftsMgtTools
	{
		#region Zahlen

		/// <summary>
		/// Compares two numbers on nDec decimals (rounded half away from zero): -1 when d1 is
		/// smaller, 0 when equal, 1 when d1 is greater. (0,004; 0; 2) gives 0.
		/// </summary>
		public static int DoubleCompare(double d1, double d2, int nDec)
		{
			double dDiff = Math.Round(d1, nDec, MidpointRounding.AwayFromZero) - Math.Round(d2, nDec, MidpointRounding.AwayFromZero);
			if (Math.Abs(dDiff) < 0.5 * Math.Pow(10, -nDec))
				return 0;
			return dDiff < 0 ? -1 : 1;
		}

		#endregion

		#region Dateien

		/// <summary>
		/// Creates the folder with any missing parent folders; true when it exists afterwards (also
		/// when it existed before). With bMeldung an error is shown.
		/// </summary>
		public static bool CreateDirEx(string bsPath, bool bMeldung)
		{
			if (string.IsNullOrEmpty(bsPath))
				return false;
			try
			{
				Directory.CreateDirectory(bsPath);
			}
			catch (Exception e)
			{
				if (bMeldung)
					Confirm2("", "Der Ordner konnte nicht angelegt werden.", bsPath + "\r\n" + e.Message);
				return false;
			}
			return Directory.Exists(bsPath);
		}


		/// <summary>
		/// Name of a file that does not exist yet, in bsPath ("" = the temporary folder of the
		/// user), with the extension bsExt (".xml"); the file itself is not created.
		/// </summary>
		public static string CreateTempFileName(string bsPath, string bsExt)
		{
			string bsFolder = string.IsNullOrEmpty(bsPath) ? Path.GetTempPath() : bsPath;
			string bsFileName;
			do
				bsFileName = Path.Combine(bsFolder, "tmp" + Guid.NewGuid().ToString("N").Substring(0, 8) + bsExt);
			while (File.Exists(bsFileName));
			return bsFileName;
		}
		#endregion

		#region COM

		/// <summary>
		/// Creates the COM object of the class id (without braces). When COM cannot create it (the
		/// class is not registered, or there is no COM, as under Mono) the public managed class with
		/// that [Guid] in a library of the folder com\ beside the program stands in
		/// (stubs/SearchEngine); null when there is none either.
		/// </summary>
		public static object CreateCOMObject(string bsClsId)
		{
			try
			{
				// Mono has no COM outside Windows: on x86-64 creating the type of the class id aborts
				// the runtime instead of throwing, so the managed stand-in is looked up at once.
				if (Environment.OSVersion.Platform != PlatformID.Win32NT)
					throw new PlatformNotSupportedException();
				Type oType = Type.GetTypeFromCLSID(new Guid(bsClsId), false);
				return oType == null ? null : Activator.CreateInstance(oType);
			}
			catch (Exception)
			{
				try
				{
					foreach (string bsDll in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "com"), "*.dll"))
					{
						Type oType = Array.Find(Assembly.LoadFrom(bsDll).GetExportedTypes(), t => t.GUID == new Guid(bsClsId));
						if (oType != null)
							return Activator.CreateInstance(oType);
					}
				}
				catch (Exception)
				{
				}
				return null;
			}
		}

		#endregion
	}
}
