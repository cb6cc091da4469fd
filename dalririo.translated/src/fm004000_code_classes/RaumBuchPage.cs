/*
 * Page logic for module fm004000 that builds filter keys for two subform grids and prepares new
 * IBelMassRef records. Both filters start from the module's oBTree.mBelegKey and add fields of the
 * row currently shown in grid 2001 or 2002. InsertMasskette fills a new record from the room row
 * selected in grid 2001 and gives it the next reference key for the current document. It refuses
 * when no room row is selected or that key already exists.
 */
using craftsBase.Modules;
using saPdfLib;
using saRecordLib;
using System.Collections.Concurrent;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.Serialization;
using dalririo.translated;
using System.Windows.Forms.Design;

namespace dalririo.translated.fm004000_code_classes
{
	public class RaumBuchPage : CVbsClass
	{
		
		private fm004000_code __m_DalriRio;
		
		public RaumBuchPage(fm004000_code x_Module)
			: base(x_Module.BSH)
		{
			__m_DalriRio = x_Module;
			Class_Initialize();
		}
		
		~RaumBuchPage()
		{
			Class_Terminate();
			__m_DalriRio = null;
		}
		private void Class_Initialize()
		{
		}
		
		private void Class_Terminate()
		{
		}
		
		public void OnUpdate()
		{
		}
		
		public bool IsGlobalPage()
		{
			return true;
		}
		
		public string MassKettenFilter()
		{
			craftsMgt.Database.IBelRaum r_BelRaum_A = new craftsMgt.Database.CBelRaum((saRecordLib.IsaRecord) __m_DalriRio.GetSubFormGrid(2001));
			// The filter key is the document key plus m_RaumNr and m_Bauteil of the current grid
			// 2001 row, each padded to 6.
			return (__m_DalriRio.oBTree.mBelegKey + KeyStr( r_BelRaum_A.m_RaumNr, 6) + KeyStr(  r_BelRaum_A.m_Bauteil, 6));
		}
		
		public string MassReferenzFilter()
		{
			craftsMgt.Database.IBelMassRef r_MassRefRec_A = new craftsMgt.Database.CBelMassRef((saRecordLib.IsaRecord) __m_DalriRio.GetSubFormGrid(2002));
			// The filter key is the document key plus the current grid 2002 row's m_AmRefKey
			// padded to 6.
			return (__m_DalriRio.oBTree.mBelegKey + KeyStr( r_MassRefRec_A.m_AmRefKey, 6));
		}
		
		public bool InsertMasskette(object mRec)
		{
			return private_InsertMasskette((mRec != null) ? new craftsMgt.Database.CBelMassRef(((saRecordLib.IsaRecord) mRec).innerRecord) : null);
		}
		
		private bool private_InsertMasskette(craftsMgt.Database.IBelMassRef mRec)
		{
			craftsMgt.Database.IBelRaum r_BelRaum;
			craftsMgt.Database.IBelMassRef r_MassRefRec;
			string cKey;
			cKey = "";
			r_BelRaum = new craftsMgt.Database.CBelRaum((saRecordLib.IsaRecord) __m_DalriRio.GetSubFormGrid(2001));
			// The searches run on a separate instance from CreateNewInstance; only field values
			// are assigned to mRec.
			r_MassRefRec = mRec.CreateNewInstance();
			// A Recno of 0 or less means no room row is current, so nothing is filled.
			if (((saRecordLib.IsaRecord) r_BelRaum).Recno <= 0)
			{
				return false;
			}
			// FindLast over the first 18 key characters finds the highest entry for this document.
			// Its m_AmRefKey goes through oBTree.IncRefKey and is padded to 6. A document with no
			// entries starts at 000001.
			if (((saRecordLib.IsaRecord) r_MassRefRec).FindLast(__m_DalriRio.oBTree.mBelegKey, 18))
			{
				cKey = KeyStr( __m_DalriRio.oBTree.IncRefKey(  r_MassRefRec.m_AmRefKey), 6);
			}
			else
			{
				cKey = "000001";
			}
			// If the document key plus the new 6-character reference key (24 characters) already
			// exists, the insert is refused.
			if (((saRecordLib.IsaRecord) r_MassRefRec).FindFirst(__m_DalriRio.oBTree.mBelegKey + cKey, 24))
			{
				return false;
			}
			// Copies the room row's key fields and the new reference key into mRec, and resets
			// x_AmNr, x_Blatt, x_Spalte and x_Wert.
			mRec.x_PrjNr = r_BelRaum.m_PrjNr;
			mRec.x_BelArt = r_BelRaum.m_BelArt;
			mRec.x_BelNr = r_BelRaum.m_BelNr;
			mRec.x_RaumNr = r_BelRaum.m_RaumNr;
			mRec.x_Bauteil = r_BelRaum.m_Bauteil;
			mRec.x_AmRefKey = cKey;
			mRec.x_AmNr = 0;
			mRec.x_Blatt = "";
			mRec.x_Spalte = "";
			mRec.x_Wert = 0.0;
			return true;
		}
	}
}
