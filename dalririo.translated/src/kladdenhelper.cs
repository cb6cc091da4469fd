/*
 * Edits and builds lines of an entry batch whose header is found by a 20-character code. Each
 * public method that takes object arguments wraps the passed IsaRecord in a typed record and
 * forwards to a private twin. ValidateField is the central path: it rejects posted or exported
 * lines, applies one named field and usually reruns CalculateVAT, which reads both accounts
 * through the shared cursor recLuKonto. The payment methods pick an open debtor or creditor item,
 * confirm the amounts with PostenAusgleichBestaetigen, then rewrite the current line and may
 * append joined lines through InsertKladdenZeile. DalriRioMain must run before any lookup, because
 * it creates recLuKonto.
 */
using System;
using craftsBase.Modules;
using saRecordLib;
using craftsMgt;
using craftsMgt.Database;

// 	 Translated from VBScript: kladdenhelper at 28.01.2026 13:46:02
namespace dalririo.translated {
    
	/// <summary>
	/// Exposed to COM without a generated class interface, so COM callers reach it through
	/// Ikladdenhelper; the public methods accept object parameters and cast them to IsaRecord
	/// before wrapping them.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF80000A6391")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class kladdenhelper : CDalriRio, Ikladdenhelper {
	
		public kladdenhelper(craftsBase.Modules.CVbsFormModule param_Form) : base(param_Form) { }

		/// <summary>
		/// Shared lookup cursor used by luKonto, luKonto2, luUstSchl and CalculateVAT. These
		/// methods return this same object, so a reference a caller keeps changes with the next
		/// lookup. Copy it with CreateNewInstance if it must stay put.
		/// </summary>
		public IKontenplan recLuKonto { get; set; }
		/// <summary>
		/// Only cleared here. KreditorenAusgleich refuses to continue while it is empty and
		/// otherwise uses it as the account the settlement is booked on.
		/// </summary>
		public string LastSelectedKredAusglKonto { get; set; }

		public override void DalriRioMain()  
		{
			recLuKonto = Create_Kontenplan();
			LastSelectedKredAusglKonto = "";
		}

        private kladdenhelper ThisObject() { return this; }

		/// <summary>
		/// Positions recLuKonto on an account and returns it. Recno 0 afterwards means nothing was
		/// found. The length 9 given to FindFirst covers one type letter plus the eight key
		/// characters built by KeyStr.
		/// </summary>
		public IKontenplan luKonto(string Art, string Kto)  
		{
			// An empty type tries "S" first and then "P". For example, luKonto("", "1200") returns
			// the S account 1200 if it exists, otherwise the P account 1200. If neither exists,
			// control falls through to the general search below with the empty type.
			if (Art == "") {
				recLuKonto.CurrentKey = 0;
				if (recLuKonto.FindFirst("S" + KeyStr(Kto, 8), 9))
					return recLuKonto;
				if (recLuKonto.FindFirst("P" + KeyStr(Kto, 8), 9))
					return recLuKonto;
			}
			// The search is skipped when the cursor already sits on the requested type and
			// account. Repeated calls for the same account, as CalculateVAT makes, therefore cost
			// no database access.
			if (recLuKonto.m_Typ != Art || recLuKonto.m_Konto != Kto) {
				recLuKonto.CurrentKey = 0;
				recLuKonto.FindFirst(Art + KeyStr(Kto, 8), 9);
			}

			return recLuKonto;
		}

		/// <summary>
		/// Looks up the account with the given type. If that finds nothing and a type was given, it
		/// retries with any type. For example, ("P", "1200") with only an S account 1200 present
		/// returns that S record, so a caller copying m_Typ from the result may switch the line's
		/// type.
		/// </summary>
		public IKontenplan luKonto2(string Art, string Kto)  
		{
			luKonto(Art, Kto);

			if (recLuKonto.Recno == 0) {
				if (Art != "")
					luKonto("", Kto);
			}

			return recLuKonto;
		}

		/// <summary>
		/// An empty key moves the cursor off any record, so the result has Recno 0. Otherwise it
		/// searches key 4 for "SU" plus a 3-character key (5 characters compared). The search is
		/// skipped when the cursor already holds an S account with m_KzKasse "U" and the same
		/// m_Schl.
		/// </summary>
		public IKontenplan luUstSchl(string bsSchl)  
		{
			if (RTrim(bsSchl) == "") {
				if (recLuKonto.Recno != 0)
					recLuKonto.SeekTo(0);
			} else if (recLuKonto.m_Schl != bsSchl || recLuKonto.m_Typ != "S" || recLuKonto.m_KzKasse != "U") {
				recLuKonto.CurrentKey = 4;
				recLuKonto.FindFirst("SU" + KeyStr((bsSchl), 3), 5);
			}

			return recLuKonto;
		}

		/// <summary>
		/// Computes the open amount and the possible discount, lets the modal page 2140 show and
		/// change them, and returns the form. It returns null when the page is not confirmed or
		/// both the confirmed discount and payment are zero. Example: original 1000, paid 200, rate
		/// 2, DateCompare result not above zero gives discount 20, open 800 and payment 780.
		/// </summary>
		public kladdenhelper_classes.FM002140 PostenAusgleichBestaetigen(double nUrsprung, double nBezahlt, double nSkontoSatz, string bsBelegDatum, string bsSkontoDatum, string bsDatum)  
		{
			double nOffen = 0;
			double nSkonto = 0;

			nOffen = nUrsprung - nBezahlt;
			nSkonto = 0;
			if (DateCompare(bsDatum, bsSkontoDatum) <= 0) {
				nSkonto = SYSTEM.RoundKfm((nUrsprung * nSkontoSatz / 100), 2);
				// The discount never exceeds what is still open. For example, original 1000 with
				// 990 already paid leaves 10 open, so a 2% discount of 20 is cut to 10 and the
				// proposed payment becomes 0.
				if (nSkonto > nOffen)
					nSkonto = nOffen;
			}

			var frm = new kladdenhelper_classes.FM002140(this);
			frm.m_Ursprung = nUrsprung;
			frm.m_Offen = nOffen;
			frm.m_SkontoSatz = nSkontoSatz;
			frm.m_Skonto = nSkonto;
			frm.m_Betrag = frm.m_Offen - nSkonto;
			frm.m_DatumUrsprung = bsBelegDatum;
			frm.m_DatumBetrag = bsDatum;
			frm.m_DatumSkonto = bsSkontoDatum;

			// Everything read from frm after this call is what the page left there. The user's
			// edits to m_Skonto and m_Betrag decide what is returned.
			BSH.RunModalPage(FormModule, 2140, frm);
			if (!(frm.m_Success)) {
				frm = null;
				return null;
			}

			// Amounts are compared by their two-decimal text, so a value that formats as "0,00"
			// counts as zero. A confirmed result with nothing to book is treated like a cancel.
			if (LTrim(SYSTEM.FormatDouble(frm.m_Skonto, 12, 2)) == "0,00" && LTrim(SYSTEM.FormatDouble(frm.m_Betrag, 12, 2)) == "0,00") {
				frm = null;
				return null;
			}

			var functionReturnValue = frm;
			frm = null;
			return functionReturnValue;
		}

