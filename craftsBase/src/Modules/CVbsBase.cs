/*
 * Gives script-style modules a shared toolkit: factories that wrap a record for a fixed table in a
 * typed class, string helpers named after VBScript functions, option getters and setters, record
 * field formatting, and XML building. Subclasses supply BSH, and every factory, FS option
 * accessor, private option accessor and FormatTableField call goes through it, so it must be ready
 * before any of them is used. SYSTEM is created on first use and then shared by FormatKeyField and
 * the private option parsers. The string helpers count positions from 1, not 0. KeyStr, KeyStrR
 * and FormatKeyField pad or cut values to a fixed width, and FormatTableField passes its key
 * through KeyStr before calling FindFirst.
 */
using System;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using saRecordLib;
using saXmlHtmlParser.Xml;
using System.Xml;

namespace craftsBase.Modules
{
	/// <summary>
	/// The only instance state is the SYSTEM object, which is created lazily; everything else
	/// delegates to BSH or is static.
	/// </summary>
	public abstract class CVbsBase
	{
		#region Bausteinarten

		/// <summary>
		/// The codes are not contiguous: 2, 3, 5, 10, 11 and 14 have no name in this class, so the
		/// named constants are the only reference for valid values here.
		/// </summary>
		public const int BSA_TEXT = 0;
		public const int BSA_LVROOT = 1;
		public const int BSA_TITEL = 4;
		public const int BSA_PAKET = 6;
		public const int BSA_LSTG = 7;
		public const int BSA_ZUBEHOER = 8;
		public const int BSA_ZWISU = 9;
		public const int BSA_MWST = 12;
		public const int BSA_BETRAG = 13;
		public const int BSA_TEILRECH = 15;
		public const int BSA_SUSP_OLD = 16;
		public const int BSA_SUSP = 17;
		public const int BSA_BILD = 50;
		public const int BSA_FLOSKEL = 51;

		#endregion

		#region Nachkommastellen

		/// <summary>
		/// Two decimal places (amounts, percentages): digits for rounding and comparison.
		/// </summary>
		public const int DEC_2 = 2;

		#endregion

		#region Properties

		/// <summary>
		/// Each subclass decides where the object comes from; the base class only reads it and
		/// never stores it.
		/// </summary>
		public abstract CVbsBsh BSH
		{
			get;
		}

		/// <summary>
		/// Stays null until SYSTEM is first read; from then on the same instance serves every later
		/// call on this object.
		/// </summary>
		CVbsSystem m_SYSTEM;
		public CVbsSystem SYSTEM
		{
			get
			{
				if (m_SYSTEM == null)
					m_SYSTEM = new CVbsSystem();

				return m_SYSTEM;
			}
		}

		#endregion

		#region ErrorHandling

		/// <summary>
		/// GetType() gives the runtime class, so the message names the subclass that called it; for
		/// example, a subclass CFoo calling OnNotImplemented("Bar", "x") produces
		/// "&lt;namespace&gt;.CFoo.Bar(x)".
		/// </summary>
		protected void OnNotImplemented(string bsFunction, string bsParameters = "", bool bThrowException = true)
		{
			string err = this.GetType().ToString() + "." + bsFunction + "(" + bsParameters + ")";
			// The message is shown before the throw, so the user sees it even when a caller
			// catches the NotImplementedException or passes false to suppress it.
			Client.ErrorDisplay.Show(err, "CVbsBase.OnNotImplemented");
			if (bThrowException)
				throw new NotImplementedException(err);
		}
		#endregion

		#region Objects

		/// <summary>
		/// Each factory asks BSH for a record of one table and wraps it in the matching class. The
		/// table name is fixed in the factory, so a renamed table needs only its string changed
		/// here.
		/// </summary>
		protected CAdressen Create_Adressen()
		{
			return new CAdressen(this.BSH.CreateRecord("Adressstamm"));
		}

		protected CAnschriften Create_Anschriften()
		{
			return new CAnschriften(this.BSH.CreateRecord("EIGENE_ANSCHRIFTEN"));
		}

		protected CArtikelDimensionen Create_ArtikelDimensionen()
		{
			return new CArtikelDimensionen(this.BSH.CreateRecord("ArtikelDimensionen"));
		}

		protected CArtikelDimensionsTypen Create_ArtikelDimensionsTypen()
		{
			return new CArtikelDimensionsTypen(this.BSH.CreateRecord("ArtikelDimensionsTypen"));
		}

		protected CArtikelKladdenKopf Create_ArtikelKladdenKopf()
		{
			return new CArtikelKladdenKopf(this.BSH.CreateRecord("ArtikelKladdenKopf"));
		}

		protected CBankenzuordnung Create_Bankenzuordnung()
		{
			return new CBankenzuordnung(this.BSH.CreateRecord("Bankenzuordnung"));
		}

		protected CBankleitzahlen Create_Bankleitzahlen()
		{
			return new CBankleitzahlen(this.BSH.CreateRecord("Bankleitzahlen"));
		}

		protected CTalbeto_Benutzer Create_Talbeto_Benutzer()
		{
			return new CTalbeto_Benutzer(this.BSH.CreateRecord("Benutzer"));
		}

		protected CBelegarten Create_Belegarten()
		{
			return new CBelegarten(this.BSH.CreateRecord("Belegarten"));
		}

		protected CBelAdresse Create_BelAdresse()
		{
			return new CBelAdresse(this.BSH.CreateRecord("BELEGADRESSEN"));
		}

		protected CBelegAnhang Create_BelegAnhang()
		{
			return new CBelegAnhang(this.BSH.CreateRecord("BelegAnhang"));
		}

		protected CBelegArchiv Create_BelegArchiv()
		{
			return new CBelegArchiv(this.BSH.CreateRecord("BelegArchiv"));
		}

		protected CBelegDocumentType Create_BelegDocumentType()
		{
			return new CBelegDocumentType(this.BSH.CreateRecord("BelegDocumentType"));
		}

		protected CBelege Create_Belege()
		{
			return new CBelege(this.BSH.CreateRecord("Belegverzeichnis"));
		}

		/// <summary>
		/// Passing true opens the temporary table instead, but the wrapper type stays the same, so
		/// callers can run the same code on either table.
		/// </summary>
		protected CBelegMwstKennzeichen Create_BelegMwstKennzeichen(bool bTemp = false)
		{
			return new CBelegMwstKennzeichen(this.BSH.CreateRecord((bTemp ? "tmpBelegMwstKennzeichen" : "BelegMwstKennzeichen")));
		}

