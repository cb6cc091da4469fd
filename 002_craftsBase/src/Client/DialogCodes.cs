namespace craftsBase.Client
{
  /// <summary>
  /// Formularnummern der Dialoge, die die Basis selbst öffnet. Jede ist das Formular (001
  /// fmNNNNNN_code), das die zugehörige Parameterklasse annimmt.
  /// </summary>
  public enum DialogCodes : int
  {
    dlgGridLayout = 47,   // CVbsDialogParameters: m_FormName, m_GridName, m_TableName
    dlgTextInput  = 81,   // CVbsTextInputParameters
    dlgConfirm    = 82,   // CVbsConfirmParameters
    dlgMenuChoice = 83,   // CVbsPopupMenuParameters
    dlgReport     = 86    // CVbsDialogParameters: m_Nr (Bericht), m_Params
  }
}