		public override void OnInit()  
		{
		}

		public override void OnDestroy()  
		{
		}

		public IKladdenZeile InsertKladdenZeile(object recKopf, object recFrom, bool bJoined)  
        {
            return private_InsertKladdenZeile(recKopf != null ? new CKladdenKopf(((IsaRecord)recKopf).innerRecord) : null, recFrom != null ? new CKladdenZeile(((IsaRecord)recFrom).innerRecord) : null, bJoined);
        }
        /// <summary>
        /// Creates and inserts a new line at the end of the batch of recKopf, optionally copying
        /// data from recFrom. recKopf must not be null because its fields are read directly. If any
        /// ValidateField call fails, null is returned and nothing is inserted.
        /// </summary>
        private IKladdenZeile private_InsertKladdenZeile(IKladdenKopf recKopf, IKladdenZeile recFrom, bool bJoined)  
		{
			int aLfdNr = 0;

			var recData = Create_KladdenZeile();
			recData.CurrentKey = 0;
			// The next sequence number is the last line found under key 0 for this code plus one.
			// For example, a batch whose last line has LfdNr 7 gets 8, and an empty batch gets 1.
			if (recData.FindLast(KeyStr(recKopf.m_Code, 20), 20)) {
				aLfdNr = recData.m_LfdNr + 1;
			} else {
				aLfdNr = 1;
			}
			// Leaves the record that was found, so the assignments below describe a fresh line
			// that Insert adds at the end.
			recData.SeekTo(0);
			recData.o_Code = recKopf.m_Code;
			recData.o_LfdNr = aLfdNr;
			recData.o_Joined = bJoined;
			recData.o_VkzExport = recKopf.m_VkzExport;
			recData.o_Purpose = 0;

			// These ValidateField calls run before Insert, on a line that already carries the
			// header's m_VkzExport. A header with m_VkzExport above 1 therefore makes
			// ValidateField refuse, and this method returns null.
			if (!(bJoined) && !SYSTEM.IsEmpty(recFrom)) {
				// The account is copied only when the header asks for it, has no fixed account
				// itself, and the source line has one. The type is set first because ValidateKonto
				// looks the account up under the line's m_Typ.
				if (recKopf.m_CpyKto && recKopf.m_Kto == "" && recFrom.m_Kto != "") {
					recData.o_Typ = recFrom.m_Typ;
					if (!(ValidateField(recKopf, recData, "Kto", recFrom.m_Kto)))
						return null;
				}
				if (recKopf.m_CpyGK_Kto && recKopf.m_GK_Kto == "" && recFrom.m_GK_Kto != "") {
					recData.o_GK_Typ = recFrom.m_GK_Typ;
					if (!(ValidateField(recKopf, recData, "GK_Kto", recFrom.m_GK_Kto)))
						return null;
				}
			}
			// Joined lines always take document numbers, process and dates from recFrom. Other
			// lines take each group only when the matching header flag is set.
			if (!(SYSTEM.IsEmpty(recFrom))) {
				if (recKopf.m_CpyBelNr || bJoined) {
					recData.o_PrjNr = recFrom.m_PrjNr;
					recData.o_BelArt = recFrom.m_BelArt;
					recData.o_BelNr = recFrom.m_BelNr;
				}
				if (recKopf.m_CpyKst) {
					recData.o_Kst = recFrom.m_Kst;
				}
				if (recKopf.m_CpyKtr) {
					recData.o_Ktr = recFrom.m_Ktr;
				}
				if (recKopf.m_CpyExtBelN || bJoined) {
					recData.o_ExtBelNr = recFrom.m_ExtBelNr;
				}
				if (recKopf.m_CpyVorgang || bJoined) {
					recData.o_Vorgang = recFrom.m_Vorgang;
				}
				if (recKopf.m_CpyBuchDat || bJoined) {
					recData.o_BuchDatum = recFrom.m_BuchDatum;
					recData.o_DatumsTyp = recFrom.m_DatumsTyp;
				}
				if (recKopf.m_CpyBelDat || bJoined) {
					recData.o_BelegDatum = recFrom.m_BelegDatum;
				}
			}
			// For a line that is not joined, a fixed account on the header overrides anything
			// copied above, and its type is always "S".
			if (!(bJoined)) {
				if (recKopf.m_Kto != "") {
					recData.o_Typ = "S";
					if (!(ValidateField(recKopf, recData, "Kto", recKopf.m_Kto)))
						return null;

				}
				if (recKopf.m_GK_Kto != "") {
					recData.o_GK_Typ = "S";
					if (!(ValidateField(recKopf, recData, "GK_Kto", recKopf.m_GK_Kto)))
						return null;
				}
			}
			// Only joined lines inherit text, due period and discount terms. Their account fields
			// stay empty, because the account block above is skipped for them.
			if (bJoined && !(SYSTEM.IsEmpty(recFrom))) {
				recData.o_BuText = recFrom.m_BuText;
				recData.o_Faellig = recFrom.m_Faellig;
				recData.o_SkoFrist = recFrom.m_SkoFrist;
				recData.o_SkoSatz = recFrom.m_SkoSatz;
			}

			recData.Insert();

			return recData;
		}

