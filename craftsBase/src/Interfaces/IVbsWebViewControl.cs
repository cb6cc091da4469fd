/*
 * Web view contract: navigation, calling a named function with a parameter string, and an OnNotify
 * event that delivers a message string.
 */
namespace craftsBase.Interfaces
{
  public interface IVbsWebViewControl : ICraftsControl
  {
    string ControlId { get; }

    bool TabStop     { get; set; }


    bool NavigateTo( string bsUrl );

    bool InvokeFunction( string bsFunction, string bsParameters );


    event __OnNotifyHandler__ OnNotify;
  }
}
