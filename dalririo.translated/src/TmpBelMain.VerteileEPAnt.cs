/*
 * Spreads edits of a position's price-share fields (indices 1–6) over its child positions, and
 * validates origin-code and reference-number entries. The Verteile… wrappers call a Do… worker
 * that sums the editable children and derives a scale factor from the parent's old and new value.
 * It then recurses into child groups and hands single positions to the PosChange… helpers, so
 * every level is scaled by the same ratio. oBPHandler is shared state: MapRecordObject must be
 * called on a record before its GetEkAnt/GetCEkAnt values are read. WaitCount is raised for the
 * whole distribution and is balanced on every return path.
 */
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using saXmlHtmlParser.Xml;

namespace dalririo.translated
{
	public partial class TmpBelMain : CDalriRio, ITmpBelMain
	{
		/// <summary>
		/// Sets a position's material price from a total sale value. With m_AufMat &gt;= 0 and
		/// m_Vk2JN off, it works back to cost and delegates to SetMatFromPosEkMat. Otherwise it
		/// stores the unit value as a fixed Vk2Mat. Example: total 120, Menge 2, PreisJe 1 gives
		/// dVk2Mat 60; with AufMat 20 the cost is 60 / 1.2 = 50, and 50 * 2 / 1 = 100 is passed on.
		/// </summary>
		private void SetMatFromPosVkMat(IBelPos rPos, double nPosVkMat)
		{
			double dPreisJe = 0.0;
			double dVk2Mat = 0.0;
			double dEkMat = 0.0;
			// No-op for positions without material or for a non-positive value.
			if (!rPos.m_MatJN || !(nPosVkMat > 0.0))
			{
				return;
			}
			// A zero or negative quantity is set to 1 before the division below.
			if (rPos.m_Menge <= 0.0)
			{
				rPos.o_Menge = 1;
			}
			rPos.o_Saved = false;
			// Factors and discounts are reset so the entered value maps directly onto the price.
			rPos.o_Aufwand = 1.0;
			rPos.o_Faktor2 = 1.0;
			rPos.o_RabattDM = 0.0;
			rPos.o_RabattVH = 0.0;
			dPreisJe = SYSTEM.CastDouble(CalcFieldX(rPos, "PreisJe", false));
			dVk2Mat = nPosVkMat / rPos.m_Menge * dPreisJe;
			if (!rPos.m_Vk2JN && rPos.m_AufMat >= 0.0)
			{
				dEkMat = dVk2Mat / (1.0 + rPos.m_AufMat / 100.0);
				SetMatFromPosEkMat(rPos, dEkMat * rPos.m_Menge / dPreisJe);
				return;
			}
			rPos.o_Vk2JN = true;
			rPos.o_Vk2Mat = dVk2Mat;
			CalcPositionWithParents(rPos);
		}

