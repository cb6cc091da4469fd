/*
 * Keeps SuSp records and their reference rows (recSuSpRef) for the current document key mBelegKey,
 * and rolls the referenced values up into positions and into the document header. Positions are
 * linked to a SuSp number through AddPosToSuSp/AddPosToSuSpEx, AddVonBisToSusp or
 * ScanForOldSupPos. Adding a new link, or running AddVonBisToSusp, calls InvalidateSuSpRefs, which
 * clears m_SuSpValid on the recSuSpTree rows carrying that number, so the next
 * private_CalcPosNewSummensp re-accumulates them. RootSummieren rebuilds the mVorlauf and
 * mVorlaufEx totals from the root position and its siblings. The shared cursors recSuSp,
 * recSuSpRef and recSuSpTree keep their key and position between calls, so each method sets
 * CurrentKey before it searches.
 */
namespace dalririo.translated;

using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;

public partial class TmpBelMain : CDalriRio, ITmpBelMain {
  /// <summary>
  /// Recalculates one position from the earlier positions referenced by its SuSp record, then
  /// recomputes its price fields. The accumulation runs only when m_SuSpValid is false, or when
  /// bRefreshSuSp forces it; otherwise only the price recalculation at the end runs.
  /// </summary>
  private void private_CalcPosNewSummensp(IBelPos rData) {
    double nSuSpRefMenge = 0.0;
    double nSuSpRefPreisBasis = 0.0;
    bool bMatRel = false;
    bool bLohnRel = false;

    if (this.bRefreshSuSp) {
      rData.o_SuSpValid = false;
    }
    if (!rData.m_SuSpValid) {
      // A second record object is used for the key-3 lookups of referenced positions, kept apart
      // from rData, whose fields are being accumulated.
      var recBelPos = rData.CreateNewInstance();

      // The fields are zeroed first because each matching reference below adds onto rData's
      // current value; without this, repeated recalculations would keep piling onto the old
      // totals.
      rData.o_Zeit = 0.0;
      rData.o_EkLohn = 0.0;
      rData.o_VkLohn = 0.0;
      rData.o_EkMat = 0.0;
      rData.o_EkNe = 0.0;
      rData.o_VkMat = 0.0;
      rData.o_EkZube = 0.0;
      this.recSuSp.CurrentKey = 1;
      // The position's ArtNr holds the SuSp number (private_CalcPosOldSummensp stores it there),
      // so this finds the recSuSp record whose flags decide which fields are accumulated.
      if (this.recSuSp.FindFirst(this.mBelegKey + KeyStr(rData.m_ArtNr, 20), 38)) {
        // References are iterated on key 2 with GoNext, and the loop ends at the first row that
        // leaves the document or carries another SuSpNr.
        this.recSuSpRef.CurrentKey = 2;
        this.recSuSpRef.FindFirst(this.mBelegKey + KeyStr(rData.m_ArtNr, 20), 38);
        while (this.GehoertZuBelegPamXX(this.recSuSpRef) &&
               this.recSuSpRef.m_SuSpNr == this.recSuSp.m_SuSpNr) {
          recBelPos.CurrentKey = 3;
          // A reference counts only if its status is below 2, its position is found, that position
          // is not dropped, its LfdNr sorts before rData's, and its SatzArt lies from 6 to 8
          // inclusive. Later positions therefore never feed an earlier one.
          if (this.recSuSpRef.m_Status < 2 &&
              recBelPos.FindFirst(this.mBelegKey + KeyStr(this.recSuSpRef.m_PosRefKey, 6), 24) &&
              !recBelPos.m_Dropped &&
              this.StringCompare(recBelPos.m_LfdNr, rData.m_LfdNr) < 0 && recBelPos.m_SatzArt >= 6 &&
              recBelPos.m_SatzArt <= 8) {
            var bBedarf = recBelPos.m_Bedarf;
            nSuSpRefMenge = this.CalcAbsolutMenge(recBelPos);
            // When CalcSuSpNEP is true, both flags are cleared, so the labour and material parts
            // are skipped and only the bBedarf branch can add a value.
            var bCalcNEP = this.CalcSuSpNEP(recBelPos);
            nSuSpRefPreisBasis = this.SYSTEM.CastDouble(this.CalcFieldX(recBelPos, "PreisJe"));
            if (bCalcNEP) {
              bLohnRel = false;
              bMatRel = false;
            } else {
              // BSA_ZUBEHOER rows always count as material, whatever m_MatJN holds, and never as
              // labour.
              bMatRel = recBelPos.m_SatzArt == BSA_ZUBEHOER || recBelPos.m_MatJN;
              bLohnRel = recBelPos.m_SatzArt != BSA_ZUBEHOER && recBelPos.m_LohnJN;
            }
            if (bLohnRel) {
              // A non-positive factor is replaced by 1.0 and written back to the referenced
              // position, so the products below never multiply by zero or a negative factor.
              if (recBelPos.m_Faktor1 <= 0) {
                recBelPos.o_Faktor1 = 1.0;
                recBelPos.o_Saved = false;
                recBelPos.Update();
              }
              // Each labour field adds quantity × value × Faktor1. For example, Menge 2, EkLohn 15
              // and Faktor1 1.5 add 45 to rData's EkLohn.
              if (this.recSuSp.m_bMinuten) {
                rData.o_Zeit = (rData.m_Zeit + nSuSpRefMenge * recBelPos.m_Zeit *
                                recBelPos.m_Faktor1);
              }
              if (this.recSuSp.m_bEkLohn) {
                rData.o_EkLohn = (rData.m_EkLohn + nSuSpRefMenge * recBelPos.m_EkLohn *
                                  recBelPos.m_Faktor1);
              }
              if (this.recSuSp.m_bVkLohn) {
                rData.o_VkLohn = (rData.m_VkLohn + nSuSpRefMenge * recBelPos.m_VkLohn *
                                  recBelPos.m_Faktor1);
              }
            }
            if (bMatRel) {
              // The purchase material values are divided by the PreisJe basis, and VkMat is not.
              // For example, quantity 10, EkMat 50 and PreisJe 100 add 5.
              if (this.recSuSp.m_bEkNetto) {
                rData.o_EkMat = (rData.m_EkMat + nSuSpRefMenge * recBelPos.m_EkMat /
                                 nSuSpRefPreisBasis);
              }
              if (this.recSuSp.m_bEkNe) {
                rData.o_EkNe = (rData.m_EkNe + nSuSpRefMenge * recBelPos.m_EkNe / nSuSpRefPreisBasis);
              }
              if (this.recSuSp.m_bVkMat) {
                rData.o_VkMat = (rData.m_VkMat + nSuSpRefMenge * recBelPos.m_VkMat);
              }
            }
            if (bBedarf) {
              if (this.recSuSp.m_bBedarf) {
                // For referenced positions flagged m_Bedarf, EkZube collects quantity × PosEP, but
                // only when the recSuSp record has m_bBedarf set.
                rData.o_EkZube = (rData.m_EkZube + nSuSpRefMenge * this.
                                  SYSTEM.CastDouble(this.CalcFieldX(recBelPos, "PosEP")));
              }
            }
          }

          this.recSuSpRef.GoNext();
        }
      }
      // Marked valid, so later calls skip the accumulation until InvalidateSuSpRefs or
      // bRefreshSuSp clears the flag again.
      rData.o_SuSpValid = true;
    }
    // Runs on every call, even when the accumulation was skipped. EPPos takes the new GPPos and
    // AbsGP is reset before the Vk and Ek parts are recalculated and the row is written.
    rData.o_GPPos = this.CalcFieldX(rData, "PosPreis");
    rData.o_EPPos = rData.m_GPPos;
    rData.o_AbsGP = 0.0;
    rData.o_Saved = false;
    this.CalcVkAnteile(rData);
    this.CalcEkAnteile(rData);
    rData.Update();
  }

