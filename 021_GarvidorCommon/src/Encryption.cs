using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Garvidor.Common
{
    /// <summary>
    /// Encrypts text with a key text (a user name, a configuration key) and decrypts it again:
    /// AES with key and IV derived from the key text, the result as Base64.
    /// </summary>
    public static class Encryption
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("Garvidor.Common.Encryption");

        public static string EncryptString(string clearText, string key)
        {
            using (SymmetricAlgorithm aes = CreateAlgorithm(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] clearBytes = Encoding.UTF8.GetBytes(clearText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(clearBytes, 0, clearBytes.Length));
            }
        }

        public static string DecryptString(string encryptedText, string key)
        {
            using (SymmetricAlgorithm aes = CreateAlgorithm(key))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] encryptedBytes = Convert.FromBase64String(encryptedText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length));
            }
        }

        private static SymmetricAlgorithm CreateAlgorithm(string key)
        {
            Rfc2898DeriveBytes derived = new Rfc2898DeriveBytes(key ?? string.Empty, Salt, 1000);
            SymmetricAlgorithm aes = Rijndael.Create();
            aes.Key = derived.GetBytes(32);
            aes.IV = derived.GetBytes(16);
            return aes;
        }
    }
}
