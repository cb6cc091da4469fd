/*
 * Builds SQL literal fragments and runs statements through a craftsMgt factory, using the
 * connection string from the inherited BSH's session data. ExecuteTransaction wraps a statement
 * and checks for a success row. ExecuteToTempTable opens a temp table from a structure file and
 * copies each result row into it by matching field names.
 */
using System;

using craftsMgt;

using saRecordLib;

namespace craftsBase.Modules
{
  public class SqlHelper : CVbsClass
  {
    public SqlHelper( CVbsBsh param_Bsh ) : base( param_Bsh )
    {
    }


    #region Values

    public string SqlDateValue( string bsDatum )
    {
      string bsDate = BSH.DateStr( bsDatum );

      // Takes four characters at position 7, then two at 4 and two at 1 of the DateStr result, and
      // joins them year-first with dashes. CONVERT style 120 reads that text in the yyyy-mm-dd
      // form.
      bsDate =   "'" + CVbsBase.SubStr( bsDate, 7, 4 )
               + "-" + CVbsBase.SubStr( bsDate, 4, 2 )
               + "-" + CVbsBase.SubStr( bsDate, 1, 2 ) + "'";

      return "convert(datetime," + bsDate + ",120)";
    }

    public string SqlDateParam( string bsDatum )
    {
      string bsDate = BSH.DateStr( bsDatum );

      // Same three parts as SqlDateValue, but with no separators and no CONVERT around them.
      return "'" + CVbsBase.SubStr( bsDate, 7, 4 ) + CVbsBase.SubStr( bsDate, 4, 2 ) + CVbsBase.SubStr( bsDate, 1, 2 ) + "'";
    }

    public string SqlStringValue( string bsString )
    {
      // Single quotes are doubled inside the literal, so it's becomes 'it''s'.
      return "'" + CVbsBase.Replace( bsString, "'", "''" ) + "'";
    }

    #endregion


    #region Execution

    /// <summary>
    /// The stock procedures of the SQL stand-in run the stock rule of the scripts on this host.
    /// </summary>
    public IcraftsMgtSQLResult ExecuteStatement( string bsStatement )
    {
      IcraftsMgtObjectFactory factory = new craftsMgtObjectFactory();

      // The static host is set only for the duration of the call. The finally clears it after both
      // a return and an exception.
      craftsMgt.CsvObjects.CLagerProcedures.Host = BSH;
      try {
        return factory.createSQLRequest( BSH.ThreadData.SessionData.sqlConnectString ).Execute( bsStatement, craftsMgtTools.GUI_enabled );
      }
      finally {
        craftsMgt.CsvObjects.CLagerProcedures.Host = null;
      }
    }

    public bool ExecuteTransaction( string bsStatement )
    {
      string bsNewLine = CVbsBase.CHR( 13 ) + CVbsBase.CHR( 10 );

      // The trailing SELECT returns a row only when execution gets that far, and that row is what
      // the caller tests.
      string bsTransaction =   "BEGIN TRANSACTION"     + bsNewLine
                             + bsStatement             + bsNewLine
                             + "SELECT 1 AS success"   + bsNewLine
                             + "COMMIT TRANSACTION"    + bsNewLine;

      IcraftsMgtSQLResult result = ExecuteStatement( bsTransaction );

      if( SYSTEM.IsEmpty( result ) ) {
        return false;
      }
      // A null result or zero rows both count as failure.
      if( result.getRecordCount() < 1 ) {
        return false;
      }

      IcraftsMgtSQLResultLine line = result.getRecord( 0 );
      return SYSTEM.CastLong( line.Get( "success" ) ) == 1;
    }

    public bool ExecuteToTempTable( string bsTableName, string bsStructureName, string bsStatement )
    {
      // Closes any table already open under the alias, so the name can be reused.
      if( BSH.TestTable( bsTableName ) ) {
        BSH.CloseTable( bsTableName );
      }

      // The structure file is looked up under the Fox path, and the opened table is renamed to the
      // requested alias.
      BSH.ChangeTableAlias( BSH.OpenTempTable( BSH.Main.GetFoxPath() + bsStructureName ), bsTableName );

      if( !BSH.TestTable( bsTableName ) ) {
        string bsMsg = "Die Tabelle " + bsTableName + " kann nicht aus " + bsStructureName + " erstellt werden.";
        craftsBase.Client.ErrorDisplay.Show( "Fehler bei ExecuteToTempTable:\r\n\r\n" + bsMsg );
        return false;
      }

      IsaRecord record = BSH.CreateRecord( bsTableName );

      IcraftsMgtSQLResult result = ExecuteStatement( bsStatement );
      // On failure, the temp table stays open under the new alias.
      if( SYSTEM.IsEmpty( result ) ) {
        craftsBase.Client.ErrorDisplay.Show( "Das SqL-Statement konnte nicht ausgeführt werden.\r\n\r\n" + bsStatement );
        return false;
      }

      int recordCount = result.getRecordCount();
      for( int recordIndex = 0; recordIndex < recordCount; recordIndex++ ) {
        IcraftsMgtSQLResultLine line = result.getRecord( recordIndex );

        int fieldCount = line.GetFieldCount();
        for( int fieldIndex = 0; fieldIndex < fieldCount; fieldIndex++ ) {
          int targetIndex = record.FieldIndex( line.GetFieldName( fieldIndex ) );

          // Result columns whose name yields a field index of 0 or less are not copied.
          if( targetIndex > 0 ) {
            object value = line.GetI( fieldIndex );
            record.SetI( targetIndex, ref value );
          }
        }

        // Inserts one row per result line. An empty result leaves the table empty and still
        // returns true.
        record.Insert();
      }

      return true;
    }

    #endregion
  }
}
