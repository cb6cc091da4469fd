/*
 * Event handlers for a form with a toolbar and three subform pages (Page1001, Langtext, Kunde)
 * that show and edit an order record (recAuftrag), its object (recAObjekt) and the current
 * position row (Data/DATA). Source_ methods return what a control displays. Enable_ methods decide
 * whether it can be edited, mostly by requiring recAuftrag.m_Status below 3. OnValidate_ and
 * OnClick_ methods write the edited value back, call Update and refresh the controls. The address
 * search helpers store the chosen address number on the object and sometimes the order, re-seek
 * the matching address record and pass the change to oWartungAuftrag.UpdateMeldungen. Price edits
 * save the row before recomputing the discount amount.
 */
using craftsBase;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;

using static craftsBase.Modules.CVbsBase;

namespace dalririo.translated
{
	public partial class fm002710_code : craftsBase.Modules.CVbsFormModule, Ifm002710_code
	{
		/// <summary>
		/// Builds a one-line location summary: address number, three spaces, then name, street, and
		/// the first 5 characters of the postal code plus city, with " ; " as separators. Returns
		/// an empty string when recAStandort has no current record (Recno 0 or less).
		/// </summary>
		public string GetStandort()
		{
			string retval = "";

			if (recAStandort.Recno > 0)
			{
				retval = recAStandort.m_DESTDEBNR + "   " + recAStandort.m_Name1 + " ; " + recAStandort.m_Strasse + " ; " + Left(recAStandort.m_Plz, 5) + " " + recAStandort.m_Ort;
			}
			else
			{
				retval = "";
			}

			return retval;
		}

		/// <summary>
		/// An object with an empty number counts as the service case. OnSearchKunde and
		/// Enable_Kunde_C2002 branch on this test, and the toolbar sources repeat it inline.
		/// </summary>
		public bool IsService()
		{
			return recAObjekt.m_Nr == "";
		}

		/// <summary>
		/// Always returns false. With no object loaded it does nothing, not even a control refresh.
		/// In the service case it reassigns the customer of object and order. Otherwise it either
		/// opens the object's installation or offers to assign one first.
		/// </summary>
		public bool OnSearchKunde(bool bExtended)
		{
			bool retval = default;

			string sStr = "";
			
			IWartungsPosten recLPosten2 = null;
			string KdNr = "";

			if (recAObjekt.Recno == 0)
			{
				// This return skips the control refresh at the end.
				return retval;
			}

			if (IsService())
			{
				//   Service
				IAdressen recLAdresse = BSH.Main.NeueWAdrSuche(this, recAKunde.m_DESTDEBNR, true, bExtended, bExtended, bExtended);
				if (!SYSTEM.IsEmpty(recLAdresse))
				{
					KdNr = recLAdresse.m_DESTDEBNR;
					recAObjekt.o_KdNr = KdNr;
					recAObjekt.Update();
					recAuftrag.o_KdNr = KdNr;
					recAuftrag.Update();
					// The customer record is re-sought by the new number, padded to the
					// 15-character key length, so the Kunde page shows the chosen address.
					recAKunde.FindFirst(KeyStr(KdNr, 15), 15);

					// WaitCount is raised before the UpdateMeldungen call and lowered after it;
					// every UpdateMeldungen call and several other oWartungAuftrag calls in this
					// file use the same pairing.
					WaitCount++;
					oWartungAuftrag.UpdateMeldungen(recAObjekt.m_Ident, KdNr, "");
					WaitCount--;
				}
			}
			else
			{
				//  Wartungsobjekt

				if (bExtended)
				{
					// An extended search has no meaning for maintenance objects, so it returns
					// without refreshing the controls.
					return retval;
				}

				if (recAnlage.Recno > 0)
				{

					oWartungAuftrag.ObjektBearbeitenEx(recAObjekt.m_Ident, recAnlage.m_Ident);

				}
				else if ("Yes" == Confirm("YesNo", "Dem Auftrag ist keine Anlage zugeordnet.  Zuordnen?"))
				{

					// The entry is trimmed on both sides and upper-cased, and is limited to 20
					// characters; for example " a12 " becomes "A12".
					sStr = UCase(LTrim(RTrim(TextInput("Anlagennummer im Objekt " + recAObjekt.m_Nr, sStr, 20))));

					if (sStr != "")
					{
						// Key 2 looks up installations by object ident (8 digits) followed by the
						// installation number padded to 20. The 28-character match means only
						// installations inside this object are found.
						recAnlage.CurrentKey = 2;
						if (recAnlage.FindFirst(SYSTEM.FormatLong(recAObjekt.m_Ident, 8) + KeyStr(sStr, 20), 28))
						{
							recAuftrag.o_AnlagenId = recAnlage.m_Ident;
							recAuftrag.Update();

							// After the order gets the installation, every position of the order
							// is moved to it too. The loop starts at the first position keyed by
							// the order ident and stops at the first record that belongs to
							// another order or when none is left.
							recLPosten2 = Create_WartungsPosten();
							recLPosten2.FindFirst(SYSTEM.FormatLong(recAuftrag.m_Ident, 8), 8);
							while (recLPosten2.Recno > 0 && recLPosten2.m_AuftragId == recAuftrag.m_Ident)
							{
								recLPosten2.o_AnlagenId = recAnlage.m_Ident;
								recLPosten2.Update();
								recLPosten2.GoNext();
							}

							oWartungAuftrag.ObjektBearbeitenEx(recAObjekt.m_Ident, recAnlage.m_Ident);

						}
						else
						{
							// Nothing has been changed at this point; the message only reports
							// that the number was not found in this object.
							Confirm("", "Keine gültige Anlage im Objekt " + recAObjekt.m_Nr);
						}
					}
				}
			}

			// The customer and the installation shown on both the subform and the toolbar may have
			// changed, so both are redrawn.
			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();

			return retval;
		}

