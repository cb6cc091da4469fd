/*
 * Wraps a COM search engine so its hits can be marked in a record grid. The constructor reads the
 * connect string once, and AttachTable then builds a prefixed table name and connects the COM
 * object over a pipe named in that string. CreateInstance runs both steps and shows an error when
 * attaching fails, but still returns the instance. MatchQfw searches the attached table, capped by
 * MaxHits, and marks each hit in the grid.
 */
#pragma warning disable CS0067,CS0108,CS0109,CS0162,CS0219,CS0168
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Client;
using craftsBase.Modules;
using Microsoft.VisualBasic;
using craftsReport;
using craftsMgt;
using saRecordLib;
using craftsMgt.Database;
using System.Runtime.CompilerServices;
using static craftsBase.Modules.STATICS; // alle statischen Classen, Konstanten gleich vorhanden ob Modul oder nicht
namespace dalririo.translated
{
	//  vbs implement: Implements IQfwHelper
	internal class CQfwHelper : craftsBase.Modules.CVbsClass, IQfwHelper
	{



	  //    The _MaxHits_ property must be set if large loops are planned with a default of 500 hits


	  private int m_Locked;
	  /// <summary>
	  /// Read once in the constructor. When it is empty, every AttachTable call fails.
	  /// </summary>
	  private string bsConnect;
	  /// <summary>
	  /// Reset to null at the start of every AttachTable call and set only when the option prefix
	  /// is present.
	  /// </summary>
	  private string bsTableName;
	  private dynamic oSearch;
	  public int MaxHits { get; set; } = 500;

	  public CQfwHelper(CVbsBsh bsh) : base(bsh)  {
        bsConnect = this.BSH.Main.GetTldbsConnectString();
	  }

	  ~CQfwHelper() {
	       oSearch = null;
	  }


	  public static IQfwHelper CreateInstance(CVbsBsh bsh, string cTableName) {
	       var tH = new CQfwHelper(bsh);
	       // After a failed attach the search object is null, so MatchQfw on the returned instance
	       // just returns 0.
	       if(!tH.AttachTable(cTableName)) {
	           var bsconnect = bsh.Main.GetTldbsConnectString();
	           ErrorDisplay.Show("Es konnte keine Verbindung zur Searchengine hergestellt werden.\r\n" + bsconnect, null);
	       }

	       return tH;
	  }



	  public bool AttachTable(string cTableName) {
	    bsTableName = null;

	    if(!string.IsNullOrEmpty(bsConnect)) {

	      string bsprefix = BSH.GetFs99OptString(5205);

	      if(!string.IsNullOrEmpty(bsprefix)) {

	        // For example, prefix "ab" and table "Kunden" give "AB_KUNDEN".
	        bsTableName = ((bsprefix + "_") + cTableName).ToUpperInvariant();


	        var bsTokenDict = new craftsMgt.craftsMgtTokenDictionary();
	        bsTokenDict.AddTokenString(bsConnect);
	        string bsName = bsTokenDict.Get("Name"); //incredibly important!!!! Do not remove. Without this, engine connect doesnt work.


	        oSearch = craftsMgt.craftsMgtTools.CreateCOMObject("CC67AC62-F63C-43AE-AD04-D70201902001");

	        if(oSearch != null) {

	                return oSearch.ConnectToPipe(bsName);

	        }
	      }
	    }

	    // Reached when the connect string, the option prefix or the COM object is missing; it
	    // leaves no search object behind.
	    oSearch = null;

	    return false;
	  }


	  public int MatchQfw(IsaGridRecord oGrid, string szToMatch, int nIndex, bool bAdditiv) {
	    if(oSearch == null) {
	      return 0;
	    }


	    // A call that starts while another is still running sees a count above 1. It undoes its
	    // increment and returns 0 without searching.
	    m_Locked++;
	    if(m_Locked > 1) {
	      m_Locked--;
	      return 0;
	    }

	    int nMatchCount = 0;

	    if(oSearch.Search(bsTableName, szToMatch, MaxHits))
	    {
	        nMatchCount = oSearch.GetMatchCount();
	        if(nMatchCount > 0) {
	            // Non-additive searches first call SetRecordMarked with record 0 and false.
	            // Additive searches skip this and only add marks.
	            if(!bAdditiv) {
	              oGrid.SetRecordMarked(0, false);
	            }
	            // Matches are indexed 0 to count-1, and each GetMatch result is used directly as
	            // the grid record number to mark.
	            for(int i = 0; i <= nMatchCount - 1; i += 1) {
	              int reciNr = oSearch.GetMatch(i);
	              oGrid.SetRecordMarked(reciNr, true);
	            }
	        }
	    }

	    m_Locked--;

        // This is 0 when the search call returns false, even though the grid was not touched.
        return nMatchCount;
	  }








	}
}
