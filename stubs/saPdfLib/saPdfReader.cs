// Stand-in for the PDF reader of the outside library saPdfLib: lists and exports the files embedded
// in a PDF (e.g. the invoice XML of a ZUGFeRD / Factur-X PDF). The PDF is read by PdfPig.
// The licence rule of saPdfLibEnv holds: without a licence date in the future, Open refuses.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

using saPdfLib.Interfaces;

namespace saPdfLib
{
	public class saPdfReader : IsaPdfLib_Reader
	{
		private readonly saPdfLibEnv m_Env;
		private readonly List<KeyValuePair<string, byte[]>> m_Files = new List<KeyValuePair<string, byte[]>>();

		internal saPdfReader(saPdfLibEnv paramEnv)
		{
			m_Env = paramEnv;
		}

		/// <summary>
		/// Reads the embedded files of bsPdfFileName; false when there is no licence or the file is no readable PDF.
		/// </summary>
		public bool Open(string bsPdfFileName)
		{
			Close();
			if (!m_Env.IsLicensed)
			{
				Trace.WriteLine("saPdfLib.Open(" + bsPdfFileName + "): keine gültige Lizenz");
				return false;
			}
			try
			{
				using (PdfDocument doc = PdfDocument.Open(bsPdfFileName))
				{
					IReadOnlyList<EmbeddedFile> files;
					if (doc.Advanced.TryGetEmbeddedFiles(out files))
					{
						foreach (EmbeddedFile file in files)
						{
							// The file name of the specification is the one a reader shows; the name tree key stands in when it is empty
							string bsName = string.IsNullOrEmpty(file.FileSpecification) ? file.Name : Path.GetFileName(file.FileSpecification);
							m_Files.Add(new KeyValuePair<string, byte[]>(bsName, file.Bytes.ToArray()));
						}
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine("saPdfLib.Open(" + bsPdfFileName + "): " + ex.Message);
				return false;
			}
		}

		public int GetEmbeddedFilesCount()
		{
			return m_Files.Count;
		}

		/// <summary>
		/// Name of the embedded file nIndex (0-based); "" outside the list.
		/// </summary>
		public string GetEmbeddedFileName(int nIndex)
		{
			return nIndex >= 0 && nIndex < m_Files.Count ? m_Files[nIndex].Key : "";
		}

		/// <summary>
		/// Writes the embedded file named bsName (as GetEmbeddedFileName gives it) to bsTargetFile.
		/// </summary>
		public bool ExportEmbeddedFile(string bsName, string bsTargetFile)
		{
			foreach (KeyValuePair<string, byte[]> file in m_Files)
			{
				if (file.Key != bsName)
					continue;
				try
				{
					File.WriteAllBytes(bsTargetFile, file.Value);
					return true;
				}
				catch (Exception ex)
				{
					Trace.WriteLine("saPdfLib.ExportEmbeddedFile(" + bsTargetFile + "): " + ex.Message);
					return false;
				}
			}
			return false;
		}

		public void Close()
		{
			m_Files.Clear();
		}
	}
}