		protected CBelegMwstSummen Create_BelegMwstSummen(bool bTemp = false)
		{
			return new CBelegMwstSummen(this.BSH.CreateRecord((bTemp ? "tmpBelegMwstSummen" : "BelegMwstSummen")));
		}

		protected CBelAufmasse Create_BelAufmasse()
		{
			return new CBelAufmasse(this.BSH.CreateRecord("Belaufmasse"));
		}

		protected CBelBauabschnitte Create_BelBauabschnitte()
		{
			return new CBelBauabschnitte(this.BSH.CreateRecord("Belbauabschnitte"));
		}

		protected CBelFormHeader Create_BelFormHeader()
		{
			return new CBelFormHeader(this.BSH.CreateRecord("BelFormHeader"));
		}

		protected CBelFormLineData Create_BelFormLineData()
		{
			return new CBelFormLineData(this.BSH.CreateRecord("BelFormLineData"));
		}

		protected CBelFormLineTypes Create_BelFormLineTypes()
		{
			return new CBelFormLineTypes(this.BSH.CreateRecord("BelFormLineTypes"));
		}

		protected CBelKalkGruppen Create_BelKalkGruppen()
		{
			return new CBelKalkGruppen(this.BSH.CreateRecord("BELKALKGRUPPEN"));
		}

		protected CBelKopfExt Create_BelKopfExt()
		{
			return new CBelKopfExt(this.BSH.CreateRecord("BELEGKOPF_ERWEITERUNG"));
		}

		protected CBelMassPosRef Create_BelMassPosRef()
		{
			return new CBelMassPosRef(this.BSH.CreateRecord("AUFMASSREFERENZ"));
		}

		protected CBelMassRef Create_BelMassRef()
		{
			return new CBelMassRef(this.BSH.CreateRecord("Belegmasskettenreferenz"));
		}

		protected CBelNe Create_BelNe()
		{
			return new CBelNe(this.BSH.CreateRecord("PROJEKTNICHTEISEN"));
		}

		/// <summary>
		/// Unlike the MwSt factories, this flag has no default, so every caller must say whether it
		/// wants the temporary tree table or the stored positions.
		/// </summary>
		protected CBelPos Create_BelPos(bool bTmp)
		{
			return new CBelPos(this.BSH.CreateRecord(bTmp ? "TMPBELTREE" : "BELEGPOSITIONEN"));
		}

		protected CBelPosDimension Create_BelPosDimension()
		{
			return new CBelPosDimension(this.BSH.CreateRecord("BelPosDimension"));
		}

		protected CBelPosMwstSplit Create_BelPosMwstSplit(bool bTemp)
		{
			return new CBelPosMwstSplit(this.BSH.CreateRecord((bTemp ? "tmpBelPosMwstSplit" : "BelPosMwstSplit")));
		}

		protected CBelRaum Create_BelRaum()
		{
			return new CBelRaum(this.BSH.CreateRecord("Belraum"));
		}

		protected CBelSummenSpeicher Create_BelSummenSpeicher(bool bTmp)
		{
			return new CBelSummenSpeicher(this.BSH.CreateRecord(bTmp ? "TmpBelSuSp" : "BelSummenSpeicher"));
		}

		protected CBelSummenSpeicherRefs Create_BelSummenSpeicherRefs(bool bTmp)
		{
			return new CBelSummenSpeicherRefs(this.BSH.CreateRecord(bTmp ? "TmpBelSuSpRef" : "BelSummenSpeicherRefs"));
		}

		protected CBerichte Create_Berichte()
		{
			return new CBerichte(this.BSH.CreateRecord("Berichte"));
		}

		protected CBerichtsVariablen Create_BerichtsVariablen()
		{
			return new CBerichtsVariablen(this.BSH.CreateRecord("BerichtsVariablen"));
		}

		protected CBestellAbruf Create_BestellAbruf()
		{
			return new CBestellAbruf(this.BSH.CreateRecord("BestellAbruf"));
		}

		protected CBestellAbrufMengen Create_BestellAbrufMengen()
		{
			return new CBestellAbrufMengen(this.BSH.CreateRecord("BestellAbrufMengen"));
		}

		protected CBestellpositionen Create_Bestellpositionen()
		{
			return new CBestellpositionen(this.BSH.CreateRecord("Bestellpositionen"));
		}

		protected CBestelltexte Create_Bestelltexte()
		{
			return new CBestelltexte(this.BSH.CreateRecord("Bestelltexte"));
		}

		protected CBestellungen Create_Bestellungen()
		{
			return new CBestellungen(this.BSH.CreateRecord("Bestellkopf"));
		}

		protected CBilanzzeilen Create_Bilanzzeilen()
		{
			return new CBilanzzeilen(this.BSH.CreateRecord("Bilanzsteuerung"));
		}

		protected CBuchungsGruppe Create_BuchungsGruppe()
		{
			return new CBuchungsGruppe(this.BSH.CreateRecord("BuchungsGruppe"));
		}

		protected CBuchungszeilen Create_Buchungszeilen()
		{
			return new CBuchungszeilen(this.BSH.CreateRecord("Buchungszeilen"));
		}

		protected CCodeUnits Create_CodeUnits()
		{
			return new CCodeUnits(this.BSH.CreateRecord("CodeUnits"));
		}

		protected CDlgPagesNames Create_DlgPagesNames()
		{
			return new CDlgPagesNames(this.BSH.CreateRecord("DlgPagesNames"));
		}

		protected CFileRef Create_FileRef()
		{
			return new CFileRef(this.BSH.CreateRecord("FileRef"));
		}

		protected CGridColumn Create_GridColumn()
		{
			return new CGridColumn(this.BSH.CreateRecord("GridColumn"));
		}

		protected CKalkulationsgruppen Create_Kalkulationsgruppen()
		{
			return new CKalkulationsgruppen(this.BSH.CreateRecord("KALKULATIONSGRUPPEN"));
		}

		protected CKGrpSummenDetails Create_KGrpSummenDetails()
		{
			return new CKGrpSummenDetails(this.BSH.CreateRecord("KGrpSummenDetails"));
		}

		protected CKGrpSummenTypen Create_KGrpSummenTypen()
		{
			return new CKGrpSummenTypen(this.BSH.CreateRecord("KGrpSummenTypen"));
		}

		protected CKGrpSummenWerte Create_KGrpSummenWerte()
		{
			return new CKGrpSummenWerte(this.BSH.CreateRecord("KGrpSummenWerte"));
		}