		public bool ValidateField(object recKopf, object recData, string bsFieldName, object newValue)  
        {
            return private_ValidateField(recKopf != null ? new CKladdenKopf(((IsaRecord)recKopf).innerRecord) : null, recData != null ? new CKladdenZeile(((IsaRecord)recData).innerRecord) : null, bsFieldName, newValue);
        }
        /// <summary>
        /// Applies one field change named by bsFieldName (matched ignoring case) and returns false
        /// only when a message was produced. Some invalid input is dropped silently and still
        /// returns true: a type other than S, P or blank, and FAELLIG, SKOFRIST or SKOSATZ out of
        /// range. For KTO and GK_KTO the result of the account check is not used.
        /// </summary>
        private bool private_ValidateField(IKladdenKopf recKopf, IKladdenZeile recData, string bsFieldName, object newValue)  
		{
			bool functionReturnValue = false;
			IKladdenZeile recTest;

			string sMsg = "";

			// A separate instance lets the JOINED check move through neighbouring records without
			// moving recData.
			recTest = recData.CreateNewInstance();
			// A line that has a transaction number, or whose export flag is above 1, accepts no
			// field change at all.
			if (recData.m_TransNo != "") {
				functionReturnValue = false;
				Confirm("", "Diese Zeile ist bereits verbucht.");
				return functionReturnValue;
			}

			if (recData.m_VkzExport > 1) {
				functionReturnValue = false;
				Confirm("", "Diese Zeile ist bereits exportiert.");
				return functionReturnValue;
			}

			switch (UCase(bsFieldName)) {
				// A line may be marked as joined only if a previous record exists under key 4.
				// When GoPrev from this line reaches Recno 0, the line is the first one and the
				// change is refused with a message.
				case "JOINED":
					if (SYSTEM.CastLong(newValue) != 0) {
						recTest.CurrentKey = 4;
						recTest.SeekTo(recData.Recno);
						recTest.GoPrev();
						if (recTest.Recno == 0)
							sMsg = "Die erste Zeile darf keine Folgezeile sein.";
					}
					if (!(sMsg == "")) { break; }

					recData.o_Joined = SYSTEM.CastLong(newValue);
					break;
				case "DATUMSTYP":
					recData.o_DatumsTyp = SYSTEM.CastLong(newValue);
					break;
				// The period check only warns: its result is ignored, so the date is kept. With
				// m_DupBuchDat set on the header, the booking date is copied into the document
				// date as well.
				case "BUCHDATUM":
					recData.o_BuchDatum = BSH.DateStr(CStr(newValue));
					TestBuchPeriode(recData.m_BuchDatum);
					if (!(recKopf.m_DupBuchDat))
						break;
					recData.o_BelegDatum = recData.m_BuchDatum;
					break;
				// With m_DupBelDat set, the document date is also used as the booking date and
				// checked against the period. Otherwise no period check happens for this field.
				case "BELEGDATUM":
					recData.o_BelegDatum = BSH.DateStr(CStr(newValue));
					if (!(recKopf.m_DupBelDat))
						break;
					recData.o_BuchDatum = recData.m_BelegDatum;
					TestBuchPeriode(recData.m_BuchDatum);
					break;
				case "TYP":
					// Changing the side type clears the account and the tax key, so an account
					// must be chosen again under the new type; the tax split is then recomputed.
					if (!(UCase(CStr(newValue)) == "S") && !(UCase(CStr(newValue)) == "P") && !(RTrim(CStr(newValue)) == "")) {
						break;
					}
					recData.o_Typ = UCase(CStr(newValue));
					recData.o_Kto = "";
					recData.o_SchlDatev = "";
					CalculateVAT(recData);
					break;
				case "KTO":
					ValidateKonto(recData, CStr(newValue));
					break;
				case "GK_TYP":
					// Same rule for the contra side, except that m_SchlDatev is left as it is.
					if (!(UCase(CStr(newValue)) == "S") && !(UCase(CStr(newValue)) == "P") && !(RTrim(CStr(newValue)) == "")) {
						break;
					}
					recData.o_GK_Typ = UCase(CStr(newValue));
					recData.o_GK_Kto = "";
					CalculateVAT(recData);
					break;
				case "GK_KTO":
					ValidateGegenKonto(recData, CStr(newValue));
					break;
				case "BETRAG":
					recData.o_Betrag = SYSTEM.CastDouble(newValue);
					CalculateVAT(recData);
					break;
				// A net entry is turned into a gross amount with the rates currently on the line,
				// and CalculateVAT then derives the net again from that gross. For example, net
				// 100 at 19 gives Betrag 119, which CalcNetto turns back into 100.
				case "NETTO":
					recData.o_Betrag = CalcBrutto(recData, SYSTEM.CastDouble(newValue));
					CalculateVAT(recData);
					break;
				case "SCHLDATEV":
					// ValidateSchlDatev accepts only an empty key or "40"; any other value leaves
					// the line unchanged and produces this message.
					if (!(ValidateSchlDatev(recData, CStr(newValue)))) { sMsg = "Dieser Umsatzsteuerschlüssel ist hier nicht zulässig."; }
					break;
				case "BUTEXT":
					recData.o_BuText = newValue;
					break;
				// A new project number resets the document type and number. If a document with the
				// project plus type " 1" exists (8 + 2 = 10 characters compared), that type is
				// preselected.
				case "PRJNR":
					recData.o_PrjNr = UCase(CStr(newValue));
					recData.o_BelArt = "";
					recData.o_BelNr = "";
					if (Create_Belege().FindFirst(KeyStr(recData.m_PrjNr, 8) + " 1", 10))
						recData.o_BelArt = " 1";
					break;
				case "BELART":
					recData.o_BelArt = KeyStrR(CStr(newValue), 2);
					recData.o_BelNr = "";
					// A document type that is not found in Create_Belegarten is cleared again, and
					// an empty type is accepted without a lookup.
					if (!(recData.m_BelArt == "") && (!(Create_Belegarten().FindFirst(KeyStr(recData.m_BelArt, 2), 2)))) {
						recData.o_BelArt = "";
					}
					break;
				case "BELNR":
					recData.o_BelNr = UCase(CStr(newValue));
					// If the project, type and number combination (8 + 2 + 8 = 18 characters) does
					// not exist, only the type is cleared; the entered number stays on the line.
					if (!(Create_Belege().FindFirst(KeyStr(recData.m_PrjNr, 8) + KeyStr(recData.m_BelArt, 2) + KeyStr(recData.m_BelNr, 8), 18))) {
						recData.o_BelArt = "";
					}
					break;
				case "EXTBELNR":
					recData.o_ExtBelNr = UCase(CStr(newValue));
					break;
				case "FAELLIG":
					// Due period and discount period accept only 0 to 99. The discount rate
					// accepts 0 up to but not including 10.
					if (SYSTEM.CastLong(newValue) < 0 || SYSTEM.CastLong(newValue) >= 100)
						break;
					recData.o_Faellig = SYSTEM.CastLong(newValue);
					break;
				case "SKOFRIST":
					if (SYSTEM.CastLong(newValue) < 0 || SYSTEM.CastLong(newValue) >= 100)
						break;
					recData.o_SkoFrist = SYSTEM.CastLong(newValue);
					break;
				case "SKOSATZ":
					if (SYSTEM.CastDouble(newValue) >= 0 && SYSTEM.CastDouble(newValue) < 10) {
						recData.o_SkoSatz = SYSTEM.CastDouble(newValue);
					}
					break;
				case "KST":
					recData.o_Kst = UCase(CStr(newValue));
					break;
				case "KTR":
					recData.o_Ktr = UCase(CStr(newValue));
					break;
				case "VORGANG":
					recData.o_Vorgang = UCase(CStr(newValue));
					break;
				case "PURPOSE":
					// CheckPurpose can veto the new purpose. Its message both stops the assignment
					// and makes the method return false.
					sMsg = CheckPurpose(recData, SYSTEM.CastLong(newValue));
					if (!(sMsg == "")) { break; }

					recData.o_Purpose = SYSTEM.CastLong(newValue);
					break;
				default:
					// Field names not listed above are never written; they always produce this
					// message and false.
					sMsg = "Eingaben auf Feld " + bsFieldName + " sind nicht erlaubt.";
					break;
			}

			// Every message collected above ends here in one Confirm2 dialog. Changes already
			// written to recData before the message was set are not undone.
			if (!(sMsg == "")) {
				Confirm2("", "Es ist ein Fehler aufgetreten", sMsg);
				functionReturnValue = false;
			} else {
				functionReturnValue = true;
			}

			return functionReturnValue;
		}

