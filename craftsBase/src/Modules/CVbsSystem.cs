/*
 * Script-style helpers on instance methods. They cover casts with bool and string fallbacks,
 * fixed-width number formatting, two rounding modes, an MD5-based file stamp, profile value reads
 * and writes, token splitting and bit operations. SqlHelper uses IsEmpty and CastLong to check
 * query results.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using craftsMgt;

namespace craftsBase.Modules
{
  public class CVbsSystem
  {
    #region Casts

    public double CastDouble( object o )
    {
      if( o is bool ) {
        return (bool)o ? 1 : 0;
      }
      if( o is int ) {
        return (int)o;
      }
      if( o is double ) {
        return (double)o;
      }
      // Types other than bool, int and double, such as a boxed long, go through ToString and are
      // then parsed; a null argument throws at ToString.
      return craftsMgtTools.StringToDouble( o.ToString() );
    }

    public int CastLong( object o )
    {
      if( o is bool ) {
        return (bool)o ? 1 : 0;
      }
      if( o is int ) {
        return (int)o;
      }
      // A double is not special-cased, so 2.7 reaches StringToInt as the text "2.7".
      return craftsMgtTools.StringToInt( o.ToString() );
    }

    #endregion


    #region Formatting

    public string FormatDouble( double d, int len, int dec )
    {
      return craftsMgtTools.DoubleToString( d, len, dec, false );
    }

    public string FormatDouble( int i, int len, int dec )
    {
      return craftsMgtTools.DoubleToString( i, len, dec, false );
    }

    public string FormatDouble( object o, int len, int dec )
    {
      return craftsMgtTools.DoubleToString( CastDouble( o ), len, dec, false );
    }

    public string FormatLong( int i, int len )
    {
      // Pads with spaces on the left and never truncates: FormatLong(42, 5) gives "   42", and
      // FormatLong(12345, 3) gives "12345".
      return i.ToString().PadLeft( len );
    }

    public string FormatLong( object o, int len )
    {
      return CastLong( o ).ToString().PadLeft( len );
    }

    public double Round( double dValue, int nDec )
    {
      // Midpoints round to the even neighbour: 2.5 becomes 2 and 3.5 becomes 4 at zero decimals.
      return Math.Round( dValue, nDec, MidpointRounding.ToEven );
    }

    public double RoundKfm( double dValue, int nDec = 2 )
    {
      // Midpoints round away from zero: 2.5 becomes 3 and -2.5 becomes -3. A double such as 2.675
      // is stored just below the midpoint, so it still becomes 2.67.
      return Math.Round( dValue, nDec, MidpointRounding.AwayFromZero );
    }

    #endregion


    #region Files

    public string FileStamp( string bsFileName )
    {
      return getMD5FromFile( bsFileName );
    }

    /// <summary>
    /// Any failure, such as a missing or locked file, yields an empty string instead of an
    /// exception.
    /// </summary>
    public string getMD5FromFile( string bsFileName )
    {
      try {
        string bsStamp = "";

        using( MD5 md5 = MD5.Create() ) {
          using( FileStream stream = File.OpenRead( bsFileName ) ) {
            byte[] hash  = md5.ComputeHash( stream );
            byte[] stamp = new byte[ hash.Length ];

            // byte order is reversed within each group of four bytes
            for( int i = 0; i < 16; i++ ) {
              // Index mapping: 0→3, 1→2, 2→1, 3→0, 4→7 and so on, which reverses the bytes in each
              // four-byte group.
              stamp[ i ] = hash[ ( i & ~3 ) + 3 - ( i & 3 ) ];
            }

            // Produces 32 upper-case hex characters without dashes.
            bsStamp = BitConverter.ToString( stamp ).Replace( "-", "" );
          }
        }

        return bsStamp;
      }
      catch( Exception ) {
        return "";
      }
    }

    public string GetFullPathName( string cOrgName )
    {
      // A relative name is resolved against the process's current directory.
      return Path.GetFullPath( cOrgName );
    }

    #endregion


    #region Profile

    public string GetProfileString( string szIniName, string szSectionName, string szValueName )
    {
      return craftsMgt.saConfigManagerLib.saConfigManagerLibFactory.CreateInstance().ProfileStringRead( szIniName, szSectionName, szValueName, "", 1024 );
    }

    public int GetProfileLong( string szIniName, string szSectionName, string szValueName )
    {
      // The value is always read as text and parsed, so a missing entry is parsed from the empty
      // default.
      return craftsMgtTools.StringToInt( GetProfileString( szIniName, szSectionName, szValueName ) );
    }

    public bool GetProfileBool( string szIniName, string szSectionName, string szValueName )
    {
      return craftsMgtTools.StringToBool( GetProfileString( szIniName, szSectionName, szValueName ) );
    }

    public void WriteProfile( string szIniName, string szSectionName, string szValueName, string szValue )
    {
      craftsMgt.saConfigManagerLib.saConfigManagerLibFactory.CreateInstance().ProfileStringWrite( szIniName, szSectionName, szValueName, szValue );
    }

    public void WriteProfile( string szIniName, string szSectionName, string szValueName, int nValue )
    {
      WriteProfile( szIniName, szSectionName, szValueName, nValue.ToString() );
    }

    public void WriteProfile( string szIniName, string szSectionName, string szValueName, bool bValue )
    {
      // Booleans are stored as "1" or "0" through the int overload.
      WriteProfile( szIniName, szSectionName, szValueName, bValue ? 1 : 0 );
    }

    #endregion


    #region Strings

    public string Token( string bsText, int nToken, int nChar )
    {
      // nChar is a character code and nToken is zero-based: Token("a;b;c", 1, 59) returns "b".
      string[] tokens = bsText.Split( (char)nChar );

      // Only indexes at or past the token count return an empty string.
      if( nToken >= tokens.Length ) {
        return "";
      }
      return tokens[ nToken ];
    }

    public bool IsEmpty( object o )
    {
      if( o is string ) {
        return string.IsNullOrEmpty( (string)o );
      }
      // Non-string values count as empty only when null, so 0 or an empty collection is not empty.
      return o == null;
    }

    public int LEN( string s )
    {
      return s.Length;
    }

    #endregion


    #region Bits

    public int bSetBit( int nValue, int nBit, bool bSet )
    {
      if( bSet ) {
        // bSetBit(5, 1, true) gives 7 and bSetBit(7, 0, false) gives 6. C# masks int shift counts
        // to five bits, so bit 32 acts like bit 0.
        return nValue | ( 1 << nBit );
      }
      return nValue & ~( 1 << nBit );
    }

    public bool bTstBit( int nValue, int nBit )
    {
      return ( nValue & ( 1 << nBit ) ) != 0;
    }

    public int bAnd( int v1, int v2 )
    {
      return v1 & v2;
    }

    public int bOr( int v1, int v2 )
    {
      return v1 | v2;
    }

    public int bNeg( int v1 )
    {
      // Inverts all 32 bits: bNeg(0) gives -1.
      return ~v1;
    }

    public bool Not( bool b )
    {
      return !b;
    }

    #endregion
  }
}
