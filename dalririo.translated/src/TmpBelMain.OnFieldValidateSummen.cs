/*
 * Handles field edits on document positions and the totals and prices derived from them. Each
 * public entry point wraps the incoming record in a CBelPos over its inner record and passes it to
 * a private worker that switches on the field name. The worker writes the new value through the o_
 * setters, then recalculates the position or re-totals the root. Workers return true when they
 * handled the field and false for names they do not handle, and the sum-node handler falls through
 * to the distribution handler. Header records mVorlauf and mVorlaufEx are read and changed along
 * the way.
 */
namespace dalririo.translated
{	using System;
	using craftsMgt.Database;
	
	using System.Runtime.InteropServices;
	using saRecordLib;
	
	public partial class TmpBelMain : craftsBase.Modules.CDalriRio, ITmpBelMain
	{
		/// <summary>
		/// Handles edits on summing nodes. Fields it does not list fall through to the distribution
		/// handler in the default case, subject to a rights check there.
		/// </summary>
		private bool private_OnFieldValidateSummNode(IBelPos rData, string mFieldName, object mNewText)
		{
			bool result = default;
			result = true;
			switch (mFieldName)
			{
				case "Vk2JN":
					rData.o_Vk2JN = mNewText;
					// The third argument is the negation of the flag just written, so switching
					// the second sales price on passes false and switching it off passes true.
					CalcPosition(rData, true, !rData.m_Vk2JN, false, true);
					break;
				case "Ek2JN":
					// Any non-zero value read from the input counts as on.
					SetEk2JN(rData, SYSTEM.CastLong(mNewText) != 0);
					CalcPosition(rData, true, !GetEk2JN(rData), false, true);
					break;
				case "Vk2Mat":
					rData.o_Vk2Mat = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_Vk2JN);
					break;
				case "Vk2Lohn":
					rData.o_Vk2Lohn = mNewText;
					CalcPositionWithParentsEx(rData, rData.m_Vk2JN);
					break;
				case "VkMat":
					// While the second sales price is active, a material sales edit is stored
					// there instead of being spread by VerteileVkMat.
					if (rData.m_Vk2JN)
					{
						rData.o_Vk2Mat = mNewText;
						CalcPositionWithParentsEx(rData, rData.m_Vk2JN);
					}
					else
					{
						VerteileVkMat(rData, SYSTEM.CastDouble(mNewText));
						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "VkLohn":
					if (rData.m_Vk2JN)
					{
						rData.o_Vk2Lohn = mNewText;
						CalcPositionWithParentsEx(rData, rData.m_Vk2JN);
					}
					else
					{
						VerteileVkLohn(rData, SYSTEM.CastDouble(mNewText));
						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "RabattVH":
					// The percentage and amount discounts exclude each other, so entering one
					// zeroes the other before recalculation.
					rData.o_RabattVH = mNewText;
					rData.o_RabattDM = 0.0;
					CalcPositionWithParents(rData);
					break;
				case "RabattDM":
					rData.o_RabattVH = 0.0;
					rData.o_RabattDM = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "Fremd":
					rData.o_Fremd = mNewText;
					CalcPositionWithParents(rData);
					break;
				case "CalcDimSum":
					SetCalcDimSum(rData, SYSTEM.CastLong(mNewText) != 0);
					// The flag is written to the record before DimSummenBilden rebuilds the
					// dimension sums.
					rData.Update();
					DimSummenBilden(rData, true, true);
					break;
				case "CEkAnt1":
					// The CEkAnt, EPAnt…Btr, EPAnt…DB1 and EPAnt…AS groups each pass the share
					// index 1 to 6 to one helper and return that helper's verdict.
					result = VerteileCEkAnt(rData, 1, mNewText);
					break;
				case "CEkAnt2":
					result = VerteileCEkAnt(rData, 2, mNewText);
					break;
				case "CEkAnt3":
					result = VerteileCEkAnt(rData, 3, mNewText);
					break;
				case "CEkAnt4":
					result = VerteileCEkAnt(rData, 4, mNewText);
					break;
				case "CEkAnt5":
					result = VerteileCEkAnt(rData, 5, mNewText);
					break;
				case "CEkAnt6":
					result = VerteileCEkAnt(rData, 6, mNewText);
					break;
				case "EPAnt1Btr":
					result = VerteileEPAntBtr(rData, 1, mNewText);
					break;
				case "EPAnt2Btr":
					result = VerteileEPAntBtr(rData, 2, mNewText);
					break;
				case "EPAnt3Btr":
					result = VerteileEPAntBtr(rData, 3, mNewText);
					break;
				case "EPAnt4Btr":
					result = VerteileEPAntBtr(rData, 4, mNewText);
					break;
				case "EPAnt5Btr":
					result = VerteileEPAntBtr(rData, 5, mNewText);
					break;
				case "EPAnt6Btr":
					result = VerteileEPAntBtr(rData, 6, mNewText);
					break;
				case "EPAnt1DB1":
					result = VerteileEPAntDB1(rData, 1, mNewText);
					break;
				case "EPAnt2DB1":
					result = VerteileEPAntDB1(rData, 2, mNewText);
					break;
				case "EPAnt3DB1":
					result = VerteileEPAntDB1(rData, 3, mNewText);
					break;
				case "EPAnt4DB1":
					result = VerteileEPAntDB1(rData, 4, mNewText);
					break;
				case "EPAnt5DB1":
					result = VerteileEPAntDB1(rData, 5, mNewText);
					break;
				case "EPAnt6DB1":
					result = VerteileEPAntDB1(rData, 6, mNewText);
					break;
				case "EPAnt1AS":
					result = VerteileEPAntAuf(rData, 1, mNewText);
					break;
				case "EPAnt2AS":
					result = VerteileEPAntAuf(rData, 2, mNewText);
					break;
				case "EPAnt3AS":
					result = VerteileEPAntAuf(rData, 3, mNewText);
					break;
				case "EPAnt4AS":
					result = VerteileEPAntAuf(rData, 4, mNewText);
					break;
				case "EPAnt5AS":
					result = VerteileEPAntAuf(rData, 5, mNewText);
					break;
				case "EPAnt6AS":
					result = VerteileEPAntAuf(rData, 6, mNewText);
					break;
				default:
					// Packages always reach the distribution handler. Any other record type needs
					// both named rights, otherwise the edit is rejected with false.
					result = ((rData.m_SatzArt != BSA_PAKET && (!BSH.Main.TestRight("HWP500") || !BSH.Main.TestRight("Kalkulation"))) ? false : OnFieldValidateVerteilung(rData, mFieldName, mNewText));
					break;
			}

			return result;
		}
	
		/// <summary>
		/// Public entry point that wraps the record and delegates to the private distribution
		/// handler.
		/// </summary>
		public bool OnFieldValidateVerteilung(object rData, string mFieldName, object mNewText)
		{
			return private_OnFieldValidateVerteilung(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, mFieldName, mNewText);
		}
		
		/// <summary>
		/// Turns a new total on a node into a factor from VerteilungsFaktor and scales the
		/// underlying values by it. The three arguments of VerteileVkFaktor and VerteileEkFaktor
		/// select which of the three components are scaled, and 1.0 leaves a component unchanged.
		/// After each distribution the position is fully recalculated.
		/// </summary>
		private bool private_OnFieldValidateVerteilung(IBelPos rData, string mFieldName, object mNewText)
		{
			bool result = default;
			double vFaktor = default;
			bool vCalcEk2Vk = default;
			result = true;
			switch (mFieldName)
			{
				case "PosVkMat":
					vFaktor = VerteilungsFaktor(rData, mFieldName, mNewText);
					if (TesteVerteilungsFaktor(vFaktor))
					{
						VerteileVkFaktor(rData, vFaktor, 1.0, 1.0);
						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "PosVkLohn":
					vFaktor = VerteilungsFaktor(rData, mFieldName, mNewText);
					if (TesteVerteilungsFaktor(vFaktor))
					{
						VerteileVkFaktor(rData, 1.0, vFaktor, 1.0);
						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "PosVkFremd":
					vFaktor = VerteilungsFaktor(rData, mFieldName, mNewText);
					if (TesteVerteilungsFaktor(vFaktor))
					{
						// When m_Fremd is set, all three components are scaled by the factor.
						// Otherwise only the third one is.
						if (rData.m_Fremd)
						{
							VerteileVkFaktor(rData, vFaktor, vFaktor, vFaktor);
						}
						else
						{
							VerteileVkFaktor(rData, 1.0, 1.0, vFaktor);
						}

						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "PosVk":
					vFaktor = VerteilungsFaktor(rData, mFieldName, mNewText);
					if (TesteVerteilungsFaktor(vFaktor))
					{
						VerteileVkFaktor(rData, vFaktor, vFaktor, vFaktor);
						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "PosEkMat":
					vFaktor = VerteilungsFaktor(rData, mFieldName, mNewText);
					if (TesteVerteilungsFaktor(vFaktor))
					{
						VerteileEkFaktor(rData, vFaktor, 1.0, 1.0);
						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "PosEkLohn":
					vFaktor = VerteilungsFaktor(rData, mFieldName, mNewText);
					if (TesteVerteilungsFaktor(vFaktor))
					{
						VerteileEkFaktor(rData, 1.0, vFaktor, 1.0);
						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "PosEkFremd":
					vFaktor = VerteilungsFaktor(rData, mFieldName, mNewText);
					if (TesteVerteilungsFaktor(vFaktor))
					{
						if (rData.m_Fremd)
						{
							VerteileEkFaktor(rData, vFaktor, vFaktor, vFaktor);
						}
						else
						{
							VerteileEkFaktor(rData, 1.0, 1.0, vFaktor);
						}

						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "PosEk":
					vFaktor = VerteilungsFaktor(rData, mFieldName, mNewText);
					if (TesteVerteilungsFaktor(vFaktor))
					{
						VerteileEkFaktor(rData, vFaktor, vFaktor, vFaktor);
						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "PosZeit":
					vFaktor = VerteilungsFaktor(rData, mFieldName, mNewText);
					// Passing true for packages skips the confirmation dialog, so any factor is
					// accepted for them.
					if (TesteVerteilungsFaktorEx(vFaktor, rData.m_SatzArt == BSA_PAKET))
					{
						VerteileZeitFaktor(rData, vFaktor);
						CalcPosition(rData, true, true, true, true);
					}
					break;
				case "PosZeitStd":
					// The input is multiplied by 60 and re-entered as PosZeit. For example, 2
					// becomes 120. This goes through the public wrapper, and its result is
					// discarded, so this case returns true even if the inner call declines.
					OnFieldValidateVerteilung(rData, "PosZeit", SYSTEM.CastDouble(mNewText) * 60.0);
					break;
				case "PosZeitTage":
					// The input is scaled by 480 (60 × 8) before being handled as PosZeit. For
					// example, 3 becomes 1440.
					OnFieldValidateVerteilung(rData, "PosZeit", SYSTEM.CastDouble(mNewText) * 60.0 * 8.0);
					break;
				case "Zeit":
					// Only packages react to this field. For other record types the case changes
					// nothing and still returns true.
					if (rData.m_SatzArt == BSA_PAKET)
					{
						// With a stored time of zero no factor is computed, and the value is
						// handled by OnPaketValidateZeitAnteil instead.
						if (rData.m_Zeit != 0.0)
						{
							vFaktor = VerteilungsFaktor(rData, mFieldName, mNewText);
							if (TesteVerteilungsFaktorEx(vFaktor, rData.m_SatzArt == BSA_PAKET))
							{
								// The header's CalcEk2Vk flag is forced on only for the duration
								// of VerteileZeitFaktor and is then restored to its previous
								// value.
								vCalcEk2Vk = mVorlaufEx.m_CalcEk2Vk;
								mVorlaufEx.o_CalcEk2Vk = true;
								VerteileZeitFaktor(rData, vFaktor);
								mVorlaufEx.o_CalcEk2Vk = vCalcEk2Vk;
								CalcPosition(rData, true, true, true, true);
							}
						}
						else
						{
							OnPaketValidateZeitAnteil(rData, mNewText);
						}
					}
					break;
				case "AufMat":
					VerteileAufschlagMat(rData, SYSTEM.CastDouble(mNewText));
					break;
				case "DispAufMat":
					VerteileAufschlagMat(rData, SYSTEM.CastDouble(mNewText));
					break;
				case "AufLohn":
					VerteileAufschlagLohn(rData, SYSTEM.CastDouble(mNewText));
					break;
				case "DispAufLohn":
					VerteileAufschlagLohn(rData, SYSTEM.CastDouble(mNewText));
					break;
				case "MittelLohn":
					// The record's stored m_OldMLohn is passed along as the previous average wage.
					VerteileMittelLohn(rData, SYSTEM.CastDouble(mNewText), rData.m_OldMLohn);
					break;
				default:
					result = false;
					break;
			}

			return result;
		}
	
		/// <summary>
		/// Returns true without asking when the flag is set. Otherwise it applies the normal range
		/// check and confirmation.
		/// </summary>
		private bool TesteVerteilungsFaktorEx(double dFaktor, bool bTrueAllways)
		{
			bool result = default;
			if (bTrueAllways)
			{
				result = true;
			}
			else
			{
				result = TesteVerteilungsFaktor(dFaktor);
			}

			return result;
		}
	
		private bool TesteVerteilungsFaktor(double dFaktor)
		{
			bool result = default;
			string vTitel = "";
			string vText = "";
			// Factors from 0.9 to 1.1 inclusive pass silently. For example, 1.25 fails and opens a
			// confirmation titled with the formatted, left-trimmed factor.
			result = ((dFaktor >= 0.9 && dFaktor <= 1.1) ? true : false);
			if (!result)
			{
				vTitel = "Mit Faktor " + craftsBase.Modules.CVbsBase.LTrim(SYSTEM.FormatDouble(dFaktor, 10, 2)) + " kalkulieren ?";
				vText = "Der eingegebene Wert verändert die Kalkulation aller untergeordneten Elemente um mehr als 10 Prozent. Soll das tatsächlich so erfolgen ?";
				// Only the literal answer "Yes" accepts the factor. Any other answer keeps result
				// false.
				if ("Yes" == Confirm2("NoNoYes", vTitel, vText))
				{
					result = true;
				}
			}

			return result;
		}
	
		public bool OnFieldValidateMWSt(object rData, string mFieldName, object mNewText)
		{
			return private_OnFieldValidateMWSt(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, mFieldName, mNewText);
		}
		
		/// <summary>
		/// Handles edits on VAT rows. Every case marks the record unsaved and writes it with
		/// Update, and the amount-related cases also re-total the root and refresh the row.
		/// </summary>
		private bool private_OnFieldValidateMWSt(IBelPos rData, string mFieldName, object mNewText)
		{
			bool result = default;
			IBelPos vParent = null; // Zeigt auf die Stammposition
			result = true;
			switch (mFieldName)
			{
				case "§13b":
					vParent = GetRootPos();
					// A non-zero input writes the fixed legal note into the header field. Zero
					// clears it.
					if (SYSTEM.CastLong(mNewText) != 0)
					{
						mVorlauf.o_RES4NG2 = "§13B UStG.";
					}
					else
					{
						mVorlauf.o_RES4NG2 = "";
					}

					// The two branches differ in the option texts and option number they read, and
					// in the material rate. The net branch sets the material rate to 0.0, while
					// the other uses MwstSatz(1). Both set the wage rate to MwstSatz(2).
					if (IsNetto13b())
					{
						rData.o_Ktxt1 = BSH.GetFs99OptString(7216);
						rData.o_Ktxt3 = BSH.GetFs99OptString(7217);
						rData.o_AufMat = 0.0;
						rData.o_AufLohn = BSH.MwstSatz(2);
						vParent.o_EGruMat = SYSTEM.FormatLong(BSH.GetFs99OptLong(7218), 3);
					}
					else
					{
						rData.o_Ktxt1 = BSH.GetFs99OptString(7213);
						rData.o_Ktxt3 = BSH.GetFs99OptString(7214);
						rData.o_AufMat = BSH.MwstSatz(1);
						rData.o_AufLohn = BSH.MwstSatz(2);
						vParent.o_EGruMat = SYSTEM.FormatLong(BSH.GetFs99OptLong(7215), 3);
					}

					// The root's formatted material group is copied into all four header group
					// fields and into the root's wage group, while the position's own groups are
					// cleared.
					mVorlauf.o_EGRUMAT = vParent.m_EGruMat;
					mVorlauf.o_EGRULOHN = vParent.m_EGruMat;
					mVorlauf.o_EGRUFREMD = vParent.m_EGruMat;
					mVorlauf.o_EGRUGEMEIN = vParent.m_EGruMat;
					rData.o_EGruMat = 0;
					rData.o_EGruLohn = 0;
					vParent.o_EGruLohn = vParent.m_EGruMat;
					// Both records are saved before InitMwstSplit and RootSummieren, so the split
					// and totals are built from the new values.
					rData.o_Saved = false;
					rData.Update();
					vParent.o_Saved = false;
					vParent.Update();
					InitMwstSplit(true, true, "");
					RootSummieren();
					rData.Refresh();
					break;
				case "AufMat":
					rData.o_AufMat = mNewText;
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "Ktxt1":
					rData.o_Ktxt1 = mNewText;
					rData.o_Saved = false;
					rData.Update();
					break;
				case "Ktxt2":
					rData.o_Ktxt2 = mNewText;
					rData.o_Saved = false;
					rData.Update();
					break;
				case "Ktxt3":
					rData.o_Ktxt3 = mNewText;
					rData.o_Saved = false;
					rData.Update();
					break;
				default:
					result = false;
					break;
			}

			return result;
		}
	
		public bool OnFieldValidateBetrag(object rData, string mFieldName, object mNewText)
		{
			return private_OnFieldValidateBetrag(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, mFieldName, mNewText);
		}
		
		/// <summary>
		/// Handles amount rows. Each handled field is written, saved and followed by a root
		/// re-total.
		/// </summary>
		private bool private_OnFieldValidateBetrag(IBelPos rData, string mFieldName, object mNewText)
		{
			bool result = default;
			result = true;
			switch (mFieldName)
			{
				case "AufMat":
					rData.o_AufMat = mNewText;
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "AufLohn":
					rData.o_AufLohn = mNewText;
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "VkMat":
					// A sales value typed directly replaces the percentage, so the markup is
					// zeroed first. The same applies to the wage case below.
					rData.o_AufMat = 0.0;
					rData.o_VkMat = mNewText;
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "VkLohn":
					rData.o_AufLohn = 0.0;
					rData.o_VkLohn = mNewText;
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "Flags":
					rData.o_Flags = mNewText;
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				default:
					result = false;
					break;
			}

			return result;
		}
	
		public bool OnFieldValidateTeilRech(object rData, string mFieldName, object mNewText)
		{
			return private_OnFieldValidateTeilRech(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, mFieldName, mNewText);
		}
		
		/// <summary>
		/// Handles rows for partial invoices. Sales values are derived from cost plus CalcUstKfm of
		/// cost and rate, and typed sales values are converted back to cost by dividing by one plus
		/// the rate.
		/// </summary>
		private bool private_OnFieldValidateTeilRech(IBelPos rData, string mFieldName, object mNewText)
		{
			bool result = default;
			result = true;
			switch (mFieldName)
			{
				case "Vk2JN":
					// The input value is ignored, and the stored flag is simply toggled.
					rData.o_Vk2JN = !rData.m_Vk2JN;
					if (rData.m_Vk2JN)
					{
						rData.o_Vk2Mat = CalcUstKfm(rData.m_EkMat, rData.m_AufMat);
						rData.o_Vk2Lohn = CalcUstKfm(rData.m_EkLohn, rData.m_AufLohn);
						rData.o_Zeit = CalcUstKfm(rData.m_EkFremd, rData.m_AufLohn);
					}

					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "AufMat":
					rData.o_AufMat = mNewText;
					// The sales value is recomputed from the stored cost and the just-written
					// rate.
					rData.o_VkMat = rData.m_EkMat + CalcUstKfm(rData.m_EkMat, rData.m_AufMat);
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "AufLohn":
					rData.o_AufLohn = mNewText;
					rData.o_VkLohn = rData.m_EkLohn + CalcUstKfm(rData.m_EkLohn, rData.m_AufLohn);
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "EkMat":
					rData.o_EkMat = mNewText;
					rData.o_VkMat = rData.m_EkMat + CalcUstKfm(rData.m_EkMat, rData.m_AufMat);
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "EkLohn":
					rData.o_EkLohn = mNewText;
					rData.o_VkLohn = rData.m_EkLohn + CalcUstKfm(rData.m_EkLohn, rData.m_AufLohn);
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "VkMat":
					if (rData.m_Vk2JN)
					{
						rData.o_VkMat = mNewText;
						rData.o_Saved = false;
						rData.Update();
						RootSummieren();
						rData.Refresh();
					}
					else if (rData.m_AufMat >= 0.0)
					{
						rData.o_VkMat = mNewText;
						// Backs cost out of the gross value. For example, 119 at 19 percent gives
						// 100. A negative rate leaves the record untouched and returns false.
						rData.o_EkMat = rData.m_VkMat / (1.0 + rData.m_AufMat / 100.0);
						rData.o_Saved = false;
						rData.Update();
						RootSummieren();
						rData.Refresh();
					}
					else
					{
						result = false;
					}

					break;
				case "VkLohn":
					if (rData.m_Vk2JN)
					{
						rData.o_VkLohn = mNewText;
						rData.o_Saved = false;
						rData.Update();
						RootSummieren();
						rData.Refresh();
					}
					else if (rData.m_AufLohn >= 0.0)
					{
						rData.o_VkLohn = mNewText;
						rData.o_EkLohn = rData.m_VkLohn / (1.0 + rData.m_AufLohn / 100.0);
						rData.o_Saved = false;
						rData.Update();
						RootSummieren();
						rData.Refresh();
					}
					else
					{
						result = false;
					}
					break;
				case "EkFremd":
					rData.o_EkFremd = mNewText;
					// The third-party rows use the wage rate, m_AufLohn, as their percentage.
					rData.o_VkFremd = rData.m_EkFremd + CalcUstKfm(rData.m_EkFremd, rData.m_AufLohn);
					rData.o_Saved = false;
					rData.Update();
					RootSummieren();
					rData.Refresh();
					break;
				case "VkFremd":
					if (rData.m_AufLohn >= 0.0)
					{
						rData.o_VkFremd = mNewText;
						rData.o_EkFremd = rData.m_VkFremd / (1.0 + rData.m_AufLohn / 100.0);
						rData.o_Saved = false;
						rData.Update();
						RootSummieren();
						rData.Refresh();
					}
					else
					{
						result = false;
					}

					break;
				case "Ktxt1":
					rData.o_Ktxt1 = mNewText;
					rData.o_Saved = false;
					rData.Update();
					break;
				case "Ktxt2":
					rData.o_Ktxt2 = mNewText;
					rData.o_Saved = false;
					rData.Update();
					break;
				default:
					result = false;
					break;
			}

			return result;
		}
	
		public void TeilrechnungZuordnen(object rData, object rTeilRech)
		{
			private_TeilrechnungZuordnen(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, rTeilRech != null ? new CBelege(((IsaRecord)rTeilRech).innerRecord) : null);
		}
		
		/// <summary>
		/// Fills a position from a partial invoice record. Its net amount becomes the cost, its VAT
		/// rate becomes the markup, and its gross amount becomes the sales value, mirrored into
		/// both wage and material fields.
		/// </summary>
		private void private_TeilrechnungZuordnen(IBelPos rData, IBelege rTeilRech)
		{
			string vKTxt1 = "";

			// The text follows the pattern "<type text> <number> vom D.M.YY", with the year taken
			// through KeyStrR with width 2.
			vKTxt1 = rTeilRech.m_BELARTTEXT + " " + craftsBase.Modules.CVbsBase.LTrim(rTeilRech.m_BELEGNR) + " vom " + rTeilRech.m_TAG + "." + rTeilRech.m_MONAT + "." + craftsBase.Modules.CVbsBase.KeyStrR(rTeilRech.m_JAHR, 2);
			rData.o_ArtNr = craftsBase.Modules.CVbsBase.KeyStr(rTeilRech.m_PRJNR, 8) + "/" + craftsBase.Modules.CVbsBase.KeyStr(rTeilRech.m_BELEGART, 2) + "/" + craftsBase.Modules.CVbsBase.KeyStr(rTeilRech.m_BELEGNR, 8);
			rData.o_EkLohn = rTeilRech.m_NETTO;
			rData.o_AufLohn = rTeilRech.m_MWSTSATZ;
			// The tax is rounded to cents before being added. For example, a net amount of 1000 at
			// 19 percent gives 1190.
			rData.o_VkLohn = rData.m_EkLohn + SYSTEM.Round(rData.m_EkLohn * rData.m_AufLohn / 100.0, 2);
			rData.o_EkMat = rData.m_EkLohn;
			rData.o_AufMat = rData.m_AufLohn;
			rData.o_VkMat = rData.m_VkLohn;
			rData.o_EGruMat = SYSTEM.FormatLong(rTeilRech.m_EGRUMAT, 3);
			rData.o_EGruLohn = SYSTEM.FormatLong(rTeilRech.m_EGRULOHN, 3);
			rData.o_Ktxt1 = vKTxt1;
			if (rTeilRech.m_VERBUCHT && BSH.TestTable("ZAHLBELEGE"))
			{
				IZahlBelege vZB = Create_ZahlBelege();
				// The lookup key is the same padded project, type and number as the item number
				// but without slashes, which makes 8 + 2 + 8 = 18 characters, matching the length
				// passed to FindFirst.
				vKTxt1 = craftsBase.Modules.CVbsBase.KeyStr(rTeilRech.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(rTeilRech.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(rTeilRech.m_BELEGNR, 8);
				if (vZB.FindFirst(vKTxt1, 18))
				{
					// For a booked invoice the material side is replaced by the amount actually
					// paid, and its net value is backed out. For example, 595 paid at 19 percent
					// gives 500.
					rData.o_VkMat = vZB.m_BezahltSum;
					rData.o_EkMat = rData.m_VkMat / (1.0 + rData.m_AufMat / 100.0);
				}
			}

			rData.o_Saved = false;
			rData.Update();
			RootSummieren();
			rData.Refresh();
			// Only a header of type " 4" and a stored invoice with a positive Recno below 40 get
			// raised to 40. Higher values are never lowered.
			if (mVorlauf.m_BELEGART == " 4" && rTeilRech.Recno > 0 && rTeilRech.m_BAUPHAAKT < 40)
			{
				rTeilRech.o_BAUPHAAKT = 40;
				rTeilRech.Update();
			}
		}
	
		/// <summary>
		/// Recomputes the whole tree from the root position. It keeps WaitCount raised for the
		/// duration and holds bRefreshSuSp set while CalcPosition runs.
		/// </summary>
		public void AllesNeuSummieren()
		{
			IBelPos vStamm = null;
			base.WaitCount++;
			vStamm = GetRootPos();
			if (!SYSTEM.IsEmpty(vStamm))
			{
				bRefreshSuSp = true;
				// Read-only documents skip the recalculation and the version stamp but still
				// re-total the root.
				if (!mReadOnly)
				{
					CalcPosition(vStamm, true, true, true, false);
					// The stored version is raised to nMinProgVersPosition when lower and is never
					// lowered.
					if (mVorlaufEx.m_ProgVers < nMinProgVersPosition)
					{
						mVorlaufEx.o_ProgVers = nMinProgVersPosition;
					}
				}

				bRefreshSuSp = false;
				RootSummieren();
			}

			base.WaitCount--;
		}
	
		public double CalcAbsolutMenge(object rData)
		{
			return private_CalcAbsolutMenge(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
		}
		
		/// <summary>
		/// Multiplies the position's quantity by quantity × Aufwand of each ancestor, stopping at
		/// level 0 or at a title or LV-root node. For example, quantity 2 under a parent with 3 × 1
		/// and a grandparent with 4 × 0.5 gives 2 × 3 × 4 × 0.5 = 12.
		/// </summary>
		private double private_CalcAbsolutMenge(IBelPos rData)
		{
			double result = default;
			IBelPos vObj = null;
			result = rData.m_Menge;
			if (rData.m_Ebene > 1)
			{
				for (vObj = GetParent(rData); vObj.m_Ebene > 0; vObj = GetParent(vObj))
				{
					if (vObj.m_SatzArt == BSA_TITEL || vObj.m_SatzArt == BSA_LVROOT)
					{
						break;
					}

					result = result * vObj.m_Menge * vObj.m_Aufwand;
				}
			}

			return result;
		}
	
		public bool CalcAbsolutNEP(object rData)
		{
			return private_CalcAbsolutNEP(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
		}
		
		/// <summary>
		/// Returns true when this node or any ancestor, up to and including level 1, is marked as
		/// an alternative, on-demand or dropped item. Each step recurses through the public wrapper
		/// on the parent.
		/// </summary>
		private bool private_CalcAbsolutNEP(IBelPos rData)
		{
			bool result = default;
			if (rData.m_Alternativ || rData.m_Bedarf || rData.m_Entfaellt)
			{
				result = true;
			}
			else if (rData.m_Ebene > 1)
			{
				result = CalcAbsolutNEP(GetParent(rData));
			}

			return result;
		}
	
		public void CalcBruttoFromNetto(object rData, object mNewText)
		{
			private_CalcBruttoFromNetto(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, mNewText);
		}
		
		/// <summary>
		/// Stores the typed net price in EkMat and reconciles the gross price and discounts so that
		/// they reproduce it.
		/// </summary>
		private void private_CalcBruttoFromNetto(IBelPos rData, object mNewText)
		{
			double vDif = 0.0;
			double dRabatt = 0.0;
			double dPreis = 0.0;
			rData.o_EkMat = SYSTEM.CastDouble(mNewText);
			// When bit 6 is set, both discounts are kept and the gross is derived from their
			// rounded sum. For example, a net of 80 with 10 + 10 percent gives a gross of 100.
			if (SYSTEM.bTstBit(rData.m_Flags, 6))
			{
				dRabatt = SYSTEM.Round((rData.m_Rab1 + rData.m_Rab2) / 100.0, 2);
				// A combined 100 percent cannot be reversed, because it would divide by zero, so
				// bit 6 is cleared and the code falls through to the single-discount path.
				if (dRabatt != 1.0)
				{
					rData.o_Brutto = rData.m_EkMat / (1.0 - dRabatt);
					return;
				}

				rData.o_Flags = SYSTEM.bSetBit(rData.m_Flags, 6, false);
			}

			// The price after the first discount is used as the base for the second discount.
			dPreis = SYSTEM.Round(rData.m_Brutto - (rData.m_Brutto * (rData.m_Rab1 / 100.0)), 2);
			if (rData.m_EkMat == 0.0)
			{
				if (dPreis != 0.0)
				{
					rData.o_Rab2 = 100.0;
					rData.o_Flags = SYSTEM.bSetBit(rData.m_Flags, 6, false);
				}
			}
			else if (dPreis != 0.0)
			{
				vDif = dPreis - rData.m_EkMat;
				// The second discount is solved from that price. For example, a gross of 100 with
				// 10 percent gives 90, and a net of 81 then yields a second discount of 10.
				dRabatt = 100.0 * vDif / dPreis;
				// A result below -99.9 percent, such as a price of 90 against a net of 200 (about
				// -122), resets both discounts and makes the gross equal to the net.
				if (dRabatt >= -99.9)
				{
					rData.o_Rab2 = dRabatt;
				}
				else
				{
					rData.o_Rab1 = 0;
					rData.o_Rab2 = 0;
					rData.o_Brutto = rData.m_EkMat;
				}
			}
			else if (rData.m_Brutto != 0.0)
			{
				// Here the first discount reduced a non-zero gross to a price of zero. It is
				// dropped, and the routine runs again with the gross as the price.
				rData.o_Rab1 = 0;
				rData.o_Rab2 = 0;
				CalcBruttoFromNetto(rData, mNewText);
			}
			else
			{
				// With no gross at all, the gross is built from the net and the first discount,
				// which is reset when 99 percent or higher so the divisor stays well away from
				// zero.
				if (rData.m_Rab1 >= 99.0)
				{
					rData.o_Rab1 = 0;
				}

				rData.o_Rab2 = 0;
				rData.o_Brutto = rData.m_EkMat / (1.0 - rData.m_Rab1 / 100.0);
			}
		}
	
		public void ValidPosPreis(object rData, object mNewText)
		{
			private_ValidPosPreis(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, mNewText);
		}
		
		private void private_ValidPosPreis(IBelPos rData, object mNewText)
		{
			double vNeuWert = 0.0;
			// A 100 percent discount cannot be reversed, so the input is ignored in that case.
			if (rData.m_RabattVH == 100.0)
			{

			}
			else
			{
				if (rData.m_RabattVH != 0.0)
				{
					// The discount is added back. For example, a net price of 90 at 10 percent
					// gives 100. Otherwise the amount discount is added on. Note that the
					// addition used here leaves the discount sign as stored.
					vNeuWert = SYSTEM.Round(SYSTEM.CastDouble(mNewText) / (1.0 - rData.m_RabattVH / 100.0), 2);
				}
				else
				{
					vNeuWert = SYSTEM.Round(SYSTEM.CastDouble(mNewText) + rData.m_RabattDM, 2);
				}

				// The rounded value is passed on as a gross-price edit through OnFieldValidate.
				OnFieldValidate(rData, "PosGP", vNeuWert);
			}
		}
	
		public void ValidatePreisJe(object rData, object mNewText)
		{
			private_ValidatePreisJe(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, mNewText);
		}
		
		private void private_ValidatePreisJe(IBelPos rData, object mNewText)
		{
			double aPreisJe = 0.0;
			aPreisJe = SYSTEM.CastDouble(mNewText);
			// Zero, negative and near-zero inputs leave the record unchanged.
			if (aPreisJe < 0.001)
			{

			}
			else
			{
				// The powers of ten from 1 to 10000 map to price-unit codes " 1" to " 5" with a
				// pack size of 1. Any other value keeps code " 1" and is stored as the pack size,
				// so 25 gives code " 1" with a pack size of 25.
				switch (SYSTEM.CastLong(aPreisJe))
				{
					case 1:
						rData.o_Pe = " 1";
						rData.o_Gebinde = 1;
						break;
					case 10:
						rData.o_Pe = " 2";
						rData.o_Gebinde = 1;
						break;
					case 100:
						rData.o_Pe = " 3";
						rData.o_Gebinde = 1;
						break;
					case 1000:
						rData.o_Pe = " 4";
						rData.o_Gebinde = 1;
						break;
					case 10000:
						rData.o_Pe = " 5";
						rData.o_Gebinde = 1;
						break;
					default:
						rData.o_Pe = " 1";
						rData.o_Gebinde = aPreisJe;
						break;
				}
			}
		}
	}
}
