using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Security.Permissions;

namespace Garvidor.Architectural.Services.AllaTia
{
    public class FileHash
    {
        const int ERROR_SUCCESS = 0;
        const int ERROR_FILE_NOT_FOUND = 2;
        const int ERROR_PATH_NOT_FOUND = 3;
        const int ERROR_ACCESS_DENIED = 5;
        const int ERROR_SHARING_VIOLATION = 32;
        const int ERROR_INVALID_PARAMETER = 87;

        private struct MSIFILEHASHINFO
        {
            public Int32 dwFileHashInfoSize;
            private Int32 dwData0;
            private Int32 dwData1;
            private Int32 dwData2;
            private Int32 dwData3;
            public byte[] HashBytes
            {
                get
                {

                    MemoryStream bufferStream = new MemoryStream(16);
                    BinaryWriter writer = new BinaryWriter(bufferStream);

                    writer.Write(dwData0);
                    writer.Write(dwData1);
                    writer.Write(dwData2);
                    writer.Write(dwData3);

                    // Get the data back out of this in case it is useful
                    return bufferStream.ToArray();
                }
            }

        }

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiGetFileHash(string szFilePath,
                                                    int dwOptions,
                                                    ref MSIFILEHASHINFO pHash);

        /// <summary>
        /// Get the has of a file
        /// </summary>
        /// <param name="fileName">the full path to the file</param>
        /// <returns>string hash of the file</returns>
        public static string GetFileHash(string fileName)
        {
            // Read in the file
            byte[] data = File.ReadAllBytes(fileName);

            return CalculateMD5Hash(data);
        }

        /// <summary>
        /// Get the has of a string
        /// </summary>
        /// <param name="inputData">Input data - normally a string</param>
        /// <returns>string hash of the data</returns>
        public static string GetDataHash(byte[] inputData)
        {
            return CalculateMD5Hash(inputData);
        }

        /// <summary>
        /// Pulled out so it can be re-used to generate the hashes for the built in files as well as downloaded chunks
        /// </summary>
        private static string CalculateMD5Hash(byte[] inputBytes)
        {
            MD5 md5 = MD5.Create();

            byte[] hashBytes = md5.ComputeHash(inputBytes);

            // convert byte array to hex string
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < hashBytes.Length; i++)
            {
                sb.Append(hashBytes[i].ToString("X2"));
            }

            return sb.ToString();
        }
    }
}
