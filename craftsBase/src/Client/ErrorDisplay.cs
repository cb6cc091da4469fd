/*
 * Shows error and info messages, either through a subscribed ShowInfoHandler or, when none is
 * attached, a Windows Forms message box. Show adds stack information and a default headline, then
 * hands off to ShowInfo.
 */
using System.Windows.Forms;

using craftsMgt;


namespace craftsBase.Client
{
  public static class ErrorDisplay
  {
    public static event __OnShowInfoHandler__ ShowInfoHandler;

    public delegate void __OnShowInfoHandler__( string bsMsg, string bsHeadLine );


    // Aus MessageBox.Show(MSG) wird nun ErrorDisplay.Show
    public static void Show( string bsMsg, string bsHeadLine = null )
    {
      bsMsg += ( "\r\n\r\n" + craftsMgtTools.GetStackInfo() );

      if( string.IsNullOrEmpty( bsHeadLine ) ) {
        bsHeadLine = "Fehler";
      }

      ShowInfo( bsMsg, bsHeadLine );
    }


    public static void ShowInfo( string bsMsg, string bsHeadLine = null )
    {
      if( string.IsNullOrEmpty( bsHeadLine ) ) {
        bsHeadLine = null;
      }

      // Any subscriber takes over display completely, and the message box is skipped.
      if( ShowInfoHandler != null ) {
        ShowInfoHandler.Invoke( bsMsg, bsHeadLine );
        return;
      }

      MessageBox.Show( bsMsg, bsHeadLine, MessageBoxButtons.OK, MessageBoxIcon.Error );
    }
  }
}