		public bool ValidateKonto(object recData, string Konto)  
        {
            return private_ValidateKonto(recData != null ? new CKladdenZeile(((IsaRecord)recData).innerRecord) : null, Konto);
        }
        /// <summary>
        /// An empty account clears the side completely and recomputes the tax split. Any other
        /// value is looked up under the line's current type, falling back to any type through
        /// luKonto2.
        /// </summary>
        private bool private_ValidateKonto(IKladdenZeile recData, string Konto)  
		{
			if (recData.m_TransNo != "") { return false; }
			if (Konto == "") {
				recData.o_Typ = "";
				recData.o_Kto = "";
				recData.o_SchlDatev = "";
				CalculateVAT(recData);
				return true;
			}

			return ValidateKonto2(recData, luKonto2(recData.m_Typ, Konto));
		}

		public bool ValidateKonto2(object recData, object recKonto)  
        {
            return private_ValidateKonto2(recData != null ? new CKladdenZeile(((IsaRecord)recData).innerRecord) : null, recKonto != null ? new CKontenplan(((IsaRecord)recKonto).innerRecord) : null);
        }
        /// <summary>
        /// Copies the found account's type and number onto the line and recomputes the tax split.
        /// An account that was not found (Recno 0) clears the side instead and reports true. For
        /// example, entering an unknown 9999 leaves Typ and Kto empty.
        /// </summary>
        private bool private_ValidateKonto2(IKladdenZeile recData, IKontenplan recKonto)  
		{
			if (recData.m_TransNo != "") { return false; }

			if (recKonto.Recno == 0)
				return ValidateKonto(recData, "");

			recData.o_Typ = recKonto.m_Typ;
			recData.o_Kto = recKonto.m_Konto;
			recData.o_SchlDatev = "";

			if (CalculateVAT(recData))
				return true;

			// When the tax check fails, a stored line is reloaded, which discards the unsaved
			// account change. A line not yet stored (Recno 0) keeps the new values.
			if (recData.Recno != 0)
				recData.Refresh();

			return false;
		}

		public bool ValidateSchlDatev(object recData, string newValue)  
        {
            return private_ValidateSchlDatev(recData != null ? new CKladdenZeile(((IsaRecord)recData).innerRecord) : null, newValue);
        }
        private bool private_ValidateSchlDatev(IKladdenZeile recData, string newValue)  
		{
			if (recData.m_TransNo != "") { return false; }

			// Only an empty key or "40" is accepted. Both trigger a new tax calculation, whose
			// result is returned.
			if (newValue == "" || newValue == "40") {
				recData.o_SchlDatev = newValue;
				return CalculateVAT(recData);
			}

			return false;
		}

		public bool ValidateGegenKonto(object recData, string Konto)  
        {
            return private_ValidateGegenKonto(recData != null ? new CKladdenZeile(((IsaRecord)recData).innerRecord) : null, Konto);
        }
        /// <summary>
        /// Counterpart of ValidateKonto for the contra side. It leaves m_SchlDatev untouched when
        /// clearing.
        /// </summary>
        private bool private_ValidateGegenKonto(IKladdenZeile recData, string Konto)  
		{
			if (recData.m_TransNo != "") { return false; }
			if (Konto == "") {
				recData.o_GK_Typ = "";
				recData.o_GK_Kto = "";
				CalculateVAT(recData);
				return true;
			}

			return ValidateGegenKonto2(recData, luKonto2(recData.m_GK_Typ, Konto));
		}

		public bool ValidateGegenKonto2(object recData, object recKonto)  
        {
            return private_ValidateGegenKonto2(recData != null ? new CKladdenZeile(((IsaRecord)recData).innerRecord) : null, recKonto != null ? new CKontenplan(((IsaRecord)recKonto).innerRecord) : null);
        }
        /// <summary>
        /// Same flow as ValidateKonto2 for the contra side: an unknown account clears it and
        /// returns true, and a failed tax check reloads a stored line.
        /// </summary>
        private bool private_ValidateGegenKonto2(IKladdenZeile recData, IKontenplan recKonto)  
		{
			if (recData.m_TransNo != "") { return false; }

			if (recKonto.Recno == 0)
				return ValidateGegenKonto(recData, "");

			recData.o_GK_Typ = recKonto.m_Typ;
			recData.o_GK_Kto = recKonto.m_Konto;

			if (CalculateVAT(recData))
				return true;

			if (recData.Recno != 0)
				recData.Refresh();

			return false;
		}

		/// <summary>
		/// "P" opens the person account search; any other value, including empty, opens
		/// Search_Sachkonto2. The result may be empty when nothing was chosen, which callers test
		/// with SYSTEM.IsEmpty.
		/// </summary>
		public IKontenplan SearchKonto(string bstyp)  
		{
			IKontenplan recData;

			if (bstyp == "P") {
				recData = BSH.Main.Search_Personenkonto(FormModule, "");
			} else {
				recData = BSH.Main.Search_Sachkonto2(FormModule, "", "");
			}

			return recData;
		}

		public void SearchGegenKonto(object recKopf, object recData)
        {
            private_SearchGegenKonto(recKopf != null ? new CKladdenKopf(((IsaRecord)recKopf).innerRecord) : null, recData != null ? new CKladdenZeile(((IsaRecord)recData).innerRecord) : null);
        }
        /// <summary>
        /// Handles a search request for the contra account. Posted lines are refused. Lines with
        /// purpose 3 or 4 go to the debtor or creditor settlement instead of the plain search.
        /// Otherwise the chosen account is stored only when ValidateGegenKonto2 accepts it.
        /// </summary>
        private void private_SearchGegenKonto(IKladdenKopf recKopf, IKladdenZeile recData)  
		{
			if (recData.m_TransNo != "") {
				Confirm("", "Diese Zeile ist bereits verbucht.");
				return;
			}

            switch (recData.m_Purpose) {
				case 3:
					DebitorenAusgleich(recKopf, recData);
					return;
				case 4:
					KreditorenAusgleich(recKopf, recData);
					return;
			}

			IKontenplan recTemp = SearchKonto(recData.m_GK_Typ);
			if (!(SYSTEM.IsEmpty(recTemp))) {
				if (ValidateGegenKonto2(recData, recTemp)) {
					recData.Update();
				}
			}
		}

