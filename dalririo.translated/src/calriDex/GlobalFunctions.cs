using System;


using saRecordLib;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;


namespace calriDex
{
  public class GlobalFunctions
  {

    /// <summary>
    /// Values are copied back into xDATA only when the dialog reports success, so a cancelled
    /// dialog leaves the record unchanged.
    /// </summary>
    static public bool InputNewTextNr(CVbsFormModule ParentForm, String Art, ILangtexte xDATA)
    {
      CVbsDialogParameters oP = new CVbsDialogParameters();
      oP.m_Art = Art;
      oP.m_Lkz = CVbsBase.KeyStr(xDATA.m_Lkz, 2);
      ParentForm.RunModalPage(62, oP);
      if (oP.m_Success)
      {
        xDATA.x_Art = oP.m_Art;
        xDATA.x_Lkz = oP.m_Lkz;
        xDATA.x_Nr = oP.m_Nr;
      }
      return oP.m_Success;
    }

    /// <summary>
    /// The country code filter is padded to 2 before being passed to dialog 66.
    /// </summary>
    static public bool InputNewRabWarGru(CVbsFormModule ParentForm, String Art, String LkzFilter, IRabWaGruppen xDATA)
    {
      CVbsDialogParameters oP = new CVbsDialogParameters();
      oP.m_Art = Art;
      oP.m_Lkz = CVbsBase.KeyStr(LkzFilter, 2);
      ParentForm.RunModalPage(66, oP);
      if (oP.m_Success)
      {
        xDATA.x_BEREICH = oP.m_Art;
        xDATA.x_LKZ = oP.m_Lkz;
        xDATA.x_IDENT = oP.m_Nr;
      }
      return oP.m_Success;
    }
  }

}

namespace calriDex.Revised
{
  using craftsBase.Modules;
  using craftsBase.Interfaces;
  using saRecordLib;

  using craftsMgt.Database;

  /// <summary>
  /// Erzeugt über Suchausdrücken Suchvorschläge und trainiert vorhandene Suchvorschläge per Usage.
  /// </summary>
  public class CSearchHintMgt : CVbsClass
  {
    private const string SearchHintTableName = "SearchHint";

    /// <summary>
    /// Ctor.
    /// </summary>
    public CSearchHintMgt( CVbsBsh bsh )
      : base( bsh )
    {

    }

    /// <summary>
    /// Der Datensatz muss bereits fertig gefüllt sein und die Getter liefern gültige Daten.
    /// Darf nicht im Bearbeitungsmodus sein.
    /// </summary>
    public void SuchVorschlagPflegen( string cData, int nWeight, bool bAllTokens )
    {
      // Without the hint table, training and lookups silently do nothing.
      if ( ! BSH.TestTable( SearchHintTableName ) )
      {
        return;
      }

      ISearchHint recHint = new CSearchHint( BSH.CreateRecord( SearchHintTableName ) );
      if ( null==recHint )
      {
        return;
      }

      recHint.CurrentKey = 0;

      char[] separators = new char[ 1 ];
      separators[ 0 ] = ' ';
      // Tabs and line breaks count as spaces; repeated spaces give empty tokens, which the length
      // check drops.
      cData = cData.Trim().Replace( '\t', ' ' ).Replace( '\r', ' ' ).Replace( '\n', ' ' );

      foreach ( string sToken in cData.Split( separators ) )
      {
        int nLen = sToken.Length;
        // Tokens need at least 3 characters, or 2 when bAllTokens is set; e.g. "ab" is stored only
        // with bAllTokens.
        if ( nLen > 2 || ( bAllTokens && nLen > 1 ) )
        {
          if ( recHint.FindFirst( CVbsBase.KeyStr( sToken, 30 ), 30 ) )
          {
            // Excluded tokens are found but never counted, so they stay excluded.
            if ( !recHint.m_Exclude )
            {
              recHint.m_UsageCount = recHint.m_UsageCount + 1;
              recHint.Update();
            }
          }
          else
          {
            // Keys are 30 characters, so longer tokens are compared by their first 30 only.
            recHint.m_Token = sToken;
            recHint.m_UsageCount = 1;
            recHint.m_Weight = nWeight;
            recHint.m_Exclude = false;
            recHint.Insert();
          }
        }
      }
    }

