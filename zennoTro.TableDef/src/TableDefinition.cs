/*
 * Reads a line-based table definition file into field and key descriptions, then renders them as
 * text: SQL Server scripts for a table, view, procedures and key objects, a C# COM wrapper, an
 * xBase-style field and key listing, and a packed C++ record class. It also reads and writes
 * single fields inside a fixed-width byte record whose layout follows the parsed fields. The
 * constructor must run first, because every generator reads Alias, Fields, Keys and RecordLength,
 * and only the constructor and its helpers AddField and AddKey fill them. Field offsets follow the
 * order in which fields appear in the file. The generators walk Fields and Keys in their
 * enumeration order, so SQL column lists, C# field indices and C++ member order all follow that
 * one sequence.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace zennoTro.TableDef
{
  /// <summary>
  /// Holds one parsed definition. The generator methods only read its state and return strings. The
  /// Get/Set field methods work on byte arrays supplied by the caller, each RecordLength bytes
  /// long, so one instance can serve many records.
  /// </summary>
  public class TableDefinition
  {
    /// <summary>
    /// Abbreviation for the table. It can be up to 4 characters long
    /// </summary>
    public string Alias { get; set; }

    /// <summary>
    /// Length of one record
    /// </summary>
    public int RecordLength { get; private set; }

    /// <summary>
    /// Using keytab.dbf as stored indexes
    /// </summary>
    public bool UseKeyTab { get; set; }

    /// <summary>
    /// List of fields
    /// </summary>
    public TableDefinition_Field_Dict Fields { get; private set; }

    /// <summary>
    /// List of Keys
    /// </summary>
    public TableDefinition_Key_Dict Keys { get; private set; }

    /// <summary>
    /// Parses the definition file line by line. The text before the first '=' selects the action,
    /// and unknown keywords are skipped without error. FIELD and the KEY variants create entries,
    /// while PROMPT, SQLKEYDEF, SQLKEYHINT and SQLONLY modify the most recently created field or
    /// key.
    /// </summary>
    public TableDefinition(string bsFileName)
    {
      Fields = new TableDefinition_Field_Dict();
      Keys = new TableDefinition_Key_Dict();
      RecordLength = 0;

      // Names of the last field and key created, so that the following attribute lines know their
      // target. While either is still null, attribute lines for it are ignored, for example a
      // PROMPT line placed before any FIELD line.
      string bsLastField = null;
      string bsLastKey = null;

      // Normalising CRLF to LF before splitting keeps a trailing '\r' out of the values on
      // Windows-formatted files.
      string[] lines = File.ReadAllText(bsFileName, Encoding.UTF8).Replace("\r\n", "\n").Split('\n');
      foreach (string bsLine in lines)
      {
        // Split('=') cuts at every '=', so arTeile[1] holds only the text between the first and
        // second '='.
        string[] arTeile = bsLine.Split('=');
        // Lines without any '=' and lines starting with ';' are skipped. The length test runs
        // first, so an empty line never reaches bsLine[0].
        if ((arTeile.Length < 2) || (bsLine[0] == ';'))
          continue;

        // The keyword is matched without regard to case but is not trimmed, so it must start at
        // column 0 with no blanks before the '='.
        switch (arTeile[0].ToUpperInvariant())
        {
          case "ALIAS":
            // Takes only the text up to a second '=', with trailing blanks removed.
            Alias = arTeile[1].TrimEnd();
            break;
          case "USEKEYTAB":
            // Only the exact value "1" turns this on; "true" or "2" leave it false.
            UseKeyTab = arTeile[1].TrimEnd() == "1";
            break;
          case "FIELD":
            // Substring(6) skips "FIELD=" and keeps everything after it, including further '='
            // characters that arTeile[1] would cut off. The same pattern uses offset 4 after
            // "KEY=", 5 after "PKEY=" and "SKEY=", and 7 after "SQLKEY=".
            bsLastField = AddField(bsLine.Substring(6).TrimEnd()).FieldName;
            break;
          case "PROMPT":
            if (!string.IsNullOrEmpty(bsLastField))
              Fields[bsLastField].FieldPrompt = arTeile[1];
            break;
          case "KEY":
            // KEY and SKEY pass identical arguments, so both create non-unique keys; only PKEY
            // passes true for uniqueness.
            bsLastKey = AddKey(bsLine.Substring(4), false, false).KeyName;
            break;
          case "PKEY":
            bsLastKey = AddKey(bsLine.Substring(5), false, true).KeyName;
            break;
          case "SKEY":
            bsLastKey = AddKey(bsLine.Substring(5), false, false).KeyName;
            break;
          case "SQLKEY":
            bsLastKey = AddKey(bsLine.Substring(7), true, false).KeyName;
            break;
          case "SQLKEYDEF":
            if (!string.IsNullOrEmpty(bsLastKey))
            {
              // An empty SQLKEYDEF value also clears the key's hint, so an empty definition never
              // keeps a hint set earlier.
              Keys[bsLastKey].SqlKeyFields = arTeile[1];
              if (string.IsNullOrEmpty(Keys[bsLastKey].SqlKeyFields))
                Keys[bsLastKey].SqlKeyHint = "";
            }
            break;
          case "SQLKEYHINT":
            if (!string.IsNullOrEmpty(bsLastKey))
              Keys[bsLastKey].SqlKeyHint = bsLine.Substring(11);
            break;
          case "SQLONLY":
            if (!string.IsNullOrEmpty(bsLastKey))
              Keys[bsLastKey].SqlOnly = arTeile[1].TrimEnd() == "1";
            break;
        }
      }
    }

    /// <summary>
    /// Places a new field directly after the previous one. The offset is taken from RecordLength
    /// before it grows, so the order of the next two steps matters. Example: a 10-byte field
    /// followed by an 8-byte field gives offsets 0 and 10 and a RecordLength of 18.
    /// </summary>
    TableDefinition_Field AddField(string bsDescription)
    {
      TableDefinition_Field Fld = new TableDefinition_Field(bsDescription);
      Fields.Add(Fld.FieldName, Fld);
      Fld.Offset = RecordLength;
      RecordLength += Fld.FieldLen;
      return Fld;
    }

    /// <summary>
    /// Builds a key from its description text and the Fields collection, then registers it under
    /// the key's own name. The key's field list is derived from the field definitions held in
    /// Fields.
    /// </summary>
    TableDefinition_Key AddKey(string bsDescription, bool bIsSqlAllways, bool bIsUnique)
    {
      TableDefinition_Key Key = new TableDefinition_Key(bsDescription, bIsUnique, Fields);
      Keys.Add(Key.KeyName, Key);
      return Key;
    }

    /// <summary>
    /// Builds a rerunnable script for ut_&lt;Alias&gt;. It creates the table only if no table or
    /// view of that name exists, drops the old trigger and key objects, adds missing columns,
    /// widens short text columns, and then rebuilds the view. Each batch ends with GO, which is a
    /// batch separator for SQL Server tools and not a T-SQL statement.
    /// </summary>
    public string sqlCode4Table()
    {
      StringBuilder sb = new StringBuilder();

      // create new table
      sb.AppendFormat(
          "IF 0 = (SELECT count(*) from [sysobjects] where ([xtype] = 'U' or [xtype] = 'V') and [name] = 'ut_{0}')\r\n"
        + "BEGIN\r\n"
        + "CREATE TABLE [dbo].[ut_{0}]\r\n"
        + "(\r\n"
        + "  [RecId]  integer NOT NULL\r\n",
        Alias);
      // Each field follows the RecId column, which is why every field line begins with " ,".
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
        sb.AppendLine(" ," + "[" + Fld.Value.FieldName + "] " + Fld.Value.sqlFieldType + " DEFAULT " + Fld.Value.sqlFieldDefault);
      sb.AppendFormat(
          "  CONSTRAINT [Pk_{0}]  PRIMARY KEY NONCLUSTERED ( [RecId] )\r\n"
        + ")\r\n"
        + "END\r\n"
        + "GO\r\n",
        Alias);

      // erzugende Trigger und die trigernde Tabelle löschen
      sb.AppendLine("\r\n-- drop obsolete triggers and the triggered table with keyvalues");
      // Each DROP is guarded by an existence check, so the script also runs against a database
      // where these objects were never created.
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'TR'   and [name] = 'tr_{0}_KeyDel')\r\n"
        + "  DROP TRIGGER [dbo].[tr_{0}_KeyDel]\r\n"
        + "GO\r\n"
        + "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'TR'   and [name] = 'tr_{0}_KeyUpd')\r\n"
        + "  DROP TRIGGER [dbo].[tr_{0}_KeyUpd]\r\n"
        + "GO\r\n"
        + "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'U' and [name] = 'ut_{0}_Keys')\r\n"
        + "  DROP TABLE [dbo].[ut_{0}_Keys]\r\n"
        + "GO\r\n",
        Alias);

      // prüfe auf neue Felder
      sb.AppendLine("\r\n-- add new fields");
      // Adds fields that the existing table lacks. Because the new column is NOT NULL with a
      // default, SQL Server fills that default into the rows that already exist.
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat(
            "IF 0 = (select count(*) from syscolumns sc inner join sysobjects so on sc.[id] = so.[id] and so.[name] = 'ut_{0}' and sc.[name] = '{1}')\r\n"
          + "BEGIN\r\n"
          + "  ALTER TABLE [dbo].[ut_{0}] ADD [{1}] {2}\r\n"
          + "END\r\n"
          + "GO\r\n",
          Alias, Fld.Value.FieldName, Fld.Value.sqlFieldType + " NOT NULL DEFAULT " + Fld.Value.sqlFieldDefault);
      }

      // prüfe auf erweiterte Felder
      sb.AppendLine("\r\n-- check lengths of text fields");
      // Only text types C, c and u are checked, and columns are only ever widened. Two guarded
      // statements are emitted so that a char column stays char and a varchar stays varchar.
      // Example: FieldLen 40 against an existing char(30) fires only the first block, giving
      // char(40). A column already 40 or wider is left alone.
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        if ((Fld.Value.FieldType == "C") || (Fld.Value.FieldType == "c") || (Fld.Value.FieldType == "u"))
        {
          //  varchar = 167 and char = 175
          sb.AppendFormat(
              "IF ({2} > (select sc.length from syscolumns sc inner join sysobjects so on sc.[id] = so.[id] and so.[name] = 'ut_{0}' and sc.[name] = '{1}'))\r\n"
            + "  AND (175 = (select sc.xtype from syscolumns sc inner join sysobjects so on sc.[id] = so.[id] and so.[name] = 'ut_{0}' and sc.[name] = '{1}'))\r\n"
            + "BEGIN\r\n"
            + "   ALTER TABLE [dbo].[ut_{0}] ALTER COLUMN [{1}] char({2})\r\n"
            + "END\r\n"
            + "GO\r\n",
            Alias, Fld.Value.FieldName, Fld.Value.FieldLen
          );
          sb.AppendFormat(
              "IF ({2} > (select length from syscolumns sc inner join sysobjects so on sc.[id] = so.[id] and so.[name] = 'ut_{0}' and sc.[name] = '{1}'))\r\n"
            + "  AND (167 = (select sc.xtype from syscolumns sc inner join sysobjects so on sc.[id] = so.[id] and so.[name] = 'ut_{0}' and sc.[name] = '{1}'))\r\n"
            + "BEGIN\r\n"
            + "   ALTER TABLE [dbo].[ut_{0}] ALTER COLUMN [{1}] varchar({2})\r\n"
            + "END\r\n"
            + "GO\r\n",
            Alias, Fld.Value.FieldName, Fld.Value.FieldLen
          );
        }
      }

      sb.AppendLine("\r\n-- create dedicated view");
      // CREATE VIEW must be the first statement of its batch, so the drop ends with GO before the
      // create.
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'V' and [name] = '{0}')\r\n"
        + "  DROP VIEW [dbo].[{0}]\r\n"
        + "GO\r\n",
        Alias);
      // The view is named by the alias alone, without the ut_ prefix, and exposes RecId plus every
      // field. up_Sel2 reads from this view.
      sb.AppendFormat(
          "CREATE VIEW [dbo].[{0}] AS\r\n"
        + "  SELECT [RecId]\r\n",
        Alias);
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
        sb.AppendFormat(" ,[{0}]\r\n", Fld.Value.FieldName);
      sb.AppendFormat(
          "  FROM [dbo].[ut_{0}]\r\n"
        + "GO\r\n",
        Alias);

      return sb.ToString();
    }

    /// <summary>
    /// Builds the script for the buffer table trn_&lt;Alias&gt;. It has an identity RecId and a
    /// TrnId column ahead of the fields, gets the same add-column and widen steps as the main
    /// table, and gets one key. When requested, the three procedures that copy documents into the
    /// buffer, drop them and merge them back are also emitted.
    /// </summary>
    public string sqlCode4TransactionBufferTable(bool withBelTransaction)
    {
      StringBuilder sb = new StringBuilder();

      string bsTableName = "trn_" + Alias;


      // create new table
      sb.AppendFormat(
          "IF 0 = (SELECT count(*) from [sysobjects] where ([xtype] = 'U' or [xtype] = 'V') and [name] = '{0}')\r\n"
        + "BEGIN\r\n"
        + "CREATE TABLE [dbo].[{0}]\r\n"
        + "(\r\n"
        + "  [RecId] bigint identity NOT NULL\r\n"
        + " ,[TrnId] varchar(36) NOT NULL\r\n",
        bsTableName);
      // Same column list as the main table, so every field can be copied between ut_ and trn_ by
      // name.
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
        sb.AppendLine(" ," + "[" + Fld.Value.FieldName + "] " + Fld.Value.sqlFieldType + " DEFAULT " + Fld.Value.sqlFieldDefault);
      sb.AppendFormat(
          "  CONSTRAINT [Pk_{0}]  PRIMARY KEY NONCLUSTERED ( [RecId] )\r\n"
        + ")\r\n"
        + "END\r\n"
        + "GO\r\n",
        bsTableName);


      // prüfe auf neue Felder
      sb.AppendLine("\r\n-- add new fields");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat(
            "IF 0 = (select count(*) from syscolumns sc inner join sysobjects so on sc.[id] = so.[id] and so.[name] = '{0}' and sc.[name] = '{1}')\r\n"
          + "BEGIN\r\n"
          + "  ALTER TABLE [dbo].[{0}] ADD [{1}] {2}\r\n"
          + "END\r\n"
          + "GO\r\n",
          bsTableName, Fld.Value.FieldName, Fld.Value.sqlFieldType + " NOT NULL DEFAULT " + Fld.Value.sqlFieldDefault);
      }

      // prüfe auf erweiterte Felder
      sb.AppendLine("\r\n-- check lengths of text fields");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        if ((Fld.Value.FieldType == "C") || (Fld.Value.FieldType == "c") || (Fld.Value.FieldType == "u"))
        {
          //  varchar = 167 and char = 175
          sb.AppendFormat(
              "IF ({2} > (select sc.length from syscolumns sc inner join sysobjects so on sc.[id] = so.[id] and so.[name] = '{0}' and sc.[name] = '{1}'))\r\n"
            + "  AND (175 = (select sc.xtype from syscolumns sc inner join sysobjects so on sc.[id] = so.[id] and so.[name] = '{0}' and sc.[name] = '{1}'))\r\n"
            + "BEGIN\r\n"
            + "   ALTER TABLE [dbo].[{0}] ALTER COLUMN [{1}] char({2})\r\n"
            + "END\r\n"
            + "GO\r\n",
            bsTableName, Fld.Value.FieldName, Fld.Value.FieldLen
          );
          sb.AppendFormat(
              "IF ({2} > (select length from syscolumns sc inner join sysobjects so on sc.[id] = so.[id] and so.[name] = '{0}' and sc.[name] = '{1}'))\r\n"
            + "  AND (167 = (select sc.xtype from syscolumns sc inner join sysobjects so on sc.[id] = so.[id] and so.[name] = '{0}' and sc.[name] = '{1}'))\r\n"
            + "BEGIN\r\n"
            + "   ALTER TABLE [dbo].[{0}] ALTER COLUMN [{1}] varchar({2})\r\n"
            + "END\r\n"
            + "GO\r\n",
            bsTableName, Fld.Value.FieldName, Fld.Value.FieldLen
          );
        }
      }

      // Ein Schlüssel ist Pflicht, weil die Reihenfolge wichtig ist
      sb.AppendLine();
      // Only the first key in Keys' enumeration order is emitted for the buffer. The "trn_" prefix
      // and the extra text "TrnId," are passed to it. Keys.First() throws
      // InvalidOperationException when the definition has no key.
      KeyValuePair<string, TableDefinition_Key> Key = Keys.First();
      sb.AppendLine(Key.Value.sqlCode4Key(this, true, "trn_", "TrnId,"));


      if (withBelTransaction)
      {
        // The order matters only within the script text. Each procedure is dropped and recreated
        // independently.
        sqlCode4BelTransactionStart(ref sb);
        sqlCode4BelTransactionClose(ref sb);
        sqlCode4BelTransactionRestore(ref sb);
      }

      return sb.ToString();
    }

    /// <summary>
    /// Emits up_TrnStart_&lt;Alias&gt;, which snapshots one document's rows into the buffer under a
    /// transaction id. The generated SQL names PrjNr, BelArt and BelNr directly, so it works only
    /// for tables whose definition contains those fields.
    /// </summary>
    private void sqlCode4BelTransactionStart(ref StringBuilder sb)
    {
      sb.AppendLine("\r\n-- save document-data");
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_TrnStart_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_TrnStart_{0}]\r\n"
        + "GO\r\n"
        +  "CREATE PROCEDURE [dbo].[up_TrnStart_{0}]  @mTrnId varchar(36), @mPrjNr varchar(8), @mBelArt varchar(2), @mBelNr varchar(8)\r\n"
        + "AS\r\n",
        Alias);
      // Clearing earlier buffer rows for the same transaction and document first means that
      // calling the procedure twice does not duplicate the snapshot.
      sb.AppendFormat(
          "  DELETE FROM [dbo].[trn_{0}] WHERE TrnId = @mTrnId AND PrjNr = @mPrjNr AND BelArt = @mBelArt AND BelNr = @mBelNr\r\n\r\n",
          Alias);
      // RecId is left out of the insert so that the buffer's identity column numbers the copies.
      // Both column lists come from the same walk over Fields, so the INSERT and SELECT columns
      // line up.
      sb.AppendFormat(
          "  INSERT INTO [dbo].[trn_{0}] (TrnId",
          Alias);
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
        sb.AppendFormat("\r\n    ,[{0}]",
            Fld.Value.FieldName);
      sb.AppendFormat(
          ")\r\n"
        + "  SELECT @mTrnId");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
        sb.AppendFormat("\r\n    ,[{0}]",
            Fld.Value.FieldName);
      sb.AppendFormat(
          "\r\n  FROM ut_{0} WHERE PrjNr = @mPrjNr AND BelArt = @mBelArt AND BelNr = @mBelNr\r\n",
          Alias);
      sb.AppendFormat(
          "GO\r\n");
    }

    /// <summary>
    /// Emits up_TrnClose_&lt;Alias&gt;, which discards one document's buffered rows for a
    /// transaction. It leaves ut_&lt;Alias&gt; untouched.
    /// </summary>
    private void sqlCode4BelTransactionClose(ref StringBuilder sb)
    {
      sb.AppendLine("\r\n-- drop transaction-data");
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_TrnClose_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_TrnClose_{0}]\r\n"
        + "GO\r\nCREATE PROCEDURE [dbo].[up_TrnClose_{0}]  @mTrnId varchar(36), @mPrjNr varchar(8), @mBelArt varchar(2), @mBelNr varchar(8)\r\n"
        + "AS\r\n",
        Alias);
      sb.AppendFormat(
          "  DELETE FROM [dbo].[trn_{0}] WHERE TrnId = @mTrnId AND PrjNr = @mPrjNr AND BelArt = @mBelArt AND BelNr = @mBelNr\r\n\r\n",
          Alias);
      sb.AppendFormat(
          "GO\r\n");
    }

    /// <summary>
    /// Emits up_TrnRestore_&lt;Alias&gt;, which writes a buffered document back over the live rows.
    /// Both sides are read in the first key's order and paired by position. Paired rows are
    /// overwritten, extra buffer rows are inserted, and extra live rows are deleted. Example: with
    /// 3 live rows and 2 buffered rows, the first two are updated and the third is deleted. With 1
    /// live row and 3 buffered rows, one is updated and two are inserted.
    /// </summary>
    private void sqlCode4BelTransactionRestore(ref StringBuilder sb)
    {
      sb.AppendLine("\r\n-- restore document-data");
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_TrnRestore_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_TrnRestore_{0}]\r\n"
        + "GO\r\n"
        + "CREATE PROCEDURE [dbo].[up_TrnRestore_{0}]  @mTrnId varchar(36), @mPrjNr varchar(8), @mBelArt varchar(2), @mBelNr varchar(8)\r\n"
        + "AS\r\n",
        Alias);

      // Teile der SQL-Anweisung
      string bsFields = "";
      // bsSplit is empty for the first field and "," afterwards, so there is no leading comma.
      // Example: fields A and B give bsFields "A,B" and bsUpdateField "A=t.A,B=t.B".
      string bsUpdateField = "";
      string bsSplit = "";
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        bsFields = bsFields + bsSplit + Fld.Value.FieldName;
        bsUpdateField = bsUpdateField + bsSplit + Fld.Value.FieldName + "=t." + Fld.Value.FieldName;
        bsSplit = ",";
      }

      // Ggf. Schlüssel für die SQL-Anweisungen ermitteln
      KeyValuePair<string, TableDefinition_Key> Key = Keys.First();
      string bsOrder;
      // Text from the first key's getSqlOrder(false). It is placed after both cursors' WHERE
      // conditions, so both sides are walked in the same order for the positional pairing.
      bsOrder = Key.Value.getSqlOrder(false);


      // Cursor für existierende Records
      sb.AppendLine("  -- cursor for data records");
      // A STATIC cursor works on a snapshot, so rows inserted into ut_<Alias> during the merge
      // never show up in CTab and cannot be paired or deleted again.
      sb.AppendFormat(
          "  DECLARE CTab CURSOR LOCAL STATIC FOR SELECT RecId FROM[dbo].[ut_{0}]\r\n"
        + "    WHERE PrjNr = @mPrjNr AND BelArt = @mBelArt AND BelNr = @mBelNr {1}\r\n",
        Alias, bsOrder);
      sb.AppendLine("  OPEN CTab");
      sb.AppendLine("  DECLARE @mRecIdTab integer");
      sb.AppendLine("  DECLARE @mStatusTab integer");
      sb.AppendLine("  FETCH NEXT FROM CTab INTO @mRecIdTab");
      sb.AppendLine("  SET @mStatusTab = @@FETCH_STATUS");

      // Cursor für Transaction-Buffer-Records
      sb.AppendLine();
      sb.AppendLine("  -- cursor for transaction records");
      sb.AppendFormat(
          "  DECLARE CTrn CURSOR LOCAL STATIC FOR SELECT RecId FROM[dbo].[trn_{0}]\r\n"
        + "    WHERE TrnId = @mTrnId AND PrjNr = @mPrjNr AND BelArt = @mBelArt AND BelNr = @mBelNr {1}\r\n",
        Alias, bsOrder);
      sb.AppendLine("  OPEN CTrn");
      sb.AppendLine("  DECLARE @mRecIdTrn bigint");
      sb.AppendLine("  DECLARE @mStatusTrn integer");
      sb.AppendLine("  FETCH NEXT FROM CTrn INTO @mRecIdTrn");
      sb.AppendLine("  SET @mStatusTrn = @@FETCH_STATUS");

      // Transaktion-Records in Daten-Records mergen
      sb.AppendLine();
      sb.AppendLine("  -- merge transaction records with data records");
      // The loop runs once per buffered row. It advances CTab only when a live row was consumed,
      // so once CTab is exhausted every remaining buffer row takes the insert branch.
      sb.AppendLine("  WHILE @mStatusTrn = 0 BEGIN");
      sb.AppendLine("    IF @mStatusTab = 0 BEGIN");

      sb.AppendFormat(
          "      UPDATE D SET {0}\r\n",
          bsUpdateField);
      // The join condition selects the single buffer row by its RecId and does not relate it to D;
      // the WHERE clause selects the live row to overwrite.
      sb.AppendFormat(
          "        FROM [dbo].[ut_{0}] D INNER JOIN [dbo].[trn_{0}] t ON t.RecId = @mRecIdTrn WHERE D.RecId = @mRecIdTab\r\n",
          Alias);
      sb.AppendLine("      FETCH NEXT FROM CTab INTO @mRecIdTab");
      sb.AppendLine("      SET @mStatusTab = @@FETCH_STATUS");

      sb.AppendLine("    END ELSE BEGIN");

      // Each insert takes a fresh id from itcfunc_NextRecId_<Alias>, which is emitted by
      // sqlCode4Functions and must exist when this procedure runs.
      sb.AppendFormat(
        "      SET @mRecIdTab = dbo.itcfunc_NextRecId_{0}()\r\n", Alias);
      sb.AppendFormat(
          "      INSERT INTO [dbo].[ut_{0}] (RecId,{1})\r\n"
        + "      SELECT @mRecIdTab,{1} FROM [dbo].[trn_{0}] WHERE RecId = @mRecIdTrn\r\n",
        Alias, bsFields);
      sb.AppendLine("    END");

      sb.AppendLine("    FETCH NEXT FROM CTrn INTO @mRecIdTrn");
      sb.AppendLine("    SET @mStatusTrn = @@FETCH_STATUS");
      sb.AppendLine("  END");

      // Alle restliche Daten-Records löschen, die übrig geblieben sind
      sb.AppendLine();
      sb.AppendLine("  -- drop no longer required remaining records");
      // Live rows still left after the buffer is exhausted have no counterpart and are deleted one
      // by one.
      sb.AppendLine("  WHILE @mStatusTab = 0 BEGIN");
      sb.AppendFormat(
        "    DELETE FROM [dbo].[ut_{0}] WHERE RecId = @mRecIdTab",
        Alias);
      sb.AppendLine("    FETCH NEXT FROM CTab INTO @mRecIdTab");
      sb.AppendLine("    SET @mStatusTab = @@FETCH_STATUS");
      sb.AppendLine("  END");

      // Schließen der Cursors
      sb.AppendLine();
      sb.AppendLine("  -- close cursors");
      // Both cursors are LOCAL, but closing and deallocating them explicitly frees the static
      // snapshots as soon as the merge is done.
      sb.AppendLine("  CLOSE CTrn");
      sb.AppendLine("  DEALLOCATE CTrn");
      sb.AppendLine();
      sb.AppendLine("  CLOSE CTab");
      sb.AppendLine("  DEALLOCATE CTab");

      sb.AppendLine("GO");
    }

    /// <summary>
    /// Emits the id function and the per-table procedures for reading, inserting, updating,
    /// deleting, building a text index and reorganising. Every object is dropped if it exists and
    /// then recreated, so the script can run repeatedly.
    /// </summary>
    public string sqlCode4Functions()
    {
      StringBuilder sb = new StringBuilder();

      // Funktion zur erzeugung der nächste Id
      sb.AppendLine("\r\n-- create function to get the next RecId");
      // Returns MAX(RecId)+1, or 1 on an empty table through isnull(…,0). Example: if the highest
      // RecId is 41, it returns 42. READUNCOMMITTED lets it read without waiting on locks held by
      // other writers.
      sb.AppendFormat(
          "IF OBJECT_ID (N'itcfunc_NextRecId_{0}', N'FN') IS NOT NULL\r\n"
        + "  DROP FUNCTION dbo.itcfunc_NextRecId_{0}\r\n"
        + "GO\r\n"
        + "CREATE FUNCTION dbo.itcfunc_NextRecId_{0}() RETURNS integer\r\n"
        + "AS\r\n"
        + "BEGIN\r\n"
        + "  RETURN isnull((SELECT MAX(RecId) FROM [dbo].[ut_{0}] WITH (READUNCOMMITTED)),0) + 1\r\n"
        + "END\r\n"
        + "GO\r\n",
        Alias);

      // Selektion für altes FoxPro-Framework
      sb.AppendLine("\r\n-- select with classic client");
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_Sel_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_Sel_{0}]\r\n"
        + "GO\r\n",
        Alias);
      sb.AppendFormat(
          "CREATE PROCEDURE [dbo].[up_Sel_{0}]  @mRI integer\r\n"
        +  "AS\r\n"
        +  "  SELECT\r\n",
        Alias);
      // bsSplit is " " for the first column and "," afterwards, which keeps the select list
      // aligned without a leading comma. The same pattern recurs below.
      string bsSplit = " ";
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat(
            "   {1}[{0}]\r\n",
            Fld.Value.FieldName, bsSplit);
        bsSplit = ",";
      }
      sb.AppendFormat(
          "  FROM [dbo].[ut_{0}] WHERE RecId = @mRI\r\n"
        + "GO\r\n",
        Alias);

      // Selektion für modernes AppentityDb-Framework
      sb.AppendLine("\r\n-- select with modern clients");
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_Sel2_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_Sel2_{0}]\r\n"
        + "GO\r\n",
        Alias);
      // dbo.itcfunc_integer is referenced but not created by this method, so it must already exist
      // in the database.
      sb.AppendFormat(
          "CREATE PROCEDURE [dbo].[up_Sel2_{0}]  @Param_RecId varchar(20)\r\n"
        +  "AS\r\n"
        +  "  DECLARE @mRI integer = dbo.itcfunc_integer(@Param_RecId)\r\n"
        +  "  SELECT * FROM [dbo].[{0}] WHERE RecId = @mRI\r\n"
        +  "GO\r\n",
        Alias);

      // Append-Funktion bis zur letzten Dezimalstelle genau
      sb.AppendLine("\r\n-- insert with classic client");
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_Append_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_Append_{0}]\r\n"
        + "GO\r\n",
        Alias);
      sb.AppendFormat(
          "CREATE PROCEDURE [dbo].[up_Append_{0}]\r\n",
        Alias);
      bsSplit = " ";
      // One parameter per field, in Fields order, taken from each field's sqlParamDef text.
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat(
            "  {1}{0}\r\n",
            Fld.Value.sqlParamDef, bsSplit);
        bsSplit = ",";
      }
      // The insert is retried up to 10 times. Each attempt takes a new MAX+1 id inside its own
      // transaction. If a concurrent insert took the same id, the primary key fails, control lands
      // in CATCH, and the next attempt picks a fresh id after a 50 ms wait.
      sb.AppendFormat(
          "AS\r\n"
        +  "  DECLARE @NeueId integer\r\n"
        + "  DECLARE @m_CountDown integer = 10\r\n"
        + "  WHILE @m_CountDown > 0 BEGIN\r\n"
        + "    BEGIN TRANSACTION\r\n"
        + "    BEGIN TRY\r\n"
        + "      SET @NeueId = dbo.itcfunc_NextRecId_{0}()\r\n"
        + "      INSERT INTO [dbo].[ut_{0}] (RecId\r\n",
        Alias);
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
        sb.AppendFormat(
            "        ,[{0}]\r\n",
            Fld.Value.FieldName);
      sb.AppendFormat(
          "          ) VALUES (@NeueId\r\n");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
        sb.AppendFormat(
            "        ,{0}\r\n",
            Fld.Value.sqlParamValue);
      // @NeueId stays 0 only if all 10 attempts failed, so callers receive 0 as the failure
      // marker.
      sb.AppendFormat(
          "          )\r\n"
        +  "      COMMIT TRANSACTION\r\n"
        +  "    END TRY\r\n"
        +  "    BEGIN CATCH\r\n"
        +  "      ROLLBACK TRANSACTION\r\n"
        +  "      SET @NeueId = 0\r\n"
        +  "    END CATCH\r\n"
        +  "\r\n"
        +  "    IF @NeueId <> 0\r\n"
        +  "      SET @m_CountDown = 0\r\n"
        +  "    ELSE\r\n"
        +  "      SET @m_CountDown = @m_CountDown - 1\r\n"
        +  "\r\n"
        +  "    IF @m_CountDown > 0\r\n"
        +  "      WAITFOR DELAY '00:00:00.050'\r\n"
        +  "  END -- WHILE\r\n"
        +  "  SELECT @NeueId AS RecId\r\n"
        +  "GO\r\n",
        Alias);

      // Append-Funktion
      sb.AppendLine("\r\n-- insert with obsolete clients");
      // Inserts a row with only RecId set, so every field gets its column default. The @@ERROR
      // check returns 0 instead of the id when the insert reported an error.
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_Add_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_Add_{0}]\r\n"
        + "GO\r\n"
        +  "CREATE PROCEDURE [dbo].[up_Add_{0}]\r\n"
        +  "AS\r\n"
        + "  DECLARE @NeueId integer = dbo.itcfunc_NextRecId_{0}()\r\n"
        + "  INSERT INTO [dbo].[ut_{0}] (RecId) VALUES( @NeueId )\r\n"
        + "  IF @@ERROR = 0\r\n"
        + "    SELECT @NeueId AS RecId\r\n"
        + "  ELSE\r\n"
        + "    SELECT 0 AS RecId\r\n"
        + "GO\r\n",
        Alias);

      // Update mit Hilfe des AppendRecords
      sb.AppendLine("\r\n-- update with classic client");
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_Upd_{0}')\r\n"
        +  "  DROP PROCEDURE [dbo].[up_Upd_{0}]\r\n"
        +  "GO\r\n",
        Alias);
      sb.AppendFormat(
          "CREATE PROCEDURE [dbo].[up_Upd_{0}] @mRI integer\r\n",
        Alias);
      // The record id parameter comes first, so every field parameter line starts with a comma.
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat(
            "  ,{0}\r\n",
            Fld.Value.sqlParamDef);
      }
      sb.AppendFormat(
          "AS\r\n"
        + "  UPDATE [dbo].[ut_{0}] SET\r\n",
        Alias);
      bsSplit = " ";
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat(
            "   {2}[{0}] = {1}\r\n",
            Fld.Value.FieldName, Fld.Value.sqlParamValue, bsSplit);
        bsSplit = ",";
      }
      sb.AppendFormat(
          "  WHERE RecId = @mRI\r\n"
        + "GO\r\n",
        Alias);

      // Update mit Hilfe des AppendRecords
      sb.AppendLine("\r\n-- update with modern clients");
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_Upd2_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_Upd2_{0}]\r\n"
        + "GO\r\n",
        Alias);
      // Same update as up_Upd, but it takes the id as text, uses each field's
      // sqlParamDef2/sqlParamValue2 texts, and returns the updated row by calling up_Sel2.
      sb.AppendFormat(
          "CREATE PROCEDURE [dbo].[up_Upd2_{0}] @Param_RecId varchar(20)\r\n",
          Alias);
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat(
            "  ,{0}\r\n",
            Fld.Value.sqlParamDef2);
      }
      sb.AppendFormat(
          "AS\r\n"
        + "  DECLARE @mRI integer = dbo.itcfunc_integer(@Param_RecId)\r\n"
        + "  UPDATE [dbo].[ut_{0}] SET\r\n",
        Alias);
      bsSplit = " ";
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat(
            "   {2}[{0}] = {1}\r\n",
            Fld.Value.FieldName, Fld.Value.sqlParamValue2, bsSplit);
        bsSplit = ",";
      }
      sb.AppendFormat(
          "  WHERE RecId = @mRI\r\n"
        + "\r\n"
        + "  EXECUTE [dbo].[up_Sel2_{0}] @mRI\r\n"
        + "GO\r\n",
         Alias);

      // Delete-Funktion
      sb.AppendLine("\r\n-- delete");
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_Del_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_Del_{0}]\r\n"
        + "GO\r\n"
        + "CREATE PROCEDURE [dbo].[up_Del_{0}] @mRI integer\r\n"
        + "AS\r\n"
        + "  DELETE FROM [dbo].[ut_{0}] WHERE RecId = @mRI\r\n"
        + "GO\r\n",
        Alias);

      // Selektion für Textindex
      sb.AppendLine("\r\n-- text index");
      // Returns each row with RecId > 0 and all its text fields (types C, c, u) trimmed and joined
      // with '+' into one Data column, in RecId order.
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_TrSel_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_TrSel_{0}]\r\n"
        + "GO\r\n",
        Alias);
      sb.AppendFormat(
          "CREATE PROCEDURE [dbo].[up_TrSel_{0}]\r\n"
        + "AS\r\n"
        +  "  SELECT RecId,\r\n",
          Alias);
      bsSplit = " ";
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
        if ((Fld.Value.FieldType == "C") || (Fld.Value.FieldType == "c") || (Fld.Value.FieldType == "u"))
        {
          sb.AppendFormat(
              "   {1}LTRIM(RTRIM([{0}]))\r\n",
              Fld.Value.FieldName, bsSplit);
          // After the first text field the separator becomes '+', so the fields are concatenated
          // as strings.
          bsSplit = "+";
        }
      sb.AppendFormat(
          "  AS Data FROM [dbo].[ut_{0}] WHERE RecId > 0 ORDER BY RecId\r\n"
        + "GO\r\n",
        Alias);

      // Reguläre Indexe erzeugen/reorganisieren
      sb.AppendLine("\r\n-- reindex");
      // With @bRecId = 1, RecIds are renumbered consecutively from 1 in ascending order through
      // the updatable cursor, and only rows whose id differs are touched. Example: ids 2, 5, 6
      // become 1, 2, 3. With @bDbcc = 1, the table's indexes are then rebuilt by DBCC DBREINDEX.
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'up_Reorg_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[up_Reorg_{0}]\r\n"
        + "GO\r\nCREATE PROCEDURE [dbo].[up_Reorg_{0}] @bDbcc integer,@bRecId integer\r\n"
        + "AS\r\n"
        + "  IF (@bRecId = 1)\r\n"
        + "  BEGIN\r\n"
        + "    DECLARE  C        CURSOR FOR SELECT RecId FROM [dbo].[ut_{0}] ORDER BY RecId\r\n"
        + "    DECLARE  @CurrId  integer\r\n"
        + "    DECLARE  @NextId  integer\r\n"
        + "    --BEGIN TRANSACTION\r\n"
        + "    OPEN C\r\n"
        + "    SET @NextId = 1\r\n"
        + "    FETCH NEXT FROM C INTO @CurrId\r\n"
        + "    WHILE (@@FETCH_STATUS = 0)\r\n"
        + "    BEGIN\r\n"
        + "      IF @CurrId <> @NextId\r\n"
        + "      UPDATE [dbo].[ut_{0}] SET RecId=@NextId WHERE CURRENT OF C\r\n"
        + "      SET @NextId = @NextId + 1\r\n"
        + "      FETCH NEXT FROM C INTO @CurrId\r\n"
        + "    END\r\n"
        + "    CLOSE C\r\n"
        + "    --COMMIT TRANSACTION\r\n"
        + "    DEALLOCATE C\r\n"
        + "  END\r\n"
        + "\r\n"
        + "  IF (@bDbcc = 1)\r\n"
        + "  BEGIN\r\n"
        +    "    DBCC DBREINDEX ( [ut_{0}] )\r\n"
        +  "  END\r\n"
        + "GO\r\n",
        Alias);

      return sb.ToString();
    }

    public string sqlCode4Keys()
    {
      StringBuilder sb = new StringBuilder();

      foreach (KeyValuePair<string, TableDefinition_Key> Key in Keys)
      {
        // Emits each key's SQL objects against the ut_ table with no extra fields, in Keys'
        // enumeration order.
        sb.AppendLine(Key.Value.sqlCode4Key(this, true, "ut_", ""));
      }

      return sb.ToString();
    }

    public string sqlCode4KeyFunctions()
    {
      StringBuilder sb = new StringBuilder();

      foreach (KeyValuePair<string, TableDefinition_Key> Key in Keys)
      {
        // Collects each key's function script, one per key, in Keys' enumeration order.
        sb.AppendLine(Key.Value.sqlCode4Functions(this));
      }

      return sb.ToString();
    }

    public string sqlCodeCopyright()
    {
      return
          "-- This file is part of the sample vendor software and is subject to copyright protection.\r\n"
        + "-- (C) 2022..2026, All rights reserved by Sample Vendor, Sampletown - Germany\r\n"
        + "-- Visit also https://www.vendor.example.\r\n"
        + "--\r\n"
        ;
    }

    /// <summary>
    /// Combines the header, the table script and the table procedures, then each key's objects and
    /// functions. The buffer table and the CSV sample procedure are not included.
    /// </summary>
    public string sqlCodeAll()
    {
      StringBuilder sb = new StringBuilder();

      sb.AppendLine(sqlCodeCopyright());
      sb.AppendLine(sqlCode4Table());
      sb.AppendLine(sqlCode4Functions());

      foreach (KeyValuePair<string, TableDefinition_Key> Key in Keys)
      {
        sb.AppendLine(Key.Value.sqlCode4Key(this, true, "ut_", ""));
        sb.AppendLine(Key.Value.sqlCode4Functions(this));
      }
      return sb.ToString();
    }

    public string sqlCodeCsvSampleProc()
    {
      StringBuilder sb = new StringBuilder();

      // Append-Funktion
      sb.AppendFormat(
          "IF 0 < (SELECT count(*) from [sysobjects] where [xtype] = 'P'   and [name] = 'itcproc_{0}')\r\n"
        + "  DROP PROCEDURE [dbo].[itcproc_{0}]\r\n"
        + "GO\r\n"
        + "CREATE PROCEDURE [dbo].[itcproc_{0}]\r\n",
        Alias);
      sb.AppendLine("  @P_RecId varchar(10)");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        // Each varchar parameter is as wide as the field and defaults to null, so callers may pass
        // any subset of the fields.
        sb.AppendFormat(
            " ,@P_{0} varchar({1}) = null\r\n",
            Fld.Value.FieldName, Fld.Value.FieldLen
        );
      }

      sb.AppendLine("AS\r\n"
                  + "  DECLARE @PV_RecId integer = dbo.itcfunc_integer(@P_RecId)");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        string bsConv = null;
        // L fields use the integer helper, and N fields use it only when they have no decimals,
        // otherwise the float helper. D fields use the datetime helper. Other types get no
        // converted @PV_ variable.
        switch (Fld.Value.FieldType)
        {
          case "L"
            : bsConv = "dbo.itcfunc_integer"; break;
          case "N"
            : bsConv = Fld.Value.FieldDec == 0 ? "dbo.itcfunc_integer" : "dbo.itcfunc_float"; break;
          case "D"
            : bsConv = "dbo.itcfunc_datetime"; break;
          default
            : break;
        }
        if (bsConv != null)
          sb.AppendFormat("  DECLARE @PV_{0} {1} = {2}(@P_{0})\r\n",
            Fld.Value.FieldName, Fld.Value.sqlFieldType, bsConv
            );
      }

      sb.AppendLine("\r\n  -- Feldvariablen");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat("  DECLARE @m_{0} {1}\r\n",
          Fld.Value.FieldName, Fld.Value.sqlFieldType
        );
      }

      sb.AppendLine("\r\n  -- bisherige Werte in Feldvariablen speichern");
      sb.AppendLine("  SELECT");
      string bsSplit = " ";
      // Reads the current row into the @m_ variables, one per field, using the usual
      // first-column-without-comma pattern.
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat("    {1}@m_{0} = {0}\r\n",
          Fld.Value.FieldName, bsSplit
        );
        bsSplit = ",";
      }
      sb.AppendFormat("   FROM ut_{0} WHERE RecId = @pv_RecId\r\n", Alias);

      sb.AppendLine("\r\n  -- neue Werte zurückschreiben");
      sb.AppendFormat("  UPDATE ut_{0} SET\r\n", Alias);
      bsSplit = " ";
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat("    {1}{0} = @m_{0}\r\n",
          Fld.Value.FieldName, bsSplit
        );
        bsSplit = ",";
      }
      sb.AppendFormat("    WHERE RecId = @pv_RecId\r\n");
      sb.AppendFormat(
          "GO\r\n");

      return sb.ToString();
    }

    /// <summary>
    /// Generates C# source for this table. It adds an accessor on the partial ClassicDatabase
    /// class, a COM dual interface I&lt;Alias&gt;, a class C&lt;Alias&gt; that forwards to an
    /// IsaRecord, and a CSV wrapper C&lt;Alias&gt;_Csv. Templates are filled with string.Replace
    /// rather than AppendFormat because the C# braces in them would break format placeholders.
    /// </summary>
    public string csCode()
    {
      StringBuilder sb = new StringBuilder();

      sb.AppendFormat("/*\r\n{0}*/\r\n\r\n",
          sqlCodeCopyright()
      );

      sb.AppendLine("using craftsMgt;");
      sb.AppendLine("using craftsMgt.CsvObjects;");
      sb.AppendLine("using saRecordLib;");
      sb.AppendLine("using System.Runtime.InteropServices;");
      sb.AppendLine();
      sb.AppendLine("namespace craftsMgt.Database\r\n{");

      string bsTableTpl = "\tpublic partial class ClassicDatabase\r\n\t{\r\n\t\tpublic C{0} {0}()\r\n\t\t{\r\n"
                        + "\t\t\tIsaRecord rec = CreateRecord(MapAlias(\"{0}\"));\r\n"
                        + "\t\t\treturn rec != null ? new C{0}(rec) : null;\r\n\t\t}\r\n\t}\r\n\r\n";
      sb.Append(bsTableTpl.Replace("{0}", Alias));

      // The interface GUID is derived from the alias, so regenerating the same table yields the
      // same COM identity.
      bsTableTpl = "\t[ComVisible(true)]\r\n\t[GuidAttribute(\"{1}\")]\r\n"
                 + "\t[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]\r\n"
                 + "\tpublic interface I{0} : IsaRecord\r\n\t{\r\n";
      sb.Append(bsTableTpl
          .Replace("{0}", Alias)
          .Replace("{1}", GuidToIntercafe())
      );

      // DispIds per field n, counted from 1: m_ gets 2n+1000, x_ gets 2n+1001 and o_ gets 2n+2000.
      // Example: the first field gets 1002, 1003 and 2002, and the second gets 1004, 1005 and
      // 2004. The values stay distinct while there are at most 500 fields, since 2n+1000 reaches
      // 2002 at n = 501.
      int nDispId = 1;
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        bsTableTpl = "\t\t/// <summary>\r\n\t\t/// {0} SQL: {1}\r\n\t\t/// </summary>\r\n";
        // The summary line shows the field's ToString() text and its SQL type.
        bsTableTpl = bsTableTpl.Replace("{0}", Fld.Value.ToString());
        bsTableTpl = bsTableTpl.Replace("{1}", Fld.Value.sqlFieldType);
        sb.Append(bsTableTpl);

        bsTableTpl = "\t\t[DispId({2})] {0} m_{1} { get; set; }\r\n"
                   + "\t\t[DispId({3})] {0} x_{1} { get; set; }\r\n"
                   + "\t\t[DispId({4})] object o_{1} { set; }\r\n";
        bsTableTpl = bsTableTpl.Replace("{0}", Fld.Value.csFieldType);
        bsTableTpl = bsTableTpl.Replace("{1}", Fld.Value.FieldName);
        bsTableTpl = bsTableTpl.Replace("{2}", (nDispId * 2 + 1000).ToString());
        bsTableTpl = bsTableTpl.Replace("{3}", (nDispId * 2 + 1001).ToString());
        bsTableTpl = bsTableTpl.Replace("{4}", (nDispId * 2 + 2000).ToString());
        sb.Append(bsTableTpl);
        ++nDispId;
      }

      sb.AppendLine();
      sb.AppendLine("\t\t[DispId(10001)] I{0} CreateNewInstance();".Replace("{0}", Alias));
      sb.AppendLine("\t\t[DispId(10002)] void Init();");
      sb.AppendLine("\t}\r\n");


      bsTableTpl = "\tpublic partial class C{0} : I{0}\r\n\t{\r\n"
                 + "\t\tprotected IsaRecord m_rec;\r\n"
                 + "\t\tpublic C{0}(IsaRecord rec) { m_rec = rec; }\r\n\r\n";
      sb.Append(bsTableTpl.Replace("{0}", Alias));

      // --- protected Access
      sb.AppendLine("\t\tprotected object _GetI(int nFieldIndex) { return m_rec.GetI(nFieldIndex); }");
      sb.AppendLine("\t\tprotected object _xGetI(int nFieldIndex) { return m_rec.xGetI(nFieldIndex); }");
      sb.AppendLine("\t\tprotected void _SetI(int nFieldIndex, object pValue) { m_rec.SetI(nFieldIndex, ref pValue); }");
      sb.AppendLine("\t\tprotected void _xSetI(int nFieldIndex, object pValue) { m_rec.xSetI(nFieldIndex, ref pValue); }");

      sb.AppendLine();
      sb.AppendLine("\t\t#region IsaRecord");
      sb.AppendLine("\t\tpublic int FieldCount { get { return m_rec.FieldCount; } }");
      sb.AppendLine("\t\tpublic int KeyCount { get { return m_rec.KeyCount; } }");
      sb.AppendLine("\t\tpublic int CurrentKey { get { return m_rec.CurrentKey; } set { m_rec.CurrentKey = value; } }");
      sb.AppendLine("\t\tpublic int Recno { get { return m_rec.Recno; } }");
      sb.AppendLine("\t\tpublic int BufferAddr { get { return m_rec.BufferAddr; } }");
      sb.AppendLine("\t\tpublic int DbHandle { get { return m_rec.DbHandle; } }");
      sb.AppendLine("\t\tpublic int FieldIndex(string bsName) { return m_rec.FieldIndex(bsName); }");
      sb.AppendLine("\t\tpublic string FieldName(int nIndex) { return m_rec.FieldName(nIndex); }");
      sb.AppendLine("\t\tpublic int FieldType(int nIndex) { return m_rec.FieldType(nIndex); }");
      sb.AppendLine("\t\tpublic int FieldLen(int nIndex) { return m_rec.FieldLen(nIndex); }");
      sb.AppendLine("\t\tpublic int FieldDec(int nIndex) { return m_rec.FieldDec(nIndex); }");
      sb.AppendLine("\t\tpublic object Get(string bsName)  { return m_rec.Get(bsName); }");
      sb.AppendLine("\t\tpublic void Set(string bsName, ref object pValue) { m_rec.Set(bsName, pValue); }");
      sb.AppendLine("\t\tpublic object xGet(string bsName) { return m_rec.xGet(bsName); }");
      sb.AppendLine("\t\tpublic void xSet(string bsName, ref object pValue) { m_rec.xSet(bsName, pValue); }");
      sb.AppendLine("\t\tpublic void GoTop() { m_rec.GoTop(); }");
      sb.AppendLine("\t\tpublic void GoBottom() { m_rec.GoBottom(); }");
      sb.AppendLine("\t\tpublic void GoNext() { m_rec.GoNext(); }");
      sb.AppendLine("\t\tpublic void GoPrev() { m_rec.GoPrev(); }");
      sb.AppendLine("\t\tpublic void Refresh() { m_rec.Refresh(); }");
      sb.AppendLine("\t\tpublic void Update() { m_rec.Update(); }");
      sb.AppendLine("\t\tpublic void Insert() { m_rec.Insert(); }");
      sb.AppendLine("\t\tpublic void Delete() { m_rec.Delete(); }");
      sb.AppendLine("\t\tpublic bool FindFirst(string bsSearch, int nLen) { return m_rec.FindFirst(bsSearch, nLen); }");
      sb.AppendLine("\t\tpublic bool FindLast(string bsSearch, int nLen) { return m_rec.FindLast(bsSearch, nLen); }");
      sb.AppendLine("\t\tpublic bool SeekTo(int lRecno) { return m_rec.SeekTo(lRecno); }");
      sb.AppendLine("\t\tpublic bool FindAndSave(string bsSearch, int nLen) { return m_rec.FindAndSave(bsSearch, nLen); }");
      sb.AppendLine("\t\tpublic object GetI(int nFieldIndex) { return m_rec.GetI(nFieldIndex); }");
      sb.AppendLine("\t\tpublic void SetI(int nFieldIndex, ref object pValue) { m_rec.SetI(nFieldIndex, ref pValue); }");
      sb.AppendLine("\t\tpublic object xGetI(int nFieldIndex) { return m_rec.xGetI(nFieldIndex); }");
      sb.AppendLine("\t\tpublic void xSetI(int nFieldIndex, ref object pValue) { m_rec.xSetI(nFieldIndex, ref pValue); }");
      // The generated TableName setter discards the value; reads come from the wrapped record.
      sb.AppendLine("\t\tpublic string TableName { get { return m_rec.TableName; } set { /*ignore*/ } }");
      sb.AppendLine("\t\tpublic bool CopyBufferFrom(object pSourceRecord) { return m_rec.CopyBufferFrom(pSourceRecord); }");
      sb.AppendLine("\t\tpublic IsaRecord CreateRecord() { return CreateNewInstance(); }");
      sb.AppendLine("\t\tpublic string GenExportHeader(int lTrenner) { return m_rec.GenExportHeader(lTrenner); }");
      sb.AppendLine("\t\tpublic string GenExportLine(int lTrenner, bool bHochkomma) { return m_rec.GenExportLine(lTrenner, bHochkomma); }");
      sb.AppendLine("\t\tpublic bool ScanImportLine(string bsLine, string bsFields, int lTrenner, bool bHochkomma) { return m_rec.ScanImportLine(bsLine, bsFields, lTrenner, bHochkomma); }");
      sb.AppendLine("\t\tpublic IsaRecord innerRecord { get { return m_rec; } }");
      sb.AppendLine("\t\tpublic string GetKeyExpression(int nIndex) { return m_rec.GetKeyExpression(nIndex); }");
      sb.AppendLine("\t\t#endregion\r\n");

      sb.AppendLine("\t\t#region I{0} Datenfelder".Replace("{0}", Alias));
      // nDispId is reused as the 1-based field index passed to _GetI/_SetI. It matches the Init
      // loop below, which runs from 1 to FieldCount, and it relies on the record's field order
      // equalling Fields order.
      nDispId = 1;
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {

        sb.AppendLine();
        bsTableTpl = "\t\tpublic {0} m_{1} { get { return ({0})_GetI({2}); } set { _SetI({2}, value); } }\r\n"
                   + "\t\tpublic object o_{1} { set { _SetI({2}, value); } }";
        bsTableTpl = bsTableTpl.Replace("{0}", Fld.Value.csFieldType);
        bsTableTpl = bsTableTpl.Replace("{1}", Fld.Value.FieldName);
        bsTableTpl = bsTableTpl.Replace("{2}", nDispId.ToString());
        sb.AppendLine(bsTableTpl);

        bsTableTpl = "\t\tpublic {0} x_{1} { get { return ({0})_xGetI({2}); } set { _xSetI({2}, value); } }";
        bsTableTpl = bsTableTpl.Replace("{0}", Fld.Value.csFieldType);
        bsTableTpl = bsTableTpl.Replace("{1}", Fld.Value.FieldName);
        bsTableTpl = bsTableTpl.Replace("{2}", nDispId.ToString());
        sb.AppendLine(bsTableTpl);

        ++nDispId;
      }

      sb.AppendLine("\t\t#endregion\r\n");

      sb.AppendLine("\t\t#region I{0} Funktionen".Replace("{0}", Alias));
      sb.AppendLine("\t\tpublic I{0} CreateNewInstance() { return new C{0}(m_rec.CreateRecord()); }".Replace("{0}", Alias));
      sb.AppendLine("\t\tpublic void Init() { int nCount = FieldCount;  for (int i = 1; i <= nCount; i++) _SetI(i, \"\"); }");
      sb.AppendLine("\t\t#endregion\r\n");

      sb.Append("\t}\r\n\r\n");

      // The CSV column list is "RecId" followed by each field, separated by ';'. Column 0 is
      // RecId, so the fields start at index 1.
      string bsExportFields = "RecId";
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        bsExportFields = bsExportFields + ";" + Fld.Value.FieldName;
      }

      bsTableTpl = "\tpublic partial class C{0}_Csv : SqlCsvResult\r\n\t{\r\n"
                 + "\t\tpublic C{0}_Csv() : base() { Attach(\"{1}\"); }\r\n"
                 + "\t\tpublic int RecId { get { return craftsMgtTools.StringToInt(getFieldValue(0)); } set { setFieldValue(0, value.ToString()); } }\r\n";
      sb.Append(bsTableTpl
                  .Replace("{0}", Alias)
                  .Replace("{1}", bsExportFields));
      nDispId = 1;
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        // m_ converts through the field's decode and encode helpers (csvDecodeProc, csvEncodeProc)
        // and an extra argument text (csvEncodeExtraParamter). core_ exposes the raw column string
        // unchanged.
        bsTableTpl = "\t\tpublic {0} m_{1} { get { return {4}(getFieldValue({2})); } set { setFieldValue({2}, {5}(value{6})); } }\r\n"
                   + "\t\tpublic string core_{1} { get { return getFieldValue({2}); } set { setFieldValue({2}, value); } }\r\n";
        bsTableTpl = bsTableTpl.Replace("{0}", Fld.Value.csFieldType);
        bsTableTpl = bsTableTpl.Replace("{1}", Fld.Value.FieldName);
        bsTableTpl = bsTableTpl.Replace("{2}", nDispId.ToString());
        bsTableTpl = bsTableTpl.Replace("{4}", Fld.Value.csvDecodeProc);
        bsTableTpl = bsTableTpl.Replace("{5}", Fld.Value.csvEncodeProc);
        bsTableTpl = bsTableTpl.Replace("{6}", Fld.Value.csvEncodeExtraParamter);
        sb.AppendLine(bsTableTpl);
        ++nDispId;
      }

      sb.Append("\t}\r\n}\r\n");

      return sb.ToString();
    }

    /// <summary>
    /// Renders an INI-like listing with sections [Properties], [Fields] and [Keys]. A field that
    /// appears in any key gets its indexed xBase type text. Each key becomes an UPPER() expression
    /// over its fields' tokens plus a filter that always excludes deleted records.
    /// </summary>
    public string codebaseCode()
    {
      StringBuilder sb = new StringBuilder();

      sb.AppendLine("[Properties]");
      sb.AppendLine("Alias=" + Alias);
      sb.AppendLine();

      sb.AppendLine("[Fields]");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
        if (IsFieldIndexed(Fld.Value.FieldName))
          sb.AppendLine(Fld.Key + "=" + Fld.Value.foxFieldTypeIndexed);
        else
          sb.AppendLine(Fld.Key + "=" + Fld.Value.foxFieldType);
      sb.AppendLine();

      sb.AppendLine("[Keys]");
      foreach (KeyValuePair<string, TableDefinition_Key> Key in Keys)
      {
        string bsExpr = "UPPER(";
        // Field tokens are joined with '+', and TrimEnd drops the trailing one. Example: tokens X
        // and Y give "UPPER(X+Y)", and a key without fields gives "UPPER()".
        foreach (TableDefinition_Field KyF in Key.Value.KeyFields)
          bsExpr = bsExpr + KyF.foxIndexToken + "+";
        bsExpr = bsExpr.TrimEnd('+') + ")";

        string bsFilt = ".NOT.DELETED()";
        // A filter that is null, empty or only blanks leaves the plain ".NOT.DELETED()" condition.
        if (!string.IsNullOrEmpty(Key.Value.KeyFilter)
          && !string.IsNullOrEmpty(Key.Value.KeyFilter.TrimEnd()))
        {
          bsFilt = "(" + bsFilt + ").AND.(" + Key.Value.KeyFilter + ")";
          // Escape pairs in the filter become xBase operators: \- to .NOT., \& to .AND., \| to
          // .OR., and \+ is removed. Example: "\-Closed" gives
          // "(.NOT.DELETED()).AND.(.NOT.Closed)".
          bsFilt = bsFilt.Replace("\\-", ".NOT.");
          bsFilt = bsFilt.Replace("\\+", "");
          bsFilt = bsFilt.Replace("\\&", ".AND.");
          bsFilt = bsFilt.Replace("\\|", ".OR.");
        }

        // All blanks are removed from the whole filter, including blanks inside any literal it
        // contains.
        bsFilt = bsFilt.Replace(" ", "");

        sb.AppendLine(Key.Key + "=" + bsExpr + ";" + bsFilt + ";");
      }
      sb.AppendLine();

      return sb.ToString();
    }

    /// <summary>
    /// Generates a C++ header with a class c_&lt;Alias&gt;. It has one member per field, typed
    /// accessors per field type, an Init that resets every field, and index-based metadata lookups
    /// whose bodies are compiled only when GEN_CODE_FOR_&lt;Alias&gt; is defined.
    /// </summary>
    public string code4cppClass()
    {
      StringBuilder sb = new StringBuilder();

      // Anfang
      sb.AppendFormat("/*\r\n{0}*/\r\n\r\n", sqlCodeCopyright());
      sb.AppendFormat("#ifndef INC_{0}_H\r\n#define INC_{0}_H\r\n#ifndef RC_INVOKED\r\n", Alias);
      // Defining GEN_CODE_TAB_DATA_CLASS_ALL before inclusion turns on the function bodies for
      // every generated table at once.
      sb.AppendFormat("#ifdef GEN_CODE_TAB_DATA_CLASS_ALL\r\n#ifndef GEN_CODE_FOR_{0}\r\n#define GEN_CODE_FOR_{0}\r\n#endif\r\n#endif\r\n", Alias);
      // pack(1) removes padding between members, so consecutive members sit back to back like the
      // fields in the record buffer.
      sb.Append("#pragma pack(push)\r\n#pragma pack(1)\r\n");
      sb.AppendFormat("\r\nclass FAR c_{0}\r\n", Alias);
      sb.Append("{\r\npublic:\r\n");

      // Datenfelder im Direktzugriff
      sb.Append("\r\n\t// Datenfelder im Direktzugriff\r\n");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat(
            "\t{1}\tm_{0};\r\n",
            Fld.Key, Fld.Value.cppFieldType);
      }

      // Datenfeldfunktionen
      sb.Append("\r\n\t// Datenfeld Funktionen\r\n");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        // The brace characters are passed as format arguments {1} and {2}, which avoids escaping
        // them in the format string. The comment line records the type, length and decimals.
        sb.AppendFormat(
            "\r\n\t// {0}({3},{4},{5})\r\n"
          + "\tLPSTR lp{0}() {1} return (LPSTR)(m_{0}.GetDataAddr()); {2}\r\n",
            Fld.Key, '{', '}', Fld.Value.FieldType, Fld.Value.FieldLen, Fld.Value.FieldDec);
        switch (Fld.Value.FieldType)
        {
          case "N":
            // Numeric fields without decimals map to long, and those with decimals map to double.
            // The length and decimals are passed to the conversion helpers.
            if (Fld.Value.FieldDec == 0)
              sb.AppendFormat(
                  "\tlong Get{0}() {1} return CharNToLong(lp{0}(),{4}); {2}\r\n"
                + "\tvoid Set{0}(long _p) {1} LongToCharN(lp{0}(),{4},_p); {2}\r\n"
                + "\tvoid Init{0}() {1} Set{0}(0); {2}\r\n",
                Fld.Key, '{', '}', Fld.Value.FieldType, Fld.Value.FieldLen, Fld.Value.FieldDec);
            else
              sb.AppendFormat(
                  "\tdouble Get{0}() {1} return CharNToDouble(lp{0}(),{4},{5}); {2}\r\n"
                + "\tvoid Set{0}(double _p) {1} DoubleToCharN(lp{0}(),{4},{5},_p); {2}\r\n"
                + "\tvoid Init{0}() {1} Set{0}(0.0); {2}\r\n",
                Fld.Key, '{', '}', Fld.Value.FieldType, Fld.Value.FieldLen, Fld.Value.FieldDec);
            break;
          case "L":
            // Logical fields are read as true only when the first byte is 'T', and are written as
            // 'T' or 'F'.
            sb.AppendFormat(
                "\tBOOL Get{0}() {1} return lp{0}()[0] == 'T' ? TRUE : FALSE; {2}\r\n"
              + "\tvoid Set{0}(BOOL _p) {1} lp{0}()[0] = _p ? 'T' : 'F'; {2}\r\n"
              + "\tvoid Init{0}() {1} Set{0}(FALSE); {2}\r\n",
              Fld.Key, '{', '}', Fld.Value.FieldType, Fld.Value.FieldLen, Fld.Value.FieldDec);
            break;
          case "D":
            sb.AppendFormat(
                "\tlong Get{0}() {1} return StrDatumToLong(lp{0}()); {2}\r\n"
              + "\tvoid Set{0}(long _p) {1} StrDatumFromLong(lp{0}(),_p); {2}\r\n"
              + "\tvoid sGet{0}(LPSTR _p) {1} _fmemcpy(_p,lp{0}(),{4}); _p[{4}] = 0; {2}\r\n"
              + "\tvoid sSet{0}(LPSTR _p) {1} _fmemcpy(lp{0}(),_p,{4}); {2}\r\n"
              + "\tvoid Init{0}() {1} Set{0}(0); {2}\r\n",
              Fld.Key, '{', '}', Fld.Value.FieldType, Fld.Value.FieldLen, Fld.Value.FieldDec);
            break;
          case "C":
          case "c":
            // {6} is FieldLen + 1, which leaves room for the terminating zero. Example: a
            // 20-character field copies into a 21-byte buffer. Init fills the field with blanks.
            sb.AppendFormat(
                "\tvoid sGet{0}(LPSTR _p) {1} CharNToString(_p,lp{0}(),{6},{4}); {2}\r\n"
              + "\tvoid sSet{0}(LPSTR _p) {1} CharNFromString(_p,lp{0}(),{4}); {2}\r\n"
              + "\tvoid cGet{0}(LPSTR _p,int _n) {1} CharNToString(_p,lp{0}(),_n,{4}); {2}\r\n"
              + "\tvoid Init{0}() {1} _fmemset(lp{0}(),' ',{4}); {2}\r\n",
              Fld.Key, '{', '}', Fld.Value.FieldType, Fld.Value.FieldLen, Fld.Value.FieldDec, Fld.Value.FieldLen + 1);
            break;
          case "u":
            // Same as C, except that sSet uses CharUFromString, the only accessor that differs for
            // type u.
            sb.AppendFormat(
                "\tvoid sGet{0}(LPSTR _p) {1} CharNToString(_p,lp{0}(),{6},{4}); {2}\r\n"
              + "\tvoid sSet{0}(LPSTR _p) {1} CharUFromString(_p,lp{0}(),{4}); {2}\r\n"    // Unterschied bisher
              + "\tvoid cGet{0}(LPSTR _p,int _n) {1} CharNToString(_p,lp{0}(),_n,{4}); {2}\r\n"
              + "\tvoid Init{0}() {1} _fmemset(lp{0}(),' ',{4}); {2}\r\n",
              Fld.Key, '{', '}', Fld.Value.FieldType, Fld.Value.FieldLen, Fld.Value.FieldDec, Fld.Value.FieldLen + 1);
            break;
          default:
            // An unknown field type emits #error, so the generated header fails to compile instead
            // of silently lacking accessors.
            sb.AppendFormat("#error {0}\r\n", Fld.Key);
            break;
        }
      }

      sb.Append("\tvoid Init()\r\n\t{\r\n");
      foreach (KeyValuePair<string, TableDefinition_Field> Fld in Fields)
      {
        sb.AppendFormat("\t\tInit{0}();\r\n", Fld.Key);
      }
      sb.Append("\t}\r\n");

      // Funktionen
      sb.Append("\r\n\t// Funktionen\r\n");
      // The constructor calls Init, so every field starts at its type's empty value.
      sb.AppendFormat("\tc_{0}() {1} Init(); {2}\r\n", Alias, '{', '}');
      // The record's data starts at the first field's address. Fields.First() throws
      // InvalidOperationException when no fields are defined.
      sb.AppendFormat("\tLPVOID GetDataAddr() {1} return (LPVOID)(lp{0}()); {2}\r\n", Fields.First().Key, '{', '}');
      sb.AppendFormat("\tint GetDataSize() {1} return {0}; {2}\r\n", RecordLength, '{', '}');
      sb.AppendFormat("\tint GetNumFields() {1} return {0}; {2}\r\n", Fields.Count, '{', '}');
      sb.AppendFormat("\tLPSTR GetFieldName(int nFld);\r\n");
      sb.AppendFormat("\tLPVOID GetFieldAddr(int nFld);\r\n");
      sb.AppendFormat("\tint GetFieldType(int nFld);\r\n");
      sb.AppendFormat("\tint GetFieldLen(int nFld);\r\n");
      sb.AppendFormat("\tint GetFieldDec(int nFld);\r\n");

      sb.Append("};\r\n\r\n");
      sb.AppendFormat("typedef c_{0} FAR * LPc_{0};\r\n\r\n", Alias);


      // C++-Code
      sb.AppendFormat("\r\n#ifdef GEN_CODE_FOR_{0}\r\n", Alias);

      // GetFieldName
      sb.AppendFormat("\r\nLPSTR c_{0}::GetFieldName(int nFld)\r\n{1}\r\n\tswitch(nFld)\r\n\t{1}\r\n", Alias, '{', '}');
      // These lookups use 0-based field numbers, unlike the 1-based indices in the generated C#
      // class.
      for (int i = 0; i < Fields.Count; i++)
        sb.AppendFormat("\tcase {0}: return \"{1}\";\r\n", i, Fields.ElementAt(i).Key);
      sb.AppendFormat("\tdefault: return NULL;\r\n\t{2}\r\n{2}\r\n", Alias, '{', '}');

      // GetFieldAddr
      sb.AppendFormat("\r\nLPVOID c_{0}::GetFieldAddr(int nFld)\r\n{1}\r\n\tswitch(nFld)\r\n\t{1}\r\n", Alias, '{', '}');
      for (int i = 0; i < Fields.Count; i++)
        sb.AppendFormat("\tcase {0}: return lp{1}();\r\n", i, Fields.ElementAt(i).Key);
      sb.AppendFormat("\tdefault: return NULL;\r\n\t{2}\r\n{2}\r\n", Alias, '{', '}');

      // GetFieldType
      sb.AppendFormat("\r\nint c_{0}::GetFieldType(int nFld)\r\n{1}\r\n\tswitch(nFld)\r\n\t{1}\r\n", Alias, '{', '}');
      for (int i = 0; i < Fields.Count; i++)
      {
        string bsTyp = Fields.ElementAt(i).Value.FieldType;
        if (bsTyp == "c")    // Nur bei alten PCW_Tabs, da kommt "c" (ANSI) und "C" (OEM) vor
          bsTyp = "C";
        sb.AppendFormat("\tcase {0}: return '{2}'; // {1}\r\n", i, Fields.ElementAt(i).Key, bsTyp);
      }
      sb.AppendFormat("\tdefault: return 0;\r\n\t{2}\r\n{2}\r\n", Alias, '{', '}');

      // GetFieldLen
      sb.AppendFormat("\r\nint c_{0}::GetFieldLen(int nFld)\r\n{1}\r\n\tswitch(nFld)\r\n\t{1}\r\n", Alias, '{', '}');
      for (int i = 0; i < Fields.Count; i++)
        sb.AppendFormat("\tcase {0}: return {2}; // {1}\r\n", i, Fields.ElementAt(i).Key, Fields.ElementAt(i).Value.FieldLen);
      sb.AppendFormat("\tdefault: return 0;\r\n\t{2}\r\n{2}\r\n", Alias, '{', '}');

      // GetFieldDec
      sb.AppendFormat("\r\nint c_{0}::GetFieldDec(int nFld)\r\n{1}\r\n\tswitch(nFld)\r\n\t{1}\r\n", Alias, '{', '}');
      // Only fields with decimals get a case; all others fall to the default of 0.
      for (int i = 0; i < Fields.Count; i++)
        if (Fields.ElementAt(i).Value.FieldDec != 0)
          sb.AppendFormat("\tcase {0}: return {2}; // {1}\r\n", i, Fields.ElementAt(i).Key, Fields.ElementAt(i).Value.FieldDec);
      sb.AppendFormat("\tdefault: return 0;\r\n\t{2}\r\n{2}\r\n", Alias, '{', '}');

      // Ende des Codes
      sb.AppendFormat("\r\n#endif /* GEN_CODE_FOR_{0} */\r\n", Alias);
      sb.Append("#pragma pack(pop)\r\n#endif /* RC_INVOKED */\r\n#endif /* INC_BelPos_H */\r\n");

      return sb.ToString();
    }

    /// <summary>
    /// Builds a GUID string from a fixed prefix, the alias checksum padded to eight digits, and a
    /// final "0", which completes the 12-character last group. Example: alias "AB" gives checksum
    /// 503, so the string ends in "00000503" followed by "0".
    /// </summary>
    private string GuidToIntercafe()
    {
      int n = CalculateCheckSumm(Alias);
      return ("7435426D-10C0-4B3A-9CA3-BF7"
                + n.ToString().PadLeft(8, '0')
                + "0"
      );
    }

    /// <summary>
    /// Weights the characters 1, 4, 7, 10 and so on, starting from 174. Example: "AB" gives 174 +
    /// 65·1 + 66·4 = 503. For an alias of up to 4 characters the sum is at most 174 + 65535·22 =
    /// 1,441,944, which fits the eight digits GuidToIntercafe pads to.
    /// </summary>
    private int CalculateCheckSumm(string bsFrom)
    {
      int nSumm = 174;
      int nFactor = 1;

      foreach (char ch in bsFrom)
      {
        nSumm = nSumm + ch * nFactor;
        nFactor = nFactor + 3;
      }
      return nSumm;
    }

    /// <summary>
    /// Linear scan of every key's fields with a case-sensitive name comparison. It returns true on
    /// the first match.
    /// </summary>
    public bool IsFieldIndexed(string bsFieldName)
    {
      foreach (KeyValuePair<string, TableDefinition_Key> KyP in Keys)
      {
        foreach (TableDefinition_Field KyF in KyP.Value.KeyFields)
        {
          if (KyF.FieldName == bsFieldName)
            return true;
        }
      }
      return false;
    }

    private Encoding GetEncoding()
    {
      // Code page 1252 is a single-byte encoding, so each character takes exactly one byte and
      // field offsets in characters equal offsets in bytes.
      return Encoding.GetEncoding(1252);
    }

    public byte[] CreateDataBuffer()
    {
      // The new buffer holds zero bytes rather than blanks, so a text field read before it was set
      // contains NUL characters, which TrimEnd() does not remove.
      return new byte[RecordLength];
    }

    public object GetFieldByName(string bsName, byte[] buffer)
    {
      // An unknown name returns null instead of throwing. The name must match the key used when
      // the field was added.
      if (!Fields.ContainsKey(bsName))
        return null;
      return GetFieldValue(Fields[bsName], buffer);
    }

    public object GetFieldByIndex(int nIndex, byte[] buffer)
    {
      // The index is 0-based in Fields' enumeration order; out-of-range values return null.
      if ((nIndex < 0) || (nIndex >= Fields.Count))
        return null;
      return GetFieldValue(Fields.ElementAt(nIndex).Value, buffer);
    }

    private string GetFieldValueRaw(TableDefinition_Field fld, byte[] buffer)
    {
      // Decodes exactly FieldLen bytes starting at the field's offset, untrimmed. The buffer must
      // be at least RecordLength long.
      return GetEncoding().GetString(buffer, fld.Offset, fld.FieldLen);
    }

    /// <summary>
    /// Returns a boxed bool for L, a DateTime for D, an int or a double for N, and a right-trimmed
    /// string for every other type, including C, c and u.
    /// </summary>
    private object GetFieldValue(TableDefinition_Field fld, byte[] buffer)
    {
      string bs = GetFieldValueRaw(fld, buffer);

      switch (fld.FieldType[0])
      {
        case 'L':
          // A leading 'T', as the C++ accessors write it, or any text that parses to a nonzero
          // integer counts as true. Example: "1 " parses to 1 and is true, while a blank field
          // fails to parse, gives 0 and is false.
          return ((bs.Length > 0) && (bs[0] == 'T')) || StringToBool(bs);
        case 'D':
          return StringToDate(bs.TrimEnd());
        case 'N':
          // Up to 8 digits without decimals always fit in an int, since 99,999,999 is below
          // Int32.MaxValue. Wider or decimal fields come back as double, so callers must expect
          // either type. A field holding the overflow marker "*" fails to parse and reads back as
          // 0.
          if ((fld.FieldLen <= 8) && (fld.FieldDec == 0))
            return StringToInt(bs);
          else
            return StringToDouble(bs);
      }
      return bs.TrimEnd();
    }

    public bool SetFieldByName(string bsName, byte[] buffer, object oValue)
    {
      // An unknown name returns false and leaves the buffer untouched.
      if (!Fields.ContainsKey(bsName))
        return false;
      return SetFieldValue(Fields[bsName], buffer, oValue);
    }

    public bool SetFieldByIndex(int nIndex, byte[] buffer, object oValue)
    {
      if ((nIndex < 0) || (nIndex >= Fields.Count))
        return false;
      return SetFieldValue(Fields.ElementAt(nIndex).Value, buffer, oValue);
    }

    /// <summary>
    /// Formats the value as text for the field type, forces it to exactly FieldLen characters, and
    /// writes it into the buffer at the field's offset. It returns true whenever it is reached.
    /// </summary>
    private bool SetFieldValue(TableDefinition_Field fld, byte[] buffer, object oValue)
    {
      string bsValue = "";

      switch (fld.FieldType[0])
      {
        case 'L':
          // Logical values are stored as "1"/"0" (also in keys and exports); reading also takes a
          // leading 'T' as true, as the C++ accessors write it.
          bsValue = ObjectToBool(oValue) ? "1" : "0";
          break;
        case 'D':
          DateTime dt = ObjectToDate(oValue);
          // Dates on or before 1900-01-01 are written as a blank field. This includes the value
          // StringToDate returns for blank or unparseable text, so an empty date survives a read
          // and write round trip. Other dates are written as yyyy-MM-dd.
          if (dt <= new DateTime(1900, 1, 1))                                   // .NET-Date verpasst gern mal ein Jahr ...
            bsValue = "";
          else
            bsValue = dt.Year.ToString().PadLeft(4, '0') + "-" + dt.Month.ToString().PadLeft(2, '0') + "-" + dt.Day.ToString().PadLeft(2, '0');
          break;
        case 'N':
          // Builds the format "0" for whole numbers, or "0." followed by one '#' per decimal.
          // Example: FieldDec 2 gives "0.##", so 3.14159 is written as "3.14".
          bsValue = fld.FieldDec > 0 ? "0.".PadRight(fld.FieldDec + 2, '#') : "0";
          bsValue = ObjectToDouble(oValue).ToString(bsValue, CultureInfo.InvariantCulture);
          // The number is right-aligned in the field. If it does not fit, the field is filled with
          // "*" followed by blanks. Example: with FieldLen 8, 3.14 becomes "    3.14", while
          // 123456.78 (9 characters) becomes "*       ".
          bsValue = bsValue.Length <= fld.FieldLen ? bsValue.PadLeft(fld.FieldLen) : "*".PadRight(fld.FieldLen);
          break;
        case 'u':
          // Type u stores text in upper case using invariant rules, independent of the current
          // culture.
          bsValue = ObjectToString(oValue).ToUpperInvariant();
          break;
        default:
          bsValue = ObjectToString(oValue);
          break;
      }
      // Every type ends here: longer text is cut and shorter text is padded with blanks. Example:
      // "AB" in a 4-character field becomes "AB  ".
      bsValue = bsValue.Length > fld.FieldLen ? bsValue.Substring(0, fld.FieldLen) : bsValue.PadRight(fld.FieldLen);

      // Because code page 1252 is single-byte, this copies exactly FieldLen bytes and never
      // overruns into the next field.
      GetEncoding().GetBytes(bsValue).CopyTo(buffer, fld.Offset);

      return true;
    }

    /// <summary>
    /// Concatenates the raw, untrimmed key field texts in key order, so the result has a fixed
    /// width. A RecId of zero or more is appended right-aligned in 10 characters. Example: fields
    /// "AB  " and "  12" with RecId 42 give "AB    12        42". A negative RecId leaves it out.
    /// </summary>
    public string GetKeyValueAsString(TableDefinition_Key KeyDef, byte[] buffer, long qwRecId)
    {
      string bsValue = "";
      foreach (var KeyFld in KeyDef.KeyFields)
        bsValue += GetFieldValueRaw(KeyFld, buffer);
      if (qwRecId >= 0)
        bsValue += qwRecId.ToString().PadLeft(10);

      return bsValue;
    }

    // ============== Konvertierung .Net-Object zu basic-Typen

    public static string ObjectToString(object o)
    {
      // o must not be null, because ToString() is called on it directly.
      return o.ToString();
    }

    /// <summary>
    /// Numeric types and bool are converted directly; anything else goes through its text. A string
    /// that fails to parse yields 0.0.
    /// </summary>
    public static double ObjectToDouble(object o)
    {
      if (o is double)
        return (double)o;
      if (o is decimal)
        return (double)(decimal)o;
      if (o is long)
        return (long)o;
      if (o is int)
        return (int)o;
      if (o is bool)
        return (bool)o ? 1 : 0;
      return StringToDouble(ObjectToString(o));
    }

    public static int ObjectToInt(object o)
    {
      // Casting a double or decimal truncates toward zero. Example: 3.9 becomes 3. Text is parsed
      // as an integer, so "3.5" fails and yields 0.
      if (o is double)
        return (int)(double)o;
      if (o is decimal)
        return (int)(decimal)o;
      if (o is long)
        return (int)(long)o;
      if (o is int)
        return (int)o;
      if (o is bool)
        return ((bool)o == false) ? 0 : 1;
      return StringToInt(ObjectToString(o));
    }

    public static bool ObjectToBool(object o)
    {
      if (o is bool)
        return (bool)o;
      // Non-bool values count as true when their integer value is nonzero. Example: the string "2"
      // is true, while "T" fails to parse and is false.
      return ObjectToInt(o) != 0;
    }

    public static DateTime ObjectToDate(object o)
    {
      if (o is DateTime)
        return (DateTime)o;
      // Any non-DateTime value is formatted as text and parsed by StringToDate, so only the two
      // text layouts it accepts produce a real date.
      return StringToDate(ObjectToString(o));
    }

    // ============== Konvertierung basic-Typ zu .Net-Object

    public static double StringToDouble(string bsParam)
    {
      try
      {
        // Leading blanks are trimmed and parsing uses invariant rules, so '.' is the decimal
        // point. Any failure, including null input, is caught and returns 0.0.
        return Double.Parse(bsParam.TrimStart(), CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        return 0.0;
      }
    }

    public static int StringToInt(string bsParam)
    {
      try
      {
        // Leading blanks are trimmed and parsing uses invariant rules. Decimals, overflow, empty
        // text and null all end in the catch and return 0.
        return Int32.Parse(bsParam.TrimStart(), CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        return 0;
      }
    }

    public static bool StringToBool(string bsParam)
    {
      // Only text that parses to a nonzero integer is true; "T" and "true" are false.
      return StringToInt(bsParam) != 0;
    }

    public static DateTime StringToDate(string bs)
    {
      // Blank text returns 1900-01-01, the value SetFieldValue writes back as a blank date.
      if (string.IsNullOrEmpty(bs.TrimEnd()))                                   // .NET-Date verpasst gern mal ein Jahr ...
        return new DateTime(1900, 1, 1);
      // ISO layout yyyy-MM-dd, checked by the dashes at positions 4 and 7. Example: "2024-03-05"
      // gives 5 March 2024. Parts that parse to 0 reach the DateTime constructor, which throws
      // ArgumentOutOfRangeException.
      if ((bs.Length >= 10) && (bs[7] == '-') && (bs[4] == '-'))
      {
        int nDay = StringToInt(bs.Substring(8, 2));
        int nMon = StringToInt(bs.Substring(5, 2));
        return new DateTime(StringToInt(bs.Substring(0, 4)), nMon, nDay);
      }
      // Layout dd.MM.yyyy, checked by the dots at positions 2 and 5. Example: "05.03.2024" gives 5
      // March 2024.
      if ((bs.Length >= 10) && (bs[2] == '.') && (bs[5] == '.'))
      {
        int nDay = StringToInt(bs.Substring(0, 2));
        int nMon = StringToInt(bs.Substring(3, 2));
        return new DateTime(StringToInt(bs.Substring(6, 4)), nMon, nDay);
      }
      // Any other layout, such as "20240305" or text shorter than 10 characters, returns
      // 1900-01-01.
      return new DateTime(1900, 1, 1);
    }
  }
}
