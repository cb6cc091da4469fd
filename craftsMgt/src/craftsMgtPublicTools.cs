using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace craftsMgt
{
	/// <summary>
	/// Public helpers (encryption of passwords and connection data, files as Base64).
	/// </summary>
	public class craftsMgtPublicTools
	{
		// key when the caller gives none (null or "")
		const string m_DefaultKey = "craftsMgt.Standardschluessel";

		/// <summary>
		/// Encrypts a text: AES (CBC) with key and IV from SHA-256 of the key and the IV text, result Base64.
		/// Equal input gives equal output, because stored passwords are compared encrypted.
		/// "" too gives a non-empty text, so that an empty password never equals a missing one.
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
		/// Decrypts a text made by <see cref="EncryptString"/>; empty or undecryptable gives "".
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
		/// One-way hash of a password for storing: PBKDF2 (SHA-256, 100000 rounds) with a random 16-byte salt,
		/// result Base64 of salt and 32-byte hash (64 characters). Check it with <see cref="VerifyPassword"/>.
		/// </summary>
		public string HashPassword(string bsText)
		{
			byte[] aSalt = new byte[16];
			using (RandomNumberGenerator oRng = RandomNumberGenerator.Create())
				oRng.GetBytes(aSalt);
			byte[] aStored = new byte[48];
			Array.Copy(aSalt, aStored, 16);
			Array.Copy(PasswordHash(bsText, aSalt), 0, aStored, 16, 32);
			return Convert.ToBase64String(aStored);
		}

		/// <summary>
		/// True when the password gives the stored text of <see cref="HashPassword"/>; anything else stored gives false.
		/// </summary>
		public bool VerifyPassword(string bsText, string bsStored)
		{
			byte[] aStored;
			try
			{
				aStored = Convert.FromBase64String((bsStored ?? "").Trim());
			}
			catch (FormatException)
			{
				return false;
			}
			if (aStored.Length != 48)
				return false;
			byte[] aSalt = new byte[16];
			Array.Copy(aStored, aSalt, 16);
			byte[] aHash = PasswordHash(bsText, aSalt);
			int nDiff = 0;
			for (int i = 0; i < 32; i++)
				nDiff |= aHash[i] ^ aStored[16 + i];
			return nDiff == 0;
		}

		// the 32-byte PBKDF2 hash of a password with its salt
		static byte[] PasswordHash(string bsText, byte[] aSalt)
		{
			using (Rfc2898DeriveBytes oKdf = new Rfc2898DeriveBytes(bsText ?? "", aSalt, 100000, HashAlgorithmName.SHA256))
				return oKdf.GetBytes(32);
		}

		/// <summary>
		/// Writes the Base64 data (e.g. an uploaded file) as a file; false when the text is not
		/// Base64 or the file cannot be written.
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

		/// <summary>
		/// The file's bytes as Base64 (to embed it in an XML file); "" when it cannot be read.
		/// </summary>
		public string ReadFileAsBase64Text(string bsFileName)
		{
			try
			{
				return Convert.ToBase64String(File.ReadAllBytes(bsFileName));
			}
			catch (IOException)
			{
				return "";
			}
			catch (UnauthorizedAccessException)
			{
				return "";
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
