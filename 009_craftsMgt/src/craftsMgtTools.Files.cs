using System;
using System.IO;

namespace craftsMgt
{
	public static partial class craftsMgtTools
	{
		#region Zahlen

		/// <summary>
		/// Vergleicht zwei Zahlen auf nDec Nachkommastellen (kaufmännisch gerundet): -1, wenn d1
		/// kleiner ist, 0 bei Gleichheit, 1, wenn d1 größer ist. (0,004; 0; 2) gibt 0.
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
		/// Legt den Ordner samt fehlender Oberordner an; true, wenn er danach da ist (auch wenn es
		/// ihn schon gab). Mit bMeldung wird ein Fehler angezeigt.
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

		#endregion

		#region COM

		/// <summary>
		/// Legt das COM-Objekt zur Klassen-ID (ohne Klammern) an; null, wenn die Klasse auf diesem
		/// Rechner nicht registriert ist oder es kein COM gibt.
		/// </summary>
		public static object CreateCOMObject(string bsClsId)
		{
			try
			{
				Type oType = Type.GetTypeFromCLSID(new Guid(bsClsId), false);
				return oType == null ? null : Activator.CreateInstance(oType);
			}
			catch (Exception)
			{
				return null;
			}
		}

		#endregion
	}
}
