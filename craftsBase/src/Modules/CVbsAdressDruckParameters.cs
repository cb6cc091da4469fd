using System.Windows;


namespace craftsBase.Modules 
{
   /// <summary>
   /// Plain settings holder with public fields and no validation; m_Von, m_Bis, m_Sel1 and m_Sel2
   /// start as null until assigned.
   /// </summary>
   public class CVbsAdressDruckParameters
   {
      public int      m_Nummer = 0;
      public string   m_Von;                      // Parameter Code von
      public string   m_Bis;                      // Parameter Code bis
      public string   m_Sel1;                     // Parameter Zusatzselektion 1
      public string   m_Sel2;                     // Parameter Zusatzselektion 2
      public int      m_Status = 0;               // Parameter interner Status
      /// <summary>
      /// Starts false, so a run counts as failed unless it is set explicitly.
      /// </summary>
      public bool     m_Success = false;          // aktueller Verarbeitungsstatus - erfolgreich
   }
}