		protected CKladdenKopf Create_KladdenKopf()
		{
			return new CKladdenKopf(this.BSH.CreateRecord("KladdenKopf"));
		}

		protected CKladdenZeile Create_KladdenZeile()
		{
			return new CKladdenZeile(this.BSH.CreateRecord("KladdenZeile"));
		}

		protected CKleinteile Create_Kleinteile()
		{
			return new CKleinteile(this.BSH.CreateRecord("KLEINTEILE"));
		}

		protected CKontenplan Create_Kontenplan()
		{
			return new CKontenplan(this.BSH.CreateRecord("Kontenplan"));
		}

		protected CKundenProjektPreise Create_KundenProjektPreise()
		{
			return new CKundenProjektPreise(this.BSH.CreateRecord("KundenProjektPreise"));
		}

		/// <summary>
		/// The caller chooses the table here, so several stock movement tables can share one
		/// wrapper class.
		/// </summary>
		protected CLagerbewegungen Create_Lagerbewegungen(string bsTableName)
		{
			return new CLagerbewegungen(this.BSH.CreateRecord(bsTableName));
		}

		protected CLagerEinKopf Create_LagerEinKopf()
		{
			return new CLagerEinKopf(this.BSH.CreateRecord("Lagereinkopf"));
		}

		protected CLagerEinPos Create_LagerEinPos()
		{
			return new CLagerEinPos(this.BSH.CreateRecord("Lagereinpos"));
		}

		protected CLangtexte Create_Langtexte()
		{
			return new CLangtexte(this.BSH.CreateRecord("Langtexte"));
		}

		protected CLangtextzeilen Create_Langtextzeilen()
		{
			return new CLangtextzeilen(this.BSH.CreateRecord("Langtextzeilen"));
		}

		protected CLohnarten Create_Lohnarten()
		{
			return new CLohnarten(this.BSH.CreateRecord("Lohnarten"));
		}

		/// <summary>
		/// Returns the interface rather than CMahnplan, so callers depend only on IMahnplan
		/// members.
		/// </summary>
		protected IMahnplan Create_Mahnplan()
		{
			return new CMahnplan(this.BSH.CreateRecord("Mahnplan"));
		}

		protected IMailSetup Create_MailSetup()
		{
			return new CMailSetup(this.BSH.CreateRecord("MailSetup"));
		}

		protected CMengeneinheiten Create_Mengeneinheiten()
		{
			return new CMengeneinheiten(this.BSH.CreateRecord("Mengeneinheiten"));
		}

		protected CMenu Create_Menu()
		{
			return new CMenu(this.BSH.CreateRecord("Menu"));
		}

		protected CMitarbeitergruppen Create_Mitarbeitergruppen()
		{
			return new CMitarbeitergruppen(this.BSH.CreateRecord("Mitarbeitergruppen"));
		}

		protected CMwstKennzeichen Create_MwstKennzeichen()
		{
			return new CMwstKennzeichen(this.BSH.CreateRecord("MwstKennzeichen"));
		}

		protected CNeZuschlaege Create_NeZuschlaege()
		{
			return new CNeZuschlaege(this.BSH.CreateRecord("NEZUSCHLAEGE"));
		}

		protected CNichteisen Create_Nichteisen()
		{
			return new CNichteisen(this.BSH.CreateRecord("Nichteisendaten"));
		}

		protected COLE_Dokumente Create_OLE_Dokumente()
		{
			return new COLE_Dokumente(this.BSH.CreateRecord("DokumentenVerweise"));
		}

		protected COptionen Create_Optionen()
		{
			return new COptionen(this.BSH.CreateRecord("Optionen"));
		}

		protected CPostleitzahlen Create_Postleitzahlen()
		{
			return new CPostleitzahlen(this.BSH.CreateRecord("Postleitzahlen"));
		}

		protected CPreiseinheiten Create_Preiseinheiten()
		{
			return new CPreiseinheiten(this.BSH.CreateRecord("Preiseinheiten"));
		}

		protected CRabWaGruppen Create_RabWaGruppen()
		{
			return new CRabWaGruppen(this.BSH.CreateRecord("Lieferantenwarengruppen"));
		}

		protected CRechnungsEingangsSchema Create_RechnungsEingangsSchema()
		{
			return new CRechnungsEingangsSchema(this.BSH.CreateRecord("RechnungsEingangsSchema"));
		}

		protected CRecordZoom Create_RecordZoom()
		{
			return new CRecordZoom(this.BSH.CreateRecord("RecordZoom"));
		}

		protected CResPlandaten Create_ResPlandaten()
		{
			return new CResPlandaten(this.BSH.CreateRecord("ResPlandaten"));
		}

		protected CSkrMap Create_SkrMap()
		{
			return new CSkrMap(this.BSH.CreateRecord("SkrMap"));
		}

		protected CStammPakete Create_StammPakete()
		{
			return new CStammPakete(this.BSH.CreateRecord("Pakete"));
		}

		protected CStammPosDimensionen Create_StammPosDimensionen()
		{
			return new CStammPosDimensionen(this.BSH.CreateRecord("StammPosDimensionen"));
		}

		protected CStammpositionen Create_Stammpositionen()
		{
			return new CStammpositionen(this.BSH.CreateRecord("Stammpositionen"));
		}

		protected CStatusfelder Create_Statusfelder()
		{
			return new CStatusfelder(this.BSH.CreateRecord("STATUSFELDER"));
		}

		protected CtmpBelDisplay Create_tmpBelDisplay()
		{
			return new CtmpBelDisplay(this.BSH.CreateRecord("TMPBELDISPLAY"));
		}

		protected CtmpKGSummen Create_tmpKGSummen()
		{
			return new CtmpKGSummen(this.BSH.CreateRecord("tmpKGSummen"));
		}

		/// <summary>
		/// These three temporary wrappers take the table name from the caller, so each caller can
		/// work on its own copy of the table.
		/// </summary>
		protected CtmpLagPos Create_tmpLagPos(string bsTempTableName)
		{
			return new CtmpLagPos(this.BSH.CreateRecord(bsTempTableName));
		}

		protected Ctmpozgcps Create_tmpozgcps(string bsTempTableName)
		{
			return new Ctmpozgcps(this.BSH.CreateRecord(bsTempTableName));
		}

		protected CtmpOZmap Create_tmpOZmap(string bsTempTableName)
		{
			return new CtmpOZmap(this.BSH.CreateRecord(bsTempTableName));
		}

