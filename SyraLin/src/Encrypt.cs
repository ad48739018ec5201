using System;
using System.Security.Cryptography;
using System.Text;

namespace SyraLin
{
    /// <summary>
    /// Reversible encryption of the passwords kept in the registry and sent at sign-in: AES with a
    /// key fixed in the program, as Base64. Every result is at least 24 characters, so Settings
    /// can tell a stored (encrypted) password from a plain one of 16 characters or fewer.
    /// </summary>
    public class Encrypt
    {
        private static readonly byte[] _Key = Encoding.ASCII.GetBytes("SyraLin5-Operator-Console-Key-01");
        private static readonly byte[] _IV = Encoding.ASCII.GetBytes("SyraLin5-IV-0001");

        public static string encrypt(string text)
        {
            using (RijndaelManaged aes = new RijndaelManaged())
            using (ICryptoTransform t = aes.CreateEncryptor(_Key, _IV))
            {
                byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(t.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// Returns "" when the text is not something encrypt produced.
        /// </summary>
        public static string decrypt(string text)
        {
            try
            {
                using (RijndaelManaged aes = new RijndaelManaged())
                using (ICryptoTransform t = aes.CreateDecryptor(_Key, _IV))
                {
                    byte[] cipher = Convert.FromBase64String(text ?? "");
                    return Encoding.UTF8.GetString(t.TransformFinalBlock(cipher, 0, cipher.Length));
                }
            }
            catch (FormatException) { return ""; }
            catch (CryptographicException) { return ""; }
        }

        /// <summary>
        /// The first length characters of text, or all of it when shorter.
        /// </summary>
        public static string CutString(string text, int length)
        {
            if (text == null) return "";
            return text.Length > length ? text.Substring(0, length) : text;
        }
    }
}