		/// <summary>
		/// Same customer search as the service branch of OnSearchKunde, but with no object or
		/// service check. The order's customer and UpdateMeldungen are only updated when recKdNrRng
		/// has no current record (Recno 0 or less). Always returns false.
		/// </summary>
		public bool OnSearchKundeDirect(bool bExtended)
		{
			bool retval = default;
			IAdressen recLAdresse = null;
			string KdNr = "";

			recLAdresse = BSH.Main.NeueWAdrSuche(this, recAKunde.m_DESTDEBNR, true, bExtended, bExtended, bExtended);
			if (!SYSTEM.IsEmpty(recLAdresse))
			{
				KdNr = recLAdresse.m_DESTDEBNR;
				recAObjekt.o_KdNr = KdNr;
				recAObjekt.Update();
				recAKunde.FindFirst(KeyStr(KdNr, 15), 15);
				if (recKdNrRng.Recno <= 0)
				{
					recAuftrag.o_KdNr = KdNr;
					recAuftrag.Update();
					WaitCount++;
					oWartungAuftrag.UpdateMeldungen(recAObjekt.m_Ident, KdNr, "");
					WaitCount--;
				}
			}

			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();

			return retval;
		}
		
		/// <summary>
		/// The true flag sits in the second position here, unlike the first position in the
		/// customer searches. UpdateMeldungen gets an empty customer and the new location number.
		/// </summary>
		public bool OnSearchStandort(bool bExtended)
		{
			bool retval = default;
			IAdressen recLAdresse = null;
			string StdNr = "";

			recLAdresse = BSH.Main.NeueWAdrSuche(this, recAStandort.m_DESTDEBNR, bExtended, true, bExtended, bExtended);
			if (!SYSTEM.IsEmpty(recLAdresse))
			{
				StdNr = recLAdresse.m_DESTDEBNR;
				recAObjekt.o_Standort = StdNr;
				recAObjekt.Update();
				recAStandort.FindFirst(KeyStr(StdNr, 15), 15);
				WaitCount++;
				oWartungAuftrag.UpdateMeldungen(recAObjekt.m_Ident, "", StdNr);
				WaitCount--;
			}

			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();

			return retval;
		}
		
		/// <summary>
		/// The true flag is in the third position. Only the object is changed: no order update, no
		/// UpdateMeldungen call, and only the subform is redrawn.
		/// </summary>
		public bool OnSearchMieter(bool bExtended)
		{
			bool retval = default;
			IAdressen recLAdresse = null;

			recLAdresse = BSH.Main.NeueWAdrSuche(this, recMieter.m_DESTDEBNR, bExtended, bExtended, true, bExtended);
			if (!SYSTEM.IsEmpty(recLAdresse))
			{
				recAObjekt.o_Mieter = recLAdresse.m_DESTDEBNR;
				recAObjekt.Update();
				// The re-seek uses the value just stored on the object rather than the picked
				// address.
				recMieter.FindFirst(KeyStr(recAObjekt.m_Mieter, 15), 15);
			}

			FORM.SubForm.UpdateControls();
			return retval;
		}

		/// <summary>
		/// Writes the picked number to the object's o_KdNrRng. The order's customer is replaced
		/// only when the lookup finds a record (Recno not 0). OnSearchKundeDirect updates the order
		/// in the opposite case.
		/// </summary>
		public bool OnSearchRngAdr(bool bExtended)
		{
			bool retval = default;
			IAdressen recLAdresse = null;
			string KdNr = "";

			recLAdresse = BSH.Main.NeueWAdrSuche(this, recKdNrRng.m_DESTDEBNR, true, bExtended, bExtended, bExtended);
			if (!SYSTEM.IsEmpty(recLAdresse))
			{
				KdNr = recLAdresse.m_DESTDEBNR;
				recAObjekt.o_KdNrRng = KdNr;
				recAObjekt.Update();
				recKdNrRng.FindFirst(KeyStr(KdNr, 15), 15);
				if (recKdNrRng.Recno != 0)
				{
					recAuftrag.o_KdNr = KdNr;
					recAuftrag.Update();
					WaitCount++;
					oWartungAuftrag.UpdateMeldungen(recAObjekt.m_Ident, KdNr, "");
					WaitCount--;
				}
			}

			FORM.SubForm.UpdateControls();
			return retval;
		}

