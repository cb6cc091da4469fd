using System;
using System.IO;

using craftsMgt;
using craftsMgt.Database;
using saRecordLib;

namespace craftsBase.Modules
{
	/// <summary>
	/// Files the scripts handle through Main: the file store (FileRef, one row per file content,
	/// found by its checksum, the content kept as a blob), temporary files of the session, the
	/// profile of the workstation and the mail dialog.
	/// </summary>
	public abstract partial class CVbsMain
	{
		/// <summary>
		/// The mail dialog (CVbsEMailDialogParameters).
		/// </summary>
		private const int FormMailSenden = 125;

		#region Temporäre Dateien

		/// <summary>
		/// Temporary folder of the session, ending with a separator.
		/// </summary>
		public string GetLocalTempPath()
		{
			string bsPath = BSH.ThreadData.SessionData.tempPath;
			if (!bsPath.EndsWith("\\") && !bsPath.EndsWith("/"))
			{
				bsPath += Path.DirectorySeparatorChar;
			}
			return bsPath;
		}

		/// <summary>
		/// A new file name in the temporary folder: session prefix, a GUID and the extension.
		/// </summary>
		public string GetLocalTempName(string bsExtension)
		{
			string bsName = GetLocalTempPath() + BSH.ThreadData.SessionData.tempPrefix + Guid.NewGuid().ToString("N");
			return RTrim(bsExtension) != "" ? bsName + "." + RTrim(bsExtension) : bsName;
		}

		/// <summary>
		/// Deletes the file if it exists.
		/// </summary>
		public void DropFile(string bsFileName)
		{
			craftsMgtTools.DeleteFile(bsFileName);
		}

		/// <summary>
		/// Profile (INI file) of this workstation in the work folder, for the settings of the forms
		/// on this computer, e.g. the view of the document form.
		/// </summary>
		public string GetLocalProfile()
		{
			return Path.Combine(CStr(GetWorkDir()), "craftsLokal@" + ComputerName + ".ini");
		}

		#endregion

		#region Dateiablage

		/// <summary>
		/// Checksum (stamp) of the file; with bStore its content goes into the file store (FileRef
		/// with a blob), and with bOnce a content that is stored already keeps its row. Empty when
		/// the file cannot be read or not be stored.
		/// </summary>
		public string GetFileRefStamp(string bsFileName, bool bStore, bool bOnce)
		{
			string bsStamp = SYSTEM.FileStamp(bsFileName);
			if (bsStamp == "" || !bStore)
			{
				return bsStamp;
			}
			IsaRecord rec = BSH.CreateRecord("FileRef");
			if (rec == null)
			{
				return "";
			}
			IFileRef recRef = new CFileRef(rec);
			recRef.CurrentKey = 0;
			if (bOnce && recRef.FindFirst(KeyStr(bsStamp, 32), 32))
			{
				return bsStamp;
			}
			int nBlobId = BSH.Blob_InsertFromFile(bsFileName);
			if (nBlobId <= 0)
			{
				return "";
			}
			recRef.SeekTo(0);
			recRef.o_FileStamp = bsStamp;
			recRef.o_BaseName = Path.GetFileNameWithoutExtension(bsFileName);
			recRef.o_Extension = Path.GetExtension(bsFileName).TrimStart('.');
			recRef.o_BlobId = nBlobId;
			recRef.Insert();
			return bsStamp;
		}

		/// <summary>
		/// Name of a temporary file with the stored content of the stamp: under its original name
		/// (bOrgName) or a new one, written out (bExport) and shown in the viewer (bShow). Empty
		/// when the stamp is unknown or the content cannot be written.
		/// </summary>
		public string GetFileRefExportName(CVbsFormModule ParentForm, string bsStamp, bool bOrgName, bool bExport, bool bShow)
		{
			IsaRecord rec = BSH.CreateRecord("FileRef");
			if (rec == null || RTrim(bsStamp) == "")
			{
				return "";
			}
			IFileRef recRef = new CFileRef(rec);
			recRef.CurrentKey = 0;
			if (!recRef.FindFirst(KeyStr(bsStamp, 32), 32))
			{
				return "";
			}
			string bsExtension = RTrim(recRef.m_Extension);
			string bsName = GetLocalTempName(bsExtension);
			if (bOrgName && RTrim(recRef.m_BaseName) != "")
			{
				bsName = GetLocalTempPath() + BSH.ThreadData.SessionData.tempPrefix + RTrim(recRef.m_BaseName)
					+ (bsExtension != "" ? "." + bsExtension : "");
			}
			if (bExport && !BSH.ThreadData.Database.Blob_SelectToFile(bsName, recRef.m_BlobId))
			{
				return "";
			}
			if (bShow)
			{
				BSH.OpenExternalDocument(ParentForm, bsName);
			}
			return bsName;
		}

		#endregion

		#region Mail

		/// <summary>
		/// The mail dialog with the mail profile, the receiver (the address bsKdNr when given), the
		/// attachment and the document it concerns. True when the mail was sent.
		/// </summary>
		public bool SendMailWithProfile(CVbsFormModule ParentForm, string bsProfile, string bsSendTo, string bsAttachment, string bsKdNr, IsaRecord oDoc)
		{
			CVbsEMailDialogParameters Params = new CVbsEMailDialogParameters();
			Params.m_Profile = bsProfile;
			Params.m_SendTo = bsSendTo;
			Params.m_Attachment = bsAttachment;
			Params.m_recDoc = oDoc;
			if (RTrim(bsKdNr) != "")
			{
				IAdressen recAdr = Create_Adressen();
				recAdr.CurrentKey = 0;
				if (recAdr.FindFirst(KeyStr(bsKdNr, 15), 15))
				{
					Params.m_recDest = recAdr;
				}
			}
			BSH.RunModalPage(ParentForm, FormMailSenden, Params);
			return Params.m_Success;
		}

		#endregion
	}
}