		/// <summary>
		/// Recomputes tax rate, tax account, net and tax amount from the automatic tax accounts of
		/// both sides. Returns false only when each side points to a different existing tax
		/// account. The tax fields are reset first, so a failure or the "40" key leaves zero tax
		/// with net equal to gross.
		/// </summary>
		private bool CalculateVAT(IKladdenZeile recData)  
		{
			recData.o_UStSatz = 0d;
			recData.o_KtoUSt = "";
			recData.o_GK_UStSatz = 0d;
			recData.o_GK_KtoUSt = "";
			recData.o_MWSt = 0d;

			recData.o_Netto = recData.m_Betrag;
			if (recData.m_SchlDatev == "40")
				return true;

			luKonto(recData.m_Typ, recData.m_Kto);
			// A separate instance is needed because the next luKonto call moves recLuKonto to the
			// contra account.
			IKontenplan recHaben = recLuKonto.CreateNewInstance();

			recHaben.FindFirst("S" + KeyStr(recLuKonto.m_AutoKonto, 8), 9);
			luKonto(recData.m_GK_Typ, recData.m_GK_Kto);
			IKontenplan recSoll = recLuKonto.CreateNewInstance();

			recSoll.FindFirst("S" + KeyStr(recLuKonto.m_AutoKonto, 8), 9);

			if (recHaben.Recno != 0) {
				// Both sides may point to the same tax account; only two different existing ones
				// are rejected.
				if (recSoll.Recno != 0 && recSoll.Recno != recHaben.Recno) {
					Confirm("", "Fehler bei CalculateVAT");
					return false;
				}
				recData.o_UStSatz = recHaben.m_AutoSatz;
				recData.o_KtoUSt = recHaben.m_Konto;
				// The account side's rate wins. The contra side's rate is used only when the
				// account side gives none. Example: Betrag 119 with rate 19 gives Netto 100 and
				// MWSt 19.
				if (recData.m_UStSatz > 0) {
					recData.o_Netto = CalcNetto(recData.m_Betrag, recData.m_UStSatz);
					recData.o_MWSt = recData.m_Betrag - recData.m_Netto;
				}
			}

			if (recSoll.Recno != 0) {
				recData.o_GK_UStSatz = recSoll.m_AutoSatz;
				recData.o_GK_KtoUSt = recSoll.m_Konto;
				if (recData.m_GK_UStSatz > 0 && recData.m_UStSatz <= 0) {
					recData.o_Netto = CalcNetto(recData.m_Betrag, recData.m_GK_UStSatz);
					recData.o_MWSt = recData.m_Betrag - recData.m_Netto;
				}
			}
			return true;
		}

		private double CalcNetto(double b, double u)  
		{
			// Removes the tax from a gross amount. For example, b = 100 and u = 7 give 10000 / 107
			// = 93.457..., rounded to 93.46.
			return SYSTEM.Round((100 * b) / (100 + u), 2);
		}

		private double CalcBrutto(IKladdenZeile recData, double n)  
		{
			// Uses the same precedence as CalculateVAT, with the rates currently stored on the
			// line. For example, n = 50 at rate 19 gives 59.50, and with no rate on either side n
			// is returned unchanged.
			if (recData.m_UStSatz > 0) {
				return SYSTEM.RoundKfm(n * ((100 + recData.m_UStSatz) / 100), 2);
			} else if (recData.m_GK_UStSatz > 0) {
				return SYSTEM.RoundKfm(n * ((100 + recData.m_GK_UStSatz) / 100), 2);
			}
			return n;
		}

		private string CheckPurpose(IKladdenZeile recData, int purpose)  
		{
			string functionReturnValue = "";

			IBelege recProjBel;

			functionReturnValue = "";
			// Only purpose 1 is checked: it requires an existing project document for the line's
			// project, type and number. Every other purpose passes with an empty message.
			if (purpose == 1) {
				recProjBel = Create_Belege();
				recProjBel.CurrentKey = 0;
				if (!(recProjBel.FindFirst(KeyStr(recData.m_PrjNr, 8) + KeyStr(recData.m_BelArt, 2) + KeyStr(recData.m_BelNr, 8), 18)))
					functionReturnValue = "Ein Projektbeleg muss ausgewählt sein.";

			}

			return functionReturnValue;
		}

