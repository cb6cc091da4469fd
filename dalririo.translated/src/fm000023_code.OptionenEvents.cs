/*
 * Event handlers for an options dialog whose pages are subforms. Each OnSelect_ handler installs a
 * page and its page object. Source_ handlers supply control values, Enable_ handlers decide
 * whether a control is usable, and OnClick_ handlers toggle or set the flags. All of these read
 * and write the shared option state in Param.m_ExtData, except the third page, which works on
 * Pg1005.m_rTmp. After a change that affects other controls, a click handler refreshes through
 * UpdateSubform, SetDlgPages or FORM.SubForm.UpdateControls.
 */
using System.Dynamic;

// VBS-Import Units

using craftsBase;
using craftsBase.Modules;


using saRecordLib;
using craftsMgt.saScriptLib;
using craftsReport;
using dalririo.translated.fm000023_code_classes;

namespace dalririo.translated
{
	#region -- Klassen-Deklarationen (forward declarations) --
	#endregion
	#region -- Klassen-Definitionen --


	public partial class fm000023_code : CVbsFormModule, Ifm000023_code
	{
		#region -- Eigenschaften und Funktionen --
	#endregion
	#region ---< Anzeigeparameter-Seite >---
	public void OnValidate_Page1002_C2008()
	{
	}

	public object Source_Page1002_C2009()
	{
			return "";
	}

	/// <summary>
	/// The accept button routes to OnCmdAccept, while the button below ends the modal form directly
	/// without passing through that method.
	/// </summary>
	public void OnClick_Page1002_C2009()
	{
			OnCmdAccept();
	}

	public object Source_Page1002_C2010()
	{
			return "";
	}

	public void OnClick_Page1002_C2010()
	{
			FORM.EndModal();
	}
	#endregion

	#region ---< Optionen 1. Anzeigeteil >---
	public void OnSelect_Page1003()
	{
		// UserData has to be assigned after SetSubForm, because it goes onto FORM.SubForm, which
		// is the subform just installed.
		FORM.SetSubForm("Page1003", 0, 0);
			FORM.SubForm.UserData = new Page1003(this);
			UpdateSubform();
	}

	public object Source_Page1003_C2001()
	{
			return Param.m_ExtData.m_bPositionen;
	}

	public void OnClick_Page1003_C2001()
	{
			// Toggling line items resets all dependent quantity flags, so turning it back on
			// always starts with quantities taken over, the zero filter off and remainder
			// calculation on unless condensing.
			Param.m_ExtData.m_bPositionen = !Param.m_ExtData.m_bPositionen;
		if (Param.m_ExtData.m_bPositionen){
			Param.m_ExtData.m_bMengen = true;
			Param.m_ExtData.m_bNotNull = false;
			// With condensing on, remainder calculation starts off; with condensing off, it starts
			// on.
			Param.m_ExtData.m_bRestBerechnen = !Param.m_ExtData.m_bVerdichten;
		}
		else{
			Param.m_ExtData.m_bMengen = false;
			Param.m_ExtData.m_bNotNull = false;
			Param.m_ExtData.m_bRestBerechnen = false;
		}
		UpdateSubform();
	}

	public object Source_Page1003_C2002()
	{
			return Param.m_ExtData.m_bMarkedOnly;
	}

	public bool Enable_Page1003_C2002()
	{
			// This enable rule, returning m_bPositionen, gates C2002, C2005, C2012, C2013, C2014
			// and C2015, so none of them can be changed while line items are off.
			return Param.m_ExtData.m_bPositionen;
	}

	public void OnClick_Page1003_C2002()
	{
			Param.m_ExtData.m_bMarkedOnly = !Param.m_ExtData.m_bMarkedOnly;
	}

	public object Source_Page1003_C2013()
	{
			return Param.m_ExtData.m_bEkPreis;
	}

	public bool Enable_Page1003_C2013()
	{
			return Param.m_ExtData.m_bPositionen;
	}

	public void OnClick_Page1003_C2013()
	{
			Param.m_ExtData.m_bEkPreis = !Param.m_ExtData.m_bEkPreis;
	}

	public object Source_Page1003_C2014()
	{
			return Param.m_ExtData.m_bNotLohn;
	}

	public bool Enable_Page1003_C2014()
	{
			return Param.m_ExtData.m_bPositionen;
	}

	public void OnClick_Page1003_C2014()
	{
			Param.m_ExtData.m_bNotLohn = !Param.m_ExtData.m_bNotLohn;
	}

	public object Source_Page1003_C2012()
	{
			return Param.m_ExtData.m_bVerdichten;
	}

	public bool Enable_Page1003_C2012()
	{
			return Param.m_ExtData.m_bPositionen;
	}