		protected CWaehrungen Create_Waehrungen()
		{
			return new CWaehrungen(this.BSH.CreateRecord("Waehrungen"));
		}

		protected CWartungsAnlagen Create_WartungsAnlagen()
		{
			return new CWartungsAnlagen(this.BSH.CreateRecord("WartungsAnlagen"));
		}

		protected CWartungsAuftraege Create_WartungsAuftraege()
		{
			return new CWartungsAuftraege(this.BSH.CreateRecord("WartungsAuftraege"));
		}

		protected CWartungsDimensionen Create_WartungsDimensionen()
		{
			return new CWartungsDimensionen(this.BSH.CreateRecord("WartungsDimensionen"));
		}

		protected CWartungsMeldungen Create_WartungsMeldungen()
		{
			return new CWartungsMeldungen(this.BSH.CreateRecord("WartungsMeldungen"));
		}

		protected CWartungsMeldungsZeilen Create_WartungsMeldungsZeilen()
		{
			return new CWartungsMeldungsZeilen(this.BSH.CreateRecord("WartungsMeldungsZeilen"));
		}

		protected CWartungsMessDaten Create_WartungsMessDaten()
		{
			return new CWartungsMessDaten(this.BSH.CreateRecord("WartungsMessDaten"));
		}

		protected CWartungsObjekte Create_WartungsObjekte()
		{
			return new CWartungsObjekte(this.BSH.CreateRecord("WartungsObjekte"));
		}

		protected CWartungsPositionen Create_WartungsPositionen()
		{
			return new CWartungsPositionen(this.BSH.CreateRecord("WartungsPositionen"));
		}

		protected CWartungsPosten Create_WartungsPosten()
		{
			return new CWartungsPosten(this.BSH.CreateRecord("WartungsPosten"));
		}

		protected CWartungsTermine Create_WartungsTermine()
		{
			return new CWartungsTermine(this.BSH.CreateRecord("WartungsTermine"));
		}

		protected CWartungsTodo Create_WartungsTodo()
		{
			return new CWartungsTodo(this.BSH.CreateRecord("WartungsTodo"));
		}

		protected CWartungsTurnus Create_WartungsTurnus()
		{
			return new CWartungsTurnus(this.BSH.CreateRecord("WartungsTurnus"));
		}

		protected CWartungsTypen Create_WartungsTypen()
		{
			return new CWartungsTypen(this.BSH.CreateRecord("WartungsTypen"));
		}

		protected CWartungsTypenDaten Create_WartungsTypenDaten()
		{
			return new CWartungsTypenDaten(this.BSH.CreateRecord("WartungsTypenDaten"));
		}

		protected CWartungsVertraege Create_WartungsVertraege()
		{
			return new CWartungsVertraege(this.BSH.CreateRecord("WartungsVertraege"));
		}

		protected CZahlBelege Create_ZahlBelege()
		{
			return new CZahlBelege(this.BSH.CreateRecord("ZahlBelege"));
		}

		protected CZahlOp Create_ZahlOp()
		{
			return new CZahlOp(this.BSH.CreateRecord("Zahlungsposten"));
		}

		protected CZusatztexte Create_Zusatztexte()
		{
			return new CZusatztexte(this.BSH.CreateRecord("ZUSATZTEXTE"));
		}

		protected CZeitKladdenKopf Create_ZeitKladdenKopf()
		{
			return new CZeitKladdenKopf(this.BSH.CreateRecord("ZeitKladdenKopf"));
		}

		protected CZeitKladdenZeile Create_ZeitKladdenZeile()
		{
			return new CZeitKladdenZeile(this.BSH.CreateRecord("ZeitKladdenZeile"));
		}

		/// <summary>
		/// The remaining factories do not use BSH and build a new, unconnected helper object on
		/// every call.
		/// </summary>
		protected IsaLongList Create_LongList()
		{
			return new craftsMgtLongList();
		}

		protected craftsMgtTextML Create_TextML()
		{
			return new craftsMgtTextML();
		}

		protected IsaXmlItem Create_XmlItem()
		{
			return new CsaXmlItem();
		}

		protected IsaTextFile Create_TextFile()
		{
			return new craftsMgtTextFile();
		}

		protected IcraftsMgtObjectFactory CreateObjectFactory()
		{
			return new craftsMgtObjectFactory();
		}

		#endregion

		#region PseudoVbs

		/// <summary>
		/// Produces a fixed-width, upper-case key: KeyStr("ab", 4) gives "AB  " and
		/// KeyStr("abcdef", 4) gives "ABCD". A null string throws a NullReferenceException.
		/// </summary>
		public static string KeyStr(string s, int nLen)
		{
			return s.ToUpperInvariant().PadRight(nLen).Substring(0, nLen);
		}

		/// <summary>
		/// Calls ToString on the value, so a null value throws instead of producing an empty key.
		/// </summary>
		protected static string KeyStr(object o, int nLen)
		{
			return KeyStr(o.ToString(), nLen);
		}

		/// <summary>
		/// Right-aligned counterpart: KeyStrR("12", 5) gives "   12", and a longer value keeps its
		/// last characters, so KeyStrR("123456", 4) gives "3456".
		/// </summary>
		protected static string KeyStrR(string s, int nLen)
		{
			s = s.ToUpperInvariant().PadLeft(nLen);
			return s.Substring(s.Length - nLen);
		}

		protected static string LTrim(string s)
		{
			return s.TrimStart();
		}

		protected static string RTrim(string s)
		{
			return s.TrimEnd();
		}

		/// <summary>
		/// Removes leading blanks and then leading zeros, but keeps at least one character: "
		/// 0042" becomes "42", "0000" becomes "0" and "0" stays "0".
		/// </summary>
		protected static string LTrimEx(string cInp)
		{
			string cRET = LTrim(cInp);

			// Solange die Nummer aus mehr als einer Stelle besteht und mit einer
			// 0 anfängt, trim'e die Zeichen einzeln.
			// Dadurch wird beispielsweise aus 0000 eine 0
			int nLen = CVbsBase.Len(cRET);
			// The nLen > 1 condition keeps the last character, which is why an all-zero number
			// becomes a single 0 and not an empty string.
			while (nLen > 1)
			{
				if (cRET[0] != '0')
				{
					// Der aktuelle String beginnt nicht mit '0'. Wir fertig
					break;
				}
				nLen--;
				cRET = cRET.Substring(1);
			}

			return cRET;
		}