		public void DebitorenAusgleich(object recKopf, object recData)
        {
            private_DebitorenAusgleich(recKopf != null ? new CKladdenKopf(((IsaRecord)recKopf).innerRecord) : null, recData != null ? new CKladdenZeile(((IsaRecord)recData).innerRecord) : null);
        }
        /// <summary>
        /// Settles an open debtor item against the current line. The line's account must be an S
        /// account. After confirmation the line becomes the payment, the discount, or, when both
        /// apply, the first of three joined lines. The item's paid sum and status are then updated,
        /// payment records are written and BelegFaelligStellen is called for the document.
        /// </summary>
        private void private_DebitorenAusgleich(IKladdenKopf recKopf, IKladdenZeile recData)  
		{
			IZahlBelege recDeb;
			kladdenhelper_classes.FM002140 frm;
			IKladdenZeile recABl;

			string sBelDate = "";
			string sKonto = "";

			bool bInsertSkonto = false;

			bool bNewArea = false;
			string sKtoBetrag = "";
			string sKtoSkonto = "";

			if (recData.m_Typ != "S" || recData.m_Kto == "") {
				Confirm("", "Als Konto muss ein Sachkonto ausgewählt sein.");
				return;
			}
			sBelDate = recData.m_BelegDatum;
			// An empty document date is replaced by BSH.DateStr("H") before it is used for the
			// item search and as the payment date.
			if (sBelDate == "00.00.0000") {
				sBelDate = BSH.DateStr("H");
			}

			sKonto = "";
			// A person account already on the contra side narrows the item search; otherwise the
			// search runs with an empty account.
			if (recData.m_GK_Typ == "P" && recData.m_GK_Kto != "") {
				sKonto = recData.m_GK_Kto;
			}

			recDeb = BSH.Main.DebitorenpostenSuchen(FormModule, sKonto, sBelDate, recData.m_Betrag, true);
			if (SYSTEM.IsEmpty(recDeb))
				return;

			frm = PostenAusgleichBestaetigen(recDeb.m_Brutto, recDeb.m_BezahltSum, recDeb.m_SkontoSatz, recDeb.m_BELDATUM, recDeb.m_SDatum, sBelDate);
			if (SYSTEM.IsEmpty(frm))
				return;

			recABl = recData.CreateNewInstance();
			recABl.CurrentKey = 0;
			recABl.SeekTo(recData.Recno);
			recABl.GoNext();
			// True when no record follows under key 0 or the next one belongs to another code,
			// meaning the current line is the last of its batch. Only then can a split with
			// discount be appended.
			bNewArea = (recABl.Recno == 0) || (recABl.m_Code != recData.m_Code);

			bInsertSkonto = false;
			sKtoBetrag = "";
			sKtoSkonto = "";

			// recABl is moved back onto the current line and edited through this second cursor.
			// recData.Refresh afterwards reloads recData with those changes.
			recABl.SeekTo(recData.Recno);
			recABl.o_PrjNr = recDeb.m_PRJNR;
			recABl.o_BelArt = recDeb.m_BELART;
			recABl.o_BelNr = recDeb.m_BELNR;
			recABl.o_GK_Typ = "P";
			recABl.o_Purpose = 3;
			recABl.o_BuText = "Zahlungseingang " + recABl.m_BelNr;
			ValidateField(recKopf, recABl, "GK_Kto", recDeb.m_DebKonto);
			ValidateField(recKopf, recABl, "BelegDatum", frm.m_DatumBetrag);
			if (recABl.m_BuchDatum == "00.00.0000") {
				recABl.o_BuchDatum = recABl.m_BelegDatum;
			}
			// Without a discount, the current line simply carries the confirmed payment on its
			// existing account.
			if (LTrim(SYSTEM.FormatDouble(frm.m_Skonto, 12, 2)) == "0,00") {
				ValidateField(recKopf, recABl, "Betrag", frm.m_Betrag);
				sKtoBetrag = recABl.m_Kto;
				recABl.Update();
				recData.Refresh();
			} else if (LTrim(SYSTEM.FormatDouble(frm.m_Betrag, 12, 2)) == "0,00") {
				recData.o_Typ = "S";
				ValidateField(recKopf, recABl, "Kto", BSH.GetFs99OptString(6206));
				ValidateField(recKopf, recABl, "Betrag", frm.m_Skonto);
				sKtoSkonto = recABl.m_Kto;
				recABl.Update();
				recData.Refresh();
			} else {
				// Example: payment 980 with discount 20. The current line gets 1000 with an empty
				// account against the debtor, then a joined line of 980 on the original account
				// and a joined line of 20 on the discount account follow.
				if (bNewArea) {
					recABl.o_Typ = "";
					ValidateField(recKopf, recABl, "Kto", "");
					ValidateField(recKopf, recABl, "Betrag", frm.m_Betrag + frm.m_Skonto);
					recABl.Update();

					// A joined insert copies document data, dates and text from the previous line.
					// The contra fields are then cleared so each joined line carries only its own
					// account side.
					recABl = InsertKladdenZeile(recKopf, recABl, true);
					recABl.o_GK_Typ = "";
					recABl.o_GK_Kto = "";
					recABl.o_Typ = "";
					ValidateField(recKopf, recABl, "Kto", recData.m_Kto);
					ValidateField(recKopf, recABl, "Betrag", frm.m_Betrag);
					sKtoBetrag = recABl.m_Kto;
					recABl.Update();

					recABl = InsertKladdenZeile(recKopf, recABl, true);
					recABl.o_GK_Typ = "";
					recABl.o_GK_Kto = "";
					recABl.o_Typ = "";
					recABl.o_BuText = "Skonto " + recABl.m_BelNr;
					ValidateField(recKopf, recABl, "Kto", BSH.GetFs99OptString(6206));
					ValidateField(recKopf, recABl, "Betrag", frm.m_Skonto);
					sKtoSkonto = recABl.m_Kto;
					recABl.Update();
					recData.Refresh();
					bInsertSkonto = true;
				} else {
					// Refusing here happens after recABl's fields were changed in memory but
					// before any Update, so the stored line and the debtor item stay unchanged.
					Confirm("", "Eine Aufteilung mit Skonto ist nur am Ende des Erfassungsstapels möglich.");
					frm = null;
					return;
				}
			}
			// The paid sum includes the discount; the item is marked "G" when it equals the
			// gross amount at two decimal places.
			recDeb.o_BezahltSum = recDeb.m_BezahltSum + frm.m_Betrag + frm.m_Skonto;
			if (LTrim(SYSTEM.FormatDouble(recDeb.m_Brutto - recDeb.m_BezahltSum, 12, 2)) == "0,00") {
				recDeb.o_Status = "G";
			}
			recDeb.Update();

			// The last record under key 2 supplies the latest booking number; with none, numbering
			// starts from "00000000". IncString runs once per inserted record, so a discount
			// record follows the payment record's number.
			IZahlOp recZahlOp = Create_ZahlOp();
			recZahlOp.CurrentKey = 2;
			recZahlOp.GoBottom();
			if (recZahlOp.Recno == 0) {
				recZahlOp.o_BuchNr = "00000000";
			}
			recZahlOp.o_PrjNr = recDeb.m_PRJNR;
			recZahlOp.o_BelArt = recDeb.m_BELART;
			recZahlOp.o_BelNr = recDeb.m_BELNR;
			recZahlOp.o_Datum = frm.m_DatumBetrag;
			recZahlOp.o_Waehrung = "EUR";
			recZahlOp.o_Kurs = 1;
			recZahlOp.o_Ausgl = 1;
			recZahlOp.o_BankKtoVon = "";
			recZahlOp.o_BankKtoAuf = "";
			recZahlOp.o_BLZVon = "";
			recZahlOp.o_BLZAuf = "";
			recZahlOp.o_FibuKtoAuf = recDeb.m_DebKonto;
			// Separate records are written for the payment and for the discount, each only when
			// its amount is not zero at two decimals.
			if (LTrim(SYSTEM.FormatDouble(frm.m_Betrag, 12, 2)) != "0,00") {
				recZahlOp.o_BuchNr = IncString(recZahlOp.m_BuchNr);
				recZahlOp.o_FibuKtoVon = sKtoBetrag;
				recZahlOp.o_Betrag = frm.m_Betrag;
				recZahlOp.o_BuchText = "Zahlungseingang";
				recZahlOp.Insert();
			}

			if (LTrim(SYSTEM.FormatDouble(frm.m_Skonto, 12, 2)) != "0,00") {
				recZahlOp.o_BuchNr = IncString(recZahlOp.m_BuchNr);
				recZahlOp.o_FibuKtoVon = sKtoSkonto;
				recZahlOp.o_Betrag = frm.m_Skonto;
				recZahlOp.o_BuchText = "Skonto";
				recZahlOp.Insert();
			}

			IBelege recBel = Create_Belege();
			if (recBel.FindFirst(KeyStr(recDeb.m_PRJNR, 8) + KeyStr(recDeb.m_BELART, 2) + KeyStr(recDeb.m_BELNR, 8), 18))
				BSH.Main.BelegFaelligStellen(recKopf.m_Code, recBel, false);

			frm = null;

			// After joined lines were added, recData is moved to the last record.
			if (bInsertSkonto) {
				recData.GoBottom();
			}
		}