		/// <summary>
		/// Applies a new time total only to the first share index that IsLohnEPAnteil accepts. The
		/// loop stops there even when no sub-position is found.
		/// </summary>
		private void OnPaketValidateZeitAnteil(IBelPos rData, object mNewText)
		{
			int i = 0;
			for (i = 1; i <= 6; i++)
			{
				if (IsLohnEPAnteil(i))
				{
					IBelPos rAnteilPos = FindEpAnteilUPos(rData, i);
					if (!SYSTEM.IsEmpty(rAnteilPos))
					{
						if (rAnteilPos.m_Menge <= 0.0)
						{
							rAnteilPos.o_Menge = 1;
						}
						rAnteilPos.o_Saved = false;
						rAnteilPos.o_Aufwand = 1.0;
						rAnteilPos.o_Faktor1 = 1.0;
						rAnteilPos.o_RabattDM = 0.0;
						rAnteilPos.o_RabattVH = 0.0;
						// The total is spread per unit, e.g. 90 over Menge 3 gives Zeit 30.
						rAnteilPos.o_Zeit = SYSTEM.CastDouble(mNewText) / rAnteilPos.m_Menge;
						SetEk2JN(rAnteilPos, false);
						CalcPositionWithParents(rAnteilPos);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Builds the display text for one share field; cName picks the figure. An index outside
		/// 1–6 or an unknown name returns the placeholder itself, e.g. "{[EPAnt7Btr]}".
		/// </summary>
		private string FormatEPAField(IBelPos rData, int nAnteil, string cName)
		{
			double dBasis = 0.0;
			double dWert = 0.0;
			string result = "";
			if (nAnteil >= 1 && nAnteil <= 6)
			{
				result = "";
				switch (cName)
				{
				case "Btr":
					result = FormatPrice(CalcEPAnteil(rData, nAnteil));
					break;
				case "VH":
					result = CVbsBase.LTrim(SYSTEM.FormatLong(CalcEPAntVH(rData, nAnteil), 3));
					break;
				// Share as a percent of the position total: share 30 of m_GPPos 120 gives 25. A
				// zero m_GPPos leaves the text empty.
				case "pc":
					dBasis = rData.m_GPPos;
					if (dBasis != 0.0)
					{
						dWert = CalcEPAnteil(rData, nAnteil) / dBasis * 100.0;
						result = FormatPrice(dWert);
					}
					break;
				case "DB1":
					result = FormatPrice(CalcEPA_DB1(rData, nAnteil));
					break;
				case "DvH":
					dBasis = CalcEPAnteil(rData, nAnteil);
					if (dBasis != 0.0)
					{
						dWert = CalcEPA_DB1(rData, nAnteil) / dBasis * 100.0;
						result = FormatPrice(dWert);
					}
					break;
				// DB1 per hour: DB1 divided by PosZeit / 60. It stays empty when either value is
				// zero.
				case "Dh":
					dBasis = CalcEPA_DB1(rData, nAnteil);
					dWert = SYSTEM.CastDouble(CalcFieldX(rData, "PosZeit", false)) / 60.0;
					if (dWert != 0.0 && dBasis != 0.0)
					{
						result = FormatPrice(dBasis / dWert);
					}
					break;
				// Markup over cost: share 120 on cost 100 gives 100 * (1.2 - 1) = 20.
				case "Auf":
					dWert = SYSTEM.CastDouble(CalcFieldX(rData, "CEkAnt" + CVbsBase.CStr(nAnteil), false));
					if (dWert != 0.0)
					{
						result = FormatPrice(100.0 * (CalcEPAnteil(rData, nAnteil) / dWert - 1.0));
					}
					break;
				// Shows the Lohn or Mat markup depending on the index. For an index that is
				// neither, the text is empty.
				case "AS":
					if (IsLohnEPAnteil(nAnteil))
					{
						result = FormatPrice(rData.m_AufLohn);
					}
					else if (IsMatEPAnteil(nAnteil))
					{
						result = FormatPrice(rData.m_AufMat);
					}
					break;
				default:
					result = "{[EPAnt" + CVbsBase.CStr(nAnteil) + cName + "]}";
					break;
				}
			}
			else
			{
				result = "{[EPAnt" + CVbsBase.CStr(nAnteil) + cName + "]}";
			}
			return result;
		}

		/// <summary>
		/// DB1 is the share amount minus the cost share of the same index.
		/// </summary>
		private double CalcEPA_DB1(IBelPos rData, int nAnteil)
		{
			return CalcEPAnteil(rData, nAnteil) - SYSTEM.CastDouble(CalcFieldX(rData, "CEkAnt" + CVbsBase.CStr(nAnteil), false));
		}

		private string FormatPrice(double dValue)
		{
			return FormatDoubleEx(dValue, 2);
		}

		/// <summary>
		/// Returns false when nothing was distributed. Otherwise the parent is recalculated once
		/// after the whole recursive distribution.
		/// </summary>
		private bool VerteileCEkAnt(IBelPos rData, int nAnteil, object mNewText)
		{
			bool result = false;
			if (DoVerteileCEkAnt(rData, nAnteil, mNewText, bConfirmFaktor: true))
			{
				result = true;
				CalcPosition(rData, true, true, true, true);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Cost-side distribution. The parent's change is added to the sum of its children's cost
		/// shares and turned into a ratio. Example: old 100, new 150, children summing 80 gives (80
		/// + 50) / 80 = 1.625. Only the top call asks TesteVerteilungsFaktor; recursive calls pass
		/// false and reuse the derived values.
		/// </summary>
		private bool DoVerteileCEkAnt(IBelPos rData, int nAnteil, object mNewText, bool bConfirmFaktor)
		{
			IBelPos rChild = null;
			double cEkAnt = 0.0;
			double dNewEkAnt = 0.0;
			double dSumme = 0.0;
			double dDiff = 0.0;
			double dFaktor = 0.0;
			double dChildAnt = 0.0;
			oBPHandler.MapRecordObject(rData);
			cEkAnt = oBPHandler.GetCEkAnt(nAnteil);
			dNewEkAnt = SYSTEM.CastDouble(mNewText);
			dSumme = 0.0;
			// Rejects zero, unchanged or sign-flipping values, since no meaningful ratio exists
			// for them.
			if (cEkAnt == 0.0 || dNewEkAnt == 0.0 || cEkAnt == dNewEkAnt || (cEkAnt < 0.0 && dNewEkAnt > 0.0) || (cEkAnt > 0.0 && dNewEkAnt < 0.0))
			{
				return false;
			}
			base.WaitCount++;
			for (rChild = GetFirstChild(rData); !SYSTEM.IsEmpty(rChild); rChild = GetNextSibling(rChild))
			{
				// NEP children and fixed children neither count toward the sum nor get scaled.
				if (NEP(rChild) || rChild.m_Fixed)
				{
					continue;
				}
				switch (rChild.m_SatzArt)
				{
				case 17:
				case 4:
				case 7:
				case 9:
					oBPHandler.MapRecordObject(rChild);
					dSumme += oBPHandler.GetEkAnt(nAnteil);
					break;
				case 6:
					if (rData.m_EpAnteile == "")
					{
						oBPHandler.MapRecordObject(rChild);
						dSumme += oBPHandler.GetEkAnt(nAnteil);
					}
					break;
				}
			}
			// Returns true without changes when the children sum to zero or their sign differs
			// from the target.
			if (dSumme == 0.0 || (dSumme < 0.0 && dNewEkAnt > 0.0) || (dSumme > 0.0 && dNewEkAnt < 0.0))
			{
				base.WaitCount--;
				return true;
			}
			dDiff = dNewEkAnt - cEkAnt;
			dFaktor = (dSumme + dDiff) / dSumme;
			if (bConfirmFaktor)
			{
				// The counter is dropped while the factor is confirmed and raised again only if it
				// is accepted. A declined factor returns with the counter already balanced.
				base.WaitCount--;
				if (!TesteVerteilungsFaktor(dFaktor))
				{
					return true;
				}
				base.WaitCount++;
			}
			// Groups (4, and 6 without its own share list) are recursed into with their scaled
			// target. Positions of type 7 are rescaled directly.
			for (rChild = GetFirstChild(rData); !SYSTEM.IsEmpty(rChild); rChild = GetNextSibling(rChild))
			{
				if (rChild.m_SatzArt > 0 && rChild.m_SatzArt < 50 && !rChild.m_Fixed)
				{
					switch (rChild.m_SatzArt)
					{
					case 4:
						oBPHandler.MapRecordObject(rChild);
						dChildAnt = oBPHandler.GetCEkAnt(nAnteil) * dFaktor;
						if (dChildAnt != 0.0)
						{
							DoVerteileCEkAnt(rChild, nAnteil, dChildAnt, bConfirmFaktor: false);
						}
						break;
					case 6:
						if (!(rChild.m_EpAnteile == ""))
						{
							break;
						}
						oBPHandler.MapRecordObject(rChild);
						dChildAnt = oBPHandler.GetCEkAnt(nAnteil) * dFaktor;
						if (dChildAnt != 0.0)
						{
							DoVerteileCEkAnt(rChild, nAnteil, dChildAnt, bConfirmFaktor: false);
						}
						break;
					case 7:
						oBPHandler.MapRecordObject(rChild);
						dChildAnt = oBPHandler.GetEkAnt(nAnteil) * dFaktor;
						if (dChildAnt != 0.0)
						{
							PosChangeEkAnt(rChild, nAnteil, dFaktor);
						}
						break;
					}
				}
			}
			base.WaitCount--;
			return true;
		}

		/// <summary>
		/// Scales a single position. With its own share list, both the Lohn and Mat sides that are
		/// set change. Otherwise only the side matching the index changes. Returns whether any side
		/// applied.
		/// </summary>
		private bool PosChangeEkAnt(IBelPos rPos, int nAnteil, double dFaktor)
		{
			bool bLohn = false;
			bool bMat = false;
			bLohn = false;
			bMat = false;
			if (rPos.m_EpAnteile != "")
			{
				bLohn = rPos.m_LohnJN;
				bMat = rPos.m_MatJN;
			}
			else if (IsLohnEPAnteil(nAnteil))
			{
				bLohn = rPos.m_LohnJN;
			}
			else if (IsMatEPAnteil(nAnteil))
			{
				bMat = rPos.m_MatJN;
			}
			if (bLohn)
			{
				LstgSetZeitFaktor(rPos, dFaktor);
			}
			if (bMat)
			{
				LstgSetEkMatFaktor(rPos, dFaktor);
				rPos.o_Saved = false;
				rPos.Update();
			}
			if (!bLohn)
			{
				return bMat;
			}
			return true;
		}

		/// <summary>
		/// Sale-side counterpart of VerteileCEkAnt: the worker distributes, then the parent is
		/// recalculated once.
		/// </summary>
		private bool VerteileEPAntBtr(IBelPos rData, int nAnteil, object mNewText)
		{
			bool result = false;
			if (DoVerteileEPAntBtr(rData, nAnteil, mNewText, bConfirmFaktor: true))
			{
				result = true;
				CalcPosition(rData, true, true, true, true);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The entered amount is converted into the CVkAnt scale before distributing. Example:
		/// VkAnt 200, CVkAnt 180, entry 220 gives 220 * 0.9 = 198 as the new CVkAnt. The rest
		/// follows DoVerteileCEkAnt but sums children's VkAnt values.
		/// </summary>
		private bool DoVerteileEPAntBtr(IBelPos rData, int nAnteil, object mNewText, bool bConfirmFaktor)
		{
			IBelPos rChild = null;
			double dVkAnt = 0.0;
			double dCVkAnt = 0.0;
			double dNewCVkAnt = 0.0;
			double dSumme = 0.0;
			double dDiff = 0.0;
			double dFaktor = 0.0;
			double dChildAnt = 0.0;
			dVkAnt = SYSTEM.CastDouble(rData.Get("VkAnt" + CVbsBase.CStr(nAnteil)));
			// A zero VkAnt would make the conversion divide by zero, so it ends here.
			if (dVkAnt == 0.0)
			{
				return false;
			}
			dCVkAnt = SYSTEM.CastDouble(rData.Get("CVkAnt" + CVbsBase.CStr(nAnteil)));
			dNewCVkAnt = SYSTEM.CastDouble(mNewText) * (dCVkAnt / dVkAnt);
			dSumme = 0.0;
			if (dCVkAnt == 0.0 || dNewCVkAnt == 0.0 || dCVkAnt == dNewCVkAnt || (dCVkAnt < 0.0 && dNewCVkAnt > 0.0) || (dCVkAnt > 0.0 && dNewCVkAnt < 0.0))
			{
				return false;
			}
			base.WaitCount++;
			for (rChild = GetFirstChild(rData); !SYSTEM.IsEmpty(rChild); rChild = GetNextSibling(rChild))
			{
				if (NEP(rChild) || rChild.m_Fixed)
				{
					continue;
				}
				switch (rChild.m_SatzArt)
				{
				case 17:
				case 4:
				case 7:
				case 9:
					dSumme += SYSTEM.CastDouble(rChild.Get("VkAnt" + CVbsBase.CStr(nAnteil)));
					break;
				case 6:
					if (rData.m_EpAnteile == "")
					{
						dSumme += SYSTEM.CastDouble(rChild.Get("VkAnt" + CVbsBase.CStr(nAnteil)));
					}
					break;
				}
			}
			if (dSumme == 0.0 || (dSumme < 0.0 && dNewCVkAnt > 0.0) || (dSumme > 0.0 && dNewCVkAnt < 0.0))
			{
				base.WaitCount--;
				return true;
			}
			dDiff = dNewCVkAnt - dCVkAnt;
			dFaktor = (dSumme + dDiff) / dSumme;
			if (bConfirmFaktor)
			{
				base.WaitCount--;
				if (!TesteVerteilungsFaktor(dFaktor))
				{
					return true;
				}
				base.WaitCount++;
			}
			for (rChild = GetFirstChild(rData); !SYSTEM.IsEmpty(rChild); rChild = GetNextSibling(rChild))
			{
				if (rChild.m_SatzArt > 0 && rChild.m_SatzArt < 50 && !rChild.m_Fixed)
				{
					switch (rChild.m_SatzArt)
					{
					case 4:
						dChildAnt = SYSTEM.CastDouble(rChild.Get("VkAnt" + CVbsBase.CStr(nAnteil))) * dFaktor;
						if (dChildAnt != 0.0)
						{
							DoVerteileEPAntBtr(rChild, nAnteil, dChildAnt, bConfirmFaktor: false);
						}
						break;
					case 6:
						if (!(rChild.m_EpAnteile == ""))
						{
							break;
						}
						dChildAnt = SYSTEM.CastDouble(rChild.Get("VkAnt" + CVbsBase.CStr(nAnteil))) * dFaktor;
						if (dChildAnt != 0.0)
						{
							DoVerteileEPAntBtr(rChild, nAnteil, dChildAnt, bConfirmFaktor: false);
						}
						break;
					case 7:
						dChildAnt = SYSTEM.CastDouble(rChild.Get("VkAnt" + CVbsBase.CStr(nAnteil))) * dFaktor;
						if (dChildAnt != 0.0)
						{
							PosChangeVkAnt(rChild, nAnteil, dFaktor);
						}
						break;
					}
				}
			}
			base.WaitCount--;
			return true;
		}

		/// <summary>
		/// Scales the sale prices of one position by dFaktor through the ValidVk… setters. The same
		/// Lohn/Mat selection as PosChangeEkAnt applies.
		/// </summary>
		private bool PosChangeVkAnt(IBelPos rPos, int nAnteil, double dFaktor)
		{
			bool bLohn = false;
			bool bMat = false;
			bLohn = false;
			bMat = false;
			if (rPos.m_EpAnteile != "")
			{
				bLohn = rPos.m_LohnJN;
				bMat = rPos.m_MatJN;
			}
			else if (IsLohnEPAnteil(nAnteil))
			{
				bLohn = rPos.m_LohnJN;
			}
			else if (IsMatEPAnteil(nAnteil))
			{
				bMat = rPos.m_MatJN;
			}
			if (bLohn)
			{
				ValidVkLohnLeistung(rPos, rPos.m_VkLohn * dFaktor);
				rPos.o_Saved = false;
				rPos.Update();
			}
			if (bMat)
			{
				ValidVkMatLeistung(rPos, rPos.m_VkMat * dFaktor);
				rPos.o_Saved = false;
				rPos.Update();
			}
			if (!bLohn)
			{
				return bMat;
			}
			return true;
		}

		/// <summary>
		/// Turns a DB1 entry into a share amount: cost 80 plus DB1 20 gives 100, distributed like a
		/// direct share edit. Only runs for a positive cost and a non-negative DB1.
		/// </summary>
		private bool VerteileEPAntDB1(IBelPos rData, int nAnteil, object mNewText)
		{
			bool result = false;
			double dCEkAnt = 0.0;
			double dNewAnt = 0.0;
			oBPHandler.MapRecordObject(rData);
			dCEkAnt = oBPHandler.GetCEkAnt(nAnteil);
			dNewAnt = dCEkAnt + SYSTEM.CastDouble(mNewText);
			if (dCEkAnt > 0.0 && dNewAnt >= dCEkAnt)
			{
				result = VerteileEPAntBtr(rData, nAnteil, dNewAnt);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Children are repriced only when m_CalcAuf2Vk is set. The position's own markup is stored
		/// either way, even if the mixed-share prompt was declined. The result is false only in
		/// that declined case.
		/// </summary>
		private bool VerteileEPAntAuf(IBelPos rData, int nAnteil, object mNewText)
		{
			bool bResult = false;
			bResult = true;
			if (mVorlaufEx.m_CalcAuf2Vk)
			{
				bResult = DoVerteileEPAntAuf(rData, nAnteil, SYSTEM.CastDouble(mNewText), fAskMixed: true);
			}
			if (IsLohnEPAnteil(nAnteil))
			{
				rData.o_AufLohn = mNewText;
				rData.o_Saved = false;
			}
			else if (IsMatEPAnteil(nAnteil))
			{
				rData.o_AufMat = mNewText;
				rData.o_Saved = false;
			}
			if (mVorlaufEx.m_CalcAuf2Vk)
			{
				CalcPosition(rData, true, true, true, true);
			}
			else
			{
				rData.Update();
			}
			return bResult;
		}

		/// <summary>
		/// Pushes a markup into all editable children with type 1–49. Only the outermost call may
		/// prompt about a mixed index, because recursion passes fAskMixed false.
		/// </summary>
		private bool DoVerteileEPAntAuf(IBelPos rPos, int nAnteil, double dAufschlag, bool fAskMixed)
		{
			IBelPos rData = null;
			string cQuestion = "";
			string cExplain = "";
			double dEkAnt = 0.0;
			double dVkAnt = 0.0;
			if (fAskMixed && !IsLohnEPAnteil(nAnteil) && !IsMatEPAnteil(nAnteil))
			{
				cQuestion = "Gemischten Einzelpreisanteil neu beaufschlagen ?";
				cExplain = "Gemischte Preisanteile sind alle Anteile, die nicht als Standardlohn- oder Standardmaterialanteil darstellbar sind.";
				if ("Yes" != Confirm2("NoYes", cQuestion, cExplain))
				{
					return false;
				}
			}
			for (rData = GetFirstChild(rPos); !SYSTEM.IsEmpty(rData); rData = GetNextSibling(rData))
			{
				if (rData.m_SatzArt <= 0 || rData.m_SatzArt >= 50 || rData.m_Fixed)
				{
					continue;
				}
				switch (rData.m_SatzArt)
				{
				case 4:
					DoVerteileEPAntAuf(rData, nAnteil, dAufschlag, fAskMixed: false);
					if (IsLohnEPAnteil(nAnteil))
					{
						rData.o_AufLohn = dAufschlag;
						rData.o_Saved = false;
						rData.Update();
					}
					else if (IsMatEPAnteil(nAnteil))
					{
						rData.o_AufMat = dAufschlag;
						rData.o_Saved = false;
						rData.Update();
					}
					break;
				case 6:
					if (rData.m_EpAnteile == "")
					{
						DoVerteileEPAntAuf(rData, nAnteil, dAufschlag, fAskMixed: false);
					}
					if (IsLohnEPAnteil(nAnteil))
					{
						rData.o_AufLohn = dAufschlag;
						rData.o_Saved = false;
						rData.Update();
					}
					else if (IsMatEPAnteil(nAnteil))
					{
						rData.o_AufMat = dAufschlag;
						rData.o_Saved = false;
						rData.Update();
					}
					break;
				// For a type-7 position without its own share list and a plain Lohn or Mat index,
				// the markup field is set directly. Otherwise its sale share is rescaled from
				// cost: cost 50 at 20 gives 60, and with a current VkAnt of 40 the factor is 1.5.
				case 7:
					if (rData.m_EpAnteile == "" && IsLohnEPAnteil(nAnteil))
					{
						rData.o_AufLohn = dAufschlag;
						rData.o_Saved = false;
						rData.Update();
						break;
					}
					if (rData.m_EpAnteile == "" && IsMatEPAnteil(nAnteil))
					{
						rData.o_AufMat = dAufschlag;
						rData.o_Saved = false;
						rData.Update();
						break;
					}
					oBPHandler.MapRecordObject(rData);
					dEkAnt = oBPHandler.GetEkAnt(nAnteil);
					dVkAnt = SYSTEM.CastDouble(rData.Get("VkAnt" + CVbsBase.CStr(nAnteil)));
					double dNewVkAnt = dEkAnt * (dAufschlag / 100.0 + 1.0);
					if (dNewVkAnt != 0.0 && dVkAnt != 0.0)
					{
						PosChangeVkAnt(rData, nAnteil, dNewVkAnt / dVkAnt);
					}
					break;
				}
			}
			return true;
		}

		/// <summary>
		/// An origin code of 0 or less skips all checks and clears the field. A positive code needs
		/// a type below 10 and a nonzero option at 5100 + 10 * SatzArt + code, e.g. type 7, code 3
		/// gives option 5173.
		/// </summary>
		private bool OnValidateHerkunft(IBelPos rData, object mNewText)
		{
			int nHerkunft = 0;
			nHerkunft = SYSTEM.CastLong(mNewText);
			if (nHerkunft > 0)
			{
				if (rData.m_SatzArt >= 10)
				{
					Confirm("", "Satzart darf nicht größer als 9 sein.");
					return false;
				}
				if (nHerkunft < 0 || nHerkunft > 9)
				{
					Confirm("", "Herkunftscodeindex muß zwischen 1 und 9 sein.");
					return false;
				}
				if (BSH.GetFs99OptLong(5100 + 10 * rData.m_SatzArt + nHerkunft) == 0)
				{
					Confirm2("", "Unzulässiger Herkunftcode.", "Für Satzart " + CVbsBase.CStr(rData.m_SatzArt) + " ist Herkunftscode '" + BSH.GetFs99OptString(5070 + nHerkunft) + "' nicht zugeordnet.");
					return false;
				}
			}
			bool result = true;
			rData.o_Herkunft = nHerkunft;
			rData.o_Saved = false;
			rData.Update();
			return result;
		}

		/// <summary>
		/// Maps displayed text to a code by comparing KeyStr of the entry with KeyStr of options
		/// 5071–5079. The first match wins, and blank text clears the code.
		/// </summary>
		private bool OnValidateDispHerkunft(IBelPos rData, object mNewText)
		{
			int nOpt = 0;
			int nIndex = 0;
			if (CVbsBase.RTrim(CVbsBase.CStr(mNewText)) == "")
			{
				return OnValidateHerkunft(rData, 0);
			}
			for (nIndex = 1; nIndex <= 9; nIndex++)
			{
				nOpt = 5070 + nIndex;
				if (CVbsBase.KeyStr(CVbsBase.CStr(mNewText), 1) == CVbsBase.KeyStr(BSH.GetFs99OptString(nOpt), 1))
				{
					return OnValidateHerkunft(rData, nIndex);
				}
			}
			Confirm("", "Herkunftscode darf nicht '" + mNewText?.ToString() + "' sein.");
			return false;
		}

		/// <summary>
		/// Wraps the record's innerRecord in a CBelPos; null is passed through as null.
		/// </summary>
		public bool OnHerkunftChoice(object rData)
		{
			return private_OnHerkunftChoice(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
		}

		/// <summary>
		/// Menu entries are 100 for empty plus 100 + i for each non-empty option text. A choice of
		/// 100 or above, minus 100, is the code, so 100 clears it. The cancel entry 99 returns
		/// false.
		/// </summary>
		private bool private_OnHerkunftChoice(IBelPos rData)
		{
			bool result = false;
			string cMenu = "";
			string cEntry = "";
			int pnMenu = 0;
			int i = 0;
			int nOpt = 0;
			cMenu = "100 (leer);";
			for (i = 1; i <= 9; i++)
			{
				nOpt = 5070 + i;
				cEntry = BSH.GetFs99OptString(nOpt);
				if (cEntry != "")
				{
					cEntry = SYSTEM.FormatLong(100 + i, 3) + " " + cEntry + ";";
					cMenu += cEntry;
				}
			}
			cMenu = cMenu + "-;99 Abbrechen;";
			pnMenu = GetMenuChoice(cMenu);
			if (pnMenu >= 100)
			{
				pnMenu -= 100;
				result = OnValidateHerkunft(rData, pnMenu);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Blank text clears the reference. A found position number stores its RefKey. An unknown
		/// number returns false and leaves the record unchanged.
		/// </summary>
		private bool OnValidateBZU_PosNr(IBelPos rData, object mNewText)
		{
			if (CVbsBase.RTrim(CVbsBase.CStr(mNewText)) == "")
			{
				rData.o_BezugAuf = "";
				rData.o_Saved = false;
				rData.Update();
				return true;
			}
			IBelPos rBezug = PositionsNummerSuchen(CVbsBase.CStr(mNewText));
			if (!SYSTEM.IsEmpty(rBezug))
			{
				rData.o_BezugAuf = rBezug.m_RefKey;
				rData.o_Saved = false;
				rData.Update();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same rules as OnValidateBZU_PosNr, applied to o_BezugBis.
		/// </summary>
		private bool OnValidateBZ2_PosNr(IBelPos rData, object mNewText)
		{
			if (CVbsBase.RTrim(CVbsBase.CStr(mNewText)) == "")
			{
				rData.o_BezugBis = "";
				rData.o_Saved = false;
				rData.Update();
				return true;
			}
			IBelPos rBezug = PositionsNummerSuchen(CVbsBase.CStr(mNewText));
			if (!SYSTEM.IsEmpty(rBezug))
			{
				rData.o_BezugBis = rBezug.m_RefKey;
				rData.o_Saved = false;
				rData.Update();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fills a position from an XML item. Type 7 takes unit, quantity and unit price, but only
		/// nonzero numbers. Type 9 copies one markup into both Mat and Lohn.
		/// </summary>
		private void BelPosDatenFrom_DBD_GAEBItem(IBelPos rTree, IsaXmlItem xGAEB)
		{
			IsaXmlItem xCtlg = null;
			craftsMgtTextML oText = null;
			string cArtNr = "";
			IsaXmlItem xText = null;
			string cKtxt3 = "";
			oText = Create_TextML();
			if (!mVorlauf.m_FREMDPROJ && rTree.m_SatzArt != BSA_TEXT)
			{
				GenAutoPosNr(rTree);
			}
			switch (rTree.m_SatzArt)
			{
			case 7:
				rTree.o_Me = CVbsBase.CStr(xGAEB.Get("QU"));
				if (xGAEB.GetDouble("Qty") != 0.0)
				{
					rTree.o_Menge = xGAEB.GetDouble("Qty");
				}
				if (xGAEB.GetDouble("UP") != 0.0)
				{
					rTree.o_Vk2Mat = xGAEB.GetDouble("UP");
					rTree.o_Vk2JN = true;
				}
				break;
			case 9:
				rTree.o_AufMat = xGAEB.GetDouble("Markup");
				rTree.o_AufLohn = rTree.m_AufMat;
				break;
			}
			// Text falls back from detail text to outline text to the short outline.
			xText = xGAEB.FindItemName("Description/CompleteText/DetailTxt");
			if (SYSTEM.IsEmpty(xText))
			{
				xText = xGAEB.FindItemName("Description/CompleteText/OutlineText");
			}
			if (SYSTEM.IsEmpty(xText))
			{
				xText = xGAEB.FindItemName("Description/OutlineText");
			}
			oText.Text = GetPlainTextFromGaebXmlV3(xText);
			cKtxt3 = "";
			if (!SYSTEM.IsEmpty(xGAEB.FindItemName("Description/StLNo")))
			{
				cArtNr = CVbsBase.CStr(xGAEB.Get("Description/StLNo"));
				if (cArtNr != "")
				{
					cArtNr = CVbsBase.KeyStr(cArtNr, 12);
					// The 12-character key is split at positions 1–2, 3–5, 6–8, 9–10 and 11–12
					// into the form aa/bbb/ccc.dd.ee.
					cArtNr = CVbsBase.SubStr(cArtNr, 1, 2) + "/" + CVbsBase.SubStr(cArtNr, 3, 3) + "/" + CVbsBase.SubStr(cArtNr, 6, 3) + "." + CVbsBase.SubStr(cArtNr, 9, 2) + "." + CVbsBase.SubStr(cArtNr, 11, 2);
					cKtxt3 = "St.LNr. " + cArtNr;
				}
			}
			else if (!SYSTEM.IsEmpty(xGAEB.FindItemName("Description/STLBBau/STLBBauCtlg")))
			{
				xCtlg = xGAEB.FindItemName("Description/STLBBau/STLBBauCtlg");
				cArtNr = CVbsBase.CStr(xCtlg.Get("WCtg")) + "." + CVbsBase.CStr(xCtlg.Get("Group"));
				cKtxt3 = CVbsBase.CStr(xCtlg.Get("CtlgName")) + " " + CVbsBase.CStr(xCtlg.Get("VersDate")) + " " + CVbsBase.CStr(xCtlg.Get("WCtg")) + "." + CVbsBase.CStr(xCtlg.Get("Group"));
			}
			rTree.o_KzDrk1 = 1;
			rTree.o_ArtNr = cArtNr;
			rTree.o_Ktxt1 = oText.Line(0);
			rTree.o_Ktxt3 = cKtxt3;
			rTree.o_Saved = false;
			// The record is updated before the text is wrapped to m_CxLstgPos and saved under its
			// RefKey. The cost entries for four names are then added from the extension item.
			rTree.Update();
			oText.FormatLines(mVorlaufEx.m_CxLstgPos);
			BSH.SaveBelegText(0, rTree.m_PrjNr, rTree.m_BelArt, rTree.m_BelNr, rTree.m_RefKey, oText.Text);
			AddKostenDBDKA(rTree, xGAEB.FindItemName("DBDKA:ItemExtension"), "DBDKA:Material");
			AddKostenDBDKA(rTree, xGAEB.FindItemName("DBDKA:ItemExtension"), "DBDKA:Zeitwert");
			AddKostenDBDKA(rTree, xGAEB.FindItemName("DBDKA:ItemExtension"), "DBDKA:SonstigeKosten");
			AddKostenDBDKA(rTree, xGAEB.FindItemName("DBDKA:ItemExtension"), "DBDKA:MaschinelleLeistung");
		}

		/// <summary>
		/// Public wrapper that converts the record as in OnHerkunftChoice and casts the extension
		/// to IsaXmlItem.
		/// </summary>
		public void AddKostenDBDKA(object rTree, object xExtKA, string cNameFilter)
		{
			private_AddKostenDBDKA(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, (IsaXmlItem)xExtKA, cNameFilter);
		}
	}
}
