/*
 * Applies a user's edit of one field of a position record and reports whether the edit was
 * accepted. `private_OnFieldValidate` refuses edits to records with Recno 0 and edits while
 * mReadOnly is set. Otherwise it first hands the field to a handler chosen by the record's
 * m_SatzArt. If that handler returns false, it falls back to a switch of fields shared by all
 * record kinds. Each public `OnFieldValidate…` method wraps the caller's record's innerRecord in a
 * new CBelPos and calls its private twin. Accepted edits write through the o_ setters, then either
 * call Update or start a recalculation, and set the shared `modified` flag.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using saPdfLib;

namespace dalririo.translated
{
	public partial class TmpBelMain : CDalriRio, ITmpBelMain {
		
		/// <summary>
		/// Returns true only when a handler applied the edit. An edit that is refused leaves
		/// `modified` untouched. The category handler always runs before the generic switch. For
		/// example, "Kst" on a position (SatzArt 7) is not listed in
		/// `private_OnFieldValidatePosition`, so that handler returns false and the generic "Kst"
		/// case below handles it. A handler that returns false after already writing something also
		/// reaches the generic switch.
		/// </summary>
		private bool private_OnFieldValidate(IBelPos rData, string mFieldName, object mNewText)
		{
			bool functionReturnValue = false;
			bool bResult = false;
			bResult = true;
			// This check runs before any status text, so a refused read-only edit leaves no
			// "Start" message.
			if (rData.Recno == 0 || mReadOnly) {
				functionReturnValue = false;
				return functionReturnValue;
			}
			SetStatusText("Validate " + rData.m_RefKey + "." + mFieldName + " Start");
			// SatzArt 1 and 4 share the sum-node handler. Any SatzArt not listed sets bResult to
			// false, so those records are handled only by the generic switch.
			switch (rData.m_SatzArt) {
				case 1 :
					// PosKategorie.XPositionSummNode
					bResult = OnFieldValidateSummNode(rData, mFieldName, mNewText);
					break;
				case 4 :
					// PosKategorie.XPositionSonderSummNode
					bResult = OnFieldValidateSummNode(rData, mFieldName, mNewText);
					break;
				case 6 :
					bResult = OnFieldValidatePaket(rData, mFieldName, mNewText);
					break;
				case 7 :
					// PosKategorie.XPosition
					bResult = OnFieldValidatePosition(rData, mFieldName, mNewText);
					break;
				case 8 :
					// PosKategorie.XPositionZubehör
					bResult = OnFieldValidateZubehoer(rData, mFieldName, mNewText);
					break;
				case 9 :
					// PosKategorie.XPositionZwiSumme
					bResult = OnFieldValidateZwisumm(rData, mFieldName, mNewText);
					break;
				case 12 :
					// PosKategorie.XMWSTPosition
					bResult = OnFieldValidateMWSt(rData, mFieldName, mNewText);
					break;
				case 13 :
					// PosKategorie.XAbzAufZuBetrag
					bResult = OnFieldValidateBetrag(rData, mFieldName, mNewText);
					break;
				case 15 :
					// TeilRechPosition
					bResult = OnFieldValidateTeilRech(rData, mFieldName, mNewText);
					break;
				case 17 :
					// PosKategorie.XSpaltenNachweisPos
					bResult = OnFieldValidateSuSp(rData, mFieldName, mNewText);
					break;
				default :
					bResult = false;
					break;
			}
			// A category handler accepted the field, so the generic switch is skipped entirely.
			if (bResult) {
				SetStatusText("Validate " + rData.m_RefKey + "." + mFieldName + " OK");
				functionReturnValue = bResult;
				modified = true;
				return functionReturnValue;
			}
			
			
			switch (mFieldName) {
				case "PosNr":
					// Records with m_Ebene below 1 cannot be renumbered. This path returns false
					// without writing a closing status text and without setting `modified`.
					if (rData.m_Ebene < 1) {
						functionReturnValue = false;
						return functionReturnValue;
					}
					
					// o_PosNr is set before CalcGaebOzR, because that call receives the updated
					// record. Children are renumbered only after the record has been written with
					// Update, and never when mVorlauf.m_FREMDPROJ is set.
					rData.o_PosNr = FormatPosNr(CVbsBase.CStr(mNewText));
					rData.o_GAEBxOZ = CalcGaebOzR(rData);
					rData.o_Saved = false;
					rData.Update();
					
					if (! mVorlauf.m_FREMDPROJ) {
						RenumberChilds(rData);
					}
					break;
				case "TxtNr":
					// The text number is stored upper-cased and written with Update before
					// SetLangTextFromTextNr is called on the same record.
					rData.o_TxtNr = CVbsBase.UCase(CVbsBase.CStr(mNewText));
					rData.o_Saved = false;
					rData.Update();
					SetLangTextFromTextNr(rData);
					break;
				case "Ktxt1":
					ChangeKtxt1(rData, CVbsBase.CStr(mNewText));
					break;
				case "Bedarf":
					// Bedarf, Alternativ and Entfaellt are mutually exclusive. Setting one to true
					// clears the other two, while setting one to false leaves the others as they
					// were. For example, setting Alternativ on a Bedarf position leaves
					// Bedarf=false and Alternativ=true.
					rData.o_Bedarf = mNewText;
					if (rData.m_Bedarf) {
						rData.o_Alternativ = false;
						rData.o_Entfaellt = false;
					}
					rData.o_Saved = false;
					rData.Update();
					CalcPosition(rData, false, false, false, true);
					break;
				case "Alternativ":
					rData.o_Alternativ = mNewText;
					if (rData.m_Alternativ) {
						rData.o_Bedarf = false;
						rData.o_Entfaellt = false;
					}
					rData.o_Saved = false;
					rData.Update();
					CalcPosition(rData, false, false, false, true);
					break;
				case "Entfaellt":
					rData.o_Entfaellt = mNewText;
					if (rData.m_Entfaellt) {
						rData.o_Alternativ = false;
						rData.o_Bedarf = false;
					}
					rData.o_Saved = false;
					rData.Update();
					CalcPosition(rData, false, false, false, true);
					break;
				case "Fixed":
					rData.o_Fixed = mNewText;
					rData.o_Saved = false;
					rData.Update();
					break;
				case "Marked":
					// Marking is delegated entirely to ValidateMarked, which receives no extra
					// Update or recalculation here.
					ValidateMarked(rData, mNewText);
					break;
				// A margin entry is turned into a sales-price edit: new PosVk = PosEk (from
				// CalcFieldX) + the entered value. For example, PosEk 80 and PosDB1 20 give a
				// PosVk edit of 100, which then runs through the full dispatch again. Whatever
				// that nested call returns, this branch continues to the OK path below. The Lohn,
				// Mat and Fremd variants pair their own Ek and Vk fields in the same way.
				case "PosDB1":
					OnFieldValidate(rData, "PosVk", SYSTEM.CastDouble(CalcFieldX(rData, "PosEk", false)) + SYSTEM.CastDouble(mNewText));
					break;
				case "PosDB1Lohn":
					OnFieldValidate(rData, "PosVkLohn", SYSTEM.CastDouble(CalcFieldX(rData, "PosEkLohn", false)) + SYSTEM.CastDouble(mNewText));
					break;
				case "PosDB1Mat":
					OnFieldValidate(rData, "PosVkMat", SYSTEM.CastDouble(CalcFieldX(rData, "PosEkMat", false)) + SYSTEM.CastDouble(mNewText));
					break;
				case "PosDB1Fremd":
					OnFieldValidate(rData, "PosVkFremd", SYSTEM.CastDouble(CalcFieldX(rData, "PosEkFremd", false)) + SYSTEM.CastDouble(mNewText));
					break;
				case "Kst":
					// Cost centre codes are stored upper-cased. On the root record (BSA_LVROOT)
					// the value is also copied into mVorlauf, and UpdateVorlauf writes it.
					rData.o_Kst = CVbsBase.UCase(CVbsBase.CStr(mNewText));
					rData.o_Saved = false;
					rData.Update();
					if (rData.m_SatzArt == BSA_LVROOT) {
						mVorlauf.o_KST = rData.m_Kst;
						UpdateVorlauf();
					}
					break;
				case "Ktr":
					rData.o_Ktr = CVbsBase.UCase(CVbsBase.CStr(mNewText));
					rData.o_Saved = false;
					rData.Update();
					if (rData.m_SatzArt == BSA_LVROOT) {
						mVorlauf.o_KTR = rData.m_Ktr;
						UpdateVorlauf();
					}
					break;
				case "EGruMat":
					// Only the values 0 to 99 are applied. Setting the material group also sets
					// the labour group to the same formatted value, and on the root record both
					// are copied into mVorlauf. An out-of-range value such as 150 changes nothing,
					// but it still ends in the OK path and sets `modified`.
					if ((SYSTEM.CastLong(mNewText) >= 0) && (SYSTEM.CastLong(mNewText) < 100)) {
						rData.o_EGruMat = SYSTEM.FormatLong(SYSTEM.CastLong(mNewText), 3);
						rData.o_EGruLohn = rData.m_EGruMat;
						rData.o_Saved = false;
						rData.Update();
						if (rData.m_SatzArt == BSA_LVROOT) {
							mVorlauf.o_EGRUMAT = SYSTEM.CastLong(mNewText);
							mVorlauf.o_EGRULOHN = mVorlauf.m_EGRUMAT;
							UpdateVorlauf();
						}
					}
					break;
				case "EGruLohn":
					// Same 0 to 99 rule as EGruMat, but only the labour group changes.
					if ((SYSTEM.CastLong(mNewText) >= 0) && (SYSTEM.CastLong(mNewText) < 100)) {
						rData.o_EGruLohn = SYSTEM.FormatLong(SYSTEM.CastLong(mNewText), 3);
						rData.o_Saved = false;
						rData.Update();
						if (rData.m_SatzArt == BSA_LVROOT) {
							mVorlauf.o_EGRULOHN = SYSTEM.CastLong(mNewText);
							UpdateVorlauf();
						}
					}
					break;
				case "KzMwst":
					rData.o_KzMwst = SYSTEM.CastLong(mNewText);
					rData.o_Saved = false;
					rData.Update();
					break;
				case "BuchGrp":
					// The group is stored only when TestBuchGrp accepts it. On the root record, a
					// changed group rebuilds the VAT split and re-sums the whole document. A
					// rejected group still ends in the OK path.
					if (BSH.Main.TestBuchGrp(CVbsBase.CStr(mNewText))) {
						rData.o_BuchGrp = CVbsBase.UCase(CVbsBase.CStr(mNewText));
						rData.o_Saved = false;
						rData.Update();
						if (rData.m_SatzArt == BSA_LVROOT) {
							InitMwstSplit(true, true, "");
							AllesNeuSummieren();
						}
					}
					break;
				case "DrkIndi":
					// DrkIndi, DrkUpos and Nachtrag also call InvalidatePreviewRefs after Update.
					// The DrkMenge, DrkEP and DrkGP cases below do not.
					rData.o_DrkIndi = mNewText;
					rData.o_Saved = false;
					rData.Update();
					InvalidatePreviewRefs(rData);
					break;
				case "DrkUpos":
					rData.o_DrkUpos = mNewText;
					rData.o_Saved = false;
					rData.Update();
					InvalidatePreviewRefs(rData);
					break;
				case "DrkMenge":
					rData.o_DrkMenge = mNewText;
					rData.o_Saved = false;
					rData.Update();
					break;
				case "DrkEP":
					rData.o_DrkEP = mNewText;
					rData.o_Saved = false;
					rData.Update();
					break;
				case "DrkGP":
					rData.o_DrkGP = mNewText;
					rData.o_Saved = false;
					rData.Update();
					break;
				case "Nachtrag":
					rData.o_Nachtrag = mNewText;
					rData.o_Saved = false;
					rData.Update();
					InvalidatePreviewRefs(rData);
					break;
				case "EPAufglType":
					// Type 1 switches EPAufgl on with an empty EpAnteile. Type 2 keeps an existing
					// EpAnteile string, or uses " 50 50" when it is empty. Any other value
					// switches EPAufgl off and leaves EpAnteile untouched. Unlike most cases, the
					// recalculation here runs before o_Saved and Update.
					switch (SYSTEM.CastLong(mNewText)) {
						case 1 :
							// Auswahl aus Anteilen
							rData.o_EPAufgl = true;
							rData.o_EpAnteile = "";
							break;
						case 2:
							// Anteile in zwei Stellen
							rData.o_EPAufgl = true;
							rData.o_EpAnteile = IIF(rData.m_EpAnteile == "", " 50 50", rData.m_EpAnteile);
							break;
						default :
							rData.o_EPAufgl = false;
							break;
					}
					CalcPosition(rData, true, false, false, true);
					rData.o_Saved = false;
					rData.Update();
					break;
				case "EPAnt1VH":
					// The five price-share percentage fields share one routine and are told apart
					// by the index 1 to 5.
					OnValidateEPAntVH(rData, 1, mNewText);
					break;
				case "EPAnt2VH":
					OnValidateEPAntVH(rData, 2, mNewText);
					break;
				case "EPAnt3VH":
					OnValidateEPAntVH(rData, 3, mNewText);
					break;
				case "EPAnt4VH":
					OnValidateEPAntVH(rData, 4, mNewText);
					break;
				case "EPAnt5VH":
					OnValidateEPAntVH(rData, 5, mNewText);
					break;
				case "ZZGrpNr":
					OnValidateZZGrpNr(rData, mNewText);
					break;
				case "ZZLfdNr":
					OnValidateZZLfdNr(rData, mNewText);
					break;
				case "Herkunft":
					OnValidateHerkunft(rData, mNewText);
					break;
				case "DispHerkunft":
					OnValidateDispHerkunft(rData, mNewText);
					break;
				case "BZU_PosNr":
					OnValidateBZU_PosNr(rData, mNewText);
					break;
				case "BZ2_PosNr":
					OnValidateBZ2_PosNr(rData, mNewText);
					break;
				case "PosVkLohnStd":
					// ValidVkLohnStd stores the hourly labour price, and then CalcPosition runs
					// with all four flags true, unlike the other CalcPosition calls in this
					// switch.
					ValidVkLohnStd(rData, SYSTEM.CastDouble(mNewText), false, 0);
					CalcPosition(rData, true, true, true, true);
					break;
				default:
					// Field names starting with "Dim:" are passed to ValidPosDimField without that
					// prefix. For example, "Dim:Breite" has length 10, so Right(…, 6) passes
					// "Breite". This is the only default path that can return true. Every other
					// unknown name ends with a FALSE status.
					if ((CVbsBase.Left(mFieldName, 4) == "Dim:") && ValidPosDimField(rData, CVbsBase.Right(mFieldName, CVbsBase.LEN(mFieldName) - 4), mNewText)) {
						SetStatusText("Validate " + rData.m_RefKey + "." + mFieldName + " OK");
						modified = true;
						functionReturnValue = true;
						return functionReturnValue;
					}
					functionReturnValue = false;
					SetStatusText("Validate " + rData.m_RefKey + "." + mFieldName + " FALSE");
					return functionReturnValue;
			}
			// This is the shared success exit for every generic case that reaches `break`.
			SetStatusText("Validate " + rData.m_RefKey + "." + mFieldName + " OK");
			modified = true;
			functionReturnValue = true;
			return functionReturnValue;
		}
		/// <summary>
		/// A null record is passed on as null. Otherwise the caller's innerRecord is wrapped in a
		/// new CBelPos, so the private method works through the IBelPos members. The other public
		/// wrappers in this file follow the same pattern.
		/// </summary>
		public bool OnFieldValidateZwisumm(object rData, string mFieldName, object mNewText)
		{
			return private_OnFieldValidateZwisumm(rData != null ? new CBelPos((rData as IsaRecord).innerRecord) : null, mFieldName, mNewText);
		}
		/// <summary>
		/// Handles intermediate-sum records. It returns false for any field it does not list, which
		/// sends the edit to the generic switch in `private_OnFieldValidate`. It writes only a
		/// Start status, and the caller writes the closing one.
		/// </summary>
		private bool private_OnFieldValidateZwisumm(IBelPos rData, string mFieldName, object mNewText)
		{
			bool functionReturnValue = false;
			
			functionReturnValue = true;
			SetStatusText("ValidateZwisumm " + rData.m_RefKey + "." + mFieldName + " Start");
			switch (mFieldName) {
				case "LohnJN":
					rData.o_LohnJN = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "MatJN":
					rData.o_MatJN = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "AufLohn":
					rData.o_AufLohn = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "AufMat":
					rData.o_AufMat = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "ZSNeutral":
					rData.o_ZSNeutral = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "ZSAbStart":
					// ZSAbStart and ZSWieVor recalculate through CalcZwisummParents. The other
					// value fields use CalcPositionWithParents.
					rData.o_ZSAbStart = mNewText;
					CalcZwisummParents(rData);
					break;
				case "ZSWieVor":
					rData.o_ZSWieVor = mNewText;
					CalcZwisummParents(rData);
					break;
				case "DrkLM":
					rData.o_DrkLM = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "GAEBxFrM":
					// GAEBxFrM ignores mNewText and inverts the stored flag. For example, a stored
					// true becomes false whatever value was entered. This is the only branch here
					// that clears o_Saved and calls Update itself.
					rData.o_GAEBxFrM = ! rData.m_GAEBxFrM;
					rData.o_Saved = false;
					rData.Update();
					break;
				default:
					functionReturnValue = false;
					break;
			}
			return functionReturnValue;
		}
		public bool OnFieldValidateSuSp(object rData, string mFieldName, object mNewText)
		{
			return private_OnFieldValidateSuSp(rData != null ? new CBelPos((rData as IsaRecord).innerRecord) : null, mFieldName, mNewText);
		}
		/// <summary>
		/// Handles column-proof records. Every value change is followed by CalcSuSpParents, and
		/// unknown fields return false so the generic switch can take them.
		/// </summary>
		private bool private_OnFieldValidateSuSp(IBelPos rData, string mFieldName, object mNewText)
		{
			bool functionReturnValue = false;
			functionReturnValue = true;
			switch (mFieldName) {
				case "ZSNeutral":
					rData.o_ZSNeutral = mNewText;
					CalcSuSpParents(rData);
					break;
				case "Menge":
					rData.o_Menge = mNewText;
					CalcSuSpParents(rData);
					break;
				case "SuSpTyp":
					rData.o_SuSpTyp = mNewText;
					CalcSuSpParents(rData);
					break;
				case "ArtNr":
					rData.o_ArtNr = mNewText;
					// A new article number clears o_SuSpValid before the parents are recalculated.
					rData.o_SuSpValid = false;
					CalcSuSpParents(rData);
					break;
				case "GAEBxFrM":
					rData.o_GAEBxFrM = ! rData.m_GAEBxFrM;
					rData.o_Saved = false;
					rData.Update();
					break;
				default :
					functionReturnValue = false;
					break;
			}
			return functionReturnValue;
		}
		public bool OnFieldValidateZubehoer(object rData, string mFieldName, object mNewText)
		{
			return private_OnFieldValidateZubehoer(rData != null ? new CBelPos((rData as IsaRecord).innerRecord) : null, mFieldName, mNewText);
		}
		/// <summary>
		/// Handles accessory records. For ArtNr and DispArtnr, the result comes from ValidZbArtNr.
		/// The other listed fields return true.
		/// </summary>
		private bool private_OnFieldValidateZubehoer(IBelPos rData, string mFieldName, object mNewText)
		{
			bool functionReturnValue = false;
			functionReturnValue = true;
			switch (mFieldName) {
				case "DispMenge":
					rData.o_Menge = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "Menge":
					rData.o_Menge = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "ProdFaktor":
					ValidateProdFaktor(rData, mNewText);
					break;
				case "Aufwand":
					ValidateAufwand(rData, mNewText);
					break;
				case "Brutto":
					rData.o_Brutto = mNewText;
					// Flags bit 6 selects how the two discounts combine into EkMat. With Brutto
					// 100, Rab1 10 and Rab2 5, bit 6 set takes both discounts off the gross: 100 −
					// 10 − 5 = 85. With the bit clear, Rab2 applies to the already discounted
					// price: 90 − 4.5 = 85.5.
					if (SYSTEM.bTstBit(rData.m_Flags, 6)) {
						rData.o_EkMat = (rData.m_Brutto - rData.m_Brutto * (rData.m_Rab1 / 100));
						rData.o_EkMat = rData.m_EkMat - rData.m_Brutto * (rData.m_Rab2 / 100);
					} else {
						rData.o_EkMat = (rData.m_Brutto - rData.m_Brutto * (rData.m_Rab1 / 100));
						rData.o_EkMat = rData.m_EkMat - rData.m_EkMat * (rData.m_Rab2 / 100);
					}
					CalcPositionWithParents(rData);
					break;
				case "Rab1":
					rData.o_Rab1 = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "Rab2":
					rData.o_Rab2 = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "EkMat":
					CalcBruttoFromNetto(rData, mNewText);
					CalcPositionWithParentsEx(rData, rData.m_MatJN);
					break;
				case "PreisJe":
					ValidatePreisJe(rData, mNewText);
					CalcPositionWithParents(rData);
					break;
				case "Gebinde":
					rData.o_Gebinde = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "Me":
					OnValidateEinheit(rData, mNewText);
					break;
				case "DispEinheit":
					OnValidateEinheit(rData, mNewText);
					break;
				case "ArtNr":
					functionReturnValue = ValidZbArtNr(rData, CVbsBase.CStr(mNewText));
					break;
				case "DispArtnr":
					functionReturnValue = ValidZbArtNr(rData, CVbsBase.CStr(mNewText));
					break;
				case "GAEBxFrM":
					rData.o_GAEBxFrM = ! rData.m_GAEBxFrM;
					rData.o_Saved = false;
					rData.Update();
					break;
				case "RWegNe":
					// Any nonzero value is stored as 1, and zero is stored as 0.
					rData.o_RWegNe = IIF(SYSTEM.CastLong(mNewText) == 0, 0, 1);
					CalcPositionWithParents(rData);
					break;
				case "NRWegEkRab":
					// NRWegEkRab sets or clears bit 6 of Flags, which is the bit the Brutto case
					// above tests.
					rData.o_Flags = SYSTEM.bSetBit(rData.m_Flags, 6, SYSTEM.CastLong(mNewText) != 0);
					CalcPositionWithParents(rData);
					break;
				default:
					functionReturnValue = false;
					break;
			}
			return functionReturnValue;
		}
		public bool OnFieldValidatePosition(object rData, string mFieldName, object mNewText)
		{
			return private_OnFieldValidatePosition(rData != null ? new CBelPos((rData as IsaRecord).innerRecord) : null, mFieldName, mNewText);
		}
		/// <summary>
		/// Handles ordinary positions. Unlisted fields go to OnFieldValidateVerteilung, and its
		/// result decides whether the generic switch is tried. The second argument of
		/// CalcPositionWithParentsEx is the JN flag that matches the edited component, or true for
		/// price and routing fields.
		/// </summary>
		private bool private_OnFieldValidatePosition(IBelPos rData, string mFieldName, object mNewText)
		{
			bool functionReturnValue = false;
			functionReturnValue = true;
			switch (mFieldName) {
				case "Vk2JN":
					rData.o_Vk2JN = mNewText;
					CalcPosition(rData, true, true, false, true);
					break;
				case "Ek2JN":
					// Ek2JN is stored through SetEk2JN. CalcPosition then gets the negated stored
					// value as its third argument.
					SetEk2JN(rData, SYSTEM.CastLong(mNewText) != 0);
					CalcPosition(rData, true, ! GetEk2JN(rData), false, true);
					break;
				case "DispMenge":
					// Quantities are rounded to GetNachkomma() decimals before being stored. For
					// example, with 2 decimals, 3.456 is stored as 3.46.
					rData.o_Menge = SYSTEM.Round(SYSTEM.CastDouble(mNewText), GetNachkomma());
					CalcPositionWithParents(rData);
					break;
				case "Menge":
					rData.o_Menge = SYSTEM.Round(SYSTEM.CastDouble(mNewText), GetNachkomma());
					CalcPositionWithParents(rData);
					break;
				case "ProdFaktor":
					ValidateProdFaktor(rData, mNewText);
					break;
				case "Aufwand":
					ValidateAufwand(rData, mNewText);
					break;
				case "Faktor1":
					rData.o_Faktor1 = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "Faktor2":
					rData.o_Faktor2 = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "MatJN":
					rData.o_MatJN = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "Brutto":
					rData.o_Brutto = mNewText;
					// When Ek2JN is on, a gross price change leaves EkMat unchanged. Otherwise
					// EkMat is derived with the same bit 6 discount rule as for accessories.
					if (! GetEk2JN(rData)) {
						if (SYSTEM.bTstBit(rData.m_Flags, 6)) {
							rData.o_EkMat = (rData.m_Brutto - rData.m_Brutto * (rData.m_Rab1 / 100));
							rData.o_EkMat = rData.m_EkMat - rData.m_Brutto * (rData.m_Rab2 / 100);
						} else {
							rData.o_EkMat = (rData.m_Brutto - rData.m_Brutto * (rData.m_Rab1 / 100));
							rData.o_EkMat = rData.m_EkMat - rData.m_EkMat * (rData.m_Rab2 / 100);
						}
					}
					CalcPositionWithParentsEx(rData, rData.m_MatJN);
					break;
				case "Rab1":
					rData.o_Rab1 = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_MatJN);
					break;
				case "Rab2":
					rData.o_Rab2 = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_MatJN);
					break;
				case "EkMat":
					// With Ek2JN on, the net price is stored directly. Otherwise
					// CalcBruttoFromNetto receives the entered net value.
					if (GetEk2JN(rData)) {
						rData.o_EkMat = mNewText;
					} else {
						CalcBruttoFromNetto(rData, mNewText);
					}
					CalcPositionWithParentsEx(rData, rData.m_MatJN);
					break;
				case "VkMat":
					ValidVkMatLeistung(rData, mNewText);
					CalcPositionWithParentsEx(rData, rData.m_MatJN);
					break;
				case "PreisJe":
					ValidatePreisJe(rData, mNewText);
					CalcPositionWithParents(rData);
					break;
				case "Gebinde":
					rData.o_Gebinde = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_MatJN);
					break;
				case "Vk2Mat":
					rData.o_Vk2Mat = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_Vk2JN);
					break;
				case "LohnJN":
					rData.o_LohnJN = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "Zeit":
					rData.o_Zeit = mNewText;
					// When mVorlaufEx.m_AbwVK2LH is at least 0.01, Vk2Lohn is recomputed from the
					// minutes. For example, Zeit 30 at rate 50 gives 30 × 50 / 60 = 25.00.
					if (mVorlaufEx.m_AbwVK2LH >= 0.01) {
						rData.o_Vk2Lohn = SYSTEM.RoundKfm(rData.m_Zeit * mVorlaufEx.m_AbwVK2LH / 60, 2);
					}
					CalcPositionWithParentsEx(rData, rData.m_LohnJN);
					break;
				case "OldMLohn":
					// MittelLohn is converted only when the flag actually changes state. Turning
					// it off divides by 60 and rounds to 2 places (3000 becomes 50.00). Turning it
					// on multiplies by 60. If the flag is re-entered with the same value, it is
					// stored without a conversion or a recalculation.
					if (rData.m_OldMLohn) {
						rData.o_OldMLohn = mNewText;
						if (! rData.m_OldMLohn) {
							rData.o_MittelLohn = SYSTEM.RoundKfm(rData.m_MittelLohn / 60, 2);
							CalcPositionWithParentsEx(rData, rData.m_LohnJN);
						}
					} else {
						rData.o_OldMLohn = mNewText;
						if (rData.m_OldMLohn) {
							rData.o_MittelLohn = rData.m_MittelLohn * 60;
							CalcPositionWithParentsEx(rData, rData.m_LohnJN);
						}
					}
					break;
				case "MittelLohn":
					rData.o_MittelLohn = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_LohnJN);
					break;
				case "Vk2Lohn":
					rData.o_Vk2Lohn = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_Vk2JN);
					break;
				case "VkLohn":
					ValidVkLohnLeistung(rData, mNewText);
					CalcPositionWithParentsEx(rData, rData.m_LohnJN);
					break;
				case "LohnLink":
					ValidLohnLinkLeistung(rData, mNewText);
					break;
				case "AlLink":
					ValidAlLinkLeistung(rData, mNewText);
					break;
				case "AufLohn":
					rData.o_AufLohn = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_LohnJN);
					break;
				case "DispLohn":
					rData.o_AufLohn = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_LohnJN);
					break;
				case "AufMat":
					rData.o_AufMat = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_MatJN);
					break;
				case "DispAufMat":
					rData.o_AufMat = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_MatJN);
					break;
				case "RabattVH":
					// The percentage discount and the absolute discount exclude each other:
					// setting one zeroes the other.
					rData.o_RabattVH = mNewText;
					rData.o_RabattDM = 0.0;
					CalcPositionWithParents(rData);
					break;
				case "RabattDM":
					rData.o_RabattVH = 0.0;
					rData.o_RabattDM = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "Me":
					OnValidateEinheit(rData, mNewText);
					break;
				case "DispEinheit":
					OnValidateEinheit(rData, mNewText);
					break;
				case "PosEP":
					ValidPosEPLeistung(rData, mNewText);
					CalcPositionWithParentsEx(rData, true);
					break;
				case "PosGP":
					// Netto GP -> EP errechnen und NeuSetzen
					if (rData.m_Menge == 0) {
						break;
					}
					ValidPosEPLeistung(rData, SYSTEM.CastDouble(mNewText) / rData.m_Menge);
					CalcPositionWithParentsEx(rData, true);
					break;
				case "PosPreis":
					ValidPosPreis(rData, mNewText);
					break;
				case "Fremd":
					ValidPosFremd(rData, mNewText);
					break;
				case "ArtNr":
					functionReturnValue = ValidPosArtNr(rData, CVbsBase.CStr(mNewText));
					break;
				case "DispArtnr":
					functionReturnValue = ValidPosArtNr(rData, CVbsBase.CStr(mNewText));
					break;
				case "GAEBxFrM":
					rData.o_GAEBxFrM = ! rData.m_GAEBxFrM;
					rData.o_Saved = false;
					rData.Update();
					break;
				case "KGruppe":
					functionReturnValue = ValidPosKGruppe(rData, SYSTEM.CastLong(mNewText));
					break;
				case "RWegZube":
					rData.o_RWegZube = SYSTEM.CastLong(mNewText);
					CalcPositionWithParentsEx(rData, true);
					break;
				case "RWegNe":
					// Zero clears routing. Any other value becomes 1 when mVorlauf.m_NEAUSCHLAG is
					// set, and 2 when it is not.
					if (SYSTEM.CastLong(mNewText) == 0) {
						rData.o_RWegNe = 0;
					} else {
						rData.o_RWegNe = IIF(mVorlauf.m_NEAUSCHLAG, 1, 2);
					}
					CalcPositionWithParentsEx(rData, true);
					break;
				case "CalcDimSum":
					// The record is written with Update before DimSummenBilden rebuilds the
					// dimension sums.
					SetCalcDimSum(rData, SYSTEM.CastLong(mNewText) != 0);
					rData.Update();
					DimSummenBilden(rData, true, true);
					break;
				case "NRWegEkRab":
					rData.o_Flags = SYSTEM.bSetBit(rData.m_Flags, 6, SYSTEM.CastLong(mNewText) != 0);
					CalcPositionWithParents(rData);
					break;
				default :
					functionReturnValue = OnFieldValidateVerteilung(rData, mFieldName, mNewText);
					break;
			}
			return functionReturnValue;
		}
		public bool OnFieldValidatePaket(object rData, string mFieldName, object mNewText)
		{
			return private_OnFieldValidatePaket(rData != null ? new CBelPos((rData as IsaRecord).innerRecord) : null, mFieldName, mNewText);
		}
		/// <summary>
		/// Handles package records. Fields it does not list are passed to OnFieldValidateSummNode,
		/// so a false result comes from that handler.
		/// </summary>
		private bool private_OnFieldValidatePaket(IBelPos rData, string mFieldName, object mNewText)
		{
			bool functionReturnValue = false;
			functionReturnValue = true;
			switch (mFieldName) {
				case "DispMenge":
					// Quantities are rounded to GetNachkomma() decimals, as for positions.
					rData.o_Menge = SYSTEM.Round(SYSTEM.CastDouble(mNewText), GetNachkomma());
					CalcPositionWithParents(rData);
					break;
				case "Menge":
					rData.o_Menge = SYSTEM.Round(SYSTEM.CastDouble(mNewText), GetNachkomma());
					CalcPositionWithParents(rData);
					break;
				case "ProdFaktor":
					ValidateProdFaktor(rData, mNewText);
					break;
				case "Aufwand":
					ValidateAufwand(rData, mNewText);
					break;
				case "MatJN":
					rData.o_MatJN = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "LohnJN":
					rData.o_LohnJN = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "Me":
					OnValidateEinheit(rData, mNewText);
					break;
				case "DispEinheit":
					OnValidateEinheit(rData, mNewText);
					break;
				case "PosGP":
					// Netto GP -> EP errechnen und NeuSetzen
					if (rData.m_Menge == 0) {
						break;
					}
					functionReturnValue = OnFieldValidatePaket(rData, "PosEP", SYSTEM.CastDouble(mNewText) / rData.m_Menge);
					break;
				case "ArtNr":
					functionReturnValue = ValidPktArtNr(rData, CVbsBase.CStr(mNewText));
					break;
				case "DispArtnr":
					functionReturnValue = ValidPktArtNr(rData, CVbsBase.CStr(mNewText));
					break;
				case "GAEBxFrM":
					rData.o_GAEBxFrM = ! rData.m_GAEBxFrM;
					rData.o_Saved = false;
					rData.Update();
					break;
				case "CEkAnt1":
					// The six cost-share fields and the six price-share amount fields pass their
					// index, 1 to 6, to shared routines, and those routines' results are returned.
					functionReturnValue = OnPaketValidateCEkAnt(rData, 1, mNewText);
					break;
				case "CEkAnt2":
					functionReturnValue = OnPaketValidateCEkAnt(rData, 2, mNewText);
					break;
				case "CEkAnt3":
					functionReturnValue = OnPaketValidateCEkAnt(rData, 3, mNewText);
					break;
				case "CEkAnt4":
					functionReturnValue = OnPaketValidateCEkAnt(rData, 4, mNewText);
					break;
				case "CEkAnt5":
					functionReturnValue = OnPaketValidateCEkAnt(rData, 5, mNewText);
					break;
				case "CEkAnt6":
					functionReturnValue = OnPaketValidateCEkAnt(rData, 6, mNewText);
					break;
				case "EPAnt1Btr":
					functionReturnValue = OnPaketValidateEPAntBtr(rData, 1, mNewText);
					break;
				case "EPAnt2Btr":
					functionReturnValue = OnPaketValidateEPAntBtr(rData, 2, mNewText);
					break;
				case "EPAnt3Btr":
					functionReturnValue = OnPaketValidateEPAntBtr(rData, 3, mNewText);
					break;
				case "EPAnt4Btr":
					functionReturnValue = OnPaketValidateEPAntBtr(rData, 4, mNewText);
					break;
				case "EPAnt5Btr":
					functionReturnValue = OnPaketValidateEPAntBtr(rData, 5, mNewText);
					break;
				case "EPAnt6Btr":
					functionReturnValue = OnPaketValidateEPAntBtr(rData, 6, mNewText);
					break;
				default :
					functionReturnValue = OnFieldValidateSummNode(rData, mFieldName, mNewText);
					break;
			}
			return functionReturnValue;
		}
		
		/// <summary>
		/// Entry point used for SatzArt 1 and 4 and as the package fallback. It wraps the record
		/// like the other public wrappers.
		/// </summary>
		public bool OnFieldValidateSummNode(object rData, string mFieldName, object mNewText)
		{
			return private_OnFieldValidateSummNode(rData != null ? new CBelPos((rData as IsaRecord).innerRecord) : null, mFieldName, mNewText);
		}
	}
}
