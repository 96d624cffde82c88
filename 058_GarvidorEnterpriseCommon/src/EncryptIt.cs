using System;
using System.Security.Cryptography;


namespace Garvidor.Enterprise.Common
{

    /// <summary>
    /// Just a class to handle all the encryption / decryption  etc etc
    /// </summary>
    public class EncryptIt
    {
        //keys for the hashing process (calculating the Ascii value)
        private static int C1 = 52845;
        private static int C2 = 22719;
        private static ushort ENCRYPT_KEY;

        //init
        static EncryptIt()
        {
            ENCRYPT_KEY = 41875;
        }

        //private
        private static int ParseHexDigit(char c)
        {
            if (c >= '0' && c <= '9')
                return c - '0';

            if (c >= 'a' && c <= 'f')
                return (c - 'a') + 10;

            if (c >= 'A' && c <= 'F')
                return (c - 'A') + 10;

            throw new ArgumentException("Invalid hex character");
        }

        private static int NextSecureIndex(RandomNumberGenerator generator, int maxExclusive)
        {
            byte[] buffer = new byte[4];
            generator.GetBytes(buffer);
            return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)maxExclusive);
        }

        /// <summary>
        /// Method to produce a new password for a user
        /// Of particular note - does not return any special chars at all!
        /// </summary>
        /// <param name="rndRandomiser">Not used: the chars are picked from a cryptographic generator</param>
        /// <returns>Newly minted password</returns>
        public static string GenerateNewPassword(Random rndRandomiser)
        {

            var rndToUse = new RNGCryptoServiceProvider();

            String returnedPassword = "";
            returnedPassword += ((char)('0' + NextSecureIndex(rndToUse, 10))).ToString();
            returnedPassword += ((char)('a' + NextSecureIndex(rndToUse, 26))).ToString();
            returnedPassword += ((char)('0' + NextSecureIndex(rndToUse, 10))).ToString();
            returnedPassword += ((char)('a' + NextSecureIndex(rndToUse, 26))).ToString();
            returnedPassword += ((char)('0' + NextSecureIndex(rndToUse, 10))).ToString();
            returnedPassword += ((char)('a' + NextSecureIndex(rndToUse, 26))).ToString();
            returnedPassword += ((char)('0' + NextSecureIndex(rndToUse, 10))).ToString();
            returnedPassword += ((char)('a' + NextSecureIndex(rndToUse, 26))).ToString();

            return returnedPassword;
        }

        /// <summary>
        /// Method to produce a new password for a user
        /// </summary>
        /// <param name="passwordLength">the desired length of the password</param>
        /// <returns>Newly minted password</returns>
        public static string GenerateRandomPassword(int passwordLength)
        {

            const string clstrAllowedChars = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNOPQRSTUVWXYZ";
            const string clstrOptionalChars = "023456789";
            char[] arrPswd = new char[passwordLength];

            var objRandom = new RNGCryptoServiceProvider();

            bool bToggleChar = true;
            for (int i = 0; i < passwordLength; i++)
            {
                if (bToggleChar)
                {
                    arrPswd[i] = clstrAllowedChars[NextSecureIndex(objRandom, clstrAllowedChars.Length)];
                    bToggleChar = false;
                }
                else
                {
                    arrPswd[i] = clstrOptionalChars[NextSecureIndex(objRandom, clstrOptionalChars.Length)];
                    bToggleChar = true;
                }
            }

            return new string(arrPswd);
        }

        /// <summary>
        /// Method to encode a char collection - from a string usually / byte array
        /// </summary>
        /// <param name="s_Input"></param>
        /// <returns></returns>
        public static string HexEncodeString(char[] s_Input)
        {
            String result = "";
            for (int i = 0; i < s_Input.Length; i++)
                result += String.Format("{0:x2}", (byte)s_Input[i]);

            return result.ToUpper();
        }

        /// <summary>
        /// Method to decode a string from a hexcode string
        /// </summary>
        /// <param name="s_Input"></param>
        /// <returns></returns>
        public static string HexDecodeString(string s_Input)
        {
            char[] result = new char[s_Input.Length / 2];

            int j = 0;
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (char)((ParseHexDigit(s_Input[j++]) * 16) +
                                    ParseHexDigit(s_Input[j++]));
            }

            return new String(result);
        }

        /// <summary>
        /// Encryption method for strings
        /// Uses the simple technique of doing a ASCII value translate and then a bitwise xor
        /// </summary>
        /// <param name="s_Input"></param>
        /// <returns></returns>
        public static String Encrypt(String s_Input)
        {
            char[] s_Cipher = s_Input.ToCharArray();
            int iTotal = ENCRYPT_KEY;
            for (int i = 0; i < s_Input.Length; i++)
            {
                s_Cipher[i] = (char)((byte)s_Input[i] ^ (iTotal >> 8));
                iTotal = (((byte)s_Cipher[i] + iTotal) * C1 + C2) & 0xFFFF;
            }


            return HexEncodeString(s_Cipher);
        }

        /// <summary>
        /// Method to decrypt an input string
        /// Simply does a ASCII value to string then a bitwise xor
        /// </summary>
        /// <param name="s_Input"></param>
        /// <returns></returns>
        public static String Decrypt(String s_Input)
        {
            String s_hexDecoded = HexDecodeString(s_Input);
            char[] s_Cipher = s_hexDecoded.ToCharArray();
            int iTotal = ENCRYPT_KEY;
            for (int i = 0; i < s_hexDecoded.Length; i++)
            {
                s_Cipher[i] = (char)((byte)s_Cipher[i] ^ (iTotal >> 8));
                iTotal = (((byte)s_hexDecoded[i] + iTotal) * C1 + C2) & 0xFFFF;
            }

            return new string(s_Cipher);
        }

    }
}
