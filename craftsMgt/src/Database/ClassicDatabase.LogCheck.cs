using System;
using System.Security.Cryptography;
using System.Text;

namespace craftsMgt.Database
{
	/// <summary>
	/// Check values of a user's password for the classic login (fields LogCheck1 N8 and LogCheck2 C40
	/// of Benutzer): the password itself is never stored. Our own scheme: both come from hashes of
	/// the password's UTF-8 bytes.
	/// </summary>
	public partial class ClassicDatabase
	{
		/// <summary>
		/// Number of at most 8 digits: the first four bytes of the SHA-256 hash, modulo 10^8.
		/// </summary>
		public static int makeLogCheck1(string bsPassword)
		{
			using (SHA256 sha = SHA256.Create())
			{
				byte[] aHash = sha.ComputeHash(Encoding.UTF8.GetBytes(bsPassword ?? ""));
				return (int)(BitConverter.ToUInt32(aHash, 0) % 100000000);
			}
		}

		/// <summary>
		/// 40 hex digits: the SHA-1 hash.
		/// </summary>
		public static string makeLogCheck2(string bsPassword)
		{
			using (SHA1 sha = SHA1.Create())
			{
				StringBuilder sb = new StringBuilder();
				foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(bsPassword ?? "")))
					sb.Append(b.ToString("X2"));
				return sb.ToString();
			}
		}
	}
}