		/// <summary>
		/// The true flag is in the fourth position. As with the Mieter search, only the object
		/// changes and only the subform is redrawn.
		/// </summary>
		public bool OnSearchHausMstr(bool bExtended)
		{
			bool retval = default;
			IAdressen recLAdresse = null;

			recLAdresse = BSH.Main.NeueWAdrSuche(this, recHausMstr.m_DESTDEBNR, bExtended, bExtended, bExtended, true);
			if (!SYSTEM.IsEmpty(recLAdresse))
			{
				recAObjekt.o_HausMstr = recLAdresse.m_DESTDEBNR;
				recAObjekt.Update();
				recHausMstr.FindFirst(KeyStr(recAObjekt.m_HausMstr, 15), 15);
			}

			FORM.SubForm.UpdateControls();
			return retval;
		}
		public string CalcUserCol_Zeit_C2001(object oCtl, int nColID)
		{
			// Wraps the grid row's inner record in a CZeitKladdenZeile; a null control passes null
			// through.
			return private_CalcUserCol_Zeit_C2001(oCtl == null ? null : (IZeitKladdenZeile)new CZeitKladdenZeile(((saRecordLib.IsaRecord)oCtl).innerRecord), nColID);
		}

		string private_CalcUserCol_Zeit_C2001(IZeitKladdenZeile oCtl, int nColID)
		{
			string retval = "";

			switch (nColID)
			{
				// Column 2003 shows the name found by luAnnr for the row's x_Annr. Column 2004
				// shows the text found by luLoa for x_Loa. Any other column shows an empty string.
				case 2003:
					retval = luAnnr(oCtl.x_Annr).m_Name1;
					break;
				case 2004:
					retval = luLoa(oCtl.x_Loa).m_lohnarttxt;
					break;
				default:
					retval = "";
					break;
			}

			return retval;
		}

		public string CalcUserCol_Dokumente_C2001(object oCtl, int nColID)
		{
			// Same wrapping as the Zeit grid, using CWartungsAnhang rows.
			return private_CalcUserCol_Dokumente_C2001(oCtl == null ? null : (IWartungsAnhang)new CWartungsAnhang(((saRecordLib.IsaRecord)oCtl).innerRecord), nColID);
		}

		string private_CalcUserCol_Dokumente_C2001(IWartungsAnhang oCtl, int nColID)
		{
			// Ignores the row and shows placeholder text built from the column id, such as "Column
			// " followed by 2001 formatted to width 4.
			return "Column " + SYSTEM.FormatLong(nColID, 4);
		}

		public void OnSelect_Toolbar()
		{
			FORM.SetSubForm("Toolbar", 0, 0);
			UpdateSubform();
		}
	
		public object Source_Toolbar_C2003()
		{
			// Returns the read-only flag itself as the control value.
			return bReadOnly;
		}
	
		public object Source_Toolbar_C2014()
		{
			// Label for the next field: "Kunde" for service orders, "Objekt" otherwise.
			return IIF(recAObjekt.m_Nr == "", "Kunde", "Objekt");
		}
	
		public object Source_Toolbar_C2004()
		{
			// Service orders show customer number and name. Otherwise the object number and the
			// installation description are shown.
			return IIF(recAObjekt.m_Nr == "", recAObjekt.m_KdNr + " " + recAKunde.m_Name1, recAObjekt.m_Nr + " " + recAnlage.m_Bez1);
		}
	
		public object Source_Toolbar_C2009()
		{
			return "";
		}
	
		/// <summary>
		/// Enabled only when the user has both rights and the order status is below 3.
		/// </summary>
		public bool Enable_Toolbar_C2009()
		{
			bool retval = default;
			retval = false;
			if (!BSH.Main.TestRight("HWPWartung"))
			{
				return retval;
			}
			if (!BSH.Main.TestRight("Wartung"))
			{
				return retval;
			}
			return recAuftrag.m_Status < 3;
		}
	
		public void OnClick_Toolbar_C2009()
		{
			OnSearchKunde(false);
		}
	
		/// <summary>
		/// Only a status of exactly 3 is rejected here; Enable_Toolbar_C2009 already disables the
		/// button at 3 and above.
		/// </summary>
		public void OnProperties_Toolbar_C2009()
		{
			if (recAuftrag.m_Status == 3)
			{
				return;
			}
			OnSearchKunde(true);
		}
	
		public object Source_Toolbar_C2016()
		{
			return GetStandort();
		}
	
