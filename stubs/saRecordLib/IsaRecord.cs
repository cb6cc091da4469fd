// Stand-in fuer saRecordLib.IsaRecord der fremden Bibliothek saRecordLib: der Satz-Cursor der
// Datenbank-Engine. Enthaelt genau die Member, die die von TableDefinition.csCode() erzeugten
// Wrapper (craftsMgt.Database.C<T>) weiterreichen und die 004 craftsGrid implementiert.
// Die Arbeit tut zennoTro.Hybrid.HybridDbEnv (008).
namespace saRecordLib
{
	public interface IsaRecord
	{
		int FieldCount { get; }
		int KeyCount { get; }
		/// <summary>Aktueller Schluessel, 0-basiert (Reihenfolge in der Tabellendefinition).</summary>
		int CurrentKey { get; set; }
		/// <summary>Satznummer des aktuellen Satzes, 0 = nicht positioniert.</summary>
		int Recno { get; }
		int BufferAddr { get; }
		int DbHandle { get; }

		/// <summary>Feldindex 1-basiert, 0 wenn das Feld fehlt.</summary>
		int FieldIndex(string bsName);
		string FieldName(int nIndex);
		/// <summary>Feldtyp als Zeichencode ('C', 'N', 'D', 'L', ...).</summary>
		int FieldType(int nIndex);
		int FieldLen(int nIndex);
		int FieldDec(int nIndex);

		object Get(string bsName);
		void Set(string bsName, ref object pValue);
		object xGet(string bsName);
		void xSet(string bsName, ref object pValue);
		object GetI(int nFieldIndex);
		void SetI(int nFieldIndex, ref object pValue);
		object xGetI(int nFieldIndex);
		void xSetI(int nFieldIndex, ref object pValue);

		void GoTop();
		void GoBottom();
		void GoNext();
		void GoPrev();
		void Refresh();
		void Update();
		void Insert();
		void Delete();
		// nLen 0: the whole search text is the prefix.
		bool FindFirst(string bsSearch, int nLen = 0);
		bool FindLast(string bsSearch, int nLen);
		bool SeekTo(int lRecno);
		bool FindAndSave(string bsSearch, int nLen);

		string TableName { get; set; }
		bool CopyBufferFrom(object pSourceRecord);
		IsaRecord CreateRecord();
		string GenExportHeader(int lTrenner);
		string GenExportLine(int lTrenner, bool bHochkomma);
		bool ScanImportLine(string bsLine, string bsFields, int lTrenner, bool bHochkomma);
		IsaRecord innerRecord { get; }
		string GetKeyExpression(int nIndex);
	}

	/// <summary>
	/// Set/xSet mit Wert statt ref: die erzeugten Wrapper rufen m_rec.Set(bsName, pValue) ohne ref
	/// (unter COM durfte ref entfallen); hier wird der Wert an die ref-Fassung weitergereicht.
	/// </summary>
	public static class IsaRecordExtensions
	{
		public static void Set(this IsaRecord rec, string bsName, object pValue)
		{
			rec.Set(bsName, ref pValue);
		}

		public static void xSet(this IsaRecord rec, string bsName, object pValue)
		{
			rec.xSet(bsName, ref pValue);
		}
	}
}
