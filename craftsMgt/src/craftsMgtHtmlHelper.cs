using System;

namespace craftsMgt
{
	/// <summary>
	/// Helpers for links the program builds for the browser.
	/// </summary>
	public class craftsMgtHtmlHelper
	{
		/// <summary>
		/// The text as one part of a URI: every character outside the unreserved set is
		/// percent-encoded (UTF-8), so "/" or "," cannot split the part.
		/// </summary>
		public string encodeUriParameter(string bsText)
		{
			return Uri.EscapeDataString(bsText ?? "");
		}
	}
}
