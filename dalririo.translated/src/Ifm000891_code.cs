/*
 * Declares a COM-visible dual interface with four read-write properties: three typed to
 * craftsMgt.Database interfaces and one Mahnwesen object. It also has Get/Set method pairs keyed
 * by the same three strings (pPrjNr, pBelArt, pBelNr), and four Toolbar members that offer only
 * Source_ values.
 */
using System;
using System.Runtime.InteropServices;


namespace dalririo.translated
{
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF800004BDE0")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface Ifm000891_code
{
  craftsMgt.Database.IAdressen recKunde
  {
    get;
    set;
  }
  craftsMgt.Database.IBelege lookupBeleg
  {
    get;
    set;
  }
  Mahnwesen oMahn
  {
    get;
    set;
  }
  craftsMgt.Database.IMahnplan recPlan
  {
    get;
    set;
  }
  void UpdateSubform();
  int GetBelegStatus(object xRec);
  double GetZahlBetrag(string pPrjNr, string pBelArt, string pBelNr);
  bool SetZahlBetrag(string pPrjNr, string pBelArt, string pBelNr, double pBetrag);
  bool RestNeuBerechnen();
  craftsMgt.Database.IBelege luBeleg(string cBelKey);
  double GetSkontoBetrag(string pPrjNr, string pBelArt, string pBelNr);
  bool SetSkontoBetrag(string pPrjNr, string pBelArt, string pBelNr, double pSkonto);
  int Taganzahl(string pDatum);
  void OnSelect_Toolbar();
  object Source_Toolbar_C2003();
  object Source_Toolbar_C2004();
  object Source_Toolbar_C2005();
  object Source_Toolbar_C2006();
}
}
