using System;
using System.IO;

using craftsMgt.Database;

namespace craftsBase.Modules
{
	/// <summary>
	/// Exchange of documents with other programs (GAEB files): the protocol of a run and the GAEB
	/// file dialog.
	/// </summary>
	public abstract partial class CVbsMain
	{
		/// <summary>
		/// GAEB file dialog: import, or with CVbsGaebSaveParameters save/copy an exported file.
		/// </summary>
		private const int FormGaebDatei = 231;

		/// <summary>
		/// Begins the protocol of an exchange run anew (Protokoll.txt in the work folder): the
		/// title and the time of the start.
		/// </summary>
		public void ProtokollNew(string bsTitle)
		{
			File.WriteAllText(Path.Combine(CStr(GetWorkDir()), "Protokoll.txt"), bsTitle + " " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "\r\n");
		}

		/// <summary>
		/// Shows the GAEB file dialog on a freshly exported file: the user saves or copies it under
		/// the name of the document and mails it with the document's profile.
		/// </summary>
		public void Run_FM000231(CVbsFormModule ParentForm, string bsSrcFile, string bsName, IBelege recAmvz)
		{
			CVbsGaebSaveParameters Params = new CVbsGaebSaveParameters();
			Params.m_SrcFile = bsSrcFile;
			Params.m_Name = bsName;
			Params.m_recAmvz = recAmvz;
			BSH.RunModalPage(ParentForm, FormGaebDatei, Params);
		}
	}
}
