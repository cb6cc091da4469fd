/*
 * Parameter holders for text dialogs. The dialog variant starts with a 32000-character limit and a
 * line width of 50. The input variant takes its prompt, default text and limit from the
 * constructor and starts with m_Success false.
 */
namespace craftsBase.Modules
{
  public class CVbsTextDialogParameters
  {
    public bool   m_Success;
    public string m_Text      = "";
    public int    m_MaxLen    = 32000;
    public int    m_LineWidth = 50;
  }


  public class CVbsTextInputParameters
  {
    public bool   m_Success { get; set; }
    public string m_Prompt  { get; set; }
    public string m_Text    { get; set; }
    public int    m_MaxLen  { get; set; }


    public CVbsTextInputParameters( string _prompt, string _default, int _maxLen )
    {
      m_Success = false;
      m_Prompt  = _prompt;
      m_Text    = _default;
      m_MaxLen  = _maxLen;
    }
  }
}
