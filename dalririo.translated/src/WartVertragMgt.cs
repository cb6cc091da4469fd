/*
 * Keeps maintenance-contract records up to date and turns them into invoices and renewals.
 * Single-record work covers initialising a new contract, checking a field edit by its name and
 * recomputing unit price and total, and editing the short and long contract texts. Billing and
 * renewal each run in two phases that share the temp table tempWartungsAbrechnung. A Calc_ method
 * empties the table and writes one row per due contract found by an SQL query. The matching Run_
 * method then walks those rows: billing builds invoice documents and advances AbgerBis, and
 * renewal writes the new VerlAm and Ende. Both phases step dd.mm.yyyy strings by days, months or
 * years through AddPerioden.
 */
using System.Runtime.InteropServices;
using craftsMgt.Database;
using saRecordLib;
using craftsBase.Modules;
using dalririo;
using System;
using craftsMgt;
using System.Runtime.CompilerServices;

namespace dalririo.translated
{
	/// <summary>
	/// COM-visible with a fixed GUID and ClassInterfaceType.None, so COM clients reach the members
	/// only through IWartVertragMgt.
	/// </summary>
	[ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF80000BB4C1"), ClassInterface(ClassInterfaceType.None)]
	public class WartVertragMgt : CDalriRio, IWartVertragMgt
	{
		/// <summary>
		/// FormModule, passed on here, is later handed to the edit and search dialogs and to the
		/// document objects.
		/// </summary>
		public WartVertragMgt(CVbsFormModule param_Form) : base(param_Form) {}

		#pragma warning disable 0109

		/// <summary>
		/// The base lifecycle hooks are overridden with empty bodies, so all work happens only in
		/// the public methods below.
		/// </summary>
		public override void DalriRioMain()
		{
		}

		private WartVertragMgt ThisObject()
		{
			return this;
		}

		public override void OnInit()
		{
		}

		public override void OnDestroy()
		{
		}

		#pragma warning restore 0109

		/// <summary>
		/// Each public method that takes an untyped record follows this pattern. A null argument
		/// stays null. Otherwise the innerRecord of the passed IsaRecord is wrapped in a typed
		/// CWartungsVertraege for the private body, which reads m_ fields and writes o_ fields.
		/// </summary>
		public void InitVertragsRecord(object recWV, string KdNr) { this.private_InitVertragsRecord(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null, KdNr); }

		/// <summary>
		/// Prepares a new contract. All fields are blanked and the customer number is set. Ident
		/// becomes the highest Ident plus one, Nr is taken from the customer's last contract, and
		/// the unit and period defaults are filled in.
		/// </summary>
		private void private_InitVertragsRecord(craftsMgt.Database.IWartungsVertraege recWV, string KdNr)
		{
			craftsMgt.Database.IWartungsVertraege recLast;
			int I = 0;
			
			//VBS: Record initialisieren
			for (I = 1; I <= ((saRecordLib.IsaRecord)recWV).FieldCount; I++) {
				// xSetI takes its value by ref as object, so the empty string is boxed into a
				// local first.
				object _Value = "";
				((saRecordLib.IsaRecord)recWV).xSetI(I, ref _Value);
			}
			recWV.x_KdNr = KdNr;
			// The lookups below run on a second instance from CreateNewInstance, which GoBottom
			// and FindLast then position.
			recLast = recWV.CreateNewInstance();
			((saRecordLib.IsaRecord)recLast).CurrentKey = 0;
			((saRecordLib.IsaRecord)recLast).GoBottom();
			// Recno above 0 means a last record exists on key 0, and its Ident plus one is used,
			// e.g. last Ident 41 gives 42. An empty table gives 1.
			if (((saRecordLib.IsaRecord)recLast).Recno > 0) {
				recWV.x_Ident = recLast.m_Ident + 1;
			}
			else {
				recWV.x_Ident = 1;
			}
			((saRecordLib.IsaRecord)recLast).CurrentKey = 3;
			// Key 3 is searched with the customer number padded to 15 characters. If the customer
			// has an earlier contract, its Nr is copied; otherwise Nr stays blank from the
			// clearing loop.
			if (((saRecordLib.IsaRecord)recLast).FindLast(CVbsBase.KeyStr(KdNr, 15), 15)) {
				recWV.x_Nr = recLast.m_Nr;
			}
			// Both the renewal unit and the billing unit default to "M", and PrPeriode defaults to
			// 1, the divisor used later when the per-period price is computed.
			recWV.o_VerlUnit = "M";
			recWV.o_AbrUnit = "M";
			recWV.o_PrPeriode = 1;
		}

		public bool ValidateVertragsRecord(object recWV, string FieldName, string NewValue, bool bInteractiv)
		{ return this.private_ValidateVertragsRecord(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null, FieldName, NewValue, bInteractiv); }

		/// <summary>
		/// Checks one field by name. On a valid value it writes the field, and for price fields it
		/// also recomputes. It returns true only when no message was set. Messages are shown only
		/// in interactive mode, while the return value is false either way.
		/// </summary>
		private bool private_ValidateVertragsRecord(craftsMgt.Database.IWartungsVertraege recWV, string FieldName, string NewValue, bool bInteractiv)
		{
			bool functionReturnValue = false;
			craftsMgt.Database.IStammpositionen recTeil;
			craftsMgt.Database.IAdressen recAdresse;
			string pInvalidMsg = "";
			
			//VBS: Feld prüfen
			pInvalidMsg = "";
			//VBS: aktiver Vertrag
			if (bInteractiv && recWV.m_Aktiv && CVbsBase.UCase(FieldName) != "AKTIV") {
				base.Confirm("", "Aktive Verträge können nicht bearbeitet werden.");
				functionReturnValue = false;
				return functionReturnValue;
			}
			// FieldName is upper-cased before matching, so "Menge", "MENGE" and "menge" reach the
			// same case.
			switch (CVbsBase.UCase(FieldName))
			{
				// Quantity and the two sales prices feed the calculation, so each of them triggers
				// CalculateVertragsRecordTeil right after the write.
				case "MENGE" :
					recWV.o_Menge = base.SYSTEM.CastDouble(NewValue);
					CalculateVertragsRecordTeil(recWV);
					break;
				case "EINHEIT" :
					recWV.o_Einheit = NewValue;
					break;
				case "VKLOHN" :
					recWV.o_VkLohn = base.SYSTEM.CastDouble(NewValue);
					CalculateVertragsRecordTeil(recWV);
					break;
				case "VKMAT" :
					recWV.o_VkMat = base.SYSTEM.CastDouble(NewValue);
					CalculateVertragsRecordTeil(recWV);
					break;
				// PreisJe divides VkMat in the calculation, so values below 0.001, zero included,
				// are refused and the old value stays.
				case "PREISJE" :
					//VBS: Mindest-Wert bei 0,001
					if (base.SYSTEM.CastDouble(NewValue) >= 0.001) {
						recWV.o_PreisJe = base.SYSTEM.CastDouble(NewValue);
						CalculateVertragsRecordTeil(recWV);
					}
					else {
						pInvalidMsg = "Der Wert muss größer als 0 sein.";
					}
					break;
				case "RABATTVH" :
					// Both bounds are inclusive. 0 and 100 are accepted, while 100.5 or -1 set the
					// message and leave RabattVH unchanged.
					if (base.SYSTEM.CastDouble(NewValue) >= 0 && base.SYSTEM.CastDouble(NewValue) <= 100) {
						recWV.o_RabattVH = base.SYSTEM.CastDouble(NewValue);
						CalculateVertragsRecordTeil(recWV);
					}
					else {
						pInvalidMsg = "Nur Werte von 0 bis 100 sind zugelassen.";
					}
					break;
				case "ARTNR" :
					recTeil = Create_Stammpositionen();
					// The article is looked up by NewValue padded to 20 characters. NewValue is
					// not stored as typed: on a hit, ValidateVertragsRecordTeil rebuilds Artnr and
					// overwrites the price, unit and text from the article.
					if (((saRecordLib.IsaRecord)recTeil).FindFirst(CVbsBase.KeyStr(NewValue, 20), 20)) {
						ValidateVertragsRecordTeil(recWV, recTeil);
					}
					else {
						pInvalidMsg = "Artikel " + NewValue + " nicht vorhanden";
					}
					break;
				case "RECHNAN" :
					recAdresse = Create_Adressen();
					// What gets stored is the DESTDEBNR of the found address, not the text that
					// was typed.
					if (((saRecordLib.IsaRecord)recAdresse).FindFirst(CVbsBase.KeyStr(NewValue, 15), 15)) {
						recWV.o_RechnAn = recAdresse.m_DESTDEBNR;
					}
					else {
						pInvalidMsg = "Adresse " + NewValue + " nicht vorhanden";
					}
					break;
				case "AKTIV" :
					recWV.o_Aktiv = NewValue;
					break;
				case "NR" :
					recWV.o_Nr = CVbsBase.UCase(NewValue);
					break;
				case "VERTRART" :
					// Blank means empty after RTrim. Only H and U are picked up later by the
					// billing and renewal queries, so a blank contract type keeps a contract out
					// of both.
					if (CVbsBase.UCase(NewValue) == "H" || CVbsBase.UCase(NewValue) == "U" || CVbsBase.RTrim(NewValue) == "") {
						recWV.o_VertrArt = CVbsBase.UCase(NewValue);
					}
					else {
						pInvalidMsg = "nur die Werte H, U oder leer sind erlaubt.";
					}
					break;
				case "VERTRDATUM" :
					//VBS: Datum aufbereiten
					recWV.o_VertrDatum = BSH.DateStr(NewValue);
					break;
				case "BEGINN" :
					recWV.o_Beginn = BSH.DateStr(NewValue);
					break;
				case "ENDE" :
					recWV.o_Ende = BSH.DateStr(NewValue);
					break;
				case "ABRPERIODE" :
					//VBS: Mindest-Wert bei 0
					if (base.SYSTEM.CastLong(NewValue) >= 0) {
						recWV.o_AbrPeriode = base.SYSTEM.CastLong(NewValue);
					}
					else {
						pInvalidMsg = "Der Wert muss größer als 0 sein.";
					}
					break;
				case "ABRUNIT" :
					//VBS: Abrechnungsperiode
					if (CVbsBase.UCase(NewValue) == "T" || CVbsBase.UCase(NewValue) == "M" || CVbsBase.UCase(NewValue) == "J" || CVbsBase.RTrim(NewValue) == "") {
						recWV.o_AbrUnit = CVbsBase.UCase(NewValue);
					}
					else {
						pInvalidMsg = "nur die Werte T, M, J oder leer sind erlaubt.";
					}
					break;
				case "ABGERBIS" :
					recWV.o_AbgerBis = BSH.DateStr(NewValue);
					break;
				case "VERLAM" :
					recWV.o_VerlAm = BSH.DateStr(NewValue);
					break;
				case "VERLUM" :
					//VBS: Mindest-Wert bei 0
					if (base.SYSTEM.CastLong(NewValue) >= 0) {
						recWV.o_VerlUm = base.SYSTEM.CastLong(NewValue);
					}
					else {
						pInvalidMsg = "Der Wert muss größer als 0 sein.";
					}
					break;
				case "VERLUNIT" :
					//VBS: Verlängerung
					if (CVbsBase.UCase(NewValue) == "T" || CVbsBase.UCase(NewValue) == "M" || CVbsBase.UCase(NewValue) == "J" || CVbsBase.RTrim(NewValue) == "") {
						recWV.o_VerlUnit = CVbsBase.UCase(NewValue);
					}
					else {
						pInvalidMsg = "nur die Werte T, M, J oder leer sind erlaubt.";
					}
					break;
				case "SERIENNR" :
					recWV.o_SerienNr = CVbsBase.UCase(NewValue);
					break;
				case "FREIGABE" :
					recWV.o_Freigabe = CVbsBase.UCase(NewValue);
					break;
				case "PRPERIODE" :
					//VBS: Mindest-Wert bei 0
					if (base.SYSTEM.CastLong(NewValue) >= 0) {
						recWV.o_PrPeriode = base.SYSTEM.CastLong(NewValue);
					}
					else {
						pInvalidMsg = "Der Wert muss größer als 0 sein.";
					}
					break;
				case "OUTLINE" :
					// Replaces only the first line of Ktxt and keeps the lines after it.
					SetVertragsRecordOutline(recWV, NewValue);
					break;
				// Any field name not listed above is refused with a message that repeats the name
				// and the value.
				default:
					pInvalidMsg = "Nicht zulässig: " + CVbsBase.CStr(FieldName) +
										" := " + CVbsBase.CStr(NewValue);
					break;
				
			}
			if (pInvalidMsg != "") {
				if (bInteractiv) {
					base.Confirm2("", "WartVertragMgt::ValidateVertragsRecord", 
							pInvalidMsg);
				}
				functionReturnValue = false;
			}
			else {
				functionReturnValue = true;
			}
			return functionReturnValue;
		}

		public string GetOutLineFromText(string bsText)
		{
			craftsMgtTextML oText;
			string functionReturnValue = "";

			oText = Create_TextML();
			oText.Text = bsText;
			functionReturnValue = oText.Line(0);
			return functionReturnValue;
		}

		public string GetVertragsRecordOutline(object recWV) { return this.private_GetVertragsRecordOutline(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null); }

		private string private_GetVertragsRecordOutline(craftsMgt.Database.IWartungsVertraege recWV)
		{
			//VBS: OutLine lesen
			return GetOutLineFromText(recWV.x_Ktxt);
		}

		public void SetVertragsRecordOutline(object recWV, string bsNewOutLine) { this.private_SetVertragsRecordOutline(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null, bsNewOutLine); }

		private void private_SetVertragsRecordOutline(craftsMgt.Database.IWartungsVertraege recWV, string bsNewOutLine)
		{
			//VBS: OutLine setzen
			craftsMgtTextML oText;
			craftsMgtTextML outText;
			int pLines = 0;
			int I = 0;

			oText = Create_TextML();
			outText = Create_TextML();
			outText.AppendLine(bsNewOutLine);
			oText.Text = recWV.x_Ktxt;
			pLines = oText.LineCount;
			// Starting at 1 skips the old first line, which the new outline replaces.
			for (I = 1; I <= pLines - 1; I++) {
				outText.AppendLine(oText.Line(I));
			}
			recWV.o_Ktxt = outText.Text;
		}

		public bool EditVertragsRecordKtxt(object recWV) { return this.private_EditVertragsRecordKtxt(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null); }

		/// <summary>
		/// Opens the short text in the editor. The record is written, and true returned, only when
		/// the edited text differs from the stored one.
		/// </summary>
		private bool private_EditVertragsRecordKtxt(craftsMgt.Database.IWartungsVertraege recWV)
		{
			//VBS: Vertrags-Text bearbeiten
			bool functionReturnValue = false;
			string bText = "";
			bText = BSH.Main.EditText(FormModule, recWV.m_Ktxt, 250, 50);
			if (recWV.m_Ktxt != bText) {
				recWV.o_Ktxt = bText;
				functionReturnValue = true;
			}
			else {
				functionReturnValue = false;
			}
			return functionReturnValue;
		}

		public bool EditVertragsText(object recWV) { return this.private_EditVertragsText(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null); }

		/// <summary>
		/// The long contract text lives in a text blob rather than in the record. It is saved only
		/// when the editor returns a changed text. If the short text Ktxt is still empty, it
		/// receives the whole new text.
		/// </summary>
		private bool private_EditVertragsText(craftsMgt.Database.IWartungsVertraege recWV)
		{
			//VBS: Vertrags-Text bearbeiten
			bool functionReturnValue = false;
			string bText = "";
			string nText = "";
			// The blob key is "VER" followed by the Ident padded to 15 characters by KeyStrR, so
			// the contract needs its Ident before this text is edited.
			bText = BSH.LoadTextBlob(25, "VT", "VER" + CVbsBase.KeyStrR(CVbsBase.CStr(recWV.m_Ident), 15));
			nText = BSH.Main.EditText(FormModule, bText, 32000, 75);
			if (nText != bText) {
				BSH.SaveTextBlob(25, "VT", "VER" + CVbsBase.KeyStrR(CVbsBase.CStr(recWV.m_Ident), 15), nText, false);
				if (recWV.m_Ktxt == "") {
					recWV.o_Ktxt = nText;
				}
				functionReturnValue = true;
			}
			else {
				functionReturnValue = false;
			}
			return functionReturnValue;
		}

		public void CalculateVertragsRecordTeil(object recWV) { this.private_CalculateVertragsRecordTeil(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null); }

		/// <summary>
		/// Computes EP = VkMat / PreisJe + VkLohn and Summe = Menge * EP, less the discount rounded
		/// to 2 places. For example, VkMat 50, PreisJe 10, VkLohn 3 and Menge 5 give EP 8 and Summe
		/// 40, and RabattVH 10 then reduces Summe by 4.00 to 36.
		/// </summary>
		private void private_CalculateVertragsRecordTeil(craftsMgt.Database.IWartungsVertraege recWV)
		{
			//VBS: Berechnungen
			double pBetr = 0;
			// A PreisJe of 0 or less would break the division below, so it is forced to 1 first.
			if (recWV.m_PreisJe <= 0) {
				recWV.o_PreisJe = 1d;
			}
			// EP is built in two writes: the first stores the material share, and the second reads
			// it back through m_EP and adds the labour price.
			recWV.o_EP = recWV.m_VkMat / recWV.m_PreisJe;
			recWV.o_EP = recWV.m_EP + recWV.m_VkLohn;
			recWV.o_Summe = recWV.m_Menge * recWV.m_EP;
			if (recWV.m_RabattVH != 0) {
				pBetr = base.SYSTEM.RoundKfm(recWV.m_Summe * recWV.m_RabattVH / 100, 2);
				recWV.o_Summe = recWV.m_Summe - pBetr;
			}
		}

		public bool ValidateVertragsRecordTeil(object recWV, object recTeil)
		{ return this.private_ValidateVertragsRecordTeil(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null, recTeil!=null ? new CStammpositionen(((saRecordLib.IsaRecord)recTeil).innerRecord) : null); }

		/// <summary>
		/// Copies an article into the contract. It sets the price unit and unit name, the text
		/// built from Bez1, Bez2 and Merkmal with CR LF after each non-empty one, the 20-character
		/// Artnr and both sales prices, and then recalculates. Both lookups fall back (to plain
		/// Gebinde, or to an empty unit) instead of failing, so the result is always true.
		/// </summary>
		private bool private_ValidateVertragsRecordTeil(craftsMgt.Database.IWartungsVertraege recWV, craftsMgt.Database.IStammpositionen recTeil)
		{
			//VBS: Daten eines Teiles holen
			craftsMgt.Database.IPreiseinheiten oPe;
			craftsMgt.Database.IMengeneinheiten oMe;
			string artText = "";

			oPe = Create_Preiseinheiten();
			((saRecordLib.IsaRecord)oPe).CurrentKey = 0;
			// The price unit is found on key 0 by Pe formatted to width 2. Its Faktor scales the
			// pack size, e.g. Gebinde 10 with Faktor 100 gives PreisJe 1000. Without a match,
			// PreisJe is Gebinde alone.
			if (((saRecordLib.IsaRecord)oPe).FindFirst(base.SYSTEM.FormatLong(recTeil.m_Pe, 2), 2)) {
				recWV.o_PreisJe = recTeil.m_Gebinde * oPe.m_Faktor;
			}
			else {
				recWV.o_PreisJe = recTeil.m_Gebinde;
			}
			oMe = Create_Mengeneinheiten();
			((saRecordLib.IsaRecord)oMe).CurrentKey = 0;
			if (((saRecordLib.IsaRecord)oMe).FindFirst(base.SYSTEM.FormatLong(recTeil.m_Einheit, 4), 4)) {
				recWV.o_Einheit = oMe.m_Name;
			}
			else {
				recWV.o_Einheit = "";
			}
			artText = "";
			if (recTeil.m_Bez1 != "") {
				artText += recTeil.m_Bez1 + CVbsBase.CHR(13) + CVbsBase.CHR(10);
			}
			if (recTeil.m_Bez2 != "") {
				artText += recTeil.m_Bez2 + CVbsBase.CHR(13) + CVbsBase.CHR(10);
			}
			if (recTeil.m_Merkmal != "") {
				artText += recTeil.m_Merkmal + CVbsBase.CHR(13) + CVbsBase.CHR(10);
			}
			// Artnr is the country key padded to 2 characters plus the article number padded to
			// 18, right-trimmed. HandleSearchArtnr splits it back along this 2/18 layout.
			recWV.o_Artnr = CVbsBase.RTrim(CVbsBase.KeyStr(recTeil.m_Lkz, 2) +
					CVbsBase.KeyStr(recTeil.m_Artnr, 18));
			recWV.o_Ktxt = artText;
			recWV.o_VkLohn = recTeil.m_Vkl2;
			recWV.o_VkMat = recTeil.m_Vkm2;
			// A quantity of zero defaults to PreisJe, while a quantity already set survives a
			// change of article.
			if (recWV.m_Menge == 0) {
				recWV.o_Menge = recWV.m_PreisJe;
			}
			CalculateVertragsRecordTeil(recWV);
			return true;
		}

		public bool HandleSearchArtnr(object recWV) { return this.private_HandleSearchArtnr(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null); }
		#pragma warning disable 0109

		/// <summary>
		/// Seeds the article search with the country key (the first 2 characters) and the article
		/// number (the last 18) of the current Artnr. An empty result returns false. A pick is
		/// applied through ValidateVertragsRecordTeil, which skips the active-contract guard.
		/// </summary>
		private bool private_HandleSearchArtnr(craftsMgt.Database.IWartungsVertraege recWV)
		{
			//VBS: Input-Search handler
			bool functionReturnValue = false;
			string bLKZ = "";
			string bArtNr = "";
			craftsMgt.Database.IStammpositionen recTeile;

			bLKZ = CVbsBase.RTrim(CVbsBase.Left(CVbsBase.KeyStr(recWV.m_Artnr, 20), 2));
			bArtNr = CVbsBase.RTrim(CVbsBase.Right(CVbsBase.KeyStr(recWV.m_Artnr, 20), 18));
			recTeile = BSH.Main.Search_Stammpositionen(FormModule, bLKZ, bArtNr);
			if (base.SYSTEM.IsEmpty(recTeile)) {
				functionReturnValue = false;
			}
			else {
				functionReturnValue = ValidateVertragsRecordTeil(recWV, recTeile);
			}
			return functionReturnValue;
		}

		public bool HandleSearchRechnAn(object recWV) { return this.private_HandleSearchRechnAn(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null); }

		/// <summary>
		/// Seeds the address search with the current RechnAn. A picked address goes through
		/// ValidateVertragsRecord in interactive mode, so on an active contract it is refused with
		/// a message and false is returned.
		/// </summary>
		private bool private_HandleSearchRechnAn(craftsMgt.Database.IWartungsVertraege recWV)
		{
			//VBS: Input-Search handler
			bool functionReturnValue = false;
			craftsMgt.Database.IAdressen recAdress;

			recAdress = BSH.Main.Search_Adressen(FormModule, recWV.m_RechnAn);
			if (base.SYSTEM.IsEmpty(recAdress)) {
				functionReturnValue = false;
			}
			else {
				functionReturnValue = ValidateVertragsRecord(recWV, "RechnAn", 
											recAdress.m_DESTDEBNR, true);
			}
			return functionReturnValue;
		}

		public string Calc_AbzurAb(object recWV, string bsAbrechnungAm) { return this.private_Calc_AbzurAb(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null, bsAbrechnungAm); }
		#pragma warning disable 0109

		/// <summary>
		/// Returns the first day still to bill: the day after AbgerBis. If nothing has been billed
		/// yet, it returns the day after Beginn - 1, which is Beginn itself. If Beginn is also
		/// unset, it returns "".
		/// </summary>
		private string private_Calc_AbzurAb(craftsMgt.Database.IWartungsVertraege recWV, string bsAbrechnungAm)
		{
			string functionReturnValue = "";
			string pAbgerBis = "";

			//VBS: AbgerBis oder letzte Periode
			pAbgerBis = BSH.DateStr(recWV.m_AbgerBis);
			// A date on or before the 01.01.1900 sentinel counts as unset. The same test appears
			// in each of the Calc_Abzur methods.
			if (base.DateCompare(pAbgerBis, "01.01.1900") <= 0) {
				pAbgerBis = BSH.DateCalc(recWV.m_Beginn, 0 - 1);
			}
			if (base.DateCompare(pAbgerBis, "01.01.1900") > 0) {
				functionReturnValue = BSH.DateCalc(pAbgerBis, 1);
			}
			else {
				functionReturnValue = "";
			}
			return functionReturnValue;
		}

		public string Calc_AbzurBis(object recWV, string bsAbrechnungAm) { return this.private_Calc_AbzurBis(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null, bsAbrechnungAm); }

		/// <summary>
		/// Returns the billed-to date after this run. It adds the total number of due units from
		/// Calc_AbzurPerioden to the last billed date in one AddPerioden call. For example, month
		/// unit, last billed day 31 of month 3 and 3 units give month 6, with the day capped at 30.
		/// </summary>
		private string private_Calc_AbzurBis(craftsMgt.Database.IWartungsVertraege recWV, string bsAbrechnungAm)
		{
			string functionReturnValue = "";
			string pAbgerBis = "";
			int pPeriodenZahl = 0;

			//VBS: AbgerBis oder letzte Periode
			pAbgerBis = BSH.DateStr(recWV.m_AbgerBis);
			if (base.DateCompare(pAbgerBis, "01.01.1900") <= 0) {
				pAbgerBis = BSH.DateCalc(recWV.m_Beginn, 0 - 1);
			}
			if (base.DateCompare(pAbgerBis, "01.01.1900") > 0) {
				pPeriodenZahl = Calc_AbzurPerioden(recWV, bsAbrechnungAm);
				functionReturnValue = AddPerioden(pAbgerBis, pPeriodenZahl, recWV.m_AbrUnit);
			}
			else {
				functionReturnValue = "";
			}
			return functionReturnValue;
		}

		public int Calc_AbzurPerioden(object recWV, string bsAbrechnungAm) { return this.private_Calc_AbzurPerioden(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null, bsAbrechnungAm); }
		#pragma warning disable 0109

		/// <summary>
		/// Counts how many units of AbrUnit are due. It starts from the last billed date and steps
		/// AbrPeriode units at a time while that date is still before bsAbrechnungAm. The end date
		/// is fixed during the loop, so an end before the billing date yields 0 and no steps at
		/// all.
		/// </summary>
		private int private_Calc_AbzurPerioden(craftsMgt.Database.IWartungsVertraege recWV, string bsAbrechnungAm)
		{
			int functionReturnValue = 0;
			string pAbgerBis = "";
			string pEnde = "";

			//VBS: AbgerBis oder letzte Periode
			pAbgerBis = BSH.DateStr(recWV.m_AbgerBis);
			if (base.DateCompare(pAbgerBis, "01.01.1900") <= 0) {
				pAbgerBis = BSH.DateCalc(recWV.m_Beginn, 0 - 1);
			}
			pEnde = BSH.DateStr(recWV.m_Ende);
			if (base.DateCompare(pEnde, "01.01.1900") <= 0) {
				// An unset end is replaced by the string "99.99.9999" for the end check in the
				// loop below.
				pEnde = "99.99.9999";
			}
			functionReturnValue = 0;
			if (base.DateCompare(pAbgerBis, "01.01.1900") > 0) {
				while (base.DateCompare(pAbgerBis, bsAbrechnungAm) < 0 &&
						base.DateCompare(pEnde, bsAbrechnungAm) >= 0) {
					// The result sums units, not steps. For example, AbrPeriode 3 with unit M,
					// last billed day 31 of month 12, and billing day 15 of month 7 of the next
					// year: the dates step to 31.03, 30.06 and 30.09 and the result is 9.
					pAbgerBis = AddPerioden(pAbgerBis, recWV.m_AbrPeriode, recWV.m_AbrUnit);
					functionReturnValue += recWV.m_AbrPeriode;
				}
			}
			return functionReturnValue;
		}

		public int Calc_ZuVerlPerioden(object recWV, string bsStichtag) { return this.private_Calc_ZuVerlPerioden(recWV!=null ? new CWartungsVertraege(((saRecordLib.IsaRecord)recWV).innerRecord) : null, bsStichtag); }
		#pragma warning disable 0109

		/// <summary>
		/// Counts the renewal units due by bsStichtag. It steps VerlAm by VerlUm units of VerlUnit
		/// while VerlAm is on or before the cut-off date and sums VerlUm per step. A VerlUm of 0 or
		/// less returns 0 without looping.
		/// </summary>
		private int private_Calc_ZuVerlPerioden(craftsMgt.Database.IWartungsVertraege recWV, string bsStichtag)
		{
			int functionReturnValue = 0;
			string pVerlAm = "";
			int pPeriodenZahl = 0;

			functionReturnValue = 0;
			pVerlAm = recWV.m_VerlAm;
			pPeriodenZahl = recWV.m_VerlUm;
			// For example, VerlUm 12 with unit M, and VerlAm before the cut-off date while VerlAm
			// plus 12 months is after it: one step is taken and 12 is returned.
			while (pPeriodenZahl > 0 && base.DateCompare(pVerlAm, bsStichtag) <= 0) {
				pVerlAm = AddPerioden(pVerlAm, pPeriodenZahl, recWV.m_VerlUnit);
				functionReturnValue += pPeriodenZahl;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Expects dd.mm.yyyy. SubStr is 1-based, reading the day at 1-2, the month at 4-5 and the
		/// year at 7-10. J adds years and M adds months by rebuilding the date string; any other
		/// unit adds days through BSH.DateCalc.
		/// </summary>
		public string AddPerioden(string bsDateFrom, int nPerioden, string bsUnit)
		{
			int pTag = 0;
			int pMonat = 0;
			int pJahr = 0;
			string functionReturnValue = "";
			
			switch (CVbsBase.UCase(bsUnit))
			{
				case "J" :
					//VBS: horribles DateSerial
					pTag = base.SYSTEM.CastLong(CVbsBase.SubStr(bsDateFrom, 1, 2));
					pMonat = base.SYSTEM.CastLong(CVbsBase.SubStr(bsDateFrom, 4, 2));
					pJahr = base.SYSTEM.CastLong(CVbsBase.SubStr(bsDateFrom, 7, 4)) + nPerioden;
					functionReturnValue = BSH.DateStr(CVbsBase.CStr(pTag) + "." + 
							CVbsBase.CStr(pMonat) + "." + CVbsBase.CStr(pJahr));
					if (pMonat < base.SYSTEM.CastLong(CVbsBase.SubStr(bsDateFrom, 4, 2))) {
						functionReturnValue = BSH.DateCalc(functionReturnValue, 0 - 1);
					}
					break;
				case "M" :
					//VBS: horribles DateSerial
					pTag = base.SYSTEM.CastLong(CVbsBase.SubStr(bsDateFrom, 1, 2));
					// Months can run past 12 here. For example, day 15 of month 11 plus 3 gives
					// month 14, which the loop below turns into month 2 of the next year.
					pMonat = base.SYSTEM.CastLong(CVbsBase.SubStr(bsDateFrom, 4, 2)) + nPerioden;
					pJahr = base.SYSTEM.CastLong(CVbsBase.SubStr(bsDateFrom, 7, 4));
					//VBS: Monat transportieren
					while (pMonat > 12) {
						pJahr++;
						pMonat -= 12;
					}
					// A day of 28 or later snaps to the end of the target month: 28 in February,
					// 30 in months 4, 6, 9 and 11, and 31 in all others. For example, day 28 of
					// month 1 plus 1 gives 28.02, while day 28 plus 2 gives 31.03. February 29 is
					// never produced.
					if (pTag >= 28) {
						switch (pMonat)
						{
							case 2 :
								pTag = 28;
								break;
							case 4 :
								pTag = 30;
								break;
							case 6 :
								pTag = 30;
								break;
							case 9 :
								pTag = 30;
								break;
							case 11 :
								pTag = 30;
								break;
							default:
								pTag = 31;
								break;
							
						}
					}
					functionReturnValue = BSH.DateStr(CVbsBase.CStr(pTag) + "." + 
							CVbsBase.CStr(pMonat) + "." + CVbsBase.CStr(pJahr));
					break;
				default:
					// This branch covers T, blank and any other unit: nPerioden is taken as a
					// number of days.
					functionReturnValue = BSH.DateCalc(bsDateFrom, nPerioden);
					break;
				
			}
			return functionReturnValue;
		}

		public string LetzterDesMonats(string bsDate) { return this.BSH.Main.LetzterDesMonats(bsDate); }

		/// <summary>
		/// Fills one temp row from a contract. AbrUnit goes into Periode and PreisJe into Gebinde.
		/// It then derives the price per period and the discount and zeroes the totals, which the
		/// caller fills in.
		/// </summary>
		private void TransferVertragToAbrechnung(craftsMgt.Database.ItempWartungsAbrechnung recWA,
				IWartungsVertraege recWV)
		{
			recWA.o_Ident = recWV.m_Ident;
			recWA.o_Nr = recWV.m_Nr;
			recWA.o_Beginn = recWV.m_Beginn;
			recWA.o_Ende = recWV.m_Ende;
			recWA.o_KdNr = recWV.m_KdNr;
			recWA.o_RechnAn = recWV.m_RechnAn;
			recWA.o_VertrArt = recWV.m_VertrArt;
			recWA.o_Artnr = recWV.m_Artnr;
			recWA.o_AbgerBis = recWV.m_AbgerBis;
			recWA.o_PrPeriode = recWV.m_PrPeriode;
			recWA.o_Periode = recWV.m_AbrUnit;
			recWA.o_Menge = recWV.m_Menge;
			recWA.o_Einheit = recWV.m_Einheit;
			recWA.o_Ktxt = recWV.m_Ktxt;
			recWA.o_Gebinde = recWV.m_PreisJe;
			recWA.o_VkLohn = recWV.m_VkLohn;
			recWA.o_VkMat = recWV.m_VkMat;
			recWA.o_EP = recWV.m_EP;
			recWA.o_RabattVH = recWV.m_RabattVH;
			recWA.o_VerlAm = recWV.m_VerlAm;
			recWA.o_VerlUm = recWV.m_VerlUm;
			recWA.o_VerlUnit = recWV.m_VerlUnit;
			recWA.o_Done = false;
			// An empty billing recipient falls back to the customer number. This matches the
			// customer filter in the queries (KdNr with empty RechnAn) and the grouping in
			// Run_tempWartungsAbrechnung.
			if (recWA.m_RechnAn == "") {
				recWA.o_RechnAn = recWA.m_KdNr;
			}
			// PrPeriode is kept at least 1 before it is used as the divisor below.
			if (recWA.m_PrPeriode < 1) {
				recWA.o_PrPeriode = 1;
			}
			// The price per period is Menge * EP / PrPeriode. For example, Menge 2, EP 60 and
			// PrPeriode 12 give GP 10, and RabattVH 5 gives RabattBetr 0.5 and Betrag 9.5. Unlike
			// CalculateVertragsRecordTeil, this discount is not rounded.
			recWA.o_GP = recWA.m_Menge * recWA.m_EP / recWA.m_PrPeriode;
			recWA.o_RabattBetr = recWA.m_GP * recWA.m_RabattVH/100;
			recWA.o_Betrag = recWA.m_GP - recWA.m_RabattBetr;
			recWA.o_GesamtGP = 0;
			recWA.o_GesamtBetr = 0;
		}

		/// <summary>
		/// Empties tempWartungsAbrechnung. If TestTable returns false, the table is first opened
		/// from the .STR file in the GetFoxPath directory and given that alias, so the deletion
		/// below has a table to work on.
		/// </summary>
		public void Clear_tempWartungsAbrechnung()
		{
			if (!this.BSH.TestTable("tempWartungsAbrechnung")) {
				this.BSH.ChangeTableAlias(
						this.BSH.OpenTempTable(this.BSH.Main.GetFoxPath()+"tempWartungsAbrechnung.STR"), 
						"tempWartungsAbrechnung");
			}
			saRecordLib.IsaRecord pRecWA;

			pRecWA = this.BSH.CreateRecord("tempWartungsAbrechnung");
			// Each pass looks up the first remaining row again after a delete, until FindFirst
			// finds none.
			while (pRecWA.FindFirst("", 0)) {
				pRecWA.Delete();
			}
		}

		/// <summary>
		/// Fills the temp table with the contracts due for billing and returns how many rows were
		/// inserted. The query selects active H and U contracts with AbrPeriode &gt; 0 that have
		/// started by the billing date, are billed only to before it, and whose end is open or
		/// after the billed-to date. A customer number narrows the result to contracts billed to
		/// it, or to its own contracts with no separate recipient.
		/// </summary>
		public int Calc_tempWartungsAbrechnung(string bsAbrechnungAm, string bsKundenNr)
		{
			int functionReturnValue = 0;
			craftsMgt.Database.IWartungsVertraege recWV;
			craftsMgt.Database.ItempWartungsAbrechnung recWA;
			craftsBase.Modules.SqlHelper sqlSH;
			string pSQL = "";
			string sAmDate = "";
			string sKdNr = "";
			int pRecID = 0;
			craftsMgt.IcraftsMgtSQLResult sqlResult;
			craftsMgt.IcraftsMgtSQLResultLine sqlLine;
			int I = 0;
			int J = 0;

			recWV = Create_WartungsVertraege();
			recWA = new CtempWartungsAbrechnung(this.BSH.CreateRecord("tempWartungsAbrechnung"));
			sqlSH = new SqlHelper(this.BSH);
			functionReturnValue = 0;
			Clear_tempWartungsAbrechnung();
			// Date and string values are formatted for SQL by SqlHelper before they are
			// concatenated into the statement.
			sAmDate = sqlSH.SqlDateValue(bsAbrechnungAm);
			pSQL = "select RecId from ut_WartungsVertraege" +
					" where VertrArt in ('H','U') and Aktiv = 1 and AbrPeriode > 0 and (Ende > AbgerBis or Ende <= convert(datetime,'1900-01-01',120))" +
					" and Beginn <= " + sAmDate + " and Beginn > convert(datetime,'1900-01-01',120) and AbgerBis < " + sAmDate;
			if (bsKundenNr != "") {
				sKdNr = sqlSH.SqlStringValue(bsKundenNr);
				pSQL += " and (RechnAn = " + sKdNr + " or (KdNr = " + sKdNr + " and RechnAn = ''))";
			}
			pSQL += " order by RechnAn, KdNr, Nr, VertrArt";
			sqlResult = sqlSH.ExecuteStatement(pSQL);
			if (!base.SYSTEM.IsEmpty(sqlResult)) {
				J = sqlResult.getRecordCount();
				for (I = 1; I <= J; I++) {
					sqlLine = sqlResult.getRecord(I - 1);
					((saRecordLib.IsaRecord)recWV).SeekTo(base.SYSTEM.CastLong(sqlLine.Get("RecId")));
					// pRecID holds the due unit count here. Contracts with none due, for example
					// those ending before the billing date, get no row.
					pRecID = Calc_AbzurPerioden(recWV, bsAbrechnungAm);
					if (pRecID > 0) {
						// The order matters: TransferVertragToAbrechnung sets GP and Betrag and
						// zeroes the totals, and the lines after it then fill in the span and the
						// multiplied totals.
						TransferVertragToAbrechnung(recWA, recWV);
						recWA.o_Perioden = pRecID;
						recWA.o_VonDatum = Calc_AbzurAb(recWV, bsAbrechnungAm);
						recWA.o_BisDatum = Calc_AbzurBis(recWV, bsAbrechnungAm);
						// For example, Perioden 3 with GP 10 and Betrag 9.5 give GesamtGP 30 and
						// GesamtBetr 28.5.
						recWA.o_GesamtGP = recWA.m_Perioden * recWA.m_GP;
						recWA.o_GesamtBetr = recWA.m_Perioden * recWA.m_Betrag;
						((saRecordLib.IsaRecord)recWA).Insert();
						functionReturnValue = functionReturnValue + 1;
					}
				}
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Turns the temp rows, read in key 1 order, into invoices. Each row is compared with the
		/// previous one, held in recWA_alt, to decide between a new document, a new package
		/// position, a new sub-position or more quantity on the current one. Afterwards the
		/// contract's AbgerBis is advanced and the row is marked done.
		/// </summary>
		public void Run_tempWartungsAbrechnung(string bsDatum)
		{
			craftsMgt.Database.ItempWartungsAbrechnung recWA;
			craftsMgt.Database.ItempWartungsAbrechnung recWA_alt;
			craftsMgt.Database.IWartungsVertraege recWV;
			IBeleg_vbs oBel;
			bool newRechnAn = false;
			bool newVertrag = false;
			bool newArtnr = false;
			int pCount = 0;
			string pPos = "";
			string pPos2 = "";

			recWA = new CtempWartungsAbrechnung(this.BSH.CreateRecord("tempWartungsAbrechnung"));
			// recWA_alt is positioned at 0, so it starts on no row. The first iteration needs no
			// comparison anyway, because oBel is still empty.
			recWA_alt = recWA.CreateNewInstance();
			recWV = Create_WartungsVertraege();
			oBel = null;
			pCount = 0;
			((saRecordLib.IsaRecord)recWA_alt).SeekTo(0);
			((saRecordLib.IsaRecord)recWA).CurrentKey = 1;
			((saRecordLib.IsaRecord)recWA).GoTop();
			while (((saRecordLib.IsaRecord)recWA).Recno > 0) {
				//VBS: change Belege
				newRechnAn = false;
				newVertrag = false;
				newArtnr = false;
				// A new billing recipient, or no open document yet, starts all three levels:
				// document, package and sub-position.
				if (recWA.m_RechnAn != recWA_alt.m_RechnAn || base.SYSTEM.IsEmpty(oBel)) {
					newRechnAn = true;
					newVertrag = true;
					newArtnr = true;
				}
				else if (recWA.m_KdNr != recWA_alt.m_KdNr || recWA.m_Nr != recWA_alt.m_Nr ||
						recWA.m_VonDatum != recWA_alt.m_VonDatum ||
						recWA.m_BisDatum != recWA_alt.m_BisDatum ||
						recWA.m_Perioden != recWA_alt.m_Perioden ||
						recWA.m_RabattVH != recWA_alt.m_RabattVH) {
					// Within the same recipient, a change of customer, contract number, billing
					// span, period count or discount starts a new package position in the same
					// document.
					newVertrag = true;
					newArtnr = true;
				}
				else if (recWA.m_Artnr != recWA_alt.m_Artnr || recWA.m_Artnr == "") {
					// Within the same package, a different article starts a new sub-position. An
					// empty Artnr also always starts one, so rows without an article are never
					// merged.
					newArtnr = true;
				}
				//VBS: schließe alten Beleg
				if (newRechnAn) {
					if (!base.SYSTEM.IsEmpty(oBel)) {
						// The previous document is finished through tempWA_closeBeleg before the
						// new one is created, so at most one document is open at a time.
						tempWA_closeBeleg(oBel);
						oBel = null;
					}
					pCount++;
					oBel = tempWA_createBeleg(recWA, bsDatum);
					// tempWA_createBeleg numbers the title position "1", so pPos starts as "1.000"
					// and goes through IncString before each package.
					pPos = oBel.CurrPos().Data().m_PosNr + ".000";
				}
				//VBS: und erstelle Position
				if (newVertrag) {
					pPos = CVbsBase.IncString(pPos);
					// pPos2 is set only when a package starts, so every sub-position of one
					// package gets the same number.
					pPos2 = pPos + ".00";
					tempWA_createPosition(recWA, oBel, pPos);
				}
				//VBS: und erstelle Unterposition
				if (newArtnr) {
					tempWA_createUnterPosition(recWA, oBel, pPos2);
				}
				else {
					// Adds the row's quantity to the current position, which is the sub-position
					// created last.
					tempWA_mengeZurUnterPosition(recWA, oBel);
				}
				// The document's start and end fields are widened to the earliest VonDatum and the
				// latest BisDatum among its rows, and each change is written at once.
				if (base.DateCompare(recWA.m_VonDatum, oBel.Vorlauf.m_BAUBEGINN) < 0) {
					oBel.Vorlauf.m_BAUBEGINN = recWA.m_VonDatum;
					((saRecordLib.IsaRecord)oBel.Vorlauf).Update();
				}
				if (base.DateCompare(recWA.m_BisDatum, oBel.Vorlauf.m_BAUFERTIG) > 0) {
					oBel.Vorlauf.m_BAUFERTIG = recWA.m_BisDatum;
					((saRecordLib.IsaRecord)oBel.Vorlauf).Update();
				}
				((saRecordLib.IsaRecord)recWV).CurrentKey = 0;
				// The contract is found on key 0 by Ident formatted to width 8. Moving its
				// AbgerBis to BisDatum makes the next billing run start after this span.
				if (((saRecordLib.IsaRecord)recWV).FindFirst(base.SYSTEM.FormatLong(recWA.m_Ident, 8), 8)) {
					recWV.o_AbgerBis = recWA.m_BisDatum;
					((saRecordLib.IsaRecord)recWV).Update();
				}
				// recWA_alt is moved to this row's Recno before GoNext, so the next row is
				// compared with the one just handled.
				recWA.o_Done = true;
				recWA.o_AbgerBis = recWA.m_BisDatum;
				((saRecordLib.IsaRecord)recWA).Update();
				((saRecordLib.IsaRecord)recWA_alt).SeekTo(((saRecordLib.IsaRecord)recWA).Recno);
				((saRecordLib.IsaRecord)recWA).GoNext();
			}
			// The last document is still open when the loop ends and is closed here.
			if (!base.SYSTEM.IsEmpty(oBel)) {
				tempWA_closeBeleg(oBel);
				oBel = null;
			}
			//VBS: Ende melden
			this.BSH.BreakStart(FormModule, false);
			this.BSH.BreakText = CVbsBase.CStr(pCount) + " Beleg(e) wurde(n) erstellt.";
			this.BSH.BreakPercent = 100;
			this.BSH.BreakExit(true);
		}

		/// <summary>
		/// Creates the invoice header for the row's billing recipient and fills its flags, span,
		/// tax rates and the date taken from bsDatum. It then opens the document, inserts the
		/// configured intro and closing text blocks, and adds the title position.
		/// </summary>
		private IBeleg_vbs tempWA_createBeleg(craftsMgt.Database.ItempWartungsAbrechnung recWA,
				string bsDatum)
		{
			//VBS: create header of beleg
			craftsMgt.Database.IBelege oB;
			IBeleg_vbs oBel;
			craftsMgt.Database.IBelPos oPos;
			string Temp = "";

			BelegInit oBI = new BelegInit(FormModule);
			oB = oBI.CreateRechnung(0,
					GetFS_String2(9950, " VERTRAG"), recWA.m_RechnAn);
			oBel = null;
			if (!base.SYSTEM.IsEmpty(oB)) {
				oB.o_FERTIGJN = true;
				oB.o_OZMASKE = "1.001.01";
				oB.o_GAEBPHASE = "89";
				oB.o_TITEL = true;
				oB.o_BETREFF1 = GetFS_String2(9951, "Vertragsabrechnung");
				oB.o_BAUBEGINN = recWA.m_VonDatum;
				oB.o_BAUFERTIG = recWA.m_BisDatum;
				oB.o_MWSTSATZ = this.BSH.MwstSatz(1);
				oB.o_USTVH2 = this.BSH.MwstSatz(2);
				oB.o_EGRUMAT = this.BSH.GetFs99OptLong(7215);
				oB.o_RES4NG2 = "";
				// All the EGRU fields take the value read into EGRUMAT.
				oB.o_EGRULOHN = oB.m_EGRUMAT;
				oB.o_EGRUFREMD = oB.m_EGRUMAT;
				oB.o_EGRUGEMEIN = oB.m_EGRUMAT;
				// bsDatum is cut at fixed positions, so it must be in dd.mm.yyyy form.
				oB.o_TAG = CVbsBase.SubStr(bsDatum, 1, 2);
				oB.o_MONAT = CVbsBase.SubStr(bsDatum, 4, 2);
				oB.o_JAHR = CVbsBase.SubStr(bsDatum, 7, 4);
				oB.o_TITELZUS = false;
				oB.o_DRKUPOS = true;
				oB.o_DRKUPOSPR = true;
				((saRecordLib.IsaRecord)oB).Update();
				oBel = new Beleg_vbs(FormModule);
				// If Open fails, oBel is reset to null.
				if (!oBel.Open(oB.m_PRJNR, oB.m_BELEGART, oB.m_BELEGNR)) {
					oBel = null;
				}
			}
			oBel.VorlaufEx.m_GaebOz = "#333";
			((saRecordLib.IsaRecord)oBel.VorlaufEx).Update();
			//VBS: Vortext-Baustein einfügen
			if (GetFS_String(9953) != "") {
				oBel.GotoVortext();
				oPos = oBel.CurrPos().Data();
				oPos.m_TxtNr = CVbsBase.RTrim(CVbsBase.KeyStr(GetFS_String(9953), 18));
				oPos.m_FloskelJN = true;
				Temp = this.BSH.LoadTextBlob(32, "", oPos.m_TxtNr);
				oBel.SetPosTextR(oBel.CurrPos(), Temp);
				Temp = this.BSH.LoadTextBlob(31, "", oPos.m_TxtNr);
				oBel.SetPosTextA(oBel.CurrPos(), Temp);
				oPos.m_Ktxt1 = GetOutLineFromText(Temp);
				oPos.m_Saved = false;
				((saRecordLib.IsaRecord)oPos).Update();
				oPos = null;
			}
			// The closing block is built the same way from the text number returned by
			// GetFS_String(9954).
			if (GetFS_String(9954) != "") {
				oBel.GotoNachtext();
				oPos = oBel.CurrPos().Data();
				oPos.m_TxtNr = CVbsBase.RTrim(CVbsBase.KeyStr(GetFS_String(9954), 18));
				oPos.m_FloskelJN = true;
				Temp = this.BSH.LoadTextBlob(32, "", oPos.m_TxtNr);
				oBel.SetPosTextR(oBel.CurrPos(), Temp);
				Temp = this.BSH.LoadTextBlob(31, "", oPos.m_TxtNr);
				oBel.SetPosTextA(oBel.CurrPos(), Temp);
				oPos.m_Ktxt1 = GetOutLineFromText(Temp);
				oPos.m_Saved = false;
				((saRecordLib.IsaRecord)oPos).Update();
				oPos = null;
			}
			// The title is created at the root and refreshed before its number and text are set.
			// Its text comes from GetFS_String2(9952), with the header's BETREFF1 as the fallback.
			oBel.GotoRoot();
			oBel.CreateTitel();
			oPos = oBel.CurrPos().Data();
			((saRecordLib.IsaRecord)oPos).Refresh();
			oPos.m_PosNr = "1";
			oPos.m_Ktxt1 = GetFS_String2(9952, oB.m_BETREFF1);
			((saRecordLib.IsaRecord)oPos).Update();
			return oBel;
		}

		/// <summary>
		/// The order is fixed: totals are updated, then the document is saved, spooled and closed.
		/// </summary>
		private void tempWA_closeBeleg(IBeleg_vbs oBeleg)
		{
			//VBS: closes a beleg
			oBeleg.SummenAktuell();
			oBeleg.Save();
			oBeleg.Spoolen();
			oBeleg.Close();
		}

		/// <summary>
		/// Adds a package position for one contract. Its quantity is the period count and its unit
		/// word follows Periode, in singular or plural. The text names the contract customer when
		/// it differs from the billing recipient and always ends with the span.
		/// </summary>
		private void tempWA_createPosition(craftsMgt.Database.ItempWartungsAbrechnung recWA,
				IBeleg_vbs oBeleg, string PosNr)
		{
			//VBS: creates Position
			craftsMgt.Database.IBelPos oPos;
			string mE = "";
			string artText = "";
			string nZeile = "";

			oBeleg.CreatePaket();
			oPos = oBeleg.CurrPos().Data();
			switch (recWA.m_Periode)
			{
				case "J" :
					// Perioden counts units, so a year of monthly billing gives quantity 12 with
					// the unit "Monate".
					if (recWA.m_Perioden == 1) {
						mE = "Jahr";
					}
					else {
						mE = "Jahre";
					}
					break;
				case "M" :
					if (recWA.m_Perioden == 1) {
						mE = "Monat";
					}
					else {
						mE = "Monate";
					}
					break;
				default:
					if (recWA.m_Perioden == 1) {
						mE = "Tag";
					}
					else {
						mE = "Tage";
					}
					break;
			}
			nZeile = CVbsBase.CHR(13) + CVbsBase.CHR(10);
			artText = "";
			// Only when the billing recipient is someone else does the text open with the
			// customer's name, street, postcode and town (each only if set) and the customer
			// number.
			if (recWA.m_KdNr != recWA.m_RechnAn) {
				craftsMgt.Database.IAdressen pAdresse;
				pAdresse = Create_Adressen();
				((saRecordLib.IsaRecord)pAdresse).CurrentKey = 0;
				if (((saRecordLib.IsaRecord)pAdresse).FindFirst(CVbsBase.KeyStr(recWA.m_KdNr, 15),
						15)) {
					if (pAdresse.m_Name1 != "") {
						artText += pAdresse.m_Name1 + nZeile;
					}
					if (pAdresse.m_Strasse != "") {
						artText += pAdresse.m_Strasse + nZeile;
					}
					if (pAdresse.m_Ort != "") {
						artText += CVbsBase.RTrim(CVbsBase.KeyStr(pAdresse.m_Plz, 8)) + " " +
								pAdresse.m_Ort + nZeile;
					}
				}
				artText += "Kundennummer " + recWA.m_KdNr + nZeile;
			}
			artText += recWA.m_VonDatum + " - " + recWA.m_BisDatum + nZeile;
			((saRecordLib.IsaRecord)oPos).Refresh();
			oPos.m_PosNr = PosNr;
			oPos.m_Menge = recWA.m_Perioden;
			oPos.m_Me = mE;
			oPos.m_RabattVH = recWA.m_RabattVH;
			// The short text is the first line of artText: the customer's name when one was added,
			// otherwise the span line.
			oPos.m_Ktxt1 = GetOutLineFromText(artText);
			((saRecordLib.IsaRecord)oPos).Update();
			oBeleg.SetPosTextA(oBeleg.CurrPos(), artText);
		}

		/// <summary>
		/// Adds a sub-position for the article of a temp row. It copies quantity, unit, pack size
		/// and both VK2 prices, sets the Vk2, material and labour flags, and uses the first line of
		/// Ktxt as the short text.
		/// </summary>
		private void tempWA_createUnterPosition(craftsMgt.Database.ItempWartungsAbrechnung recWA,
				IBeleg_vbs oBeleg, string PosNr)
		{
			//VBS: creates Position
			craftsMgt.Database.IBelPos oPos;

			oBeleg.CreatePaketPosition();
			oPos = oBeleg.CurrPos().Data();
			((saRecordLib.IsaRecord)oPos).Refresh();
			oPos.m_PosNr = PosNr;
			oPos.m_ArtNr = recWA.m_Artnr;
			oPos.m_Menge = recWA.m_Menge;
			oPos.m_Me = recWA.m_Einheit;
			oPos.m_Gebinde = recWA.m_Gebinde;
			oPos.m_Vk2JN = true;
			oPos.m_Vk2Mat = recWA.m_VkMat;
			oPos.m_Vk2Lohn = recWA.m_VkLohn;
			oPos.m_MatJN = true;
			oPos.m_LohnJN = true;
			oPos.m_Ktxt1 = GetOutLineFromText(recWA.m_Ktxt);
			((saRecordLib.IsaRecord)oPos).Update();
			oBeleg.SetPosTextA(oBeleg.CurrPos(), recWA.m_Ktxt);
		}

		/// <summary>
		/// Refresh loads the stored quantity before the row's Menge is added to it. For example, 2
		/// plus 3 gives 5 for two matching rows.
		/// </summary>
		private void tempWA_mengeZurUnterPosition(craftsMgt.Database.ItempWartungsAbrechnung recWA,
				IBeleg_vbs oBeleg)
		{
			//VBS: update menge of position
			craftsMgt.Database.IBelPos oPos;

			oPos = oBeleg.CurrPos().Data();
			((saRecordLib.IsaRecord)oPos).Refresh();
			oPos.m_Menge = oPos.m_Menge + recWA.m_Menge;
			((saRecordLib.IsaRecord)oPos).Update();
		}

		/// <summary>
		/// Works like Calc_tempWartungsAbrechnung but for renewals. The query selects active H and
		/// U contracts with VerlUm &gt; 0, Ende not before Beginn, and a VerlAm that is set and
		/// falls on or before the cut-off date. Each contract with due units gets a row holding the
		/// new VerlAm and Ende.
		/// </summary>
		public int Calc_tempWartungsVerlaeng(string bsStichtag, string bsKundenNr)
		{
			int functionReturnValue = 0;
			craftsMgt.Database.IWartungsVertraege recWV;
			craftsMgt.Database.ItempWartungsAbrechnung recWA;
			craftsBase.Modules.SqlHelper sqlSH;
			string pSQL = "";
			string sAmDate = "";
			string sKdNr = "";
			int pRecID = 0;
			craftsMgt.IcraftsMgtSQLResult sqlResult;
			craftsMgt.IcraftsMgtSQLResultLine sqlLine;
			int I = 0;
			int J = 0;

			recWV = Create_WartungsVertraege();
			recWA = new CtempWartungsAbrechnung(this.BSH.CreateRecord("tempWartungsAbrechnung"));
			sqlSH = new SqlHelper(this.BSH);
			functionReturnValue = 0;
			Clear_tempWartungsAbrechnung();
			sAmDate = sqlSH.SqlDateValue(bsStichtag);
			pSQL = "select RecId from ut_WartungsVertraege" +
					" where VertrArt in ('H','U') and Aktiv = 1 and VerlUm > 0 and Ende >= Beginn and VerlAm > convert(datetime,'1900-01-01',120) and VerlAm <= " +
					sAmDate;
			if (bsKundenNr != "") {
				sKdNr = sqlSH.SqlStringValue(bsKundenNr);
				pSQL += " and (RechnAn = " + sKdNr + " or (KdNr = " + sKdNr + " and RechnAn = ''))";
			}
			pSQL += " order by RechnAn, KdNr, Nr, VertrArt";
			sqlResult = sqlSH.ExecuteStatement(pSQL);
			if (!base.SYSTEM.IsEmpty(sqlResult)) {
				J = sqlResult.getRecordCount();
				for (I = 1; I <= J; I++) {
					sqlLine = sqlResult.getRecord(I - 1);
					((saRecordLib.IsaRecord)recWV).SeekTo(base.SYSTEM.CastLong(sqlLine.Get("RecId")));
					pRecID = Calc_ZuVerlPerioden(recWV, bsStichtag);
					if (pRecID > 0) {
						TransferVertragToAbrechnung(recWA, recWV);
						recWA.o_VerlPeriod = pRecID;
						// VerlAm and Ende are both moved by the full unit count in one AddPerioden
						// call. For example, VerlUm 12 with unit M and one step due moves both by
						// 12 months.
						recWA.o_NewVerlAm = AddPerioden(recWV.m_VerlAm, pRecID, recWV.m_VerlUnit);
						recWA.o_NewEnde = AddPerioden(recWV.m_Ende, pRecID, recWV.m_VerlUnit);
						// The totals are multiplied by the renewal unit count instead of Perioden.
						recWA.o_GesamtGP = recWA.m_VerlPeriod * recWA.m_GP;
						recWA.o_GesamtBetr = recWA.m_VerlPeriod * recWA.m_Betrag;
						((saRecordLib.IsaRecord)recWA).Insert();
						functionReturnValue = functionReturnValue + 1;
					}
				}
			}
			sqlLine = null;  //VBS: Release object memory
			sqlResult = null;  //VBS: Release object memory
			sqlSH = null;  //VBS: Release object memory
			return functionReturnValue;
		}

		/// <summary>
		/// Applies the renewal rows in key 1 order. Each row's contract, found by Ident, gets the
		/// new VerlAm and Ende, and the row is marked done. Only rows whose contract is found are
		/// counted in the final message.
		/// </summary>
		public void Run_tempWartungsVerlaeng()
		{
			craftsMgt.Database.ItempWartungsAbrechnung recWA;
			craftsMgt.Database.IWartungsVertraege recWV;
			int pCount = 0;

			recWA = new CtempWartungsAbrechnung(this.BSH.CreateRecord("tempWartungsAbrechnung"));
			recWV = Create_WartungsVertraege();
			pCount = 0;
			((saRecordLib.IsaRecord)recWA).CurrentKey = 1;
			((saRecordLib.IsaRecord)recWA).GoTop();
			while (((saRecordLib.IsaRecord)recWA).Recno > 0) {
				//VBS: Update Vertrag
				((saRecordLib.IsaRecord)recWV).CurrentKey = 0;
				if (((saRecordLib.IsaRecord)recWV).FindFirst(base.SYSTEM.FormatLong(recWA.m_Ident, 8), 8)) {
					pCount++;
					recWV.o_VerlAm = recWA.m_NewVerlAm;
					recWV.o_Ende = recWA.m_NewEnde;
					((saRecordLib.IsaRecord)recWV).Update();
					recWA.o_Done = true;
					((saRecordLib.IsaRecord)recWA).Update();
				}
				((saRecordLib.IsaRecord)recWA).GoNext();
			}
			//VBS: Ende melden
			this.BSH.BreakStart(FormModule, false);
			this.BSH.BreakText = CVbsBase.CStr(pCount) + " Posten wurde(n) verlängert.";
			this.BSH.BreakPercent = 100;
			this.BSH.BreakExit(true);
		}
	}
}
