/*
 * Routes JSON messages between named targets kept in one static registry. Each target holds two
 * first-in-first-out queues, one for app-side controls and one for web widgets. PostMessage reads
 * the "target" field, splits it into scope and name, and appends the message to the matching
 * queue. Consumers drain the queues with GetAppMessage or GetWebMessage. A target must be
 * registered before posting, or the message is dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using craftsBase.Client;
using craftsMgt;

using saXmlHtmlParser.Json;


namespace craftsBase.Message {
  static public class VbsMessageStack {
    /// <summary>
    /// Static, so every caller in the process shares the same targets and queues.
    /// </summary>
    static private Dictionary< string, VbsMessageTarget >  m_Targets = 
      new Dictionary< string, VbsMessageTarget >();


    #region „Public“ Funtionality

    /// <summary>
    /// Registering a name that already exists returns false and keeps the existing queues with
    /// their pending messages.
    /// </summary>
    static public bool RegisterTarget( string bsName )
    {
      if( !m_Targets.ContainsKey( bsName ) ) {
        m_Targets.Add( bsName, new VbsMessageTarget( bsName ) );
        return true;
      }
      return false;
    }

    /// <summary>
    /// Removing a target discards any messages still queued for it.
    /// </summary>
    static public bool UnregisterTarget( string bsName )
    {
      if( m_Targets.ContainsKey( bsName ) ) {
        m_Targets.Remove( bsName );
        return true;
      }
      return false;
    }

    /// <summary>
    /// Diese Methode ordnet die Message an den entsprechenden Client-Zíel
    /// ein. 
    /// </summary>
    static public bool PostMessage( ref JsonStructure msg )
    {
      string bsTarget = msg.GetString( "target" );

      // The first three characters are the scope. The character at index 3 is skipped as a
      // separator. Example: "web:grid1" gives scope "web" and name "grid1".
      string bsScope  = bsTarget.Substring( 0, 3 );
      string bsName   = bsTarget.Substring( 4 );

      // The name is checked before the scope, so a message with an unknown name reports "unknown
      // target" even if its scope is also invalid.
      if( !m_Targets.ContainsKey( bsName ) ) {
        string bsMsg = msg.GetString( "msg" );
        // Messages without a "msg" field, or with "webSiteClosing" or "onKillFocus", are dropped
        // silently; all others also show an error.
        if( bsMsg != null && bsMsg != "webSiteClosing" && bsMsg != "onKillFocus" ) {
          ErrorMessage( "unknown target\r\n" + msg.AsJson( 0 ), "PostMessage" );
        }
          
        return false;
      }

      switch( bsScope ) {
        case "app" :
          // Vbs-Control
          m_Targets[ bsName ].AddAppMessage( ref msg );
          return true;
          
        case "web" :
          // Web-Widget
          m_Targets[ bsName ].AddWebMessage( ref msg );
          return true;
      }

      ErrorMessage( "unknown scope\r\n" + msg.AsJson( 0 ), "PostMessage" );
      return false;
    }


    /// <summary>
    /// Returns and removes the oldest app message, or null when the target is unknown or its queue
    /// is empty.
    /// </summary>
    static public JsonStructure GetAppMessage( string TargetName )
    {
      if( m_Targets.ContainsKey( TargetName ) ) {
        return m_Targets[ TargetName ].GetAppMessage();
      }
      return null;
    }

    static public JsonStructure GetWebMessage( string TargetName )
    {
      if( m_Targets.ContainsKey( TargetName ) ) {
        return m_Targets[ TargetName ].GetWebMessage();
      }
      return null;
    }

    /// <summary>
    /// False for an unknown target as well as for an empty queue.
    /// </summary>
    static public bool HasWebMessages( string TargetName )
    {
      return    m_Targets.ContainsKey( TargetName )
             && m_Targets[ TargetName ].HasWebMessages();
    }
    #endregion


    #region Client-Func
    static private void ErrorMessage( string msg, string bsFunctionName )
    {
      ErrorDisplay.Show( msg, "VbsMessageStack." + bsFunctionName );
    }
    #endregion
  }


  #region -internals
  internal class VbsMessageTarget {
    private string                              m_Name;
    private List< JsonStructure >               m_AppMessages;
    private List< JsonStructure >               m_WebMessages;


    #region Public
    internal VbsMessageTarget( string name )
    {
      m_Name        = name;

      m_WebMessages = new List< JsonStructure >();
      m_AppMessages = new List< JsonStructure >();
    }


    internal void AddAppMessage( ref JsonStructure msg )
    {
      m_AppMessages.Add( msg );
    }

    /// <summary>
    /// Removing index 0 makes the list behave as a first-in-first-out queue.
    /// </summary>
    internal JsonStructure GetAppMessage()
    {
      if( m_AppMessages.Count > 0 ) {
        JsonStructure msg = m_AppMessages.ElementAt( 0 );
        m_AppMessages.RemoveAt( 0 );
        return msg;
      }

      return null;
    }


    internal void AddWebMessage( ref JsonStructure msg )
    {
      m_WebMessages.Add( msg );
    }
    
    internal JsonStructure GetWebMessage()
    {
      if( m_WebMessages.Count > 0 ) {
        JsonStructure msg = m_WebMessages.ElementAt( 0 );
        m_WebMessages.RemoveAt( 0 );
        return msg;
      }

      return null;
    }

    internal bool HasWebMessages()
    {
      return m_WebMessages.Count > 0;
    }
    #endregion
  }
  #endregion
}