		public void OnValidate_Toolbar_C2016()
		{
			
		}
	
		public object Source_Toolbar_C2017()
		{
			return "";
		}
	
		public bool Enable_Toolbar_C2017()
		{
			return recAuftrag.m_Status < 3;
		}
	
		public void OnClick_Toolbar_C2017()
		{
			OnSearchStandort(false);
		}
	
		public void OnProperties_Toolbar_C2017()
		{
			OnSearchStandort(true);
		}
	
		public object Source_Toolbar_C2015()
		{
			return recAuftrag.m_PrjNr;
		}
	
		public bool Enable_Toolbar_C2015()
		{
			return recAuftrag.m_Status < 3;
		}
	
		/// <summary>
		/// Search is switched on only while the project number field has focus and switched off
		/// again on leaving it.
		/// </summary>
		public void OnSetFocus_Toolbar_C2015()
		{
			FORM.SearchEnabled = true;
		}
	
		public void OnKillFocus_Toolbar_C2015()
		{
			FORM.SearchEnabled = false;
		}
	
		/// <summary>
		/// The typed project number is stored as entered, with no check.
		/// </summary>
		public void OnValidate_Toolbar_C2015()
		{
			int ctlID = 0;
			string Wert = "";

			ctlID = 2015;
			Wert = FORM.Toolbar.GetControlData(ctlID);

			recAuftrag.o_PrjNr = Wert;
			recAuftrag.Update();
		}
	
		public object Source_Toolbar_C2005()
		{
			return recAuftrag.m_BelNr;
		}
	
		public object Source_Toolbar_C2008()
		{
			return "";
		}
	
		public void OnClick_Toolbar_C2008()
		{
			OnCmdExport();
		}
	
		public void OnSelect_Page1001()
		{
			// Subform is placed at 382,104, the same position as the Kunde page.
			FORM.SetSubForm("Page1001", 382, 104);
			UpdateSubform();
		}
	
		public object Source_Page1001_C2002()
		{
			// Shows the position's Lkz and ArtNr joined with no separator.
			return Data.m_Lkz + Data.m_ArtNr;
		}
	
		public bool Enable_Page1001_C2002()
		{
			return recAuftrag.m_Status < 3;
		}
	
		/// <summary>
		/// SeekPosten2 must position recPosten2 on the current row before UpdatePostenRec rewrites
		/// it from the typed article key. DATA.Refresh then reloads the row so DATA shows the
		/// rewritten values.
		/// </summary>
		public void OnValidate_Page1001_C2002()
		{
			int ctlID = 0;
			string data = "";

			ctlID = 2002;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			SeekPosten2();
			oWartungAuftrag.UpdatePostenRec(recPosten2, data, false);
			DATA.Refresh();
			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();
		}
	
		public object Source_Page1001_C2010()
		{
			return "";
		}
	
		/// <summary>
		/// Lets the user pick a master position starting from the row's current Lkz and ArtNr. The
		/// chosen entry is applied exactly as typed input would be, via UpdatePostenRec.
		/// </summary>
		public void OnClick_Page1001_C2010()
		{
			craftsMgt.Database.IStammpositionen userData = null;
			if (recAuftrag.m_Status == 3)
			{
				return;
			}
			if (DATA.Recno == 0)
			{
				return;
			}
			userData = BSH.Main.Search_Stammpositionen(this, Data.m_Lkz, Data.m_ArtNr);
			if (!SYSTEM.IsEmpty(userData))
			{
				SeekPosten2();
				// The key is built as Lkz sized to 2 characters, followed by Artnr, with the whole
				// sized to 20 characters by KeyStr.
				oWartungAuftrag.UpdatePostenRec(recPosten2, KeyStr(KeyStr(userData.m_Lkz, 2) + userData.m_Artnr, 20), false);
				DATA.Refresh();
				FORM.SubForm.UpdateControls();
				FORM.Toolbar.UpdateControls();
			}
		}
	
		public object Source_Page1001_C2001()
		{
			// Quantity is shown with 3 decimals in a width of 10, with leading spaces removed.
			return LTrim(SYSTEM.FormatDouble(Data.m_Menge, 10, 3));
		}
	
		public bool Enable_Page1001_C2001()
		{
			return recAuftrag.m_Status < 3;
		}
	
		public void OnValidate_Page1001_C2001()
		{
			int ctlID = 0;
			string data = "";

			ctlID = 2001;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			Data.m_Menge = SYSTEM.CastDouble(data);
			// The discount amount follows the percentage of the total price. For example, 10
			// percent of 250.00 gives 25.00. GetGPreis reads the saved row, so the quantity is saved
			// first.
			DATA.Update();
			Data.m_RabattEUR = Data.m_RabattVH * GetGPreis() / 100;
			DATA.Update();
			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();
		}
	
		public object Source_Page1001_C2017()
		{
			return BSH.Main.GetMeText(Data.m_Einheit);
		}
	