		/// <summary>
		/// LEN and Len do the same thing; both throw on null.
		/// </summary>
		protected static int LEN(string s)
		{
			return s.Length;
		}

		protected static int Len(string s)
		{
			return s.Length;
		}

		/// <summary>
		/// Never pads: Left("abc", 5) returns "abc" unchanged, so the result can be shorter than
		/// len.
		/// </summary>
		protected static string Left(string s, int len)
		{
			if (s.Length > len)
				return s.Substring(0, len);
			else
				return s;
		}

		/// <summary>
		/// Keeps the last len characters and, like Left, returns a shorter string unchanged.
		/// </summary>
		protected static string Right(string s, int len)
		{
			int n = s.Length;
			if (n > len)
				return s.Substring(n - len);
			else
				return s;
		}

		/// <summary>
		/// Always returns exactly n characters by padding first: SavedLeft("ab", 4) gives "ab  ",
		/// and SavedRight("ab", 4) gives "  ab".
		/// </summary>
		protected static string SavedLeft(string c, int n)
		{
			return Left(c.PadRight(n), n);
		}

		protected static string SavedRight(string c, int n)
		{
			return Right(c.PadLeft(n), n);
		}

		/// <summary>
		/// pos counts from 1, and reading past the end yields spaces, not an exception:
		/// SubStr("abc", 2, 4) pads to "abc  " and returns "bc  ". A pos below 1 throws.
		/// </summary>
		protected static string SubStr(string s, int pos, int len)
		{
			return s.PadRight(len + pos - 1).Substring(pos - 1, len);
		}

		protected static string Replace(string s, string s1, string s2)
		{
			return s.Replace(s1, s2);
		}

		/// <summary>
		/// Only the first character of s is repeated: VbsString(3, "-") gives "---". If s is
		/// already n characters or longer, it is returned unchanged, and an empty s throws on s[0].
		/// </summary>
		protected static string VbsString(int n, string s)
		{
			return s.PadRight(n, s[0]);
		}

		/// <summary>
		/// Turns null into an empty string; the XML helpers rely on this to write an empty
		/// attribute when the value is null.
		/// </summary>
		protected static string CStr(object o)
		{
			if (o == null)
				return "";
			else
				return o.ToString();
		}

		/// <summary>
		/// Rounds to the nearest integer, halves to the even one (2.5 gives 2, 3.5 gives 4).
		/// </summary>
		protected static int CInt(double d)
		{
			return (int)Math.Round(d);
		}

		protected static bool BoolNot(bool b)
		{
			return !b;
		}

		protected static string UCase(string s)
		{
			return s.ToUpperInvariant();
		}

		protected static string LCase(string s)
		{
			return s.ToLowerInvariant();
		}

		/// <summary>
		/// The int is cast to a 16-bit char, so CHR(65) gives "A"; ASC is its inverse and returns
		/// the code of the first character, throwing on an empty string.
		/// </summary>
		protected static string CHR(int nChar)
		{
			return ((char)nChar).ToString();
		}

		protected static string Chr(int nChar)
		{
			return CHR(nChar);
		}

		protected static int ASC(string s)
		{
			return s[0];
		}

		/// <summary>
		/// Unlike most helpers here, Space and InStrRev are instance methods, so static members
		/// cannot call them.
		/// </summary>
		protected string Space(int n)
		{
			return "".PadRight(n);
		}

		/// <summary>
		/// Returns a position counted from 1, or 0 when bsFind does not occur. With fRev false it
		/// stops at the first match; with fRev true it keeps scanning and returns the last. For
		/// example, ("abcabc", "bc") gives 2 forward and 5 in reverse.
		/// </summary>
		protected static int InStrEx(string bsOrg, string bsFind, bool fRev)
		{
			// Zeichen weise Suche nach dem ersten Auftreten von cFind in cOrg
			int nLenOrg, nLenFind, nRET, i;
			nLenOrg = CVbsBase.Len(bsOrg);
			nLenFind = CVbsBase.Len(bsFind);
			nRET = 0;
			for (i = 1; i <= nLenOrg; ++i)
			{
				// The length test keeps a match inside the string. Without it, SubStr's space
				// padding would let "b " match at position 2 of "ab". An empty bsFind matches at
				// once, giving 1 forward or the length of bsOrg in reverse.
				if (i + nLenFind <= (nLenOrg + 1) && CVbsBase.SubStr(bsOrg, i, nLenFind) == bsFind)
				{
					nRET = i;
					if (!fRev)
						break;
				}
			}
			return nRET;
		}

		protected static int InStr(string bsOrg, string bsFind)
		{
			return InStrEx(bsOrg, bsFind, false);
		}

		protected int InStrRev(string bsOrg, string bsFind)
		{
			return InStrEx(bsOrg, bsFind, true);
		}

		protected bool IIF(bool b, bool b1, bool b2)
		{
			if (b == false)
				return b2;
			else
				return b1;
		}

		protected int IIF(bool b, int i1, int i2)
		{
			if (b == false)
				return i2;
			else
				return i1;
		}

		protected double IIF(bool b, double i1, double i2)
		{
			if (b == false)
				return i2;
			else
				return i1;
		}

		protected string IIF(bool b, string s1, string s2)
		{
			if (b == false)
				return s2;
			else
				return s1;
		}

		/// <summary>
		/// Compares char codes one by one, so the result does not depend on culture and upper-case
		/// letters sort before lower case. When one string is a prefix of the other, the shorter
		/// one is smaller: "ab" against "abc" gives -1.
		/// </summary>
		protected int StringCompare(string s1, string s2)
		{
			int nLen1 = s1.Length, nLen2 = s2.Length, i;

			for (i = 0; i < nLen1 && i < nLen2; i++)
			{
				if (s1[i] > s2[i])
					return 1;
				else if (s1[i] < s2[i])
					return -1;
			}

			if (nLen1 < nLen2)
				return -1;
			else if (nLen1 > nLen2)
				return 1;

			return 0;
		}

		/// <summary>
		/// Expects the DD.MM.YYYY layout, with the day at positions 1 to 2, the month at 4 to 5 and
		/// the year in the last four characters. It rebuilds both values as YYYYMMDD so that
		/// StringCompare's character order matches date order.
		/// </summary>
		public int DateCompare(string d1, string d2)
		{
			string s1, s2;

			// fast nachgebaut
			s1 = Right(d1, 4) + SubStr(d1, 4, 2) + Left(d1, 2);
			s2 = Right(d2, 4) + SubStr(d2, 4, 2) + Left(d2, 2);

			return StringCompare(s1, s2);
		}

