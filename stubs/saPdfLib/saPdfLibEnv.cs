// Stand-in for the outside library saPdfLib, which turns a print file (.prt/.spl of the report
// printer) into a PDF or shows it as a preview, and reads the files embedded in a PDF (the XML of
// a ZUGFeRD / Factur-X invoice). No package of the package service can read those print files, so
// the converter does not convert: every call refuses (false) and says why (Trace). The reader reads
// PDFs for real (PdfPig).
// The licence stays in force: without a licence date in the future, both refuse for that first.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

using saPdfLib.Interfaces;

namespace saPdfLib
{
	public class saPdfLibEnv
	{
		private DateTime m_LicenseDate = DateTime.MinValue;

		/// <summary>
		/// Expiry date of the licence (DD.MM.YYYY); empty or unreadable = no licence.
		/// </summary>
		public void SetLicenseDate(string bsDate)
		{
			DateTime dt;
			m_LicenseDate = DateTime.TryParseExact((bsDate ?? "").Trim(), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? dt : DateTime.MinValue;
		}

		public saPdfConverter CreateConverter()
		{
			return new saPdfConverter(this);
		}

		public IsaPdfLib_Reader CreatePdfReader()
		{
			return new saPdfReader(this);
		}

		/// <summary>
		/// Preview of a print file (003); bUnlink deletes it afterwards, as after a shown preview.
		/// </summary>
		public bool ShowPreviewDialog(string bsPrtFileName, bool bModal, bool bUnlink)
		{
			bool bResult = Refuse("ShowPreviewDialog", bsPrtFileName);
			if (bUnlink && File.Exists(bsPrtFileName))
				File.Delete(bsPrtFileName);
			return bResult;
		}

		internal bool IsLicensed
		{
			get { return m_LicenseDate >= DateTime.Today; }
		}

		/// <summary>
		/// Always false, with the message of what is missing (licence, file or converter).
		/// </summary>
		internal bool Refuse(string bsFunction, string bsPrtFileName)
		{
			string bsWhy;
			if (!IsLicensed)
				bsWhy = "keine gültige Lizenz";
			else if (!File.Exists(bsPrtFileName))
				bsWhy = "Druckdatei fehlt";
			else
				bsWhy = "kein Wandler für Druckdateien vorhanden (Stand-in)";
			Trace.WriteLine("saPdfLib." + bsFunction + "(" + bsPrtFileName + "): " + bsWhy);
			return false;
		}
	}

	public class saPdfConverter : IsaPdfLib_Converter
	{
		private readonly saPdfLibEnv m_Env;
		private int m_nEmbedded = 0;

		internal saPdfConverter(saPdfLibEnv paramEnv)
		{
			m_Env = paramEnv;
		}

		/// <summary>
		/// Converts bsPrtFileName to bsPdfFileName; false = no PDF written. 007 passes bOption as false.
		/// </summary>
		public bool ConvertPrtFile(string bsPdfFileName, string bsPrtFileName, bool bOption)
		{
			if (m_nEmbedded > 0)
				Trace.WriteLine("saPdfLib.ConvertPrtFile: " + m_nEmbedded + " Anhänge nicht eingebettet");
			return m_Env.Refuse("ConvertPrtFile", bsPrtFileName);
		}

		/// <summary>
		/// PDF/A output for the next conversion (XRechnung hybrid); the conversion refuses anyway.
		/// </summary>
		public void SetPdfA(bool bPdfA, bool bOption)
		{
		}

		/// <summary>
		/// Marks a file to embed in the next conversion; a missing file is left out.
		/// </summary>
		public void AddEmbeddedFile(string bsFileName, string bsName, string bsMimeType, string bsRelationship, string bsDescription)
		{
			if (File.Exists(bsFileName))
				m_nEmbedded++;
			else
				Trace.WriteLine("saPdfLib.AddEmbeddedFile(" + bsFileName + "): Datei fehlt");
		}

		/// <summary>
		/// XMP metadata template and its parameters for the next conversion; the conversion refuses anyway.
		/// </summary>
		public void AddMetadata(string bsMetaFile, string bsParams)
		{
		}
	}
}