		public bool Enable_Page1001_C2017()
		{
			return recAuftrag.m_Status < 3;
		}
	
		/// <summary>
		/// ValidateMeText returns a negative value for text it cannot match. The unit is then left
		/// unchanged and nothing is saved or redrawn.
		/// </summary>
		public void OnValidate_Page1001_C2017()
		{
			int ctlID = 0;
			string data = "";
			int nEinheit = 0;

			ctlID = 2017;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			nEinheit = BSH.Main.ValidateMeText(data);
			if (nEinheit >= 0)
			{
				Data.m_Einheit = nEinheit;
				DATA.Update();
				FORM.SubForm.UpdateControls();
				FORM.Toolbar.UpdateControls();
			}
		}
	
		public object Source_Page1001_C2018()
		{
			return "";
		}
	
		/// <summary>
		/// GetMeChoice returns a negative value when no unit is chosen, and the row then stays as
		/// it was.
		/// </summary>
		public void OnClick_Page1001_C2018()
		{
			int nEinheit = 0;

			if (recAuftrag.m_Status == 3)
			{
				return;
			}

			if (DATA.Recno == 0)
			{
				return;
			}

			nEinheit = BSH.Main.GetMeChoice(this);
			if (nEinheit >= 0)
			{
				Data.m_Einheit = nEinheit;
				DATA.Update();
				FORM.SubForm.UpdateControls();
				FORM.Toolbar.UpdateControls();
			}
		}
	
		public object Source_Page1001_C2003()
		{
			return Data.m_Bez1;
		}
	
		public bool Enable_Page1001_C2003()
		{
			return recAuftrag.m_Status < 3;
		}
	
		public void OnValidate_Page1001_C2003()
		{
			int ctlID = 0;
			string data = "";

			ctlID = 2003;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			// Free-text fields are saved without redrawing other controls, since no derived value
			// depends on them here.
			Data.m_Bez1 = data;
			DATA.Update();
		}
	
		public object Source_Page1001_C2004()
		{
			return Data.m_Bez2;
		}
	
		public bool Enable_Page1001_C2004()
		{
			return recAuftrag.m_Status < 3;
		}
	
		public void OnValidate_Page1001_C2004()
		{
			int ctlID = 0;
			string data = "";

			ctlID = 2004;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			Data.m_Bez2 = data;
			DATA.Update();
		}
	
		public object Source_Page1001_C2005()
		{
			return Data.m_Merkmal;
		}
	
		public bool Enable_Page1001_C2005()
		{
			return recAuftrag.m_Status < 3;
		}
	
		public void OnValidate_Page1001_C2005()
		{
			int ctlID = 0;
			string data = "";

			ctlID = 2005;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			Data.m_Merkmal = data;
			DATA.Update();
		}
	
		public object Source_Page1001_C2006()
		{
			// Unit and total price come from GetEPreis and GetGPreis and are shown with 2
			// decimals.
			return LTrim(SYSTEM.FormatDouble(GetEPreis(), 10, 2));
		}
	
		public object Source_Page1001_C2007()
		{
			return LTrim(SYSTEM.FormatDouble(GetGPreis(), 10, 2));
		}
	
		public object Source_Page1001_C2014()
		{
			return LTrim(SYSTEM.FormatDouble(Data.m_VkMat, 10, 2));
		}
	
		public bool Enable_Page1001_C2014()
		{
			return recAuftrag.m_Status < 3;
		}
	
		/// <summary>
		/// Same pattern as the quantity: store and save the material price, then recompute the
		/// discount amount from the saved total.
		/// </summary>
		public void OnValidate_Page1001_C2014()
		{
			int ctlID = 0;
			string data = "";

			ctlID = 2014;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			Data.m_VkMat = SYSTEM.CastDouble(data);
			DATA.Update();
			Data.m_RabattEUR = Data.m_RabattVH * GetGPreis() / 100;
			DATA.Update();
			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();
		}
	
		public object Source_Page1001_C2015()
		{
			return LTrim(SYSTEM.FormatDouble(Data.m_VkLohn, 10, 2));
		}
	
		public bool Enable_Page1001_C2015()
		{
			return recAuftrag.m_Status < 3;
		}
	
		/// <summary>
		/// Same pattern for the labour price.
		/// </summary>
		public void OnValidate_Page1001_C2015()
		{
			int ctlID = 0;
			string data = "";

			ctlID = 2015;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			Data.m_VkLohn = SYSTEM.CastDouble(data);
			DATA.Update();
			Data.m_RabattEUR = Data.m_RabattVH * GetGPreis() / 100;
			DATA.Update();
			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();
		}
	
		public object Source_Page1001_C2016()
		{
			return LTrim(SYSTEM.FormatDouble(Data.m_Minuten, 10, 2));
		}
	
		public bool Enable_Page1001_C2016()
		{
			return recAuftrag.m_Status < 3;
		}
	
