/*
 * Collects the options for copying content from a source Beleg, mostly flags that default to on
 * for positions, Aufmasse, texts and quantities. SetSourceKey fixes the 18-character source key.
 * It gathers the record numbers of that Beleg's Aufmass and Bauabschnitt rows into two lists,
 * unless option 5344 is set.
 */
using System;
using System.Linq;

using craftsBase.Client;
using saRecordLib;

using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;

namespace craftsBase.Modules
{
    public class CVbsBelegVAStruct : CVbsClass
    {
		public int m_ReturnType
		{
			get;
			set;
		}

		public bool m_bMarkedOnly
		{
			get;
			set;
		}

		public int m_nMengeWoher
		{
			get;
			set;
		}

		public bool m_bVerdichten
		{
			get;
			set;
		}

		public bool m_bNotNull
		{
			get;
			set;
		}

		public bool m_bEkPreis
		{
			get;
			set;
		}

		public bool m_bNotLohn
		{
			get;
			set;
		}

		public bool m_bMatchLkz
		{
			get;
			set;
		}

		public bool m_bNotZube
		{
			get;
			set;
		}

		public bool m_bVorStandard
		{
			get;
			set;
		}

		public bool m_bNachStandard
		{
			get;
			set;
		}

		public bool m_bCloseAllways
		{
			get;
			set;
		}

		public IsaLongList m_oAMList
		{
			get;
			set;
		}

		public IsaLongList m_oBAList
		{
			get;
			set;
		}

		public bool m_bPositionen
		{
			get;
			set;
		} = true;

		public bool m_bAufmasse
		{
			get;
			set;
		} = true;

		public bool m_bVortext
		{
			get;
			set;
		} = true;

		public bool m_bNachtext
		{
			get;
			set;
		} = true;

		public bool m_bMengen
		{
			get;
			set;
		} = true;

		public bool m_bRestBerechnen
		{
			get;
			set;
		} = true;

		public string m_cSourceKey
		{
			get;
			set;
		} = "";


		public CVbsBelegVAStruct(CVbsBsh param_Bsh)
			: base(param_Bsh)
		{
			// m_bCloseAllways starts from option 5066, and any nonzero value turns it on.
			m_bCloseAllways = BSH.GetFs99OptLong(5066) != 0;
		}


		public void SetSourceKey(string cKey)
		{
			// The key is 8 characters of project number, 2 of Beleg type and 8 of Beleg number,
			// the same concatenation the two loops below compare against.
			this.m_cSourceKey = KeyStr(cKey, 8 + 2 + 8);
			// Both lists are replaced on every call, so when option 5344 is nonzero they stay
			// empty.
			this.m_oAMList = new craftsMgtLongList();
			this.m_oBAList = new craftsMgtLongList();
			if (Convert.ToInt32(BSH.GetFs99OptLong(5344)) == 0)
			{
				IBelAufmasse rec = this.Create_BelAufmasse();
				rec.FindFirst(this.m_cSourceKey, 8 + 2 + 8);
				// Rows are appended while Recno is positive and the row's padded key equals
				// m_cSourceKey, so the loop ends at the first row that belongs to another Beleg.
				while (rec.Recno > 0 && KeyStr(rec.m_PrjNr, 8) + KeyStr(rec.m_BelArt, 2) + KeyStr(rec.m_BelNr, 8) == this.m_cSourceKey)
				{
					this.m_oAMList.Append(rec.Recno);
					rec.GoNext();
				}
				IBelBauabschnitte rec2 = this.Create_BelBauabschnitte();
				rec2.FindFirst(this.m_cSourceKey, 8 + 2 + 8);
				while (rec2.Recno > 0 && KeyStr(rec2.m_PrjNr, 8) + KeyStr(rec2.m_BelArt, 2) + KeyStr(rec2.m_BelNr, 8) == this.m_cSourceKey)
				{
					this.m_oBAList.Append(rec2.Recno);
					rec2.GoNext();
				}
			}
		}
	}

}
