using System;

namespace calriDex
{
    /// <summary>
    /// Klasse DataException.
    /// </summary>
    /// 
    /// <remarks>
    /// Generelle Datenexception-Klasse
    /// </remarks>
    public class DataException : Exception
	{
		/// <summary>
		/// Set once in the constructor and exposed read-only, so the number cannot change after the
		/// exception is thrown.
		/// </summary>
		long exceptionNumber;

		/// <summary>
		/// Weist der Eigenschaft 'ExceptionNumber' den Wert des Parameters 'lNumber' zu.
		/// </summary>
		/// <param name="lNumber">Exceptionnummer</param>
		/// <param name="vText">Textteil der eventuell noch angehängt wird.</param>
		public DataException(long lNumber, string vText) : 
			base("Exception " + lNumber)
		{
			// Only the number goes into the base message, so Message reads "Exception " followed
			// by the number. For example, 4711 gives "Exception 4711". The number stays readable
			// as a value through ExceptionNumber.
			exceptionNumber = lNumber;
		}
 
		/// <summary>
		/// ExceptionNumber (read only) Ruft die Nummer der Exception ab.
		/// </summary>
		public long ExceptionNumber
		{
			get
			{
				return exceptionNumber;
			}
		}
	}
}
