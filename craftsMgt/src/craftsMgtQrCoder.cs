using System.IO;

using QRCoder;

namespace craftsMgt
{
	/// <summary>
	/// QR codes as picture files, e.g. the payment code (GiroCode) printed on an invoice. The code
	/// is made by the QRCoder library.
	/// </summary>
	public class craftsMgtQrCoder
	{
		/// <summary>
		/// Writes the QR code of bsText (error correction level M, as the payment code asks) as a
		/// PNG file under a new name in the temporary folder and returns that name; the caller
		/// deletes the file.
		/// </summary>
		public string CreateQrCodeTempFile(string bsText)
		{
			string bsFileName = craftsMgtTools.CreateTempFileName("", ".png");
			File.WriteAllBytes(bsFileName, PngByteQRCodeHelper.GetQRCode(bsText, QRCodeGenerator.ECCLevel.M, 4));
			return bsFileName;
		}
	}
}