		public IKladdenZeile KreditorenAusgleich(object recKopf, object recData)  
        {
            return private_KreditorenAusgleich(recKopf != null ? new CKladdenKopf(((IsaRecord)recKopf).innerRecord) : null, recData != null ? new CKladdenZeile(((IsaRecord)recData).innerRecord) : null);
        }
        /// <summary>
        /// Settles an open creditor item against the current line and returns recData, or null when
        /// nothing is found, LastSelectedKredAusglKonto is empty, the user cancels, or a split is
        /// not allowed. The open amount is Haben minus Soll, and the discount date is the document
        /// date plus the discount period. Amounts are written negated.
        /// </summary>
        private IKladdenZeile private_KreditorenAusgleich(IKladdenKopf recKopf, IKladdenZeile recData)  
		{
			string sBelDate = "";
			string sKonto = "";
			string sKGKto = "";
			IBuchungszeilen recKred;
			kladdenhelper_classes.FM002140 frm;
			IKladdenZeile recABl;

			bool bNewArea = false;
			bool bInsertSkonto = false;
			bool bDone = false;

			sBelDate = recData.m_BelegDatum;
			if (sBelDate == "00.00.0000") {
				sBelDate = BSH.DateStr("H");
			}

			sKonto = "";
			if (recData.m_GK_Typ == "P" && recData.m_GK_Kto != "") {
				sKonto = recData.m_GK_Kto;
			}
			// Before the search, the line's own S account only filters the item search. After the
			// search it is replaced by LastSelectedKredAusglKonto, which is required.
			sKGKto = IIF(recData.m_Typ == "S", recData.m_Kto, "");

			recKred = BSH.Main.KreditorenpostenSuchen(FormModule, sKonto, sBelDate, true, sKGKto);
			if (SYSTEM.IsEmpty(recKred))
				return null;

			if (LastSelectedKredAusglKonto == "") {
				Confirm("", "Es muss ein Sachkonto ausgewählt sein.");
				return null;
			}

			sKGKto = LastSelectedKredAusglKonto;

			frm = PostenAusgleichBestaetigen(recKred.m_Haben - recKred.m_Soll, recKred.m_AusglBtr, recKred.m_SkoSatz, recKred.m_BelDatum, BSH.DateCalc(recKred.m_BelDatum, recKred.m_SkoFrist), sBelDate);
			if (SYSTEM.IsEmpty(frm))
				return null;

			recABl = recData.CreateNewInstance();
			recABl.CurrentKey = 0;
			recABl.SeekTo(recData.Recno);
			recABl.GoNext();
			bNewArea = recABl.Recno == 0 || recABl.m_Code != recData.m_Code;

			// The split check runs before any field is changed, so a refused split leaves the line
			// untouched.
			if (LTrim(SYSTEM.FormatDouble(frm.m_Skonto, 12, 2)) != "0,00" && LTrim(SYSTEM.FormatDouble(frm.m_Betrag, 12, 2)) != "0,00" && !(bNewArea)) {
				Confirm("", "Eine Aufteilung mit Skonto ist nur am Ende des Erfassungsstapels möglich.");
				frm = null;
				return null;
			}

			bInsertSkonto = false;
			recABl.SeekTo(recData.Recno);
			recABl.o_PrjNr = recKred.m_PrjNr;
			recABl.o_BelArt = recKred.m_BelArt;
			recABl.o_BelNr = recKred.m_BelNr;
			recABl.o_Vorgang = recKred.m_Vorgang;
			recABl.o_Kst = recKred.m_Kst;
			recABl.o_Ktr = recKred.m_Ktr;
			// These fields record which transaction is settled, with which amounts and on which
			// accounts, including the discount account from option 6205. They are set on the line
			// even when the payment part is zero.
			recABl.o_AusglFuer = recKred.m_TransNo;
			recABl.o_AusglBetr = frm.m_Betrag;
			recABl.o_AusglSkon = frm.m_Skonto;
			recABl.o_AusglKto = sKGKto;
			recABl.o_AusglSKto = BSH.GetFs99OptString(6205);
			ValidateField(recKopf, recABl, "BelegDatum", frm.m_DatumBetrag);
			if (recABl.m_BuchDatum == "00.00.0000") {
				recABl.o_BuchDatum = recABl.m_BelegDatum;
			}

			bDone = false;
			if (LTrim(SYSTEM.FormatDouble(frm.m_Betrag, 12, 2)) != "0,00") {
				recABl.o_Purpose = 4;
				recABl.o_BuText = "Ausgleich " + recKred.m_BelNrExt;
				recABl.o_GK_Typ = "P";
				ValidateField(recKopf, recABl, "GK_Kto", recKred.m_Konto);
				recABl.o_Typ = "S";
				ValidateField(recKopf, recABl, "Kto", sKGKto);
				ValidateField(recKopf, recABl, "Betrag", -frm.m_Betrag);
				recABl.Update();
				recData.Refresh();
				bDone = true;
			}
			// When a payment line was written, the discount gets its own joined line. Otherwise
			// the current line itself becomes the discount line, with purpose 0.
			if (LTrim(SYSTEM.FormatDouble(frm.m_Skonto, 12, 2)) != "0,00") {
				if (bDone) {
					recABl = InsertKladdenZeile(recKopf, recABl, true);
					bInsertSkonto = true;
				}
				recABl.o_Purpose = 0;
				recABl.o_BuText = "Skonto " + recABl.m_BelNr;
				recABl.o_GK_Typ = "P";
				ValidateField(recKopf, recABl, "GK_Kto", recKred.m_Konto);
				recABl.o_Typ = "S";
				ValidateField(recKopf, recABl, "Kto", BSH.GetFs99OptString(6205));
				ValidateField(recKopf, recABl, "Betrag", -frm.m_Skonto);
				recABl.Update();
				recData.Refresh();
			}

			frm = null;

			if (bInsertSkonto) {
				recData.GoBottom();
			}

			return recData;
		}