	public void OnClick_Page1003_C2012()
	{
			Param.m_ExtData.m_bVerdichten = !Param.m_ExtData.m_bVerdichten;
		// Turning condensing on clears measurements, resets the quantity source to 0 and switches
		// the remainder off, since Enable_ C2008, C2010, C2011 and C2007 block those options while
		// condensing. Turning it off restores none of them.
		if (Param.m_ExtData.m_bVerdichten)
		{
			Param.m_ExtData.m_bAufmasse = false;
			Param.m_ExtData.m_nMengeWoher = 0;
			Param.m_ExtData.m_bRestBerechnen = false;
		}
		SetDlgPages();
	}

	public object Source_Page1003_C2015()
	{
			return Param.m_ExtData.m_bNotZube;
	}

	public bool Enable_Page1003_C2015()
	{
			return Param.m_ExtData.m_bPositionen;
	}

	public void OnClick_Page1003_C2015()
	{
			Param.m_ExtData.m_bNotZube = !Param.m_ExtData.m_bNotZube;
	}

	public object Source_Page1003_C2016()
	{
			return Param.m_ExtData.m_bVorStandard;
	}

	public void OnClick_Page1003_C2016()
	{
			Param.m_ExtData.m_bVorStandard = !Param.m_ExtData.m_bVorStandard;
		// Enabling the standard pretext clears the custom pretext flag, whereas turning the custom
		// pretext on through C2003 leaves m_bVorStandard as it is.
		if (Param.m_ExtData.m_bVorStandard)
		{
			Param.m_ExtData.m_bVortext = false;
		}
		FORM.SubForm.UpdateControls();
	}

	public object Source_Page1003_C2017()
	{
			return Param.m_ExtData.m_bNachStandard;
	}

	public void OnClick_Page1003_C2017()
	{
			Param.m_ExtData.m_bNachStandard = !Param.m_ExtData.m_bNachStandard;
		// Same one-way rule for the closing text: enabling the standard closing text clears
		// m_bNachtext.
		if (Param.m_ExtData.m_bNachStandard)
		{
			Param.m_ExtData.m_bNachtext = false;
		}
		FORM.SubForm.UpdateControls();
	}

	public object Source_Page1003_C2003()
	{
			return Param.m_ExtData.m_bVortext;
	}

	public void OnClick_Page1003_C2003()
	{
			Param.m_ExtData.m_bVortext = !Param.m_ExtData.m_bVortext;
	}

	public object Source_Page1003_C2004()
	{
			return Param.m_ExtData.m_bNachtext;
	}

	public void OnClick_Page1003_C2004()
	{
			Param.m_ExtData.m_bNachtext = !Param.m_ExtData.m_bNachtext;
	}

	public object Source_Page1003_C2008()
	{
			return Param.m_ExtData.m_bAufmasse;
	}

	public bool Enable_Page1003_C2008()
	{
			return !Param.m_ExtData.m_bVerdichten;
	}

	public void OnClick_Page1003_C2008()
	{
			Param.m_ExtData.m_bAufmasse = !Param.m_ExtData.m_bAufmasse;
		// Source 1 is the choice offered only with measurements (see Enable_Page1003_C2010), so
		// switching measurements off while it is selected falls back to source 0.
		if (!Param.m_ExtData.m_bAufmasse && Param.m_ExtData.m_nMengeWoher == 1)
		{
			Param.m_ExtData.m_nMengeWoher = 0;
		}
		SetDlgPages();
	}

	public object Source_Page1003_C2005()
	{
			return Param.m_ExtData.m_bMengen;
	}

	public bool Enable_Page1003_C2005()
	{
			return Param.m_ExtData.m_bPositionen;
	}

	public void OnClick_Page1003_C2005()
	{
			Param.m_ExtData.m_bMengen = !Param.m_ExtData.m_bMengen;
		// Whether the flag turns on or off, the zero filter is reset; the remainder follows the
		// same rule as when line items are turned on.
		if (Param.m_ExtData.m_bMengen)
		{
			Param.m_ExtData.m_bNotNull = false;
			Param.m_ExtData.m_bRestBerechnen = !Param.m_ExtData.m_bVerdichten;
		}
		else
		{
			Param.m_ExtData.m_bNotNull = false;
			Param.m_ExtData.m_bRestBerechnen = false;
		}
		UpdateSubform();
	}

	public object Source_Page1003_C2009()
	{
			// C2009, C2010 and C2011 all return m_nMengeWoher; their click handlers set it to 0, 1
			// and 2 respectively.
			return Param.m_ExtData.m_nMengeWoher;
	}

	public bool Enable_Page1003_C2009()
	{
			return Param.m_ExtData.m_bMengen;
	}

	public void OnClick_Page1003_C2009()
	{
			Param.m_ExtData.m_nMengeWoher = 0;
			UpdateSubform();
	}

	public object Source_Page1003_C2010()
	{
			return Param.m_ExtData.m_nMengeWoher;
	}

	public bool Enable_Page1003_C2010()
	{
			// Example: quantities on, measurements off, so this returns false and source 1 cannot
			// be chosen.
			return Param.m_ExtData.m_bMengen && Param.m_ExtData.m_bAufmasse && !Param.m_ExtData.m_bVerdichten;
	}

