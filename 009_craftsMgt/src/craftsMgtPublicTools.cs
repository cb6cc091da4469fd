using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace craftsMgt
{
	/// <summary>
	/// Öffentliche Hilfsfunktionen (Verschlüsselung von Kennwörtern und Verbindungsdaten).
	/// </summary>
	public class craftsMgtPublicTools
	{
		// Schlüssel, wenn der Aufrufer keinen angibt (null oder "")
		const string m_DefaultKey = "craftsMgt.Standardschluessel";

		/// <summary>
		/// Verschlüsselt einen Text: AES (CBC) mit Schlüssel und IV aus SHA-256 von Schlüssel bzw. IV-Text, Ergebnis Base64.
		/// Gleiche Eingaben geben gleiches Ergebnis, denn gespeicherte Kennwörter werden verschlüsselt verglichen.
		/// Auch "" ergibt einen nicht leeren Text, damit ein leeres Kennwort nie einem fehlenden gleicht.
		/// </summary>
		public string EncryptString(string bsText, string bsKey, string bsIV)
		{
			using (Aes oAes = CreateAes(bsKey, bsIV))
			using (ICryptoTransform oTrans = oAes.CreateEncryptor())
			{
				byte[] aPlain = Encoding.UTF8.GetBytes(bsText ?? "");
				return Convert.ToBase64String(oTrans.TransformFinalBlock(aPlain, 0, aPlain.Length));
			}
		}

		/// <summary>
		/// Entschlüsselt einen mit <see cref="EncryptString"/> erzeugten Text; leer oder nicht entschlüsselbar ergibt "".
		/// </summary>
		public string DecryptString(string bsText, string bsKey, string bsIV)
		{
			if (string.IsNullOrEmpty(bsText))
				return "";
			try
			{
				byte[] aCipher = Convert.FromBase64String(bsText.Trim());
				using (Aes oAes = CreateAes(bsKey, bsIV))
				using (ICryptoTransform oTrans = oAes.CreateDecryptor())
					return Encoding.UTF8.GetString(oTrans.TransformFinalBlock(aCipher, 0, aCipher.Length));
			}
			catch (FormatException)
			{
				return "";
			}
			catch (CryptographicException)
			{
				return "";
			}
		}

		/// <summary>
		/// Schreibt die Base64-Daten (z.B. eine hochgeladene Datei) als Datei; false, wenn der Text
		/// kein Base64 ist oder die Datei nicht geschrieben werden kann.
		/// </summary>
		public bool SaveFileFromBase64Text(string bsFileName, string bsBase64)
		{
			try
			{
				File.WriteAllBytes(bsFileName, Convert.FromBase64String(bsBase64 ?? ""));
				return true;
			}
			catch (FormatException)
			{
				return false;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		static Aes CreateAes(string bsKey, string bsIV)
		{
			if (string.IsNullOrEmpty(bsKey))
				bsKey = m_DefaultKey;
			Aes oAes = Aes.Create();
			oAes.Mode = CipherMode.CBC;
			oAes.Padding = PaddingMode.PKCS7;
			using (SHA256 oSha = SHA256.Create())
			{
				oAes.Key = oSha.ComputeHash(Encoding.UTF8.GetBytes(bsKey));
				byte[] aIV = oSha.ComputeHash(Encoding.UTF8.GetBytes("IV:" + (string.IsNullOrEmpty(bsIV) ? bsKey : bsIV)));
				Array.Resize(ref aIV, 16);
				oAes.IV = aIV;
			}
			return oAes;
		}
	}
}