  /// <summary>
  /// Like the other public object-taking methods here, it wraps the record's innerRecord in a
  /// CBelPos, and a null argument is passed on as null.
  /// </summary>
  public bool CalcSuSpNEP(object rData) {
    return this.private_CalcSuSpNEP(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
  }

  /// <summary>
  /// Returns true at once for a position with m_Bedarf. Otherwise it can return true only when
  /// mVorlaufEx.m_NewRwSusp is set, and then only if the position itself or one of its ancestors
  /// has m_Bedarf, m_Alternativ or m_Entfaellt.
  /// </summary>
  private bool private_CalcSuSpNEP(IBelPos rData) {
    if (rData.m_Bedarf) {
      return true;
    }
    if (!this.mVorlaufEx.m_NewRwSusp) {
      return false;
    }

    if (rData.m_Alternativ || rData.m_Entfaellt) {
      return true;
    }
    if (rData.m_Ebene > 1) {
      // Climbs with GetParent and stops at the first parent whose m_Ebene is 0, without checking
      // that parent. For example, a level-3 position checks its parents at levels 2 and 1.
      for (var recBelPos = this.GetParent(rData); recBelPos.m_Ebene > 0;
           recBelPos = this.GetParent(recBelPos)) {
        if (recBelPos.m_Bedarf || recBelPos.m_Alternativ || recBelPos.m_Entfaellt) {
          return true;
        }
      }
    }

    return false;
  }

  /// <summary>
  /// Searches key 1 for the document key + cRefKey + the SuSp number padded to 20. On a match it
  /// returns the shared recSuSpRef object itself, so any later search on recSuSpRef repositions
  /// what the caller holds. Otherwise it returns null.
  /// </summary>
  public IBelSummenSpeicherRefs GetSupRefFromPos(string cRefKey, string cSuSpNr) {
    IBelSummenSpeicherRefs GetSupRefFromPos;
    string cKey = "";

    cKey = this.mBelegKey + cRefKey + KeyStr(cSuSpNr, 20);
    this.recSuSpRef.CurrentKey = 1;
    if (this.recSuSpRef.FindFirst(cKey, 44)) {
      GetSupRefFromPos = this.recSuSpRef;
    } else {
      GetSupRefFromPos = null;
    }

    return GetSupRefFromPos;
  }

  public int AddPosToSuSp(object rData, string cSuSpNr) {
    return this.private_AddPosToSuSp(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, cSuSpNr);
  }

  private int private_AddPosToSuSp(IBelPos rData, string cSuSpNr) {
    return this.AddPosToSuSpEx(rData, cSuSpNr, false, 0.0);
  }

  public int AddPosToSuSpEx(object rData, string cSuSpNr, bool bTeilMenge, double nTeilMenge) {
    return this.private_AddPosToSuSpEx(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, cSuSpNr, bTeilMenge, nTeilMenge);
  }

  /// <summary>
  /// Returns the Recno of the reference row. An existing link is reused, with a status above 1 set
  /// back to 1 and no invalidation; only a newly inserted link invalidates the SuSp positions.
  /// </summary>
  private int private_AddPosToSuSpEx(IBelPos rData, string cSuSpNr, bool bTeilMenge,
                                     double nTeilMenge) {
    string cKey;

    cKey = this.mBelegKey + KeyStr(rData.m_RefKey, 6) + KeyStr(cSuSpNr, 20);
    this.recSuSpRef.CurrentKey = 1;
    if (this.recSuSpRef.FindFirst(cKey, 44)) {
      if (this.recSuSpRef.m_Status > 1) {
        this.recSuSpRef.o_Status = 1;
        this.recSuSpRef.Update();
      }

      return this.recSuSpRef.Recno;
    }
    // FindLast on key 0 finds the last reference row of this SuSp number, and the new row's LfdNr
    // is one past it. For example, a last LfdNr of 4 gives 5.
    cKey = this.mBelegKey + KeyStr(cSuSpNr, 20);
    this.recSuSpRef.CurrentKey = 0;
    this.recSuSpRef.FindLast(cKey, 38);
    this.recSuSpRef.o_PrjNr = this.mVorlauf.m_PRJNR;
    this.recSuSpRef.o_BelArt = this.mVorlauf.m_BELEGART;
    this.recSuSpRef.o_BelNr = this.mVorlauf.m_BELEGNR;
    this.recSuSpRef.o_SuSpNr = cSuSpNr;
    this.recSuSpRef.o_LfdNr = this.recSuSpRef.m_LfdNr + 1;
    this.recSuSpRef.o_PosRefKey = rData.m_RefKey;
    this.recSuSpRef.o_Status = 1;
    this.recSuSpRef.Insert();
    var iTEMP = this.recSuSpRef.Recno;
    this.InvalidateSuSpRefs(cSuSpNr);

    return iTEMP;
  }

  /// <summary>
  /// On recSuSpTree key 7, walks every row of the document whose m_ArtNr equals cSuSpNr, clearing
  /// m_SuSpValid and m_Saved and writing each row. The comparison uses cSuSpNr unpadded.
  /// </summary>
  public void InvalidateSuSpRefs(string cSuSpNr) {
    this.recSuSpTree.CurrentKey = 7;
    this.recSuSpTree.FindFirst(this.mBelegKey + KeyStr(cSuSpNr, 20), 38);

    while (this.GehoertZuBelegPamXX(this.recSuSpTree) && this.recSuSpTree.m_ArtNr == cSuSpNr) {
      this.recSuSpTree.o_SuSpValid = false;
      this.recSuSpTree.o_Saved = false;
      this.recSuSpTree.Update();
      this.recSuSpTree.GoNext();
    }
  }

  public void CalcPosOldSummensp(object rData) {
    this.private_CalcPosOldSummensp(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
  }

  /// <summary>
  /// Turns a position into a SuSp record. The quantity m_Me, cast to long, selects one of 20 option
  /// slots and is clamped to 0..19. For example, 25 becomes 19 and -3 becomes 0.
  /// </summary>
  private void private_CalcPosOldSummensp(IBelPos rData) {
    int nFlag = 0;

    nFlag = this.SYSTEM.CastLong(rData.m_Me);
    if (nFlag < 0) {
      nFlag = 0;
    }
    if (nFlag > 19) {
      nFlag = 19;
    }
    this.recSuSp.o_PrjNr = this.mVorlauf.m_PRJNR;
    this.recSuSp.o_BelArt = this.mVorlauf.m_BELEGART;
    this.recSuSp.o_BelNr = this.mVorlauf.m_BELEGNR;
    // The new SuSp number is "#" + RefKey. It is used for the scan below and is then stored as the
    // position's ArtNr, so the recalculation finds this record.
    this.recSuSp.o_SuSpNr = "#" + rData.m_RefKey;
    this.recSuSp.o_SuSpName = rData.m_Ktxt1;
    this.recSuSp.o_Status = 1;
    // The seven flags are read from characters 1 to 7 of the slot that nFlag selects.
    this.recSuSp.o_bEkNetto = this.GetOldSuSpPosOpt(nFlag, 1);
    this.recSuSp.o_bEkLohn = this.GetOldSuSpPosOpt(nFlag, 2);
    this.recSuSp.o_bVkMat = this.GetOldSuSpPosOpt(nFlag, 3);
    this.recSuSp.o_bVkLohn = this.GetOldSuSpPosOpt(nFlag, 4);
    this.recSuSp.o_bMinuten = this.GetOldSuSpPosOpt(nFlag, 5);
    this.recSuSp.o_bEkNe = this.GetOldSuSpPosOpt(nFlag, 6);
    this.recSuSp.o_bBedarf = this.GetOldSuSpPosOpt(nFlag, 7);
    this.recSuSp.o_bCuGewicht = false;
    this.recSuSp.Insert();
    this.ScanForOldSupPos(rData.m_LfdNr, this.recSuSp.m_SuSpNr, nFlag);
    // For SuSpTyp 4, a zero Zeit is seeded from EPPos before the position is rewritten.
    if (rData.m_SuSpTyp == 4 && rData.m_Zeit == 0.0) {
      rData.o_Zeit = rData.m_EPPos;
    }

    rData.o_SatzArt = 17;
    rData.o_ArtNr = this.recSuSp.m_SuSpNr;
    rData.o_Saved = false;
    rData.Update();

    // Runs after Update, so the position already carries its new SatzArt and ArtNr when the
    // recalculation looks up the SuSp record.
    this.CalcPosNewSummensp(rData);
  }

  /// <summary>
  /// mVorlaufEx.m_SuSpOpts is padded to 140 characters, 20 slots of 7. Slot n starts at 7 × n + 1;
  /// for example, index 2 starts at 15, and flag 3 takes the third character of that 7-character
  /// slice. Only "J", "Y" or "T" count as true, and anything else, blanks included, is false.
  /// </summary>
  private bool GetOldSuSpPosOpt(int nOldIndex, int nOldFlag) {
    bool GetOldSuSpPosOpt;
    int nFelder;
    string cTxt;
    string cWert;

    GetOldSuSpPosOpt = false;
    cTxt = KeyStr(this.mVorlaufEx.m_SuSpOpts, 140); // Index je SuSp(20) 7 Zeichen
                                                    // + 1 Trenner, Startwert fuer Flags
    nFelder = 7 * nOldIndex + 1;
    cWert = SubStr(SubStr(cTxt, nFelder, 7), nOldFlag, 1);

    if (cWert == "J" ||
        cWert == "Y" ||
        cWert == "T") {
      GetOldSuSpPosOpt = true;
    } else {
      GetOldSuSpPosOpt = false;
    }

    return GetOldSuSpPosOpt;
  }

  /// <summary>
  /// Positions on the last row of mLfdNr, steps back one row and then walks backwards while the
  /// level stays above a limit. Only BSA_LSTG rows whose m_SuSp character at nSuSpIndex + 1 is "T"
  /// are linked.
  /// </summary>
  private void ScanForOldSupPos(string mLfdNr, string mSuSpNr, int nSuSpIndex) {
    int mLimitEbene = 0;

    var rData = this.recTree.CreateNewInstance();
    rData.CurrentKey = 0;
    rData.FindLast(this.mBelegKey + mLfdNr, 24);
    rData.GoPrev();
    // The default limit, one below the level of the row before mLfdNr, survives only for indices
    // 15 to 19. Indices below 5 use 0, indices 5 to 9 use 1, and indices 10 to 14 use 2 with
    // m_Lose set and 1 without it.
    mLimitEbene = rData.m_Ebene - 1;
    if (nSuSpIndex < 5) {
      mLimitEbene = 0;
    }
    if (nSuSpIndex >= 5 && nSuSpIndex < 10) {
      mLimitEbene = 1;
    }
    if (nSuSpIndex >= 10 && nSuSpIndex < 15) {
      if (this.mVorlaufEx.m_Lose) {
        mLimitEbene = 2;
      } else {
        mLimitEbene = 1;
      }
    }

    while (this.GehoertZuBelegPamXX(rData) && rData.m_Ebene > mLimitEbene) {
      if (rData.m_SatzArt == BSA_LSTG && SubStr(KeyStr(rData.m_SuSp, 20), nSuSpIndex + 1, 1) == "T") {
        this.AddPosToSuSp(rData, mSuSpNr);
      }
      rData.GoPrev();
    }
  }

  public void AddVonBisToSusp(string mSuSpNr, object rVon, object rBis) {
    this.private_AddVonBisToSusp(mSuSpNr,
        rVon != null ? new CBelPos(((IsaRecord)rVon).innerRecord) : null,
        rBis != null ? new CBelPos(((IsaRecord)rBis).innerRecord) : null);
  }

  /// <summary>
  /// Links every BSA_LSTG and BSA_PAKET position from rVon up to rBis, with LfdNr order inclusive.
  /// WaitCount is raised for the duration and lowered at the end.
  /// </summary>
  private void private_AddVonBisToSusp(string mSuSpNr, IBelPos rVon, IBelPos rBis) {
    var bProcess = false;

    this.WaitCount++;
    // The walk uses a separate record seeked to rVon's Recno on key 0.
    IBelPos recPos = rVon.CreateNewInstance();
    recPos.SeekTo(rVon.Recno);
    recPos.CurrentKey = 0;

    bProcess = this.GehoertZuBelegPamXX(recPos) && !(this.StringCompare(recPos.m_LfdNr, rBis.m_LfdNr) > 0);
    while (bProcess) {
      if (recPos.m_SatzArt == BSA_LSTG || recPos.m_SatzArt == BSA_PAKET) {
        var iTEMP = this.GetSupRefFromPos(
            recPos.m_RefKey, mSuSpNr);
        // An existing link is revived by setting a status of 2 or more back to 1. A missing link
        // is added, and AddPosToSuSp then also invalidates the positions for each new link.
        if (!this.SYSTEM.IsEmpty(iTEMP)) {
          if (iTEMP.m_Status >= 2) {
            iTEMP.o_Status = 1;
            iTEMP.Update();
          }
        } else {
          this.AddPosToSuSp(recPos, mSuSpNr);
        }
      }

      // After a BSA_PAKET the walk jumps to the next sibling, so the package's children are not
      // visited on their own. Other rows advance with GoNext.
      if (recPos.m_SatzArt == BSA_PAKET) {
        recPos = this.GetNextSibling(recPos);
      } else {
        recPos.CurrentKey = 0;
        recPos.GoNext();
      }
      if (this.SYSTEM.IsEmpty(recPos)) {
        bProcess = false;
      } else {
        bProcess = this.GehoertZuBelegPamXX(recPos) && !(this.StringCompare(recPos.m_LfdNr, rBis.m_LfdNr) > 0);
      }
    }
    // Invalidation runs once more after the loop, so revived links also force the SuSp positions
    // to recalculate.
    this.InvalidateSuSpRefs(mSuSpNr);
    this.WaitCount--;
  }

  /// <summary>
  /// m_RWegRoot 1 and 2 both pass the root position and new split and summary objects to
  /// RootSumme_01230200, and return its result. Every other value uses RootSumme33CD34.
  /// </summary>
  public bool RootSummieren() {
    IBelPos rZSP;
    IBelPosMwstSplit recMwst;
    IBelegMwstSummen mNTGR;
    var mRepeatMwst = false;

    if (this.mVorlaufEx.m_RWegRoot == 1) {
      rZSP = this.GetRootPos();
      recMwst = this.Create_BelPosMwstSplit(true);
      mNTGR = this.Create_BelegMwstSummen(true);
      mRepeatMwst = this.RootSumme_01230200(rZSP, recMwst, mNTGR);
    } else {
      if (this.mVorlaufEx.m_RWegRoot == 2) {
        rZSP = this.GetRootPos();
        recMwst = this.Create_BelPosMwstSplit(true);
        mNTGR = this.Create_BelegMwstSummen(true);
        mRepeatMwst = this.RootSumme_01230200(rZSP, recMwst, mNTGR);
      } else {
        mRepeatMwst = this.RootSumme33CD34();
      }
    }
    return mRepeatMwst;
  }

  /// <summary>
  /// Zeroes the header totals, then walks the root position and its siblings in order, dispatching
  /// on SatzArt. The order matters because later rows read totals set by earlier ones: case 12
  /// reads Sum_Gesamt, case 13 reads Sum_Gesamt and Sum_NettoB, and case 15 branches on whether a
  /// case-12 row came first. Returns false only when there is no root position.
  /// </summary>
  private
  bool RootSumme33CD34() {
    IBelPos rData;
    bool mRepeatMwst = false;
    rData = this.GetRootPos();
    if (this.SYSTEM.IsEmpty(rData)) {
      return false;
    }
    /// Belegwerte auf Null
    this.mVorlauf.o_SUMMEMAT = 0.0;
    this.mVorlauf.o_SUMMELOHN = 0.0;
    this.mVorlauf.o_SUMMEFREMD = 0.0;
    this.mVorlauf.o_SUMMEZEIT = 0.0;
    this.mVorlauf.o_SUMMEEKFR = 0.0;
    this.mVorlauf.o_SUMMEEKM = 0.0;
    this.mVorlauf.o_NETTO = 0.0;
    this.mVorlauf.o_MWST = 0.0;
    this.mVorlauf.o_BRUTTO = 0.0;
    this.mVorlauf.o_NETTO1 = 0.0;
    this.mVorlauf.o_NETTO2 = 0.0;
    this.mVorlauf.o_UST1 = 0.0;
    this.mVorlauf.o_UST2 = 0.0;
    this.mVorlauf.o_USTVH2 = 0.0;
    this.mVorlaufEx.o_Sum_Netto = 0.0;
    this.mVorlaufEx.o_Sum_Gesamt = 0.0;
    this.mVorlaufEx.o_Sum_Mwst = 0.0;
    this.mVorlaufEx.o_Sum_NettoB = 0.0;
    this.mVorlaufEx.o_ZUAB_BRUTTO = 0.0;
    this.mVorlaufEx.o_LVNETTO = 0.0;
    this.mVorlaufEx.o_LVMWST = 0.0;
    this.mVorlaufEx.o_LVBRUTTO = 0.0;
    this.mVorlaufEx.o_TRNet = 0.0;
    this.mVorlaufEx.o_TRMws = 0.0;
    this.mVorlaufEx.o_TRBru = 0.0;
    this.mVorlaufEx.o_TRNet_BEZ = 0.0;
    this.mVorlaufEx.o_TRMws_BEZ = 0.0;
    this.mVorlaufEx.o_TRBru_BEZ = 0.0;
    mRepeatMwst = false;
    this.mVorlaufEx.o_SkontoBasis = 0.0;
    while (!this.SYSTEM.IsEmpty(rData)) {
      switch (rData.m_SatzArt) {
      case 14:
        break;
      case 1:
        // The totals are assigned, not added, so a later case-1 row replaces earlier values. NETTO
        // = SUMMEMAT + SUMMELOHN − RabattDM, so 1000 + 500 − 50 gives 1450, and VkFremd is not
        // included. BRUTTO equals NETTO until a case-12 row runs.
        this.mVorlauf.o_SUMMEMAT = rData.m_VkMat;
        this.mVorlauf.o_SUMMELOHN = rData.m_VkLohn;
        this.mVorlauf.o_SUMMEFREMD = rData.m_VkFremd;

        this.mVorlauf.o_SUMMEZEIT = rData.m_Zeit;
        this.mVorlauf.o_SUMMEEKFR = rData.m_EkFremd;
        this.mVorlauf.o_SUMMEEKM = rData.m_EkMat;

        this.mVorlauf.o_NETTO = (this.mVorlauf.m_SUMMEMAT + this.mVorlauf.m_SUMMELOHN - rData.m_RabattDM);

        this.mVorlauf.o_BRUTTO = this.mVorlauf.m_NETTO;

        this.mVorlaufEx.o_Sum_Netto = this.mVorlauf.m_NETTO;
        this.mVorlaufEx.o_Sum_Gesamt = this.mVorlauf.m_NETTO;
        this.mVorlaufEx.o_Sum_NettoB = this.mVorlauf.m_NETTO;

        this.mVorlaufEx.o_LVNETTO = this.mVorlauf.m_NETTO;
        this.mVorlaufEx.o_LVBRUTTO = this.mVorlauf.m_BRUTTO;
        // RwegSkonto 4 and 5 take their basis from this row here; the case-12 branch scales it
        // later.
        switch (this.mVorlaufEx.m_RwegSkonto) {
        case 4:
          this.mVorlaufEx.o_SkontoBasis = (rData.m_VkMat - rData.m_VkFremd);
          break;
        case 5:
          this.mVorlaufEx.o_SkontoBasis = rData.m_VkLohn;
          break;
        default:
          break;
        }
        break;
      case 12: // Mwst

        rData.o_LohnJN = false;
        rData.o_MatJN = true;
        // The row's EkMat takes the running Sum_Gesamt, and VkMat = EkMat × AufMat / 100. For
        // example, 1450 with AufMat 19 gives 275.5, and Sum_Gesamt becomes round(1450 + 275.5, 2)
        // = 1725.5. Menge holds the AufMat value.
        rData.o_EkMat = this.mVorlaufEx.m_Sum_Gesamt;
        rData.o_VkMat = rData.m_EkMat * rData.m_AufMat / 100;
        rData.o_VkLohn = 0.0;
        rData.o_Menge = rData.m_AufMat;
        rData.o_EPPos = rData.m_EkMat;
        rData.o_GPPos = rData.m_VkMat;
        rData.o_AbsMenge= rData.m_Menge;
        rData.o_AbsGP = rData.m_GPPos;
        rData.o_Saved = false;
        rData.Update();

        this.mVorlaufEx.o_Sum_Mwst = rData.m_VkMat;
        this.mVorlaufEx.o_Sum_Gesamt = this.SYSTEM.Round(this.mVorlaufEx.m_Sum_Netto + this.mVorlaufEx.m_Sum_Mwst, 2);

        this.mVorlaufEx.o_LVNETTO = this.mVorlaufEx.m_Sum_Netto;
        this.mVorlaufEx.o_LVMWST = this.mVorlaufEx.m_Sum_Mwst;
        this.mVorlaufEx.o_LVBRUTTO = this.mVorlaufEx.m_Sum_Gesamt;

        this.mVorlauf.o_NETTO = this.mVorlaufEx.m_Sum_Netto;
        this.mVorlauf.o_MWST = this.mVorlaufEx.m_Sum_Mwst;
        this.mVorlauf.o_BRUTTO = this.mVorlaufEx.m_Sum_Gesamt;
        this.mVorlauf.o_MWSTSATZ = rData.m_AufMat;

        // Once set, mRepeatMwst stops later case-13 rows from adding to the net totals and sends
        // case-15 rows down the first branch.
        mRepeatMwst = true;
        if (this.mVorlaufEx.m_RwegSkonto == 4 || this.mVorlaufEx.m_RwegSkonto == 5) {
          // For example, a basis of 1000 with AufMat 19 becomes 1190.
          this.mVorlaufEx.o_SkontoBasis = this.SYSTEM.Round(this.mVorlaufEx.m_SkontoBasis * (1 + rData.m_AufMat / 100), 2);
        }
        break;
      case 13: // KZL/ZUAB

        // The percentages apply only when they are nonzero; otherwise VkMat or VkLohn keeps its
        // stored value. Menge, EPPos and GPPos then depend on which Vk parts are nonzero. For
        // example, Sum_Gesamt 1725.5 with AufMat −2 gives VkMat −34.51.
        rData.o_EkMat = this.mVorlaufEx.m_Sum_Gesamt;
        rData.o_EkLohn = this.mVorlaufEx.m_Sum_NettoB;
        if (rData.m_AufMat != 0) {
          rData.o_VkMat = rData.m_EkMat * rData.m_AufMat / 100;
        }

        if (rData.m_AufLohn != 0) {
          rData.o_VkLohn = rData.m_EkLohn * rData.m_AufLohn / 100;
        }

        if (rData.m_VkMat != 0 && rData.m_VkLohn != 0) {
          rData.o_Menge = 0.0;
          rData.o_EPPos = rData.m_EkMat + rData.m_EkLohn;
          rData.o_GPPos = rData.m_VkMat + rData.m_VkLohn;
        } else if (rData.m_VkMat != 0) {
          rData.o_Menge = rData.m_AufMat;
          rData.o_EPPos = rData.m_EkMat;
          rData.o_GPPos = rData.m_VkMat;
        } else if (rData.m_VkLohn != 0) {
          rData.o_Menge = rData.m_AufLohn;
          rData.o_EPPos = rData.m_EkLohn;
          rData.o_GPPos = rData.m_VkLohn;
        } else {
          rData.o_Menge = 0.0;
          rData.o_EPPos = rData.m_EkMat;
          rData.o_GPPos = 0.0;
        }
        rData.o_AbsMenge= rData.m_Menge;
        rData.o_AbsGP = rData.m_GPPos;
        rData.o_Saved = false;
        rData.Update();

        // The row's amount always raises Sum_Gesamt and BRUTTO, but it raises NETTO and Sum_Netto
        // only before any case-12 row.
        this.mVorlaufEx.o_Sum_Gesamt = this.SYSTEM.Round(this.mVorlaufEx.m_Sum_Gesamt + rData.m_VkMat + rData.m_VkLohn,2);
        this.mVorlauf.o_BRUTTO = this.SYSTEM.Round(this.mVorlauf.m_BRUTTO + rData.m_VkMat + rData.m_VkLohn,2);
        if (! mRepeatMwst) {
          this.mVorlauf.o_NETTO = this.SYSTEM.Round(this.mVorlauf.m_NETTO + rData.m_VkMat + rData.m_VkLohn, 2);
          this.mVorlaufEx.o_Sum_Netto = this.SYSTEM.Round(this.mVorlaufEx.m_Sum_Netto + rData.m_VkMat + rData.m_VkLohn, 2);
        }
        break;
      case 15:
        rData.o_LohnJN = false;
        rData.o_MatJN = true;
        // GPPos is set to −VkLohn. The EkLohn and VkLohn values feed TRNet and TRBru, and the Mat
        // and Fremd values feed the _BEZ totals; each Mws value is the difference of its Bru and
        // Net totals.
        rData.o_GPPos = - rData.m_VkLohn;
        rData.o_AbsGP = rData.m_GPPos;
        rData.o_Saved = false;
        rData.Update();
        this.mVorlaufEx.o_TRNet = (this.mVorlaufEx.m_TRNet + rData.m_EkLohn);
        this.mVorlaufEx.o_TRBru = (this.mVorlaufEx.m_TRBru + rData.m_VkLohn);
        this.mVorlaufEx.o_TRMws = (this.mVorlaufEx.m_TRBru - this.mVorlaufEx.m_TRNet);
        this.mVorlaufEx.o_TRNet_BEZ = (this.mVorlaufEx.m_TRNet_BEZ + rData.m_EkMat);
        this.mVorlaufEx.o_TRBru_BEZ = (this.mVorlaufEx.m_TRBru_BEZ + rData.m_VkMat);
        this.mVorlaufEx.o_TRNet_BEZ = (this.mVorlaufEx.m_TRNet_BEZ + rData.m_EkFremd);
        this.mVorlaufEx.o_TRBru_BEZ = (this.mVorlaufEx.m_TRBru_BEZ + rData.m_VkFremd);
        this.mVorlaufEx.o_TRMws_BEZ = (this.mVorlaufEx.m_TRBru_BEZ - this.mVorlaufEx.m_TRNet_BEZ);

        // After a case-12 row, gross values come off the gross totals and the differences come off
        // the Mwst totals. Before one, the net values come off both net and gross. For example,
        // EkLohn 100 and VkLohn 119 lower NETTO by 100, BRUTTO by 119 and MWST by 19 in the first
        // case, and both NETTO and BRUTTO by 100 in the second.
        if (mRepeatMwst) {
          this.mVorlauf.o_NETTO = (this.mVorlauf.m_NETTO - rData.m_EkLohn);
          this.mVorlauf.o_BRUTTO = (this.mVorlauf.m_BRUTTO - rData.m_VkLohn);
          this.mVorlauf.o_MWST = (this.mVorlauf.m_MWST - (rData.m_VkLohn - rData.m_EkLohn));
          this.mVorlaufEx.o_Sum_Netto = (this.mVorlaufEx.m_Sum_Netto - rData.m_EkMat);
          this.mVorlaufEx.o_Sum_Gesamt = (this.mVorlaufEx.m_Sum_Gesamt - rData.m_VkMat);
          this.mVorlaufEx.o_Sum_Mwst = (this.mVorlaufEx.m_Sum_Mwst - (rData.m_VkMat - rData.m_EkMat));

          this.mVorlaufEx.o_Sum_Netto = (this.mVorlaufEx.m_Sum_Netto - rData.m_EkFremd);
          this.mVorlaufEx.o_Sum_Gesamt = (this.mVorlaufEx.m_Sum_Gesamt - rData.m_VkFremd);
          this.mVorlaufEx.o_Sum_Mwst = (this.mVorlaufEx.m_Sum_Mwst - (rData.m_VkFremd - rData.m_EkFremd));

        } else {
          this.mVorlauf.o_NETTO = (this.mVorlauf.m_NETTO - rData.m_EkLohn);
          this.mVorlauf.o_BRUTTO = (this.mVorlauf.m_BRUTTO - rData.m_EkLohn);

          this.mVorlaufEx.o_Sum_Netto = this.SYSTEM.Round(this.mVorlaufEx.m_Sum_Netto - rData.m_EkMat, 2);
          this.mVorlaufEx.o_Sum_Gesamt = this.SYSTEM.Round(this.mVorlaufEx.m_Sum_Gesamt - rData.m_EkMat, 2);

          this.mVorlaufEx.o_Sum_Netto = this.SYSTEM.Round(this.mVorlaufEx.m_Sum_Netto - rData.m_EkFremd, 2);
          this.mVorlaufEx.o_Sum_Gesamt = this.SYSTEM.Round(this.mVorlaufEx.m_Sum_Gesamt - rData.m_EkFremd, 2);
        }
        break;
      default:
        break;
      }
      rData = this.GetNextSibling(rData);
    }
    // Values 0 to 3 pick the Skonto basis from the final totals. Any other value keeps the basis
    // set by the loop for 4 and 5, or the zero from the reset.
    switch (this.mVorlaufEx.m_RwegSkonto) {
    case 0: this.mVorlaufEx.o_SkontoBasis = this.mVorlaufEx.m_Sum_Gesamt; break;
    case 1: this.mVorlaufEx.o_SkontoBasis = this.mVorlaufEx.m_LVBRUTTO; break;
    case 2: this.mVorlaufEx.o_SkontoBasis = this.mVorlaufEx.m_TRBru_BEZ; break;
    case 3: this.mVorlaufEx.o_SkontoBasis = this.SYSTEM.Round(this.mVorlauf.m_NETTO + this.mVorlauf.m_MWST, 2); break;
    default: break;
    }
    this.UpdateVorlauf();
    this.UpdateVorlaufEx();
    return true;
  }

  /// <summary>
  /// Zeroes the eight split amounts in the buffer only; writing the row is left to the caller.
  /// </summary>
  private void ResetBelPosMwstSplit(IBelPosMwstSplit recMwst) {
    recMwst.o_Lohn = 0;
    recMwst.o_Mat = 0;
    recMwst.o_Fremd = 0;
    recMwst.o_Rabatt = 0;
    recMwst.o_Sonst = 0;
    recMwst.o_Betrag = 0;
    recMwst.o_MWSt = 0;
    recMwst.o_Brutto= 0;
  }

  /// <summary>
  /// Wraps the two positions as CBelPos and the two split records as CBelPosMwstSplit, passing
  /// nulls through along with the three amounts.
  /// </summary>
  public void PosMwstSummieren(object recData, object recData2, object recMwst, object recMwst2, double tmpMat, double tmpLohn, double tmpFremd) {
    this.private_PosMwstSummieren(
        recData != null ? new CBelPos(((IsaRecord)recData).innerRecord) : null,
        recData2 != null ? new CBelPos(((IsaRecord)recData2).innerRecord) : null,
        recMwst != null ? new CBelPosMwstSplit(((IsaRecord)recMwst).innerRecord) : null,
        recMwst2 != null ? new CBelPosMwstSplit(((IsaRecord)recMwst2).innerRecord) : null,
        tmpMat, tmpLohn, tmpFremd);
  }
}