	public void OnClick_Page1003_C2010()
	{
			Param.m_ExtData.m_nMengeWoher = 1;
			UpdateSubform();
	}

	public object Source_Page1003_C2011()
	{
			return Param.m_ExtData.m_nMengeWoher;
	}

	public bool Enable_Page1003_C2011()
	{
			return Param.m_ExtData.m_bMengen && !Param.m_ExtData.m_bVerdichten;
	}

	public void OnClick_Page1003_C2011()
	{
			Param.m_ExtData.m_nMengeWoher = 2;
			UpdateSubform();
	}

	public object Source_Page1003_C2006()
	{
			return Param.m_ExtData.m_bNotNull;
	}

	public bool Enable_Page1003_C2006()
	{
			return Param.m_ExtData.m_bMengen;
	}

	public void OnClick_Page1003_C2006()
	{
			Param.m_ExtData.m_bNotNull = !Param.m_ExtData.m_bNotNull;
	}

	public object Source_Page1003_C2007()
	{
			return Param.m_ExtData.m_bRestBerechnen;
	}

	public bool Enable_Page1003_C2007()
	{
			// Enabled only when quantities are on, m_DefArt lies outside 70 to 79 and condensing
			// is off. Example: m_DefArt 75 gives false; m_DefArt 80 without condensing gives true.
			if (Param.m_ExtData.m_bMengen)
			{
				if (Param.m_DefArt < 70 ||  Param.m_DefArt > 79)
				{
					return !Param.m_ExtData.m_bVerdichten;
				}
			}
			return false;
	}

	public void OnClick_Page1003_C2007()
	{
			Param.m_ExtData.m_bRestBerechnen = !Param.m_ExtData.m_bRestBerechnen;
	}
	#endregion

	#region ---< Optionen 2. Anzeigeteil >---
	public void OnSelect_Page1004()
	{
		FORM.SetSubForm("Page1004", 0, 0);
			FORM.SubForm.UserData = new Page1004(this);
			UpdateSubform();
	}

	public object Source_Page1004_C2001()
	{
			// Both grids on this page take m_cSourceKey as their source.
			return Param.m_ExtData.m_cSourceKey;
	}

	public void OnKillFocus_Page1004_C2001()
	{
		IsaGridRecord g = GetSubFormGrid(2001);
		// When focus leaves the grid, its marked rows are stored in m_oAMList, or null when the
		// grid has no marked list.
		Param.m_ExtData.m_oAMList = g.MarkedList != null ? (IsaLongList)g.MarkedList : null;
	}

	public bool OnInsert_Page1004_C2001()
	{
			return false;
	}

	public bool OnDelete_Page1004_C2001()
	{
			return false;
	}

	public void OnProperties_Page1004_C2001()
	{
		// The properties action on this grid is handled as a mark-all through HandleMarkAll.
		HandleMarkAll(GetSubFormGrid(2001));
	}

	public object Source_Page1004_C2002()
	{
			return Param.m_ExtData.m_cSourceKey;
	}

	public void OnKillFocus_Page1004_C2002()
	{
		IsaGridRecord g = GetSubFormGrid(2002);
		// Same as the first grid, but the marked rows go to m_oBAList.
		Param.m_ExtData.m_oBAList = g.MarkedList != null ? (IsaLongList)g.MarkedList : null;
	}

	public bool OnInsert_Page1004_C2002()
	{
			return false;
	}

	public bool OnDelete_Page1004_C2002()
	{
			return false;
	}

	public void OnProperties_Page1004_C2002()
	{
		HandleMarkAll(GetSubFormGrid(2002));
	}
	#endregion

	#region ---< Optionen 3. Anzeigeteil >---
	public void OnSelect_Page1005()
	{
		FORM.SetSubForm("Page1005", 0, 0);
			FORM.SubForm.UserData = new Page1005(this);
			UpdateSubform();
	}

	public object Source_Page1005_C2001()
	{
			// This page binds to the record Pg1005.m_rTmp instead of Param.m_ExtData, so its
			// toggles change that record.
			return Pg1005.m_rTmp.m_DRKFFTITEL;
	}

	public void OnClick_Page1005_C2001()
	{
			Pg1005.m_rTmp.m_DRKFFTITEL = !Pg1005.m_rTmp.m_DRKFFTITEL;
	}

	public object Source_Page1005_C2002()
	{
			return Pg1005.m_rTmp.m_DRKTITSUMM;
	}

	public void OnClick_Page1005_C2002()
	{
			Pg1005.m_rTmp.m_DRKTITSUMM = !Pg1005.m_rTmp.m_DRKTITSUMM;
	}

	public object Source_Page1005_C2003()
	{
			// C2003 has a source but no click handler here, so this file never changes m_TITELZUS.
			return Pg1005.m_rTmp.m_TITELZUS;
	}
	#endregion
	}
	#endregion
}