    /// <summary>
    /// Ermittelt zu einem Text Suchvorschläge aus der Datenbank und plaziert abgetrennte
    /// Suchbestandteile in die temp. recTmpHints.
    /// </summary>
    /// <param name="rTmpHints">in, out</param>
    /// <param name="cText">in</param>
    public void SuchVorschlaegeAusText( ISearchHint rTmpHints, string cText, bool bAlle )
    {
      if ( !BSH.TestTable( SearchHintTableName ) )
      {
        return;
      }

      ISearchHint recHint = new CSearchHint( BSH.CreateRecord( SearchHintTableName ) );
      if ( null == recHint )
      {
        return;
      }

      System.Text.StringBuilder newHint = new System.Text.StringBuilder();
      foreach ( char chr in cText )
      {
        bool bHintEnded = true;
        if ( IsSuchZeichen( chr ) )
        {
          // Suchzeichen wird zum Hint hinzugefügt
          newHint.Append( chr );
          bHintEnded = false;
        }

        // Every non-search character ends the current hint; empty hints pass through but are
        // dropped by the length check.
        if ( bHintEnded )
        {
          // nicht mehr Buchstabe / Zahl, d.h. neuer hint muss jetzt beginnen.
          // alten hint speichern:
          TestSearchHint( rTmpHints, recHint, newHint.ToString(), bAlle );
          newHint.Clear();
        }
      }

      // The last hint has no following separator, so it is stored here.
      if ( newHint.Length > 0 )
      {
        TestSearchHint( rTmpHints, recHint, newHint.ToString(), bAlle );
      }
    }

    /// <summary>
    /// Je nachdem, ob der Hint in der Datenbank vorhanden ist oder nicht,
    /// wird der temporären Liste ein Hint hinzugefügt.
    /// </summary>
    /// <param name="rTmpHints">in, out</param>
    /// <param name="recHint">in</param>
    /// <param name="cHint">in</param>
    private void TestSearchHint( ISearchHint rTmpHints, ISearchHint recHint, string cHint, bool bAlle )
    {
      // Single characters are never offered as hints.
      if ( cHint.Length > 1 )
      {
        rTmpHints.CurrentKey = 0;
				// Hints already in the temporary list are skipped, so each text yields each hint
				// once.
				if(rTmpHints.FindFirst(CVbsBase.KeyStr(cHint,30),30)) // gibt's schon? - tue nichts
				{
						// schon vorhanden, tue nichts.
				}
				else
				{
             // gibt's in den db-hints?
             recHint.CurrentKey = 0;
				     if(recHint.FindFirst(CVbsBase.KeyStr(cHint,30),30))
						 {
							 rTmpHints.CopyBufferFrom( recHint );
							 rTmpHints.m_Token = recHint.m_Token;
							 rTmpHints.m_UsageCount = recHint.m_UsageCount;
							 rTmpHints.m_Weight = recHint.m_Weight;
							 rTmpHints.m_Exclude = recHint.m_Exclude;
							 rTmpHints.Insert();
						 }
						 else if(bAlle)
						 {
							 rTmpHints.m_Token = cHint;
							 rTmpHints.m_UsageCount = 0;
							 rTmpHints.m_Weight = 0;
							 rTmpHints.m_Exclude = false;
							 rTmpHints.Insert();

						 }

				}

      }
    }

    /// <summary>
    /// Bestimmt, ob cChr ein SuchzeichenChar ist.
    /// </summary>
    private bool IsSuchZeichen( char cChr )
    {
      if ( cChr >= 'a' && cChr <= 'z' )
      {
        return true;
      }
      if ( cChr >= 'A' && cChr <= 'Z' )
      {
        return true;
      }
      if ( cChr >= '0' && cChr <= '9' )
      {
        return true;
      }
      // Besides ASCII letters and digits, umlauts, ß, '@' and ',' also count as part of a hint.
      return "ÄäÖöÜü@ß,".IndexOf(cChr) >= 0;
    }
  }

}
