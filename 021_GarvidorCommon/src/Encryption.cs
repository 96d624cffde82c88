/*
 * Symmetric encryption of text under a pass phrase: Triple DES keyed with the MD5 hash of the
 * phrase, the cipher text written as Base64. DecryptString reverses EncryptString with the same
 * phrase.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Garvidor.Common
{
	public static class Encryption
	{
		public static string EncryptString(string text, string key)
		{
			using (TripleDESCryptoServiceProvider des = CreateCipher(key))
			using (ICryptoTransform encryptor = des.CreateEncryptor())
			{
				byte[] plain = Encoding.UTF8.GetBytes(text);
				return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
			}
		}

		public static string DecryptString(string text, string key)
		{
			using (TripleDESCryptoServiceProvider des = CreateCipher(key))
			using (ICryptoTransform decryptor = des.CreateDecryptor())
			{
				byte[] cipher = Convert.FromBase64String(text.Trim());
				return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
			}
		}

		private static TripleDESCryptoServiceProvider CreateCipher(string key)
		{
			TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
			using (MD5 md5 = MD5.Create())
				des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
			des.Mode = CipherMode.ECB;
			des.Padding = PaddingMode.PKCS7;
			return des;
		}
	}
}

namespace Garvidor.Common.Services.Crypto
{
}