		/// <summary>
		/// The labour price is derived from the minutes, using two configuration options. For
		/// example, if option 7006 is 1.5 and option 7009 is 19, then 40 minutes give 1.5 × 40 =
		/// 60, and 60 × 1.19 = 71.40.
		/// </summary>
		public void OnValidate_Page1001_C2016()
		{
			int ctlID = 0;
			string data = "";
			double lohnpreis = 0;
			double lohnsteuer = 0;

			ctlID = 2016;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			Data.m_Minuten = SYSTEM.CastDouble(data);
			lohnpreis = BSH.GetFs99OptDouble(7006) * Data.m_Minuten;
			lohnsteuer = BSH.GetFs99OptDouble(7009);
			Data.m_VkLohn = lohnpreis * (1 + lohnsteuer / 100);
			// The discount amount is recomputed after the labour price changes, because the total
			// it depends on may have changed. GetGPreis reads the saved row, so the price is saved
			// first.
			DATA.Update();
			Data.m_RabattEUR = Data.m_RabattVH * GetGPreis() / 100;
			DATA.Update();
			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();
		}
	
		public object Source_Page1001_C2011()
		{
			return LTrim(SYSTEM.FormatDouble(Data.m_RabattVH, 10, 2));
		}
	
		public bool Enable_Page1001_C2011()
		{
			return recAuftrag.m_Status < 3;
		}
	
		/// <summary>
		/// The amount follows the new percentage; for example, 5 percent of a 80.00 total gives
		/// 4.00. Here it is computed before the single save.
		/// </summary>
		public void OnValidate_Page1001_C2011()
		{
			int ctlID = 0;
			string data = "";

			ctlID = 2011;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			Data.m_RabattVH = SYSTEM.CastDouble(data);
			Data.m_RabattEUR = Data.m_RabattVH * GetGPreis() / 100;
			DATA.Update();
			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();
		}
	
		public object Source_Page1001_C2012()
		{
			return LTrim(SYSTEM.FormatDouble(Data.m_RabattEUR, 10, 2));
		}
	
		public bool Enable_Page1001_C2012()
		{
			return recAuftrag.m_Status < 3;
		}
	
		/// <summary>
		/// Typing an amount directly sets the percentage to 0. A later quantity or price edit then
		/// recomputes the amount as 0 times the total, which gives 0.
		/// </summary>
		public void OnValidate_Page1001_C2012()
		{
			int ctlID = 0;
			string data = "";

			ctlID = 2012;
			data = FORM.SubForm.GetControlData(ctlID);
			if (DATA.Recno == 0)
			{
				return;
			}

			Data.m_RabattEUR = SYSTEM.CastDouble(data);
			Data.m_RabattVH = 0;
			DATA.Update();
			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();
		}
	
		public object Source_Page1001_C2008()
		{
			return Data.m_MatJN;
		}
	
		public bool Enable_Page1001_C2008()
		{
			return recAuftrag.m_Status < 3;
		}

		/// <summary>
		/// Toggles the material flag, saves it, and only then calls RabattNeuBerechnen, so the
		/// recalculation sees the new flag.
		/// </summary>
		public void OnClick_Page1001_C2008()
		{
			if (DATA.Recno == 0)
			{
				return;
			}

			Data.m_MatJN = !Data.m_MatJN;
			DATA.Update();
			RabattNeuBerechnen();
			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();
		}
		public object Source_Page1001_C2009()
		{
			return Data.m_LohnJN;
		}

		public bool Enable_Page1001_C2009()
		{
			return recAuftrag.m_Status < 3;
		}

		/// <summary>
		/// Same toggle-save-recalculate order for the labour flag.
		/// </summary>
		public void OnClick_Page1001_C2009()
		{
			if (DATA.Recno == 0)
			{
				return;
			}
			Data.m_LohnJN = !Data.m_LohnJN;
			DATA.Update();
			RabattNeuBerechnen();
			FORM.SubForm.UpdateControls();
			FORM.Toolbar.UpdateControls();
		}
		public object Source_Page1001_C2013()
		{
			// Shown price comes from GetPreis with 2 decimals.
			return LTrim(SYSTEM.FormatDouble(GetPreis(), 10, 2));
		}
		public void OnSelect_Langtext()
		{
			// After the page switch, focus goes to the subject field 2010.
			FORM.SetSubForm("Langtext", 0, 0);
			UpdateSubform();
			FORM.SubForm.FocusControl = 2010;
		}
	
		public object Source_Langtext_C2010()
		{
			return recAuftrag.m_Betreff;
		}
	
		public bool Enable_Langtext_C2010()
		{
			return recAuftrag.m_Status < 3;
		}
	
