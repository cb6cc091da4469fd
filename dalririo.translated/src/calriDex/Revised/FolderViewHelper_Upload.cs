/*
 * Collects the base64 text of one browser upload chunk by chunk and writes it to a file in the
 * target folder. The file is written only when the collected length equals the length announced at
 * the start. An existing name is never overwritten; a numbered name is chosen instead. Failures
 * are reported to the user through the form module, and Save returns false.
 */
using System.Linq;
using System.Text;
using craftsBase.Modules;

using craftsMgt;

namespace calriDex.Revised
{
    class FolderViewHelper_Upload
    {
        private string m_FileName;
        private string m_FolderName;
        private int m_Len;

        /// <summary>
        /// Capacity is set up front from the announced length so appending chunks does not keep
        /// regrowing the buffer.
        /// </summary>
        private StringBuilder m_sbBase64;

        public FolderViewHelper_Upload(string paramFileName, int paramLength, string paramFolder)
        {
            m_FileName = paramFileName;
            m_FolderName = paramFolder;
            m_Len = paramLength;
            m_sbBase64 = new StringBuilder(m_Len + 1);
        }

        public void AddData(string bsBase64Part)
        {
            m_sbBase64.Append(bsBase64Part);
        }

        public bool Save(CVbsFormModule fm)
        {
            // The length is compared in base64 characters, and both shorter and longer data are
            // rejected.
            if (m_sbBase64.Length == m_Len)
            {
                string bsName, bsExt;
                bsName = System.IO.Path.GetFileNameWithoutExtension(m_FileName);
                bsExt = System.IO.Path.GetExtension(m_FileName);
                if (bsExt == null)
                {
                    bsExt = "";
                }


                string bsFullName = System.IO.Path.Combine(m_FolderName, bsName + bsExt);
                string bsSaveName;
                int nIdx = 1;
                // Free name search: if "report.pdf" exists, the file is saved as "report(1).pdf",
                // then "report(2).pdf", and so on.
                while (System.IO.File.Exists(bsFullName))
                {
                    bsFullName = System.IO.Path.Combine(m_FolderName, bsName + "(" + nIdx + ")" + bsExt);
                    ++nIdx;
                }

                bsSaveName = System.IO.Path.GetFileName(bsFullName);

                craftsMgtPublicTools t = new craftsMgtPublicTools();
                if (t.SaveFileFromBase64Text(bsFullName, m_sbBase64.ToString()))
                {
                    return true;
                }
                else
                {
                    // Reports both the uploaded name and the name actually chosen, since the two
                    // can differ.
                    fm.Confirm2("", "Es ist ein Fehler beim Speichern einer Datei aufgetreten.", m_FileName + " => " + bsSaveName);
                    return false;
                }
            }
            else
            {
                fm.Confirm2("", "Die Daten der angegebenen Datei sind nicht vollständig übertragen worden.", GetInfo());
            }

            return false;

        }

        /// <summary>
        /// For example, "a.pdf 800/1200" shows 800 of 1200 announced characters received.
        /// </summary>
        public string GetInfo()
        {
            return m_FileName + " " + m_sbBase64.Length + "/" + m_Len;
        }
    }
}