		/// <summary>
		/// Adds one to a string of digits from the right, carrying over nines, and keeps the
		/// length: "129" gives "130", "0199" gives "0200", and "999" wraps to "000" without
		/// growing.
		/// </summary>
		protected static string IncString(string bsIn)
		{
			string bsRET = "";
			bool fDone = !true;
			string c = "";
			int n = CVbsBase.Len(bsIn);
			bsRET = "";
			// fDone is true while a carry is still pending; it only becomes false once a digit has
			// been increased.
			fDone = true;
			while (n > 0)
			{
				c = CVbsBase.SubStr(bsIn, n, 1);
				// A non-digit leaves fDone true, so the carry passes over it: "1A9" gives "2A0".
				// Once fDone is false, all characters to the left are copied unchanged.
				if (fDone && c[0] >= '0' && c[0] <= '8')
				{
					// Die Ziffer ist in einem Intervall, sie ist nicht 9, also
					// müssen wir nichts mehr überdenken
					c = CVbsBase.CHR(CVbsBase.ASC(c) + 1);
					fDone = false;
				}
				if (fDone && c == "9")
				{
					c = "0";
				}
				bsRET = (c + bsRET);
				n--;
			}
			return bsRET;
		}

		#endregion

		/// <summary>
		/// Any nonzero stored number reads as true; SetFS_Bool always writes 1 or 0.
		/// </summary>
		public bool GetFS_Bool(int nOption)
		{
			return this.BSH.GetFs99OptLong(nOption) != 0;
		}

		public void SetFS_Bool(int nOption, bool bValue)
		{
			this.BSH.SetFs99OptLong(nOption, bValue ? 1 : 0);
		}

		public string GetFS_String(int iOpt)
		{
			return GetFS_String2(iOpt, "");
		}

		/// <summary>
		/// A stored empty string and an unset option both return bsDefault, so an option cannot be
		/// set to "" on purpose and read back as "".
		/// </summary>
		public string GetFS_String2(int iOpt, string bsDefault)
		{
			string bsValue = this.BSH.GetFs99OptString(iOpt);

			if (!string.IsNullOrEmpty(bsValue))
				return bsValue;

			return bsDefault;
		}

		public void SetFS_String(int iOpt, string bsValue)
		{
			this.BSH.SetFs99OptString(iOpt, bsValue);
		}

		public double GetFS_Double(int nOpt)
		{
			return this.BSH.GetFs99OptDouble(nOpt);
		}

		public void SetFS_Double(int nOpt, double dValue)
		{
			this.BSH.SetFs99OptDouble(nOpt, dValue);
		}

		/// <summary>
		/// Returns "" when the table does not exist or no record matches the key, so callers cannot
		/// tell a failed lookup from an empty field. If the record is found but the field name is
		/// unknown, the result is the {Table::Field} placeholder instead.
		/// </summary>
		public string FormatTableField(string bsTableName, string bsFieldName, int nKey, string bsKeyVal, int nKeyLen)
		{
			if (this.BSH.TestTable(bsTableName))
			{
				IsaRecord rec = this.BSH.CreateRecord(bsTableName);

				// The key number is set before the lookup, and the search value is padded and
				// upper-cased by KeyStr, so it matches the fixed width given by nKeyLen.
				rec.CurrentKey = nKey;
				if (rec.FindFirst(KeyStr(bsKeyVal, nKeyLen), nKeyLen))
				{
					return FormatRecordField(rec, bsFieldName);
				}
			}
			return "";
		}

		#region UserPrintFunction

		/// <summary>
		/// Standard-Routine zum Formatieren von Daten in Datenmasken-Texten.
		/// </summary>
		/// <param name="rec">Aktueller Datensatz</param>
		/// <param name="bsFieldName">Name zugeh. Datenfeld im aktuellen Datensatz</param>
		/// <returns>String mit formatiertem Text des Datenfeldes</returns>
		public string FormatRecordField(IsaRecord rec, string bsFieldName)
		{
			// Neither trims decimals nor hides zero values.
			return CVbsBase.FormatRecordFieldEx(rec, bsFieldName, false);
		}

		/// <summary>
		/// Standard-Routine zum Formatieren von Daten in Datenmasken-Texten (und zum
		/// Trimmen überflüssiger Nachkommastellen)
		/// </summary>
		/// <param name="rec">Aktueller Datensatz</param>
		/// <param name="bsFieldName">Name zugeh. Datenfeld im aktuellen Datensatz</param>
		/// <param name="fTrimNachKomma">Flag ob nicht benötigte Nachkommastellen getrimmt werden sollen</param>
		/// <returns>String mit formatiertem Text des Datenfeldes</returns>
		public static string FormatRecordFieldEx(IsaRecord rec, string bsFieldName, bool fTrimNachKomma)
		{
			// A FieldIndex of 0 or less means the field does not exist. The placeholder, such as
			// "{Adressstamm::Name}", makes the bad name visible in the printed text. The trim flag
			// is also passed as Hide0, so trimming output also blanks zeros.
			int nFldNo = rec.FieldIndex(bsFieldName);
			return nFldNo > 0 ? FormatRecordFieldEx(rec, nFldNo, fTrimNachKomma, fTrimNachKomma) : "{" + rec.TableName + "::" + bsFieldName + "}";
		}