		/// <summary>
		/// The subject is written through oWartungAuftrag rather than the record.
		/// recAuftrag.Refresh reloads the record so its fields show the stored value.
		/// </summary>
		public void OnValidate_Langtext_C2010()
		{
			int ctlID = 0;
			string Wert = "";

			ctlID = 2010;
			Wert = FORM.SubForm.GetControlData(ctlID);

			WaitCount++;
			oWartungAuftrag.SetAuftragBetreff(recAuftrag.m_Ident, Wert);
			WaitCount--;

			recAuftrag.Refresh();
		}
	
		public object Source_Langtext_C2001()
		{
			return oWartungAuftrag.GetAuftragsText(recAuftrag.m_Ident);
		}
	
		/// <summary>
		/// Clears the modified flag on entry, so leaving the box only writes the long text back
		/// when it was edited in between.
		/// </summary>
		public void OnSetFocus_Langtext_C2001()
		{
			FORM.SubForm.GetTextBox(2001).Modify = false;
		}
	
		public void OnKillFocus_Langtext_C2001()
		{
			craftsBase.Interfaces.IVbsTextBox oTxt = FORM.SubForm.GetTextBox(2001);

			if (oTxt.Modify)
			{
				oWartungAuftrag.SetAuftragsText(recAuftrag.m_Ident, oTxt.Text);
			}
		}

		public object Source_Langtext_C2011()
		{
			return recAMeldung.m_Bearbeiter;
		}

		/// <summary>
		/// The handler's name is saved to recAMeldung with no status check.
		/// </summary>
		public void OnValidate_Langtext_C2011()
		{
			int ctlID = 0;
			string Wert = "";

			ctlID = 2011;
			Wert = FORM.SubForm.GetControlData(ctlID);

			recAMeldung.o_Bearbeiter = Wert;
			recAMeldung.Update();
		}

		public object Source_Langtext_C2003()
		{
			return GetDate(recAuftrag.m_Termin);
		}
	
		public bool Enable_Langtext_C2003()
		{
			return recAuftrag.m_Status < 3;
		}
	
		public void OnValidate_Langtext_C2003()
		{
			int ctlID = 0;
			string Wert = "";

			ctlID = 2003;
			Wert = FORM.SubForm.GetControlData(ctlID);

			// Empty values and values ending in "0000" or "1900" skip the DateStr call. Either way
			// the raw text is then passed to WAuftrag_ValidateTermin.
			if (Wert != "" && Right(Wert, 4) != "0000" && Right(Wert, 4) != "1900")
			{
				BSH.DateStr(Wert);
			}

			oWartungAuftrag.WAuftrag_ValidateTermin(recAuftrag, Wert);
			FORM.SubForm.UpdateControls();
		}
	
		public object Source_Langtext_C2005()
		{
			return "";
		}
	
		public bool Enable_Langtext_C2005()
		{
			return recAuftrag.m_Status < 3 && BSH.Main.TestRight("Planung");
		}
	
		/// <summary>
		/// Only status exactly 3 returns early here; Enable_Langtext_C2005 also requires the
		/// Planung right. After interactive scheduling, the fitter record is re-sought and the
		/// date, time, fitter number and name fields are redrawn.
		/// </summary>
		public void OnClick_Langtext_C2005()
		{
			if (recAuftrag.m_Status == 3)
			{
				return;
			}
			oWartungAuftrag.WAuftrag_TerminInteraktiv(recAuftrag);
			recAMonteur.CurrentKey = 6;
			// Key 6 is searched with the prefix " 4" followed by the fitter number padded to 4, 6
			// characters in all.
			recAMonteur.FindFirst(" 4" + KeyStr(recAuftrag.m_Monteur, 4), 6);

			FORM.SubForm.UpdateItem(2003);
			FORM.SubForm.UpdateItem(2004);
			FORM.SubForm.UpdateItem(2006);
			FORM.SubForm.UpdateItem(2009);
			FORM.SubForm.FocusControl = 2009;
		}
	
		public object Source_Langtext_C2004()
		{
			return recAuftrag.m_Uhrzeit;
		}
	
		public bool Enable_Langtext_C2004()
		{
			return recAuftrag.m_Status < 3;
		}
	
		public void OnValidate_Langtext_C2004()
		{
			int ctlID = 0;
			string Wert = "";

			ctlID = 2004;
			Wert = FORM.SubForm.GetControlData(ctlID);

			oWartungAuftrag.WAuftrag_ValidateUhrzeit(recAuftrag, Wert);
			FORM.SubForm.UpdateControls();
		}
	
		public object Source_Langtext_C2006()
		{
			return recAuftrag.m_Monteur;
		}
	
		public bool Enable_Langtext_C2006()
		{
			return recAuftrag.m_Status < 3;
		}
	
