using System;
using System.Security.Cryptography;
using System.Text;

namespace Yahoo.Crypt
{
	/// <summary>
	/// Answers the login challenge (key 94 of the server's reply) without sending the password:
	/// key 6 is the MD5 of password + challenge, key 96 the MD5 of the password's own hash +
	/// challenge, both in Yahoo's base64 alphabet ('.', '_', '-' for '+', '/', '=').
	/// </summary>
	public class Encryptor
	{
		public string[] GetEncryptedStrings(string password, string challenge)
		{
			return new string[] { Y64(password + challenge), Y64(Y64(password) + challenge) };
		}

		private static string Y64(string text)
		{
			using (MD5 md5 = MD5.Create())
			{
				string b64 = Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
				return b64.Replace('+', '.').Replace('/', '_').Replace('=', '-');
			}
		}
	}
}