		public IKladdenZeile KreditorenAusgleich2(object recKopf, object recKaza, string bsDatum)  
        {
            return private_KreditorenAusgleich2(recKopf != null ? new CKladdenKopf(((IsaRecord)recKopf).innerRecord) : null, recKaza != null ? new CAusgleichszeilen(((IsaRecord)recKaza).innerRecord) : null, bsDatum);
        }
        /// <summary>
        /// Creates a new batch line from a prepared settlement row. The booking line being settled
        /// is found under key 5 by transaction (8), type (1) and account (8), 17 characters in all.
        /// recTemp keeps the first inserted line, which is refreshed and returned even when joined
        /// lines follow.
        /// </summary>
        private IKladdenZeile private_KreditorenAusgleich2(IKladdenKopf recKopf, IAusgleichszeilen recKaza, string bsDatum)  
		{
			IBuchungszeilen recKred = Create_Buchungszeilen();
			recKred.CurrentKey = 5;
			recKred.FindFirst(KeyStr(recKaza.m_TransNo, 8) + KeyStr(recKaza.m_Typ, 1) + KeyStr(recKaza.m_Konto, 8), 17);

			IKladdenZeile recABl = InsertKladdenZeile(recKopf, null, false);
			IKladdenZeile recTemp = recABl.CreateNewInstance();
			recTemp.SeekTo(recABl.Recno);

			recABl.o_PrjNr = recKred.m_PrjNr;
			recABl.o_BelArt = recKred.m_BelArt;
			recABl.o_BelNr = recKred.m_BelNr;
			recABl.o_Vorgang = recKred.m_Vorgang;
			recABl.o_Kst = recKred.m_Kst;
			recABl.o_Ktr = recKred.m_Ktr;
			recABl.o_GK_Typ = recKaza.m_Typ;
			recABl.o_Purpose = 4;
			recABl.o_BuText = "Ausgleich " + recKred.m_BelNrExt;
			recABl.o_AusglFuer = recKred.m_TransNo;
			recABl.o_AusglBetr = recKaza.m_DstBetrag;
			recABl.o_AusglSkon = recKaza.m_SkoBetrag + recKaza.m_RestBetrag;
			recABl.o_AusglKto = recKaza.m_DstKonto;
			// The discount account is recorded when a discount is present, otherwise the remainder
			// account.
			recABl.o_AusglSKto = IIF(LTrim(SYSTEM.FormatDouble(recKaza.m_SkoBetrag, 12, 2)) != "0,00", recKaza.m_SkoKonto, recKaza.m_RestKonto);

			ValidateField(recKopf, recABl, "GK_Kto", recKaza.m_Konto);
			ValidateField(recKopf, recABl, "BuchDatum", bsDatum);

			// Each of the three amounts is booked alone when the other two add up to zero. For
			// example, target 0, discount 10, remainder 0 gives a single line of -10 on the
			// discount account.
			if (LTrim(SYSTEM.FormatDouble(recKaza.m_SkoBetrag + recKaza.m_RestBetrag, 12, 2)) == "0,00") {
				recABl.o_Typ = recKaza.m_DstTyp;
				ValidateField(recKopf, recABl, "Kto", recKaza.m_DstKonto);
				ValidateField(recKopf, recABl, "Betrag", -recKaza.m_DstBetrag);
				recABl.Update();
			} else if (LTrim(SYSTEM.FormatDouble(recKaza.m_DstBetrag + recKaza.m_RestBetrag, 12, 2)) == "0,00") {
				recABl.o_Typ = "S";
				ValidateField(recKopf, recABl, "Kto", recKaza.m_SkoKonto);
				ValidateField(recKopf, recABl, "Betrag", -recKaza.m_SkoBetrag);
				recABl.Update();
			} else if (LTrim(SYSTEM.FormatDouble(recKaza.m_DstBetrag + recKaza.m_SkoBetrag, 12, 2)) == "0,00") {
				recABl.o_Typ = "S";
				ValidateField(recKopf, recABl, "Kto", recKaza.m_RestKonto);
				ValidateField(recKopf, recABl, "Betrag", -recKaza.m_RestBetrag);
				recABl.Update();
			} else {
				// Example: target 500, discount 10, remainder 0. The first line carries -510 with
				// an empty account, followed by joined lines of -500 on the target account and -10
				// on the discount account; the zero remainder gets no line.
				recABl.o_Typ = "";
				ValidateField(recKopf, recABl, "Kto", "");
				ValidateField(recKopf, recABl, "Betrag", -(recKaza.m_DstBetrag + recKaza.m_SkoBetrag + recKaza.m_RestBetrag));
				recABl.Update();

				if (LTrim(SYSTEM.FormatDouble(recKaza.m_DstBetrag, 12, 2)) != "0,00") {
					recABl = InsertKladdenZeile(recKopf, recABl, true);
					recABl.o_GK_Typ = "";
					recABl.o_GK_Kto = "";
					recABl.o_Typ = recKaza.m_DstTyp;
					ValidateField(recKopf, recABl, "Kto", recKaza.m_DstKonto);
					ValidateField(recKopf, recABl, "Betrag", -recKaza.m_DstBetrag);
					recABl.Update();
				}

				if (LTrim(SYSTEM.FormatDouble(recKaza.m_SkoBetrag, 12, 2)) != "0,00") {
					recABl = InsertKladdenZeile(recKopf, recABl, true);
					recABl.o_GK_Typ = "";
					recABl.o_GK_Kto = "";
					recABl.o_Typ = "S";
					ValidateField(recKopf, recABl, "Kto", recKaza.m_SkoKonto);
					ValidateField(recKopf, recABl, "Betrag", -recKaza.m_SkoBetrag);
					recABl.Update();
				}

				if (LTrim(SYSTEM.FormatDouble(recKaza.m_RestBetrag, 12, 2)) != "0,00") {
					recABl = InsertKladdenZeile(recKopf, recABl, true);
					recABl.o_GK_Typ = "";
					recABl.o_GK_Kto = "";
					recABl.o_Typ = "S";
					ValidateField(recKopf, recABl, "Kto", recKaza.m_RestKonto);
					ValidateField(recKopf, recABl, "Betrag", -recKaza.m_RestBetrag);
					recABl.Update();
				}
			}

			recTemp.Refresh();
			return recTemp;
		}
        public IKladdenZeile KreditorenAusgleich3(string bsKladdenCode, object recKaza, string bsDatum, bool bAutoPost)
        {
            return private_KreditorenAusgleich3(bsKladdenCode, recKaza != null ? (IsaRecord)recKaza : null, bsDatum, bAutoPost);
        }
        /// <summary>
        /// Gets the header by code, creating it if needed, and builds the settlement lines through
        /// KreditorenAusgleich2. With bAutoPost, the returned first line is posted and reloaded so
        /// its stored state, including any transaction number, is visible.
        /// </summary>
        private IKladdenZeile private_KreditorenAusgleich3(string bsKladdenCode, IsaRecord recKaza, string bsDatum, bool bAutoPost) 
		{
			IKladdenKopf recKopf = GetKladdenKopf(bsKladdenCode, true);
			IKladdenZeile recABl = KreditorenAusgleich2(recKopf, recKaza, bsDatum);
			if (bAutoPost && !(SYSTEM.IsEmpty(recABl))) {
				BSH.Main.KladdenZeileBuchen(recABl, true);
				recABl.Refresh();
			}
			return recABl;
		}

		/// <summary>
		/// Returns the header for the code, or null when it is missing and bAutoCreate is false. A
		/// missing header is created with the padded code, but one whose code starts with "#" is
		/// returned without being inserted. For example, "#TMP" yields an unsaved record.
		/// </summary>
		public IKladdenKopf GetKladdenKopf(string bsCode, bool bAutoCreate)  
		{
			IKladdenKopf functionReturnValue = null;

			IKladdenKopf recData = Create_KladdenKopf();

			if (recData.FindFirst(KeyStr(bsCode, 20), 20)) {
				functionReturnValue = recData;
			} else if (!(bAutoCreate)) {
				functionReturnValue = null;
			} else {
				recData.o_Code = KeyStr(bsCode, 20);
				if (SubStr(recData.m_Code, 1, 1) != "#")
					recData.Insert();

				functionReturnValue = recData;
			}

			return functionReturnValue;
		}

		/// <summary>
		/// Warns when BSH.Main.TestBuchPeriode rejects the date and returns false. ValidateField
		/// ignores this result, so the date stays on the line after the warning.
		/// </summary>
		public bool TestBuchPeriode(string bsDatum)  
		{
			if (BSH.Main.TestBuchPeriode(bsDatum)) {
				return true;
			}
			Confirm("", "Achtung das Buchungsdatum liegt außerhalb des Vorgabezeitraums.");
			return false;
		}

	}
}