		public void OnValidate_Langtext_C2006()
		{
			int ctlID = 0;
			string Wert = "";

			ctlID = 2006;
			Wert = FORM.SubForm.GetControlData(ctlID);

			// ValidateMonteur decides what is stored, so the re-seek reads the fitter number back
			// from the order rather than from the typed text.
			oWartungAuftrag.WAuftrag_ValidateMonteur(recAuftrag, Wert);
			recAMonteur.CurrentKey = 6;
			recAMonteur.FindFirst(" 4" + KeyStr(recAuftrag.m_Monteur, 4), 6);
			FORM.SubForm.UpdateItem(2009);
		}
	
		public object Source_Langtext_C2007()
		{
			return "";
		}
	
		public bool Enable_Langtext_C2007()
		{
			return recAuftrag.m_Status < 3;
		}
	
		/// <summary>
		/// Picks an address by number, then stores it as the fitter through the same validation as
		/// typed input, re-seeks the fitter and redraws number and name.
		/// </summary>
		public void OnClick_Langtext_C2007()
		{
			craftsMgt.Database.IAdressen userData = BSH.Main.Search_Annr(this, recAuftrag.m_Monteur);
			if (!SYSTEM.IsEmpty(userData))
			{
				oWartungAuftrag.WAuftrag_ValidateMonteur(recAuftrag, userData.m_Annr);
				recAMonteur.CurrentKey = 6;
				recAMonteur.FindFirst(" 4" + KeyStr(recAuftrag.m_Monteur, 4), 6);
				FORM.SubForm.UpdateItem(2006);
				FORM.SubForm.UpdateItem(2009);
				FORM.SubForm.FocusControl = 2009;
			}
		}

		public object Source_Langtext_C2009()
		{
			// LTrim removes the leading space when the first name is empty.
			return LTrim(recAMonteur.m_VorName + " " + recAMonteur.m_Name1);
		}
		public void OnValidate_Langtext_C2009()
		{
			
		}
	
		public object Source_Langtext_C2008()
		{
			// Order total from GetAuftragSumme, with 2 decimals.
			return LTrim(SYSTEM.FormatDouble(oWartungAuftrag.GetAuftragSumme(recAuftrag.m_Ident), 10, 2));
		}
	
		public object Source_Langtext_C2012()
		{
			return oWartungAuftrag.GetMfrStatusText(recAuftrag);
		}
	
		public void OnValidate_Langtext_C2012()
		{
			
		}
	
		public object Source_Langtext_C2013()
		{
			return recAuftrag.m_MfrUpload;
		}
	
		public void OnValidate_Langtext_C2013()
		{
			
		}
	
		public object Source_Langtext_C2014()
		{
			return recAuftrag.m_MfrDownload;
		}
	
		public void OnValidate_Langtext_C2014()
		{
			
		}
	
		/// <summary>
		/// The box shows checked once status is above 1 and can only be clicked at status 1, so it
		/// works one way only.
		/// </summary>
		public object Source_Langtext_C2002()
		{
			return recAuftrag.m_Status > 1;
		}
	
		public bool Enable_Langtext_C2002()
		{
			return recAuftrag.m_Status == 1;
		}
	
		/// <summary>
		/// After AuftragErledigt changes the order, SeekTo rereads the same record so the status
		/// and the Enable checks see the new value.
		/// </summary>
		public void OnClick_Langtext_C2002()
		{
			WaitCount++;
			oWartungAuftrag.AuftragErledigt(recAuftrag.m_Ident);
			WaitCount--;

			recAuftrag.SeekTo(recAuftrag.Recno);
			FORM.SubForm.UpdateControls();
		}
	
		public object Source_Langtext_C2015()
		{
			return recAuftrag.m_MfrDone;
		}
	
		public void OnValidate_Langtext_C2015()
		{
			
		}
	
		public object Source_Langtext_C2016()
		{
			return recAuftrag.m_MfrClosed;
		}
	
		public void OnValidate_Langtext_C2016()
		{
			
		}

		public void OnSelect_Kunde()
		{
			FORM.SetSubForm("Kunde", 382, 104);
			UpdateSubform();
		}
	
		public object Source_Kunde_C2001()
		{
			return recAKunde.m_DESTDEBNR;
		}
	
		public void OnValidate_Kunde_C2001()
		{
			
		}
	
		public object Source_Kunde_C2002()
		{
			return "";
		}
		
		/// <summary>
		/// The customer search button is only enabled for service orders, where the object has no
		/// number.
		/// </summary>
		public bool Enable_Kunde_C2002()
		{
			return IsService();
		}
	
		public void OnClick_Kunde_C2002()
		{
			OnSearchKundeDirect(false);
		}
	
		public void OnProperties_Kunde_C2002()
		{
			OnSearchKundeDirect(true);
		}
	
		public object Source_Kunde_C2003()
		{
			return recAKunde.m_Name1;
		}
	
		public void OnValidate_Kunde_C2003()
		{
			
		}
	
		public object Source_Kunde_C2004()
		{
			return recAKunde.m_Name2;
		}
	
		public void OnValidate_Kunde_C2004()
		{
			
		}
	}
}