		/// <summary>
		/// Standard-Routine zum Formatieren von Daten in Datenmasken-Texten (und zum
		/// Trimmen überflüssiger Nachkommastellen)
		/// </summary>
		/// <param name="rec">Aktueller Datensatz</param>
		/// <param name="nFldNo">Nummer zugeh. Datenfeld im aktuellen Datensatz</param>
		/// <param name="fTrimNachKomma">Flag ob nicht benötigte Nachkommastellen getrimmt werden sollen</param>
		/// <param name="Hide0">Nullwerte ausblenden ja/nein</param>
		/// <returns>String mit formatiertem Text des Datenfeldes</returns>
		public static string FormatRecordFieldEx(IsaRecord rec, int nFldNo, bool fTrimNachKomma, bool Hide0)
		{
			switch (rec.FieldType(nFldNo))
			{
				case 'N':
					// A numeric field with no decimals is printed as a whole number, without
					// trimming or hiding zero.
					if (rec.FieldDec(nFldNo) == 0)
					{
						return ((int)rec.GetI(nFldNo)).ToString();
					}

					double dValue = (double)rec.GetI(nFldNo);

					// im fall, dass der wert auf 0,00 steht, soll er geloescht angezeigt werden
					if (Hide0 && craftsMgtTools.DoubleToCoreString(dValue, ",") == "0")
					{
						return "";
					}

					// Zum Formatieren überflüssige Stellen wegschneiden: 3,00 --> 3 bzw. 3,10 --> 3,1
					if (fTrimNachKomma && rec.FieldDec(nFldNo) != 0)
					{
						return craftsMgtTools.DoubleToCoreString(dValue, ",");
					}

					// This path is reached when trimming is off. The field's own number of
					// decimals is kept, and TrimStart drops any leading padding so the text starts
					// at the left.
					return craftsMgtTools.DoubleToString(dValue, 14, rec.FieldDec(nFldNo), false).TrimStart();
				case 'L':
					return (((bool)rec.GetI(nFldNo)) == false ? "0" : "1");
				case 'C':
				case 'D':
				case 'c':
				case 'u':
					// Date fields come back exactly as stored, unlike FormatKeyField, which
					// rewrites them for sorting.
					return ((string)rec.GetI(nFldNo));
				default:
					// Any other type renders as its type letter in braces, for example "{X}",
					// instead of throwing.
					return "{" + rec.FieldType(nFldNo).ToString() + "}";
			}
		}

		#endregion

		/// <summary>
		/// Builds the text of a field as used in a key: numbers are formatted by SYSTEM to the
		/// field's width, with a decimal point instead of a comma. Dates are reordered as
		/// YYYY-MM-DD, and strings are padded to the field length. A missing field, or a type not
		/// listed here, gives "".
		/// </summary>
		public string FormatKeyField(IsaRecord rec, string bsFieldName)
		{
			int nFldNo = rec.FieldIndex(bsFieldName);
			if (nFldNo > 0)
			{
				switch (rec.FieldType(nFldNo))
				{
					case 'N':
						if (rec.FieldDec(nFldNo) > 0)
						{
							return (SYSTEM.FormatDouble(rec.GetI(nFldNo), rec.FieldLen(nFldNo), rec.FieldDec(nFldNo)).Replace(",", "."));
						}
						else
						{
							return (SYSTEM.FormatLong(rec.GetI(nFldNo), rec.FieldLen(nFldNo)));
						}
					case 'L':
						return (((bool)rec.GetI(nFldNo)) == false ? "0" : "1");
					case 'D':
						string bsDate = (string)rec.GetI(nFldNo);
						if (bsDate == "")
						{
							// An empty date becomes "0000-00-00", so it sorts before every real
							// date instead of breaking the key layout.
							return ("0000-00-00");
						}
						else
						{
							// Reads the stored date as DD.MM.YYYY: the day at positions 1 to 2,
							// the month at 4 to 5 and the year at 7 to 10.
							return (
								CVbsBase.SubStr(bsDate, 7, 4) + "-" +
								CVbsBase.SubStr(bsDate, 4, 2) + "-" +
								CVbsBase.SubStr(bsDate, 1, 2)
							);
						}
					case 'C':
					case 'c':
					case 'u':
						return ((string)rec.GetI(nFldNo)).PadRight(rec.FieldLen(nFldNo));
				}
			}
			return ("");

		}

		/// <summary>
		/// Hilfsmethode, um von einem Datensatz Daten auf einen anderen per
		/// Programm übertragen zu können.
		/// </summary>
		/// <param name="oRecTo">Ziel-Datensatz, in den rein übertragen werden soll</param>
		/// <param name="oRecFrom">Quell-Datensatz, aus dem die Daten genommen werden sollen</param>
		/// <param name="fldnoStart">Erstes zu übertragendes Datenfeld (Default: 1)</param>
		/// <param name="fldnoEnd">Letztes zu übertragendes Datenfeld (Default: Alle Felder)</param>
		/// <returns>Erfolg der Übetragung</returns>
		public bool CopyRecordFields(IsaRecord oRecTo, IsaRecord oRecFrom, int fldnoStart = 0, int fldnoEnd = 0)
		{
			// Fields are copied by number, not by name, so both records need the same field layout
			// over the copied range. A 0 means "from the first" or "to the last field of oRecTo":
			// start 3 with end 0 on a 10-field record copies fields 3 to 10.
			int nFldNoStart = fldnoStart > 0 ? fldnoStart : 1;
			int nFldNoEnd= fldnoEnd > 0 ? fldnoEnd : oRecTo.FieldCount;

			// Wir prüfen, ob im Wertebereich liegt
			if (nFldNoStart > nFldNoEnd || nFldNoEnd > oRecTo.FieldCount)
				return false;

			// Jetzt geht's los
			for (int i = nFldNoStart; i <= nFldNoEnd; ++i)
			{
				object oBefore = oRecFrom.GetI(i);

				oRecTo.SetI(i, ref oBefore);
			}

			return true;
		}

		#region menu

		protected string MenuStr(int nOpt, bool bEnable, string cText)
		{
			return MenuStr2(nOpt, bEnable, false, cText);
		}

		protected string MenuStr2(int nOpt, bool bEnable, bool bChecked, string cText)
		{
			// An enabled item gives "5 Text;". A disabled item puts a dash before the text, and a
			// checked item adds "+", so MenuStr2(5, false, true, "Print") gives "5 -+Print;". The
			// trailing semicolon lets several items be joined into one string.
			return nOpt.ToString() + (bEnable ? " " : " -") + (bChecked ? "+" : "") + cText + ";";
		}
		#endregion

		/// <summary>
		/// Private options are stored as strings in the user option store reached through BSH.Main;
		/// the typed getters and setters below convert to and from this string form.
		/// </summary>
		protected void SetPrivate_String(string cOpt, string cValue)
		{
			this.BSH.Main.SetUserOptionValue(cOpt, cValue);
		}

		protected string GetPrivate_String(string cOpt)
		{
			return this.BSH.Main.GetUserOptionValue(cOpt);
		}

		protected string GetPrivate_String2(string cOpt, string cDefault)
		{
			string bsValue = GetPrivate_String(cOpt);

			// As with GetFS_String2, an empty stored value counts as missing and returns cDefault.
			if (!string.IsNullOrEmpty(bsValue))
				return bsValue;

			return cDefault;
		}

		protected bool GetPrivate_Bool(string cOpt)
		{
			// Parses the text with SYSTEM.CastLong, so any nonzero number reads as true;
			// SetPrivate_Bool writes "1" or "0".
			return GetPrivate_Long(cOpt) != 0;
		}

