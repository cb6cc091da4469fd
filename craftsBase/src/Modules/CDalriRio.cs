using System;

namespace craftsBase.Modules
{
  /// <summary>
  /// Base for a script module bound to one form module; BSH and WaitCount are taken from that form
  /// module.
  /// </summary>
  public abstract class CDalriRio : CVbsBase
  {
    protected CVbsFormModule m_FormModule;


    #region Constructor/Destructor
    /// <summary>
    /// The constructor calls the abstract DalriRioMain and OnInit, so derived overrides run before
    /// the derived constructor body has run.
    /// </summary>
    public CDalriRio( CVbsFormModule Form ) 
    {
      m_FormModule = Form;

      DalriRioMain();
      OnInit();
    }

    /// <summary>
    /// OnDestroy runs on the finalizer thread at an unspecified time, and the form module may
    /// already have been finalized.
    /// </summary>
    ~CDalriRio()
    {
      OnDestroy();

      m_FormModule = null;
    }
    #endregion

    public CVbsFormModule FormModule
    {
      get { return m_FormModule; }
    }

    /// <summary>
    /// Throws if the module was built with a null form module.
    /// </summary>
    public override CVbsBsh BSH
    {
      get { return FormModule.BSH; }
    }

    #region CraftsModulEvent-Funktionen

    public abstract void DalriRioMain();


    public abstract void OnInit();

    public abstract void OnDestroy();
    #endregion


    #region Form-Switch-Funktionen

    /// <summary>
    /// Returns 0 when there is no form module, after showing an error.
    /// </summary>
    protected int GetMenuChoice( string bsOptions )
    {
      if( FormModule != null ) {
        return FormModule.GetMenuChoice( bsOptions );
      }
      else {
        craftsBase.Client.ErrorDisplay.Show( "TmpBelMain.mFormScript == null" );
      }
      return 0;
    }

    /// <summary>
    /// Returns an empty string when there is no form module.
    /// </summary>
    public string Confirm2( string s1, string s2, string s3 )
    {
      if( FormModule != null ) {
        return FormModule.Confirm2( s1, s2, s3 );
      }
      return "";
    }

    public string Confirm( string s1, string s2 )
    {
      return Confirm2( s1, s2, null );
    }

    protected void MsgBox( string msg )
    {
      Confirm( "", msg );
    }

    #endregion
    #region WaitCounter

    /// <summary>
    /// Unlike the dialog helpers, this does not check the form module for null.
    /// </summary>
    public int WaitCount
    {
      get { return FormModule.WaitCount; }
      set { FormModule.WaitCount = value;  }
    }

    #endregion
  }

  
  /// <summary>
  /// Diese Klasse dient der Parameterwertübergabe zwischen der gestarteten Modal-Form und der aufrufenden Instanz. m_Result liefert den Verlassungswert der Form.
  /// </summary>
  public class CVbsPopupMenuParameters
  {
    public int m_Result { get; set; }

    public string m_bsOptions { get; set; } = "";


    /// <summary>
    /// Ampersands are stripped from the options. The argument must not be null.
    /// </summary>
    public CVbsPopupMenuParameters( string bsOptions )
    {
      m_bsOptions = bsOptions.Replace( "&", "" );
    }
  }
}
