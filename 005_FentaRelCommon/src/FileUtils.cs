/*
 * Provides two static file helpers. One checks an extension against .zip, .dtb, .wtb, .ars and
 * .d3d, ignoring case. The other returns an MD5 checksum of a file's contents as uppercase
 * hexadecimal without separators.
 */
using System;
using System.IO;
using System.Security.Cryptography;


namespace FentaRel.Common
{
    public class FileUtils
    {
        /// <summary>
        /// The extension must include its leading dot, as Path.GetExtension returns it; "zip"
        /// without the dot is rejected.
        /// </summary>
        public static bool ValidateExtension(string ext)
        {
                if (ext.Equals(".zip", StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }

                if (ext.Equals(".dtb", StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }

                if (ext.Equals(".wtb", StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }

                if (ext.Equals(".ars", StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }

                if (ext.Equals(".d3d", StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
                
                return false;
        }

        public static string GetChecksum(string filePath)
        {
            using (var fs = File.OpenRead(filePath))
            {

                byte[] sigArray;

                using (var md5 = new MD5CryptoServiceProvider())
                {
                    sigArray = md5.ComputeHash(fs);
                }

                // BitConverter yields text like "A1-B2-…"; removing the dashes leaves 32 hex
                // characters for the 16-byte MD5 hash.
                return BitConverter.ToString(sigArray).Replace("-", String.Empty);
            }
             
        }
    }
}
