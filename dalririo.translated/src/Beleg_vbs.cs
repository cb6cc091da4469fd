/*
 * Lets scripts open, edit, print and save one stored document through a TmpBelMain engine held in
 * B. Open joins project, type and number into a single key, loads the document and puts the cursor
 * at the root. CurrPosRec is the cursor shared by every Goto and Create method: each Create call
 * inserts a node relative to it and then leaves it on the result, so the outcome of a call depends
 * on where earlier calls left the cursor. The hierarchy-aware creators work out a target depth
 * from the header's Untertitel, TITEL and Lose settings, then climb the tree or insert filler
 * titles to reach that depth. The text accessors look up stored texts by the key fields of
 * whatever node the cursor is on at call time.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
  /// <summary>
  /// Exposed to COM with no generated class interface, so script callers reach it only through
  /// IBeleg_vbs.
  /// </summary>
  [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("7435426D-10C0-4B3A-9CA3-BF800002D6F1")]
  public class Beleg_vbs : CDalriRio, IBeleg_vbs
  {
    /// <summary>
    /// Engine for the loaded document; every operation here forwards to it, so it must exist before
    /// any other call.
    /// </summary>
    public ITmpBelMain B { get; set; }

    /// <summary>
    /// Header record read by the date methods and by the level calculation in the Create methods;
    /// taken from B once at start-up.
    /// </summary>
    public IBelege Vorlauf { get; set; }

    public IBelKopfExt VorlaufEx { get; set; }

    /// <summary>
    /// Cursor into the position tree; null until Open succeeds, and replaced by each Goto and
    /// Create call.
    /// </summary>
    public IBelPos CurrPosRec { get; set; }

    /// <summary>
    /// Lets Close call BelegSchliessen only once for each successful Open.
    /// </summary>
    public bool bIsOpened { get; set; }

    public Beleg_vbs(CVbsFormModule param_Form)
      : base(param_Form)
    {
    }

    /// <summary>
    /// Must run before any other member, because they all dereference B, Vorlauf or VorlaufEx.
    /// </summary>
    public override void DalriRioMain()
    {
      this.B = (ITmpBelMain) new TmpBelMain(this.FormModule);
      this.Vorlauf = this.B.mVorlauf;
      this.VorlaufEx = this.B.mVorlaufEx;
      this.CurrPosRec = (IBelPos) null;
      this.bIsOpened = false;
    }

    private Beleg_vbs ThisObject()
    {
      return this;
    }

    public override void OnInit()
    {
    }

    /// <summary>
    /// Closes any document that is still open when the module is torn down.
    /// </summary>
    public override void OnDestroy()
    {
      this.Close();
    }

    /// <summary>
    /// Closes the current document first, so a failed load leaves bIsOpened false and CurrPosRec
    /// unchanged, and the method returns false.
    /// </summary>
    public bool Open(string PrjNr, string BelArt, string BelNr)
    {
      ++this.WaitCount;
      this.Close();
      // Key parts are formatted at widths 8, 2 and 8; on success the cursor moves to the root.
      if (this.B.BelegLadenExEx(CVbsBase.KeyStr(PrjNr, 8) + CVbsBase.KeyStr(BelArt, 2) + CVbsBase.KeyStr(BelNr, 8), null, "", true, false))
      {
        this.bIsOpened = true;
        this.GotoRoot();
      }
      --this.WaitCount;
      return this.bIsOpened;
    }

    public void Close()
    {
      if (!this.bIsOpened)
        return;
      this.B.BelegSchliessen(null);
      this.bIsOpened = false;
    }

    public void Save()
    {
      ++this.WaitCount;
      this.B.BelegSpeichern(null);
      --this.WaitCount;
    }

    /// <summary>
    /// The preview table is refilled before each output call, as in Spoolen and Preview.
    /// </summary>
    public void Drucken()
    {
      this.B.FillPreviewTable();
      this.B.Drucken();
    }

    /// <summary>
    /// Renumbers the children of the root node.
    /// </summary>
    public void Numerieren()
    {
      this.B.RenumberChilds(this.B.LVRoot());
    }

    public void Spoolen()
    {
      this.B.FillPreviewTable();
      this.B.Spoolen();
    }

    public void Preview()
    {
      this.B.FillPreviewTable();
      this.B.Preview();
    }

    /// <summary>
    /// Takes characters 1-2, 4-5 and 7-10 of the DateStr result, so it reads that result as
    /// DD.MM.YYYY, writes day, month and year into the header with "." separators, then calls
    /// Update on the header record.
    /// </summary>
    public void SetDatum(string bsDate)
    {
      string DateString = "";
      DateString = this.BSH.DateStr(CVbsBase.CStr((object) bsDate));
      this.Vorlauf.o_JAHR = (object) CVbsBase.SubStr(DateString, 7, 4);
      this.Vorlauf.o_MONAT = (object) CVbsBase.SubStr(DateString, 4, 2);
      this.Vorlauf.o_TAG = (object) CVbsBase.SubStr(DateString, 1, 2);
      this.Vorlauf.o_TAGDUMMY = (object) ".";
      this.Vorlauf.o_MONDUMMY = (object) ".";
      ((IsaRecord) this.Vorlauf).Update();
    }

    /// <summary>
    /// Joins the header's day, month and year with dots, the reverse of SetDatum.
    /// </summary>
    public string GetDatum()
    {
      return this.Vorlauf.m_TAG + "." + this.Vorlauf.m_MONAT + "." + this.Vorlauf.m_JAHR;
    }

    /// <summary>
    /// Wraps the innerRecord of any IsaRecord in a new CBelPos; null clears the cursor, and an
    /// object that is not an IsaRecord throws InvalidCastException at the cast.
    /// </summary>
    public void GotoPos(object pPos)
    {
      this.private_GotoPos(pPos != null ? new CBelPos(((IsaRecord) pPos).innerRecord) : (CBelPos) null);
    }

    private void private_GotoPos(IBelPos pPos)
    {
      this.CurrPosRec = pPos;
    }

    public void GotoRoot()
    {
      this.CurrPosRec = this.B.LVRoot();
    }

    /// <summary>
    /// Walks back from the root to its first sibling; if that node is not BSA_TEXT, a text node is
    /// inserted before it, and the cursor ends on the text either way.
    /// </summary>
    public void GotoVortext()
    {
      this.GotoRoot();
      for (IBelPos prevSibling = this.B.GetPrevSibling(this.CurrPosRec); !this.SYSTEM.IsEmpty((object) prevSibling); prevSibling = this.B.GetPrevSibling(this.CurrPosRec))
        this.CurrPosRec = prevSibling;
      if (this.CurrPosRec.m_SatzArt == BSA_TEXT)
        return;
      this.CreateText_Prev();
    }

    /// <summary>
    /// Walks to the last sibling of the root; a trailing BSA_FLOSKEL is stepped over, so an
    /// existing text just before it is reused, or a new text is created after that earlier node.
    /// </summary>
    public void GotoNachtext()
    {
      this.GotoRoot();
      for (IBelPos nextSibling = this.B.GetNextSibling(this.CurrPosRec); !this.SYSTEM.IsEmpty((object) nextSibling); nextSibling = this.B.GetNextSibling(this.CurrPosRec))
        this.CurrPosRec = nextSibling;
      if (this.CurrPosRec.m_SatzArt == BSA_FLOSKEL)
      {
        IBelPos prevSibling = this.B.GetPrevSibling(this.CurrPosRec);
        if (!this.SYSTEM.IsEmpty((object) prevSibling))
          this.CurrPosRec = prevSibling;
      }
      if (this.CurrPosRec.m_SatzArt == BSA_TEXT)
        return;
      this.CreateText_Next();
    }

    /// <summary>
    /// Same as GotoNachtext without the BSA_FLOSKEL step, so any new text goes after the very last
    /// sibling.
    /// </summary>
    public void GotoNachtextEx()
    {
      this.GotoRoot();
      for (IBelPos nextSibling = this.B.GetNextSibling(this.CurrPosRec); !this.SYSTEM.IsEmpty((object) nextSibling); nextSibling = this.B.GetNextSibling(this.CurrPosRec))
        this.CurrPosRec = nextSibling;
      if (this.CurrPosRec.m_SatzArt == BSA_TEXT)
        return;
      this.CreateText_Next();
    }

    /// <summary>
    /// Recalculates from the root with all four flags set.
    /// </summary>
    public void SummenAktuell()
    {
      this.B.CalcPosition(this.B.LVRoot(), true, true, true, true);
    }

    /// <summary>
    /// Like the other _Next and _Child creators below, this moves the cursor onto whatever B
    /// returns and reports true without checking that result.
    /// </summary>
    public bool CreateText_Next()
    {
      this.CurrPosRec = this.B.CreateNextTextPos(this.CurrPosRec);
      return true;
    }

    public bool CreateText_Prev()
    {
      this.CurrPosRec = this.B.CreatePrevTextPos(this.CurrPosRec);
      return true;
    }

    public bool CreateText_Child()
    {
      this.CurrPosRec = this.B.CreateChildTextPos(this.CurrPosRec);
      return true;
    }

    public bool CreateSuSp_Next()
    {
      this.CurrPosRec = this.B.CreateNextSuSp(this.CurrPosRec);
      return true;
    }

    public bool CreateSuSp_Child()
    {
      this.CurrPosRec = this.B.CreateChildSuSp(this.CurrPosRec);
      return true;
    }

    public bool CreateZwisu_Next()
    {
      this.CurrPosRec = this.B.CreateNextZwisu(this.CurrPosRec);
      return true;
    }

    public bool CreateZwisu_Child()
    {
      this.CurrPosRec = this.B.CreateChildZwisu(this.CurrPosRec);
      return true;
    }

    public bool CreateZubehoer_Next()
    {
      this.CurrPosRec = this.B.CreateNextZubehoer(this.CurrPosRec);
      return true;
    }

    public bool CreateZubehoer_Child()
    {
      this.CurrPosRec = this.B.CreateChildZubehoer(this.CurrPosRec);
      return true;
    }

    public bool CreatePosition_Next()
    {
      this.CurrPosRec = this.B.CreateNextPosition(this.CurrPosRec);
      return true;
    }

    public bool CreatePosition_Child()
    {
      this.CurrPosRec = this.B.CreateChildPosition(this.CurrPosRec);
      return true;
    }

    public bool CreateTitel_Next()
    {
      this.CurrPosRec = this.B.CreateNextTitel(this.CurrPosRec);
      return true;
    }

    public bool CreateTitel_Child()
    {
      this.CurrPosRec = this.B.CreateChildTitel(this.CurrPosRec);
      return true;
    }

    /// <summary>
    /// Title depth = Untertitel + 1 per set flag (TITEL, Lose). Nodes shallower than depth - 1 get
    /// filler child titles, deeper ones climb to their parent, and then a title is added as a
    /// sibling (at depth) or as a child (at depth - 1). Example: Untertitel 1, TITEL set, Lose
    /// clear gives depth 2; a cursor at depth 4 climbs to 2 and gets a next title.
    /// </summary>
    public bool CreateTitel()
    {
      IBelPos pos = this.CurrPosRec;
      int level = this.VorlaufEx.m_Untertitel;
      if (this.Vorlauf.m_TITEL)
        ++level;
      if (this.VorlaufEx.m_Lose)
        ++level;
      // No title levels configured, so there is nowhere to put a title.
      if (level <= 0)
        return false;
      // Filler titles may hang only under the root or under a title; a failed insert stops with a
      // message.
      while (pos.m_Ebene < level - 1)
      {
        if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL)
        {
          this.MsgBox("Titel oder Summe als Einfügepunkt erforderlich.");
          return false;
        }
        IBelPos newPos = this.B.CreateChildTitel(this.CurrPosRec);
        if (this.SYSTEM.IsEmpty((object) newPos))
        {
          this.MsgBox("Es konnte kein Titel eingefügt werden.");
          return false;
        }
        this.CurrPosRec = newPos;
        pos = this.CurrPosRec;
      }
      // If the climb stops at neither depth nor depth - 1, the final check returns false.
      for (; pos.m_Ebene > level; pos = this.CurrPosRec)
        this.CurrPosRec = this.B.GetParent(this.CurrPosRec);
      if (pos.m_Ebene == level)
      {
        this.CurrPosRec = this.B.CreateNextTitel(this.CurrPosRec);
        return true;
      }
      if (pos.m_Ebene != level - 1)
        return false;
      if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL)
      {
        this.MsgBox("Titel oder Summe als Einfügepunkt erforderlich.");
        return false;
      }
      this.CurrPosRec = this.B.CreateChildTitel(this.CurrPosRec);
      return true;
    }

    /// <summary>
    /// Target depth is one below the deepest title level, and a package can also act as parent.
    /// Example: Untertitel 0, TITEL set, Lose clear gives depth 2; a cursor on a depth-2 node gets
    /// a next position, a depth-1 title gets a child position, and deeper nodes climb first.
    /// </summary>
    public bool CreatePosition()
    {
      IBelPos pos = this.CurrPosRec;
      int level = 1 + this.VorlaufEx.m_Untertitel;
      if (this.Vorlauf.m_TITEL)
        ++level;
      if (this.VorlaufEx.m_Lose)
        ++level;
      while (pos.m_Ebene < level - 1)
      {
        if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL && pos.m_SatzArt != BSA_PAKET)
        {
          this.MsgBox("Titel, Paket oder Summe als Einfügepunkt erforderlich.");
          return false;
        }
        // Filling in missing levels still inserts titles, not packages.
        IBelPos newPos = this.B.CreateChildTitel(this.CurrPosRec);
        if (this.SYSTEM.IsEmpty((object) newPos))
        {
          this.MsgBox("Es konnte kein Titel eingefügt werden.");
          return false;
        }
        this.CurrPosRec = newPos;
        pos = this.CurrPosRec;
      }
      for (; pos.m_Ebene > level; pos = this.CurrPosRec)
        this.CurrPosRec = this.B.GetParent(this.CurrPosRec);
      if (pos.m_Ebene == level)
      {
        this.CurrPosRec = this.B.CreateNextPosition(this.CurrPosRec);
        return true;
      }
      if (pos.m_Ebene != level - 1)
        return false;
      if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL && pos.m_SatzArt != BSA_PAKET)
      {
        this.MsgBox("Titel, Paket oder Summe als Einfügepunkt erforderlich.");
        return false;
      }
      this.CurrPosRec = this.B.CreateChildPosition(this.CurrPosRec);
      return true;
    }

    /// <summary>
    /// Same depth rules and parent checks as CreatePosition, but it creates package nodes.
    /// </summary>
    public bool CreatePaket()
    {
      IBelPos pos = this.CurrPosRec;
      int level = 1 + this.VorlaufEx.m_Untertitel;
      if (this.Vorlauf.m_TITEL)
        ++level;
      if (this.VorlaufEx.m_Lose)
        ++level;
      while (pos.m_Ebene < level - 1)
      {
        if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL && pos.m_SatzArt != BSA_PAKET)
        {
          this.MsgBox("Titel, Paket oder Summe als Einfügepunkt erforderlich.");
          return false;
        }
        IBelPos newPos = this.B.CreateChildTitel(this.CurrPosRec);
        if (this.SYSTEM.IsEmpty((object) newPos))
        {
          this.MsgBox("Es konnte kein Titel eingefügt werden.");
          return false;
        }
        this.CurrPosRec = newPos;
        pos = this.CurrPosRec;
      }
      for (; pos.m_Ebene > level; pos = this.CurrPosRec)
        this.CurrPosRec = this.B.GetParent(this.CurrPosRec);
      if (pos.m_Ebene == level)
      {
        this.CurrPosRec = this.B.CreateNextPaket(this.CurrPosRec);
        return true;
      }
      if (pos.m_Ebene != level - 1)
        return false;
      if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL && pos.m_SatzArt != BSA_PAKET)
      {
        this.MsgBox("Titel, Paket oder Summe als Einfügepunkt erforderlich.");
        return false;
      }
      this.CurrPosRec = this.B.CreateChildPaket(this.CurrPosRec);
      return true;
    }

    /// <summary>
    /// Same depth rules and parent checks as CreatePosition, but it creates Zwisu nodes.
    /// </summary>
    public bool CreateZwisuPosition()
    {
      IBelPos pos = this.CurrPosRec;
      int level = 1 + this.VorlaufEx.m_Untertitel;
      if (this.Vorlauf.m_TITEL)
        ++level;
      if (this.VorlaufEx.m_Lose)
        ++level;
      while (pos.m_Ebene < level - 1)
      {
        if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL && pos.m_SatzArt != BSA_PAKET)
        {
          this.MsgBox("Titel, Paket oder Summe als Einfügepunkt erforderlich.");
          return false;
        }
        IBelPos newPos = this.B.CreateChildTitel(this.CurrPosRec);
        if (this.SYSTEM.IsEmpty((object) newPos))
        {
          this.MsgBox("Es konnte kein Titel eingefügt werden.");
          return false;
        }
        this.CurrPosRec = newPos;
        pos = this.CurrPosRec;
      }
      for (; pos.m_Ebene > level; pos = this.CurrPosRec)
        this.CurrPosRec = this.B.GetParent(this.CurrPosRec);
      if (pos.m_Ebene == level)
      {
        this.CurrPosRec = this.B.CreateNextZwisu(this.CurrPosRec);
        return true;
      }
      if (pos.m_Ebene != level - 1)
        return false;
      if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL && pos.m_SatzArt != BSA_PAKET)
      {
        this.MsgBox("Titel, Paket oder Summe als Einfügepunkt erforderlich.");
        return false;
      }
      this.CurrPosRec = this.B.CreateChildZwisu(this.CurrPosRec);
      return true;
    }

    /// <summary>
    /// Allowed only when the cursor is at depth 0; the new node is added as a sibling.
    /// </summary>
    public bool CreateBetrag()
    {
      if (this.CurrPosRec.m_Ebene != 0)
        return false;
      this.CurrPosRec = this.B.CreateNextBetrag(this.CurrPosRec);
      return true;
    }

    /// <summary>
    /// Unlike CreatePosition, it neither fills nor climbs: it works only when the cursor is exactly
    /// at the position depth or is a root or title at depth - 1, and otherwise returns false
    /// without a message.
    /// </summary>
    public bool CreateText()
    {
      IBelPos pos = this.CurrPosRec;
      int level = 1 + this.VorlaufEx.m_Untertitel;
      if (this.Vorlauf.m_TITEL)
        ++level;
      if (this.VorlaufEx.m_Lose)
        ++level;
      if (pos.m_Ebene == level)
      {
        this.CurrPosRec = this.B.CreateNextTextPos(this.CurrPosRec);
        return true;
      }
      if (pos.m_Ebene != level - 1)
        return false;
      if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL)
        return false;
      this.CurrPosRec = this.B.CreateChildTextPos(this.CurrPosRec);
      return true;
    }

    /// <summary>
    /// Target depth is one below CreatePosition's, so the position sits inside a package; deeper
    /// cursors climb, but no fillers are added, and at depth - 1 the parent must be BSA_PAKET.
    /// </summary>
    public bool CreatePaketPosition()
    {
      IBelPos pos = this.CurrPosRec;
      int level = 2 + this.VorlaufEx.m_Untertitel;
      if (this.Vorlauf.m_TITEL)
        ++level;
      if (this.VorlaufEx.m_Lose)
        ++level;
      for (; pos.m_Ebene > level; pos = this.CurrPosRec)
        this.CurrPosRec = this.B.GetParent(this.CurrPosRec);
      if (pos.m_Ebene == level)
      {
        this.CurrPosRec = this.B.CreateNextPosition(this.CurrPosRec);
        return true;
      }
      if (pos.m_Ebene != level - 1)
        return false;
      if (pos.m_SatzArt != BSA_PAKET)
      {
        this.MsgBox("Paket als Einfügepunkt erforderlich.");
        return false;
      }
      this.CurrPosRec = this.B.CreateChildPosition(this.CurrPosRec);
      return true;
    }

    /// <summary>
    /// Needs at least one title level, but always works at depth 1, whatever Untertitel, TITEL or
    /// Lose say: a sibling of a depth-1 node, or a child of a root or title at depth 0.
    /// </summary>
    public bool CreateGewerk()
    {
      IBelPos pos = this.CurrPosRec;
      int titleLevels = this.VorlaufEx.m_Untertitel;
      if (this.Vorlauf.m_TITEL)
        ++titleLevels;
      if (this.VorlaufEx.m_Lose)
        ++titleLevels;
      if (titleLevels <= 0)
        return false;
      int level = 1;
      for (; pos.m_Ebene > level; pos = this.CurrPosRec)
        this.CurrPosRec = this.B.GetParent(this.CurrPosRec);
      if (pos.m_Ebene == level)
      {
        this.CurrPosRec = this.B.CreateNextTitel(this.CurrPosRec);
        return true;
      }
      if (pos.m_Ebene != level - 1)
        return false;
      if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL)
      {
        this.MsgBox("Titel oder Summe als Einfügepunkt erforderlich.");
        return false;
      }
      this.CurrPosRec = this.B.CreateChildTitel(this.CurrPosRec);
      return true;
    }

    /// <summary>
    /// Works at depth 2, or at depth 1 when pGewerk is 0; with depth 2, a cursor at depth 0 first
    /// gets one filler title.
    /// </summary>
    public bool CreateLose(int pGewerk)
    {
      IBelPos pos = this.CurrPosRec;
      int titleLevels = this.VorlaufEx.m_Untertitel;
      if (this.Vorlauf.m_TITEL)
        ++titleLevels;
      if (this.VorlaufEx.m_Lose)
        ++titleLevels;
      if (titleLevels <= 0)
        return false;
      int level = 2;
      if (pGewerk == 0)
        level = 1;
      while (pos.m_Ebene < level - 1)
      {
        if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL)
        {
          this.MsgBox("Titel oder Summe als Einfügepunkt erforderlich.");
          return false;
        }
        IBelPos newPos = this.B.CreateChildTitel(this.CurrPosRec);
        if (this.SYSTEM.IsEmpty((object) newPos))
        {
          this.MsgBox("Es konnte kein Titel eingefügt werden.");
          return false;
        }
        this.CurrPosRec = newPos;
        pos = this.CurrPosRec;
      }
      for (; pos.m_Ebene > level; pos = this.CurrPosRec)
        this.CurrPosRec = this.B.GetParent(this.CurrPosRec);
      if (pos.m_Ebene == level)
      {
        this.CurrPosRec = this.B.CreateNextTitel(this.CurrPosRec);
        return true;
      }
      if (pos.m_Ebene != level - 1)
        return false;
      if (pos.m_SatzArt != BSA_LVROOT && pos.m_SatzArt != BSA_TITEL)
      {
        this.MsgBox("Titel oder Summe als Einfügepunkt erforderlich.");
        return false;
      }
      this.CurrPosRec = this.B.CreateChildTitel(this.CurrPosRec);
      return true;
    }

    /// <summary>
    /// Starts at the first tree row on index 0 that matches the document key over 18 characters (8
    /// + 2 + 8, as in Open) and walks forward while rows still belong to the document.
    /// </summary>
    public void DeleteMwst()
    {
      ((IsaRecord) this.B.recTree).CurrentKey = 0;
      ((IsaRecord) this.B.recTree).FindFirst(this.B.mBelegKey, 18);
      while (this.B.GehoertZuBeleg(this.B.recTree))
      {
        if (this.B.recTree.m_SatzArt == BSA_MWST)
        {
          // Rows are marked dropped and unsaved rather than removed, so the delete takes effect
          // only through a later save.
          this.B.recTree.m_Dropped = true;
          this.B.recTree.m_Saved = false;
          ((IsaRecord) this.B.recTree).Update();
        }
        ((IsaRecord) this.B.recTree).GoNext();
      }
    }

    /// <summary>
    /// Same marking as DeleteMwst for BSA_TEXT rows, but the scan runs backward from the document's
    /// last tree row.
    /// </summary>
    public void DeleteText()
    {
      ((IsaRecord) this.B.recTree).CurrentKey = 0;
      ((IsaRecord) this.B.recTree).FindLast(this.B.mBelegKey, 18);
      while (this.B.GehoertZuBeleg(this.B.recTree))
      {
        if (this.B.recTree.m_SatzArt == BSA_TEXT)
        {
          this.B.recTree.m_Dropped = true;
          this.B.recTree.m_Saved = false;
          ((IsaRecord) this.B.recTree).Update();
        }
        ((IsaRecord) this.B.recTree).GoPrev();
      }
    }

    /// <summary>
    /// The handle reads CurrPosRec when Data is called, so later cursor moves change which node it
    /// refers to.
    /// </summary>
    public Beleg_vbs_CurrPos CurrPos()
    {
      return new Beleg_vbs_CurrPos(this);
    }

    /// <summary>
    /// Text kinds 0, 1 and 2 back the A, R and D accessors; the text is keyed by project, type,
    /// number and RefKey of the node the cursor is on at call time.
    /// </summary>
    public bool SetPosTextA(Beleg_vbs_CurrPos Pos, string bsText)
    {
      IBelPos pos = Pos.Data();
      return this.BSH.SaveBelegText(0, pos.m_PrjNr, pos.m_BelArt, pos.m_BelNr, pos.m_RefKey, bsText);
    }

    public string GetPosTextA(Beleg_vbs_CurrPos Pos)
    {
      IBelPos pos = Pos.Data();
      return this.BSH.LoadBelegText(0, pos.m_PrjNr, pos.m_BelArt, pos.m_BelNr, pos.m_RefKey);
    }

    public bool SetPosTextR(Beleg_vbs_CurrPos Pos, string bsText)
    {
      IBelPos pos = Pos.Data();
      return this.BSH.SaveBelegText(1, pos.m_PrjNr, pos.m_BelArt, pos.m_BelNr, pos.m_RefKey, bsText);
    }

    public string GetPosTextR(Beleg_vbs_CurrPos Pos)
    {
      IBelPos pos = Pos.Data();
      return this.BSH.LoadBelegText(1, pos.m_PrjNr, pos.m_BelArt, pos.m_BelNr, pos.m_RefKey);
    }

    public bool SetPosTextD(Beleg_vbs_CurrPos Pos, string bsText)
    {
      IBelPos pos = Pos.Data();
      return this.BSH.SaveBelegText(2, pos.m_PrjNr, pos.m_BelArt, pos.m_BelNr, pos.m_RefKey, bsText);
    }

    public string GetPosTextD(Beleg_vbs_CurrPos Pos)
    {
      IBelPos pos = Pos.Data();
      return this.BSH.LoadBelegText(2, pos.m_PrjNr, pos.m_BelArt, pos.m_BelNr, pos.m_RefKey);
    }
  }
}
