/*
 * Computes an MD5 digest of a file or a byte array and returns it as uppercase hexadecimal without
 * separators. For files, GetChecksum picks a path by length: smaller files are hashed straight
 * from the file stream, larger ones through a BufferedStream. Each call opens, hashes and disposes
 * its own stream and hash object, so calls share no state.
 */
using System.IO;
using System.Security.Cryptography;

namespace Garvidor.Common
{
    public static class FileUtils
    {
        /// <summary>
        /// 1024 * 1000 is 1,024,000 bytes, slightly less than one mebibyte.
        /// </summary>
        private const int DefaultBufferSize = 1024 * 1000;
        /// <summary>
        /// 20 * 1024 * 1000 is 20,480,000 bytes; a file of exactly this length takes the buffered
        /// path.
        /// </summary>
        private const int ThresholdForLongSizeFiles = 20 * 1024 * 1000;

        public static string GetChecksum(string filePath)
        {
            // FileInfo.Length throws FileNotFoundException if the path does not exist.
            var info = new FileInfo(filePath);
            if (info.Length < ThresholdForLongSizeFiles)
                return GetChecksumForSmallSizeFiles(filePath);

            return GetChecksumForLongSizeFiles(filePath);
        }

        private static string GetChecksumForSmallSizeFiles(string filePath)
        {
            using (var file = File.OpenRead(filePath))
            {
                byte[] checksum;
                using (var md5 = new MD5CryptoServiceProvider())
                {
                    checksum = md5.ComputeHash(file);
                }
                // BitConverter.ToString yields pairs such as "9E-10-7D"; removing the dashes
                // leaves 32 hex digits for the 16-byte digest.
                return System.BitConverter.ToString(checksum).Replace("-", string.Empty);
            }
        }

        private static string GetChecksumForLongSizeFiles(string filePath)
        {
            using (var bs = new BufferedStream(File.OpenRead(filePath), DefaultBufferSize))
            {
                byte[] checksum;
                using (var md5 = new MD5CryptoServiceProvider())
                {
                    checksum = md5.ComputeHash(bs);
                }
                return System.BitConverter.ToString(checksum).Replace("-", string.Empty);
            }
        }

        public static string GetChecksum(byte[] buffer)
        {
            // A null buffer makes MemoryStream throw; an empty array gives the digest of empty
            // input.
            using (var bs = new BufferedStream(new MemoryStream(buffer), DefaultBufferSize))
            {
                byte[] checksum;
                using (var md5 = new MD5CryptoServiceProvider())
                {
                    checksum = md5.ComputeHash(bs);
                }
                return System.BitConverter.ToString(checksum).Replace("-", string.Empty);
            }
        }
    }
}
