/*
 * Exports the current document as GAEB or as an XRechnung e-document, shows a stored XRechnung
 * file, numbers GAEB positions, and turns the document into an order (Bestellung). Public entry
 * points take plain objects, cast or rewrap them as typed form and record wrappers, and hand them
 * to private implementations. To build an order, VA2Bestellung runs
 * private_VA2Bestellung_Verdichten, which fills the order header, walks the position tree into
 * order positions and then suppresses zero quantities; afterwards the order number is stored in
 * mVorlaufEx and the order is opened for editing.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
namespace dalririo.translated
{
	public partial class TmpBelMain : CDalriRio, ITmpBelMain
	{
		/// <summary>
		/// Returns true unconditionally, so callers cannot detect a failed conversion from the
		/// result.
		/// </summary>
		private bool VA2Bestellung(craftsBase.Interfaces.ICraftsForm oFORM, CVbsBelegVAStruct VAStruct, IBestellungen recKopf)
		{
			VA2Bestellung_Verdichten(recKopf, VAStruct);
			// The order number is read back only after Verdichten has filled the header and called
			// Update on it.
			mVorlaufEx.o_NrHwGC = recKopf.m_NRHW;
            mVorlaufEx.Update();
			BSH.Main.EditBestellung(recKopf.m_NRHW);
			return true;
		}

		public bool ExportGaeb(object oFORM, int nDP)
		{
			// A null form stays null, but a non-null object that is not an ICraftsForm throws
			// InvalidCastException.
			return private_ExportGaeb((craftsBase.Interfaces.ICraftsForm)((oFORM != null) ? oFORM : null), nDP);
		}

		private bool private_ExportGaeb(craftsBase.Interfaces.ICraftsForm oFORM, int nDP)
		{
			// The parameterless variant always exports with bAll set to true.
			return ExportGaebEx(oFORM, nDP, bAll: true);
		}

		public bool ExportGaebEx(object oFORM, int nDP, bool bAll)
		{
			return private_ExportGaebEx((craftsBase.Interfaces.ICraftsForm)((oFORM != null) ? oFORM : null), nDP, bAll);
		}

		private bool private_ExportGaebEx(craftsBase.Interfaces.ICraftsForm oFORM, int nDP, bool bAll)
		{
			bool result = false;
			GSave8x gSave8x = new GSave8x(base.FormModule);
			// If the exporter counts as empty, no export is attempted and the result is false.
			if (!base.SYSTEM.IsEmpty(gSave8x))
			{
				result = gSave8x.DoExportEx(ThisObject(), oFORM, nDP, bAll);
			}
			else
			{
				result = false;
			}
			return result;
		}

		public bool ExportXRechnung(object oFORM)
		{
			return private_ExportXRechnung((craftsBase.Interfaces.ICraftsForm)((oFORM != null) ? oFORM : null));
		}

		private bool private_ExportXRechnung(craftsBase.Interfaces.ICraftsForm oFORM)
		{
			bool result = false;
			// An XRechnung that is already stamped and booked is shown again instead of being
			// exported a second time.
			if (mVorlaufEx.m_StampXml != "" && mVorlauf.m_VERBUCHT)
			{
				ShowXRechnung();
				result = true;
				return result;
			}
			if ((mVorlauf.m_EDocType == "") && !mReadOnly)
			{
				// When an editable document has no type, the default type found with an empty key
				// is written and saved; if none is found, the method returns false without a
				// message.
				IBelegDocumentType iBelegDocumentType = BSH.Main.Search_BelegDocumentType(base.FormModule, "");
				if (base.SYSTEM.IsEmpty(iBelegDocumentType))
				{
					result = false;
					return result;
				}
				mVorlauf.o_EDocType = iBelegDocumentType.m_Code;
				UpdateVorlauf();
			}
			// Read-only documents without a type reach this message.
			if (mVorlauf.m_EDocType == "")
			{
				_ = Confirm("", "Diesem Beleg ist kein elektronisches Dokumentenformat zugeordnet.");
				result = false;
				return result;
			}
			Xrechnung_Export xrechnung_Export = new Xrechnung_Export(base.FormModule);
			if (!base.SYSTEM.IsEmpty(xrechnung_Export))
			{
				// Export counts as successful only when ExportEDoc returns a non-empty string.
				result = xrechnung_Export.ExportEDoc(ThisObject(), oFORM) != "";
			}
			else
			{
				result = false;
			}
			return result;
		}

		public void ShowXRechnung()
		{
			if (mVorlaufEx.m_StampXml != "")
			{
				BSH.Main.GetFileRefExportName(base.FormModule, mVorlaufEx.m_StampXml, true, true, true);
			}
		}

		public void CalcGaebOZs()
		{
			GSave8x gSave8x = new GSave8x(base.FormModule);
			if (!base.SYSTEM.IsEmpty(gSave8x))
			{
				gSave8x.NumeriereLV(ThisObject());
			}
		}

		public void VA2Bestellung_Verdichten(object Kopf, object VAStruct)
		{
			private_VA2Bestellung_Verdichten((Kopf != null) ? new CBestellungen(((IsaRecord)Kopf).innerRecord) : null, VAStruct);
		}

		private void private_VA2Bestellung_Verdichten(IBestellungen Kopf, object VAStruct)
		{
			IBelPos rootPos;
			IBestellpositionen iBestellpositionen;
			int num = 0;
			int nLfdNrFirst = 0;
			int nLfdNrLast = 0;
			if (Kopf.m_PRJNR == "")
			{
				// The leading space in " TAGLOHN" is part of the value written.
				Kopf.o_PRJNR = " TAGLOHN";
			}
			Kopf.o_STATUS = "AN";
			Kopf.o_WAEHR = mVorlauf.m_WAEHRUNG;
			Kopf.o_BETREFF = mVorlauf.m_BETREFF1;
			// The due date comes from today's date string shifted by the value of the
			// order-deadline system option.
			Kopf.o_TERMIN = BSH.DateCalc(BSH.DateStr("H"), BSH.GetFs99OptLong(CraftsFsOpt.craftsSys_BestellfristWochenStd));
			Kopf.m_BEARB = BSH.Main.GetUnserZeichen();
			Kopf.o_OZMaske = mVorlaufEx.m_GaebOz;
			// nTitel adds the title and lot values as longs, then adds the subtitle value.
			Kopf.o_nTitel = base.SYSTEM.CastLong(mVorlauf.m_TITEL) + base.SYSTEM.CastLong(mVorlaufEx.m_Lose) + mVorlaufEx.m_Untertitel;
            Kopf.Update();
			num = 1;
			rootPos = GetRootPos();
			iBestellpositionen = Create_Bestellpositionen();
			IBelPos iBelPos = Create_BelPos(false);
            // FindFirst runs after FindLast, so iBelPos ends on the first position under index 18;
            // the two running numbers bound the tree walk.
            iBelPos.FindLast(mBelegKey, 18);
			nLfdNrLast = base.SYSTEM.CastLong(iBelPos.m_LfdNr);
            iBelPos.FindFirst(mBelegKey, 18);
			nLfdNrFirst = base.SYSTEM.CastLong(iBelPos.m_LfdNr);
			base.WaitCount++;
			BSH.BreakStart(base.FormModule, false);
			BSH.BreakText = "Beleg verarbeiten...";
			// Positions are copied first; the zero-quantity pass then works on the written
			// positions.
			TreeVerdichten_Best(Kopf, VAStruct, iBestellpositionen, rootPos, num, nLfdNrFirst, nLfdNrLast);
			NullMengeUnterdruecken_Best(Kopf, VAStruct, iBestellpositionen);
			// BreakExit and the WaitCount decrement close the progress state opened above.
			BSH.BreakExit(false);
			base.WaitCount--;
		}

		public void TreeVerdichten_Best(object Kopf, object VAStruct, object pDst, object pParent, int nPosNr, int nLfdNrFirst, int nLfdNrLast)
		{
			private_TreeVerdichten_Best((Kopf != null) ? new CBestellungen(((IsaRecord)Kopf).innerRecord) : null, VAStruct, (pDst != null) ? new CBestellpositionen(((IsaRecord)pDst).innerRecord) : null, (pParent != null) ? new CBelPos(((IsaRecord)pParent).innerRecord) : null, nPosNr, nLfdNrFirst, nLfdNrLast);
		}
	}
}
