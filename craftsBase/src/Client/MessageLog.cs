/*
 * Appends plain-text entries to the file named by LogFileName, encoded as UTF-8. The JSON overload
 * first flattens its message to one line. Nothing is written while Enabled is false or LogFileName
 * is null, which is the default.
 */
using System;
using System.IO;
using System.Text;

using craftsMgt;

using saXmlHtmlParser.Json;


namespace craftsBase.Client {
  public static class MessageLog {
    static private bool    Locked      = false;
    static public string   LogFileName = null;
    static public bool     Enabled     = true;
    


    static public void Append( string bsName, string bsName2, JsonStructure msg )
    {
      Append( bsName, bsName2, FormatMsg( msg.AsJson( 0 ) ) );
    }


    static public void Append( string bsName, string bsName2, string msg )
    {
      if(    Enabled
          && !Locked
          && LogFileName != null ) {
        // Any Append call made while this flag is set is dropped, not queued. Because the catch
        // below swallows write errors, the flag is reset even when a write fails.
        Locked = true;

        // Example: Append("A", "B", "x") writes "A B", a line break, "x" and another line break;
        // an empty msg leaves out the second line.
        string bsLogLine = bsName + " " + bsName2 + "\r\n";

        if( !string.IsNullOrEmpty( msg ) ) {
          bsLogLine += msg + "\r\n";
        }

        byte[] logLine = UTF8Encoding.UTF8.GetBytes( bsLogLine );

        try {
          FileStream writer = new FileStream( LogFileName, FileMode.Append );
          writer.Write( logLine, 0, logLine.Length );
          writer.Flush();
          writer.Close();
        }
        catch( Exception ) {
        }

        Locked = false;
      }
    }


    static private string FormatMsg( string msg )
    {
      return msg.Replace( "\r\n", " " );
    }
  }
}
