/*
 * Holds the inputs for creating a Beleg: project, customer and supplier numbers, allowed and
 * default types, the earlier key fields and an optional CVbsBelegVAStruct of copy options.
 * SeekReturnBeleg fills m_Beleg with a positioned CBelege record.
 */
using craftsBase.Client;
using saRecordLib;

using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;

namespace craftsBase.Modules
{
    public class CVbsBelegCreateStruct : CVbsClass
    {
		public object m_Beleg
		{
			get;
			set;
		}

		public CVbsBelegVAStruct m_ExtData
		{
			get;
			set;
		}

		public string m_PrjNr
		{
			get;
			set;
		} = "";


		public string m_KdNr
		{
			get;
			set;
		} = "";


		public string m_Arten
		{
			get;
			set;
		} = "";


		public int m_DefArt
		{
			get;
			set;
		} = 1;


		public bool m_bFixArt
		{
			get;
			set;
		}

		public string m_LiefNr
		{
			get;
			set;
		} = "";

		public string m_Lkz
		{
			get;
			set;
		} = "";

		public string m_oldPrj
		{
			get;
			set;
		} = "";

		public string m_oldArt
		{
			get;
			set;
		} = "";

		public string m_oldNr
		{
			get;
			set;
		} = "";

		public string m_oldKtr
		{
			get;
			set;
		} = "";


		public CVbsBelegCreateStruct(CVbsBsh param_Bsh)
			: base(param_Bsh)
		{
		}


		/// <summary>
		/// Creates a fresh CBelege record through Create_Belege, moves it to record number pRecno
		/// and stores it in m_Beleg, replacing any earlier value.
		/// </summary>
		public void SeekReturnBeleg(int pRecno)
		{
			CBelege rec = Create_Belege();
		    rec.SeekTo(pRecno);
		    this.m_Beleg = rec;
		}
    }
}