		protected void SetPrivate_Bool(string cOpt, bool bValue)
		{
			SetPrivate_String(cOpt, bValue ? "1" : "0");
		}

		protected double GetPrivate_Double(string cOpt)
		{
			return SYSTEM.CastDouble(GetPrivate_String(cOpt));
		}

		protected void SetPrivate_Double(string cOpt, double nValue)
		{
			// Writes the number with a comma as the decimal separator, the same form
			// GetPrivate_Double reads back through SYSTEM.CastDouble.
			SetPrivate_String(cOpt, craftsMgtTools.DoubleToCoreString(nValue, ","));
		}

		protected int GetPrivate_Long(string cOpt)
		{
			return SYSTEM.CastLong(GetPrivate_String(cOpt));
		}

		protected void SetPrivate_Long(string cOpt, int nValue)
		{
			SetPrivate_String(cOpt, nValue.ToString());
		}

		protected string GetPhoneUriPrefix()
		{
			// Falls back to "tel:" while no prefix is stored, and also when an empty one is
			// stored.
			return GetPrivate_String2("PhoneUriPrefix", "tel:");
		}

		protected void SetPhoneUriPrefix(string bsPrefix)
		{
			SetPrivate_String("PhoneUriPrefix", bsPrefix);
		}

		#region Xml additions

		protected XmlElement XML_CreateDocument(string bsRootName)
		{
			// The method returns the root element, not the document; the other XML helpers reach
			// the document through OwnerDocument.
			XmlDocument doc = new XmlDocument();
			// Keeps the line breaks from the template, so the saved file has the declaration and
			// the root on separate lines.
			doc.PreserveWhitespace = true;
			// Every "root" in the template is replaced, which covers both the opening and closing
			// tags. A bsRootName that is not a valid XML name makes LoadXml throw an XmlException.
			doc.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<root></root>\r\n".Replace("root", bsRootName));
			return doc.DocumentElement;
		}

		protected bool XML_SaveDocument(XmlElement oDoc, string bsName)
		{
			try
			{
				oDoc.OwnerDocument.Save(bsName);
				return true;
			}
			catch (Exception)
			{
				// Any failure, such as a bad path or no write access, only gives false; the
				// exception details are discarded.
				return false;
			}
		}

		/// <summary>
		/// Does nothing; the document is only held in memory and is freed once no element refers to
		/// it.
		/// </summary>
		protected void XML_CloseDocument(XmlElement oDoc)
		{
		}

		protected XmlElement XML_GetRootElement(XmlElement oDoc)
		{
			// Returns the document's root whichever element of that document is passed in.
			return oDoc.OwnerDocument.DocumentElement;
		}

		protected void XML_CreateAttribute(XmlElement oParent, string bsName, object oValue)
		{
			// A null value is written as an empty attribute, because CStr turns null into "".
			oParent.SetAttribute(bsName, CVbsBase.CStr(oValue));
		}

		protected XmlElement XML_CreateElement(XmlElement oParent, string bsName, object oValue)
		{
			XmlElement oCurrent = XML_NewElement(oParent, bsName);
			// With a null value, the element is still added, but it has no text; InnerText escapes
			// markup characters, so the value always ends up as text.
			if (oValue != null)
			{
				oCurrent.InnerText = CVbsBase.CStr(oValue);
			}
			oParent.AppendChild(oCurrent);
			return oCurrent;
		}

		/// <summary>
		/// Same steps as XML_CreateElement: the value is assigned through InnerText, so markup
		/// characters are escaped here as well.
		/// </summary>
		protected XmlElement XML_CreateElementRaw(XmlElement oParent, string bsName, object oValue)
		{
			XmlElement oCurrent = XML_NewElement(oParent, bsName);
			if (oValue != null)
			{
				oCurrent.InnerText = CVbsBase.CStr(oValue);
			}
			oParent.AppendChild(oCurrent);
			return oCurrent;
		}

		/// <summary>
		/// A name with a prefix ("telvovia:Extensions") goes into the namespace the document
		/// declares for that prefix (XML_CreateAttribute(root, "xmlns:telvovia", ...)); without
		/// it the writer would drop the prefix.
		/// </summary>
		private XmlElement XML_NewElement(XmlElement oParent, string bsName)
		{
			int nColon = bsName.IndexOf(':');
			// Only a colon after at least one character counts as a prefix; a name that starts
			// with a colon takes the plain CreateElement path.
			if (nColon > 0)
			{
				return oParent.OwnerDocument.CreateElement(bsName, oParent.GetNamespaceOfPrefix(bsName.Substring(0, nColon)));
			}
			return oParent.OwnerDocument.CreateElement(bsName);
		}

		protected XmlElement XML_CreateStructure(XmlElement oParent, string bsName)
		{
			// Creates an empty container element, to which the caller adds child elements.
			return XML_CreateElement(oParent, bsName, null);
		}

		protected void XML_AddElementNotEmpty(XmlElement xmlParent, string bsName, string bsValue)
		{
			// Null or empty values add no element at all, unlike XML_AddElementWithCheck.
			if (!string.IsNullOrEmpty(bsValue))
			{
				XML_CreateElement(xmlParent, bsName, bsValue);
			}
		}

		protected void XML_AddElementNotEmpty2(XmlElement xmlParent, string bsName, string bsValue)
		{
			// Removes every space before adding, so "12 34 56" is written as "123456". The empty
			// check runs before the spaces are removed, so a value of only spaces still creates an
			// empty element.
			if (!string.IsNullOrEmpty(bsValue))
				XML_AddElementNotEmpty(xmlParent, bsName, bsValue.Replace(" ", ""));
		}

		protected XmlElement XML_AddElementWithCheck(XmlElement xmlParent, string bsName, string bsValue)
		{
			// Always adds the element, using the text "n.a." when the value is null or empty.
			return XML_CreateElement(xmlParent, bsName, string.IsNullOrEmpty(bsValue) ? "n.a." : bsValue);
		}

		#endregion

		/// <summary>
		/// Moves the cursor off the current record and back. It goes to the top, or to the bottom
		/// if the top is the same record, so that SeekTo makes a real move rather than staying in
		/// place.
		/// </summary>
		protected void ForcedRefresh(IsaRecord rec)
		{
			int recno = rec.Recno;

			// A record number of 0 skips the whole step, leaving the cursor where it is.
			if (0 != recno)
			{
				rec.GoTop();
				if (recno == rec.Recno)
					rec.GoBottom();
				rec.SeekTo(recno);
			}
		}
	}
}
