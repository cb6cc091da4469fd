namespace craftsBase.Client
{
  /// <summary>
  /// Form numbers of the dialogs the base opens itself. Each is the form (001
  /// fmNNNNNN_code) that takes the matching parameter class.
  /// </summary>
  public enum DialogCodes : int
  {
    dlgGridLayout = 47,   // CVbsDialogParameters: m_FormName, m_GridName, m_TableName
    dlgTextInput  = 81,   // CVbsTextInputParameters
    dlgConfirm    = 82,   // CVbsConfirmParameters
    dlgMenuChoice = 83,   // CVbsPopupMenuParameters
    dlgReport     = 86    // CVbsDialogParameters: m_Nr (report), m_Params
  }
}
