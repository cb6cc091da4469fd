/*
 * Event handlers for the controls of the GAEBVorlauf subform. They show and edit the settings held
 * in oBTree.mVorlauf and oBTree.mVorlaufEx and the numbering patterns kept in oBTree.oOzCalc.
 * Controls use up to three handlers: Source_ returns the value to display, Enable_ decides whether
 * the control can be edited, and OnValidate_ or OnClick_ writes the input into the record, stores
 * it with UpdateVorlauf or UpdateVorlaufEx and calls UpdateItem on the controls that depend on it.
 * Grid 2031 edits one pattern row at a time and adds or removes numbering levels, after which the
 * pattern calculator is rebuilt and all controls are redrawn. The share count m_AnzEPAnt decides
 * which share labels and share selectors are enabled, so any change to it must refresh those
 * controls.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using static craftsBase.Modules.CVbsBase;

#region PROJECT_SPECIFIC_USINGS
#endregion PROJECT_SPECIFIC_USINGS

namespace dalririo.translated
{
  public partial class fm004000_code : CVbsFormModule, Ifm004000_code
  {
    #region Event-Procedures for the controls  


    //Mengenteiler
    public void OnValidate_GAEBVorlauf_C2031()
    {
      string iSel = "";
      string iStr = "";
      int iVal = 0;
      bool iFlag = false;

      // When VorlaufEditable2 returns false, the grid edit is dropped and the stored pattern stays
      // as it was.
      if (!VorlaufEditable2())
      {
        return;
      }

      // The grid's current row is wrapped in COptionValue so that its m_Key2 picks which pattern
      // in oBTree.oOzCalc is read here and written back below; InputText is the raw text typed
      // into column InputCol.
      IsaGridRecord grid = GetSubFormGrid(2031);
      IOptionValue sg = new COptionValue((IsaRecord)grid);
      iSel = grid.InputText;
      iStr = oBTree.oOzCalc.GetPattern(sg.m_Key2);
      iFlag = false;
      // Each column rewrites one slice of the pattern string, counted from 1 by SubStr: character
      // 1 for 2005, characters 2 and 3 for 2006, character 3 for 2007 and 2009, and everything
      // after character 3 for 2008. Because 2006, 2007 and 2009 all write character 3, the last of
      // them edited decides it.
      switch (grid.InputCol)
      {
        case 2005: //Ordnungszahl
          iVal = SYSTEM.CastLong(iSel);
          // Only the digits 1 to 6 are taken, and 0 only for the row keyed U1. Any other input
          // leaves iFlag false, so nothing is stored or refreshed. Example: with input 5, the
          // pattern 3NRX9 becomes 5NRX9.
          if (((iVal > 0) && (iVal <= 6)) || ((sg.m_Key2 == "U1") && (iVal >= 0) && (iVal <= 6)))
          {
            iSel = CStr(iVal) + SubStr(iStr, 2, Len(iStr) - 1);
            oBTree.oOzCalc.SetPattern(sg.m_Key2, iSel);
            iFlag = true;
          }
          break;

        case 2006: //Alternativpos
          iVal = SYSTEM.CastLong(iSel);
          // A nonzero number writes NR into characters 2 and 3, and zero writes AL; for example,
          // 5XXA with input 1 becomes 5NRA.
          iSel = SubStr(iStr, 1, 1) + (IIF((iVal != 0), "NR", "AL")) + SubStr(iStr, 4, Len(iStr) - 3);
          oBTree.oOzCalc.SetPattern(sg.m_Key2, iSel);
          iFlag = true;
          break;

        case 2007: //Ersatzpos
          iVal = SYSTEM.CastLong(iSel);

          // Nonzero sets character 3 to R and zero sets it to X; characters 1, 2 and 4 onward are
          // kept.
          iSel = SubStr(iStr, 1, 2) + (IIF((iVal != 0), "R", "X")) + SubStr(iStr, 4, Len(iStr) - 3);
          oBTree.oOzCalc.SetPattern(sg.m_Key2, iSel);
          iFlag = true;
          break;

        case 2008: //Losnummer
          // The lot text is trimmed and must be 1 to 6 characters long. It replaces everything
          // after character 3, so a longer old tail is dropped: 5NRABCD with lot 12 becomes 5NR12.
          iSel = RTrim(LTrim(iSel));
          iVal = Len(iSel);
          if ((iVal >= 1) && (iVal <= 6))
          {
            iSel = SubStr(iStr, 1, 3) + iSel;
            oBTree.oOzCalc.SetPattern(sg.m_Key2, iSel);
            iFlag = true;
          }
          break;

        case 2009: //Bedarfsposition
          iVal = SYSTEM.CastLong(iSel);
          // Writes the same slot as column 2007, with L in place of R, so setting one of them
          // overwrites the other's mark.
          iSel = SubStr(iStr, 1, 2) + (IIF((iVal != 0), "L", "X")) + SubStr(iStr, 4, Len(iStr) - 3);
          oBTree.oOzCalc.SetPattern(sg.m_Key2, iSel);
          iFlag = true;
          break;
      }

      // Both Vorlauf records are stored before the row is refreshed from them. Only then are the
      // dependent controls redrawn, including the formula display 2033.
      if (iFlag)
      {
        oBTree.UpdateVorlauf();
        oBTree.UpdateVorlaufEx();
        ((IsaRecord)sg).Refresh();
        FORM.SubForm.UpdateItem(2023);
        FORM.SubForm.UpdateItem(2024);
        FORM.SubForm.UpdateItem(2025);
        FORM.SubForm.UpdateItem(2032);
        FORM.SubForm.UpdateItem(2033);
      }
    }
    /// <summary>
    /// Adds one numbering level: the title level first, then subtitles up to five. Once five
    /// subtitles exist, it returns without changing anything. After a change, InitOzCalc rebuilds
    /// the pattern calculator before both records are stored and CalcPosEbene is called, and then
    /// every control is redrawn. The result is false on every path.
    /// </summary>
    public bool OnInsert_GAEBVorlauf_C2031()
    {
      bool result = false;
      result = false;
      if (VorlaufEditable2())
      {
        if (!oBTree.mVorlauf.m_TITEL)
        {
          // The title flag is switched on before any subtitle is counted.
          oBTree.mVorlauf.m_TITEL = true;
        }
        else
        {
          // m_Untertitel moves only between 0 and 5 here; for example, at 5 a further insert is
          // refused.
          if (oBTree.mVorlaufEx.m_Untertitel < 5)
          {
            oBTree.mVorlaufEx.m_Untertitel = oBTree.mVorlaufEx.m_Untertitel + 1;
          }
          else
          {
            return result;
          }
        }
        oBTree.InitOzCalc();
        oBTree.UpdateVorlauf();
        oBTree.UpdateVorlaufEx();
        oBTree.CalcPosEbene();
        FORM.SubForm.UpdateControls();
      }
      return result;
    }
    /// <summary>
    /// Removes levels in the reverse order of OnInsert: a subtitle while any remain, then the title
    /// flag, then m_Lose. When none of them is set, it returns without recalculating. Like
    /// OnInsert, it returns false in every case.
    /// </summary>
    public bool OnDelete_GAEBVorlauf_C2031()
    {
      bool result = false;
      result = false;
      if (VorlaufEditable2())
      {
        if (oBTree.mVorlaufEx.m_Untertitel > 0)
        {
          oBTree.mVorlaufEx.m_Untertitel = oBTree.mVorlaufEx.m_Untertitel - 1;
        }
        else
        {
          if (oBTree.mVorlauf.m_TITEL)
          {
            oBTree.mVorlauf.m_TITEL = false;
          }
          else
          {
            // m_Lose is cleared here, but OnInsert never sets it.
            if (oBTree.mVorlaufEx.m_Lose)
            {
              oBTree.mVorlaufEx.m_Lose = false;
            }
            else
            {
              return result;
            }
          }
        }
        // Same sequence as in OnInsert, in the same order: the calculator is rebuilt first, then
        // both records are stored, then CalcPosEbene runs and all controls are redrawn.
        oBTree.InitOzCalc();
        oBTree.UpdateVorlauf();
        oBTree.UpdateVorlaufEx();
        oBTree.CalcPosEbene();
        FORM.SubForm.UpdateControls();
      }
      return result;
    }
    /// <summary>
    /// Decides whether a row of grid 2031 is shown. A row whose x_Key1 starts with 0 appears only
    /// while its number is no greater than GetTitel's value; for example, key 02 is shown when
    /// GetTitel returns 2 or more and hidden at 1. Every other row is always shown.
    /// </summary>
    public bool RecFilter_GAEBVorlauf_C2031()
    {
      bool result = false;
      IOptionValue sg = new COptionValue((IsaRecord)GetSubFormGrid(2031));

      if (Left(sg.x_Key1, 1) == "0")
      {
        result = (SYSTEM.CastLong(sg.x_Key1) <= oBTree.oOzCalc.GetTitel());
      }
      else
      {
        result = true;
      }

      return result;
    }


    //PosOZ-Formel
    public object Source_GAEBVorlauf_C2033()
    {
      // The formula text comes from m_OzFormel, which is redrawn after each pattern edit in grid
      // 2031.
      return oBTree.mVorlaufEx.m_OzFormel;
    }
    public bool Enable_GAEBVorlauf_C2033()
    {
      // Always false, so the formula can be read here but never typed into.
      return false;
    }


    //Anzahl Ep-Anteile
    public object Source_GAEBVorlauf_C2001()
    {
      // The count is formatted by SYSTEM.FormatLong with width 1 and left-trimmed for display.
      return LTrim(SYSTEM.FormatLong(oBTree.mVorlaufEx.m_AnzEPAnt, 1));
    }
    public bool Enable_GAEBVorlauf_C2001()
    {
      return oBTree.IsEditable();
    }
    public void OnValidate_GAEBVorlauf_C2001()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2001;
      iData = FORM.SubForm.GetControlData(iFld);

      // Accepts 0 and 2 to 6. A value of 1, a negative or anything above 6 is dropped without a
      // message, and the old count stays.
      if (SYSTEM.CastLong(iData) >= 0 && SYSTEM.CastLong(iData) <= 6 && SYSTEM.CastLong(iData) != 1)
      {
        oBTree.mVorlaufEx.m_AnzEPAnt = SYSTEM.CastLong(iData);
        oBTree.UpdateVorlaufEx();
        // Labels 2003 to 2008 and selectors 2010 to 2021 are refreshed because their Enable
        // handlers compare against this count; for example, lowering it from 4 to 2 disables
        // labels 3 and 4 and the matching selectors.
        FORM.SubForm.UpdateItem(2003);
        FORM.SubForm.UpdateItem(2004);
        FORM.SubForm.UpdateItem(2005);
        FORM.SubForm.UpdateItem(2006);
        FORM.SubForm.UpdateItem(2007);
        FORM.SubForm.UpdateItem(2008);
        FORM.SubForm.UpdateItem(2010);
        FORM.SubForm.UpdateItem(2011);
        FORM.SubForm.UpdateItem(2012);
        FORM.SubForm.UpdateItem(2013);
        FORM.SubForm.UpdateItem(2014);
        FORM.SubForm.UpdateItem(2015);
        FORM.SubForm.UpdateItem(2016);
        FORM.SubForm.UpdateItem(2017);
        FORM.SubForm.UpdateItem(2018);
        FORM.SubForm.UpdateItem(2019);
        FORM.SubForm.UpdateItem(2020);
        FORM.SubForm.UpdateItem(2021);
      }
    }
    //Bezugszeiteinheit
    public object Source_GAEBVorlauf_C2002()
    {
      return oBTree.mVorlaufEx.m_BezZeit;
    }

    public bool Enable_GAEBVorlauf_C2002()
    {
      return oBTree.IsEditable();
    }
    public void OnValidate_GAEBVorlauf_C2002()
    {
      string msg = "";
      int iFld = 0;
      string iData = "";

      iFld = 2002;
      // Input is trimmed on both sides first, so leading or trailing blanks neither trigger the
      // question nor get stored.
      iData = LTrim(RTrim(FORM.SubForm.GetControlData(iFld)));
      // Empty text, Minuten and Stunden pass silently. Any other text is stored only if the user
      // answers Yes in the Confirm dialog; otherwise the old value stays.
      if (iData != "" && iData != "Minuten" && iData != "Stunden")
      {
        msg = "Die Zeitbezeichnung sollte 'Minuten' oder 'Stunden' sein. Wollen Sie trotzdem fortsetzen ?";
        if ("Yes" != Confirm("YesNo", msg))
        {
          return;
        }
      }
      oBTree.mVorlaufEx.m_BezZeit = iData;
      oBTree.UpdateVorlaufEx();
    }


    //Beschriftung 1 Ep-Anteil
    public object Source_GAEBVorlauf_C2003()
    {
      return oBTree.mVorlaufEx.m_BezEPAnt1;
    }
    public bool Enable_GAEBVorlauf_C2003()
    {
      // A label is editable only while the share count reaches its number, here 1; labels 2 to 6
      // follow the same rule with their own numbers.
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 1);
    }
    public void OnValidate_GAEBVorlauf_C2003()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2003;
      iData = FORM.SubForm.GetControlData(iFld);

      // The text is stored as typed, including empty input and surrounding blanks.
      oBTree.mVorlaufEx.m_BezEPAnt1 = iData;
      oBTree.UpdateVorlaufEx();
    }

    //Beschriftung 2 Ep-Anteil
    public object Source_GAEBVorlauf_C2004()
    {
      return oBTree.mVorlaufEx.m_BezEPAnt2;
    }
    public bool Enable_GAEBVorlauf_C2004()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 2);
    }
    public void OnValidate_GAEBVorlauf_C2004()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2004;
      iData = FORM.SubForm.GetControlData(iFld);

      oBTree.mVorlaufEx.m_BezEPAnt2 = iData;
      oBTree.UpdateVorlaufEx();
    }

    //Beschriftung 3 Ep-Anteil
    public object Source_GAEBVorlauf_C2005()
    {
      return oBTree.mVorlaufEx.m_BezEPAnt3;
    }
    public bool Enable_GAEBVorlauf_C2005()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 3);
    }
    public void OnValidate_GAEBVorlauf_C2005()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2005;
      iData = FORM.SubForm.GetControlData(iFld);

      oBTree.mVorlaufEx.m_BezEPAnt3 = iData;
      oBTree.UpdateVorlaufEx();
    }

    //Beschriftung 4 Ep-Anteil
    public object Source_GAEBVorlauf_C2006()
    {
      return oBTree.mVorlaufEx.m_BezEPAnt4;
    }
    public bool Enable_GAEBVorlauf_C2006()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 4);
    }
    public void OnValidate_GAEBVorlauf_C2006()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2006;
      iData = FORM.SubForm.GetControlData(iFld);

      oBTree.mVorlaufEx.m_BezEPAnt4 = iData;
      oBTree.UpdateVorlaufEx();
    }

    //Beschriftung 5 Ep-Anteil
    public object Source_GAEBVorlauf_C2007()
    {
      return oBTree.mVorlaufEx.m_BezEPAnt5;
    }
    public bool Enable_GAEBVorlauf_C2007()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 5);
    }
    public void OnValidate_GAEBVorlauf_C2007()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2007;
      iData = FORM.SubForm.GetControlData(iFld);

      oBTree.mVorlaufEx.m_BezEPAnt5 = iData;
      oBTree.UpdateVorlaufEx();
    }

    //Beschriftung 6 Ep-Anteil
    public object Source_GAEBVorlauf_C2008()
    {
      return oBTree.mVorlaufEx.m_BezEPAnt6;
    }
    public bool Enable_GAEBVorlauf_C2008()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 6);
    }
    public void OnValidate_GAEBVorlauf_C2008()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2008;
      iData = FORM.SubForm.GetControlData(iFld);

      oBTree.mVorlaufEx.m_BezEPAnt6 = iData;
      oBTree.UpdateVorlaufEx();
    }


    //zeitabhängig Ep-Anteil 1
    public object Source_GAEBVorlauf_C2010()
    {
      // m_EpAnteile keeps the selected time-dependent share number in character 1 and the
      // time-independent one in character 2. Every selector from 2010 to 2015 returns this same
      // character-1 digit.
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 1, 1));
    }
    public bool Enable_GAEBVorlauf_C2010()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 1);
    }
    public void OnClick_GAEBVorlauf_C2010()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      // Only character 1 is replaced, and characters 2 to 12 of the KeyStr result are carried
      // over. The other five selectors are refreshed because they show the same digit.
      oBTree.mVorlaufEx.m_EpAnteile = "1" + SubStr(vZahl, 2, 11);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2010);
      FORM.SubForm.UpdateItem(2011);
      FORM.SubForm.UpdateItem(2012);
      FORM.SubForm.UpdateItem(2013);
      FORM.SubForm.UpdateItem(2014);
      FORM.SubForm.UpdateItem(2015);
    }

    //zeitabhängig Ep-Anteil 2
    public object Source_GAEBVorlauf_C2011()
    {
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 1, 1));
    }
    public bool Enable_GAEBVorlauf_C2011()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 2);
    }
    public void OnClick_GAEBVorlauf_C2011()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      oBTree.mVorlaufEx.m_EpAnteile = "2" + SubStr(vZahl, 2, 11);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2010);
      FORM.SubForm.UpdateItem(2011);
      FORM.SubForm.UpdateItem(2012);
      FORM.SubForm.UpdateItem(2013);
      FORM.SubForm.UpdateItem(2014);
      FORM.SubForm.UpdateItem(2015);
    }

    //zeitabhängig Ep-Anteil 3
    public object Source_GAEBVorlauf_C2012()
    {
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 1, 1));
    }
    public bool Enable_GAEBVorlauf_C2012()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 3);
    }
    public void OnClick_GAEBVorlauf_C2012()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      // Same as 2010 with share number 3; for example, m_EpAnteile 12 becomes 32.
      oBTree.mVorlaufEx.m_EpAnteile = "3" + SubStr(vZahl, 2, 11);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2010);
      FORM.SubForm.UpdateItem(2011);
      FORM.SubForm.UpdateItem(2012);
      FORM.SubForm.UpdateItem(2013);
      FORM.SubForm.UpdateItem(2014);
      FORM.SubForm.UpdateItem(2015);
    }

    //zeitabhängig Ep-Anteil 4
    public object Source_GAEBVorlauf_C2013()
    {
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 1, 1));
    }
    public bool Enable_GAEBVorlauf_C2013()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 4);
    }
    public void OnClick_GAEBVorlauf_C2013()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      oBTree.mVorlaufEx.m_EpAnteile = "4" + SubStr(vZahl, 2, 11);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2010);
      FORM.SubForm.UpdateItem(2011);
      FORM.SubForm.UpdateItem(2012);
      FORM.SubForm.UpdateItem(2013);
      FORM.SubForm.UpdateItem(2014);
      FORM.SubForm.UpdateItem(2015);
    }

    //zeitabhängig Ep-Anteil 5
    public object Source_GAEBVorlauf_C2014()
    {
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 1, 1));
    }
    public bool Enable_GAEBVorlauf_C2014()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 5);
    }
    public void OnClick_GAEBVorlauf_C2014()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      oBTree.mVorlaufEx.m_EpAnteile = "5" + SubStr(vZahl, 2, 11);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2010);
      FORM.SubForm.UpdateItem(2011);
      FORM.SubForm.UpdateItem(2012);
      FORM.SubForm.UpdateItem(2013);
      FORM.SubForm.UpdateItem(2014);
      FORM.SubForm.UpdateItem(2015);
    }

    //zeitabhängig Ep-Anteil 6
    public object Source_GAEBVorlauf_C2015()
    {
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 1, 1));
    }
    public bool Enable_GAEBVorlauf_C2015()
    {
      // The last time-dependent selector is enabled only when all six shares are in use.
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 6);
    }
    public void OnClick_GAEBVorlauf_C2015()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      oBTree.mVorlaufEx.m_EpAnteile = "6" + SubStr(vZahl, 2, 11);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2010);
      FORM.SubForm.UpdateItem(2011);
      FORM.SubForm.UpdateItem(2012);
      FORM.SubForm.UpdateItem(2013);
      FORM.SubForm.UpdateItem(2014);
      FORM.SubForm.UpdateItem(2015);
    }


    //zeitunabhängig Ep-Anteil 1
    public object Source_GAEBVorlauf_C2016()
    {
      // Time-independent selectors read character 2 of m_EpAnteile instead of character 1.
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 2, 1));
    }
    public bool Enable_GAEBVorlauf_C2016()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 1);
    }
    public void OnClick_GAEBVorlauf_C2016()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      // Keeps character 1 and characters 3 to 12 and writes the share number into character 2; for
      // example, 32 becomes 31 here.
      oBTree.mVorlaufEx.m_EpAnteile = SubStr(vZahl, 1, 1) + "1" + SubStr(vZahl, 3, 10);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2016);
      FORM.SubForm.UpdateItem(2017);
      FORM.SubForm.UpdateItem(2018);
      FORM.SubForm.UpdateItem(2019);
      FORM.SubForm.UpdateItem(2020);
      FORM.SubForm.UpdateItem(2021);
    }

    //zeitunabhängig Ep-Anteil 2
    public object Source_GAEBVorlauf_C2017()
    {
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 2, 1));
    }
    public bool Enable_GAEBVorlauf_C2017()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 2);
    }
    public void OnClick_GAEBVorlauf_C2017()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      oBTree.mVorlaufEx.m_EpAnteile = SubStr(vZahl, 1, 1) + "2" + SubStr(vZahl, 3, 10);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2016);
      FORM.SubForm.UpdateItem(2017);
      FORM.SubForm.UpdateItem(2018);
      FORM.SubForm.UpdateItem(2019);
      FORM.SubForm.UpdateItem(2020);
      FORM.SubForm.UpdateItem(2021);
    }

    //zeitunabhängig Ep-Anteil 3
    public object Source_GAEBVorlauf_C2018()
    {
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 2, 1));
    }

    public bool Enable_GAEBVorlauf_C2018()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 3);
    }
    public void OnClick_GAEBVorlauf_C2018()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      oBTree.mVorlaufEx.m_EpAnteile = SubStr(vZahl, 1, 1) + "3" + SubStr(vZahl, 3, 10);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2016);
      FORM.SubForm.UpdateItem(2017);
      FORM.SubForm.UpdateItem(2018);
      FORM.SubForm.UpdateItem(2019);
      FORM.SubForm.UpdateItem(2020);
      FORM.SubForm.UpdateItem(2021);
    }

    //zeitunabhängig Ep-Anteil 4
    public object Source_GAEBVorlauf_C2019()
    {
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 2, 1));
    }
    public bool Enable_GAEBVorlauf_C2019()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 4);
    }
    public void OnClick_GAEBVorlauf_C2019()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      // With share number 4, for example, 32 becomes 34; the time-dependent digit in character 1
      // is never touched by these selectors.
      oBTree.mVorlaufEx.m_EpAnteile = SubStr(vZahl, 1, 1) + "4" + SubStr(vZahl, 3, 10);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2016);
      FORM.SubForm.UpdateItem(2017);
      FORM.SubForm.UpdateItem(2018);
      FORM.SubForm.UpdateItem(2019);
      FORM.SubForm.UpdateItem(2020);
      FORM.SubForm.UpdateItem(2021);
    }

    //zeitunabhängig Ep-Anteil 5
    public object Source_GAEBVorlauf_C2020()
    {
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 2, 1));
    }
    public bool Enable_GAEBVorlauf_C2020()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 5);
    }
    public void OnClick_GAEBVorlauf_C2020()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      oBTree.mVorlaufEx.m_EpAnteile = SubStr(vZahl, 1, 1) + "5" + SubStr(vZahl, 3, 10);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2016);
      FORM.SubForm.UpdateItem(2017);
      FORM.SubForm.UpdateItem(2018);
      FORM.SubForm.UpdateItem(2019);
      FORM.SubForm.UpdateItem(2020);
      FORM.SubForm.UpdateItem(2021);
    }

    //zeitunabhängig Ep-Anteil 6
    public object Source_GAEBVorlauf_C2021()
    {
      return SYSTEM.CastLong(SubStr(KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 2), 2, 1));
    }
    public bool Enable_GAEBVorlauf_C2021()
    {
      return oBTree.IsEditable() && (oBTree.mVorlaufEx.m_AnzEPAnt >= 6);
    }
    public void OnClick_GAEBVorlauf_C2021()
    {
      string vZahl = "";
      vZahl = KeyStr(oBTree.mVorlaufEx.m_EpAnteile, 12);
      oBTree.mVorlaufEx.m_EpAnteile = SubStr(vZahl, 1, 1) + "6" + SubStr(vZahl, 3, 10);
      oBTree.UpdateVorlaufEx();
      FORM.SubForm.UpdateItem(2016);
      FORM.SubForm.UpdateItem(2017);
      FORM.SubForm.UpdateItem(2018);
      FORM.SubForm.UpdateItem(2019);
      FORM.SubForm.UpdateItem(2020);
      FORM.SubForm.UpdateItem(2021);
    }


    //Extra-Felder drucken
    public object Source_GAEBVorlauf_C2022()
    {
      // The checkbox state is bit 1 of m_DrkFlags2, as numbered by SYSTEM.bTstBit.
      return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 1);
    }
    public bool Enable_GAEBVorlauf_C2022()
    {
      return oBTree.IsEditable();
    }
    public void OnClick_GAEBVorlauf_C2022()
    {
      bool cVal = false;
      cVal = SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 1);
      // Flips only that bit, leaving the other bits of the field alone: the current state is read
      // first and written back negated, so two clicks restore the original value.
      oBTree.mVorlaufEx.m_DrkFlags2 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags2, 1, cVal == false);
      oBTree.UpdateVorlaufEx();
    }


    //GAEB-Version
    public object Source_GAEBVorlauf_C2035()
    {
      return oBTree.mVorlaufEx.m_GaebDvNr;
    }
    public bool Enable_GAEBVorlauf_C2035()
    {
      // These GAEB header fields are enabled by VorlaufEditable2 rather than IsEditable, the same
      // check that guards grid 2031.
      return VorlaufEditable2();
    }
    public void OnValidate_GAEBVorlauf_C2035()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2035;
      iData = FORM.SubForm.GetControlData(iFld);

      // Stored as typed, with no trimming or format check.
      oBTree.mVorlaufEx.m_GaebDvNr = iData;
      oBTree.UpdateVorlaufEx();
    }


    //Vergabeeinheit
    public object Source_GAEBVorlauf_C2036()
    {
      return oBTree.mVorlaufEx.m_GaebVergNr;
    }
    public bool Enable_GAEBVorlauf_C2036()
    {
      return VorlaufEditable2();
    }
    public void OnValidate_GAEBVorlauf_C2036()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2036;
      iData = FORM.SubForm.GetControlData(iFld);

      // Like the GAEB version, the value is stored as typed and saved through UpdateVorlaufEx.
      oBTree.mVorlaufEx.m_GaebVergNr = iData;
      oBTree.UpdateVorlaufEx();
    }


    //GAEB-Programm
    public object Source_GAEBVorlauf_C2034()
    {
      return oBTree.mVorlauf.m_GAEBNAME;
    }
    public bool Enable_GAEBVorlauf_C2034()
    {
      return VorlaufEditable2();
    }
    public void OnValidate_GAEBVorlauf_C2034()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2034;
      iData = FORM.SubForm.GetControlData(iFld);

      // m_GAEBNAME belongs to mVorlauf, not mVorlaufEx, so it is saved with UpdateVorlauf; each
      // record is written by its own update call.
      oBTree.mVorlauf.m_GAEBNAME = iData;
      oBTree.UpdateVorlauf();
    }


    //LV Lieferssystem
    public object Source_GAEBVorlauf_C2042()
    {
      return oBTree.mVorlaufEx.m_GaebLVBez;
    }
    public bool Enable_GAEBVorlauf_C2042()
    {
      return VorlaufEditable2();
    }
    public void OnValidate_GAEBVorlauf_C2042()
    {
      int iFld = 0;
      string iData = "";

      iFld = 2042;
      iData = FORM.SubForm.GetControlData(iFld);

      // Stored as typed on mVorlaufEx and saved with UpdateVorlaufEx.
      oBTree.mVorlaufEx.m_GaebLVBez = iData;
      oBTree.UpdateVorlaufEx();
    }


    public object Source_GAEBVorlauf_C2009()
    {
      // This button shows no value; its work happens in OnClick through a menu.
      return "";
    }
    public void OnClick_GAEBVorlauf_C2009()
    {
      string vMen = "";
      vMen = "";
      // Each menu entry is an id followed by its caption and ended by a semicolon, with - as a
      // separator; the switch below matches the returned ids 101 and 102.
      vMen += "101 Aufteilung nach &EFB 223;";
      vMen += "102 Lohn und Material trennen;";
      vMen += "-;100 Abbrechen;";

      // A result of 100, or any other value, matches no case and leaves the settings unchanged.
      switch (GetMenuChoice(vMen))
      {
        case 101:
          // The preset values come from SetEpAnteileNachEFB223. UpdateControls then redraws every
          // control, since the count, the labels and both selections may all change.
          oBTree.SetEpAnteileNachEFB223();
          oBTree.UpdateVorlaufEx();
          FORM.SubForm.UpdateControls();
          break;
        case 102:
          // Sets two shares, Lohn and Material, with time unit Minuten and empty labels 3 to 6.
          // m_EpAnteile 12 makes share 1 the time-dependent one and share 2 the time-independent
          // one, as read by selectors 2010 and 2017.
          oBTree.mVorlaufEx.m_AnzEPAnt = 2;
          oBTree.mVorlaufEx.m_BezZeit = "Minuten";
          oBTree.mVorlaufEx.m_BezEPAnt1 = "Lohn";
          oBTree.mVorlaufEx.m_BezEPAnt2 = "Material";
          oBTree.mVorlaufEx.m_BezEPAnt3 = "";
          oBTree.mVorlaufEx.m_BezEPAnt4 = "";
          oBTree.mVorlaufEx.m_BezEPAnt5 = "";
          oBTree.mVorlaufEx.m_BezEPAnt6 = "";
          oBTree.mVorlaufEx.m_EpAnteile = "12";
          oBTree.UpdateVorlaufEx();
          FORM.SubForm.UpdateControls();
          break;
      }
    }
    #endregion Event-Procedures for the controls ========================================================

  }
}
