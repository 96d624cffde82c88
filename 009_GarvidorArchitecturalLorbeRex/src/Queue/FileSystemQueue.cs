/*
 * Implements the queue interface over a folder named by the connection string, with one message
 * per file. Put writes each message to a file named by a zero-padded number one above the highest
 * numeric file name present. Peek and Pop sort the folder's files and read the first one; Pop then
 * deletes it. Because all names are padded to the same width, sorted order matches the order in
 * which messages were written.
 */
using System;
using System.IO;
using System.Collections;

namespace Garvidor.Architectural.LorbeRex.Queue
{
    /// <summary>
    /// Implementation of IQueueProvider that stores each message as a file in a folder.
    /// </summary>
    public class FileSystemQueue : IQueueProvider
    {
        #region IQueueProvider Members

        /// <summary>
        /// Scans every file, skips names that are not whole numbers, and returns the largest number
        /// plus one; an empty folder gives 0. For example, files 0000000000000000003.xml and
        /// 0000000000000000007.xml give 8 in either scan order: 3 sets it to 4, then 7 raises it to
        /// 8.
        /// </summary>
        private int GetNextIndex(string connectionString)
        {
            int nextIndex = 0;
            foreach (string file in Directory.GetFiles(connectionString))
            {
                int index;
                if (int.TryParse(Path.GetFileNameWithoutExtension(file), out index) && index >= nextIndex)
                {
                    nextIndex = index + 1;
                }
            }
            return nextIndex;
        }

        public ExportResult Put(string connectionString, string data)
        {
            ExportResult result = new ExportResult();

            string folderPath = connectionString;
            string filename = string.Empty;

            //***
            //*** Create the subfolders we need to write the file to...
            //***
            Directory.CreateDirectory(folderPath);
            // The folder is created first because Directory.GetFiles throws on a missing folder.
            // CreateDirectory does nothing if the folder already exists.
            int nextIndex = GetNextIndex(folderPath);
            // Nineteen-digit padding keeps string order equal to numeric order; index 8 becomes
            // 0000000000000000008.xml. The path is joined with a backslash.
            filename = string.Format(@"{0}\{1}.xml", folderPath,
                 nextIndex.ToString("0000000000000000000"));
            // StreamWriter creates the file, or overwrites it if present, using UTF-8.
            using (StreamWriter sw = new StreamWriter(filename))
            {
                sw.Write(data);
            }
            result.ReturnCode = ExportResultEnum.OK;
            return result;
        }

        public ImportResult Peek(string connectionString)
        {
            ImportResult result = new ImportResult();

            //** Here there is a weakness. We can have only one instance of the BridgeEngine using the FileSystem
            //** queue as a provider.

            string[] files = Directory.Exists(connectionString) ? Directory.GetFiles(connectionString) : new string[0];
            // A missing folder is treated the same as an empty one.
            if (files.Length == 0)
            {
                result.ReturnCode = ImportResultEnum.QueueEmpty;
            }
            else
            {
                ArrayList list = new ArrayList(files);
                // All paths share the folder prefix, so sorting orders them by file name, and the
                // first entry has the lowest number.
                list.Sort();

                // Peek leaves the file in place, so repeated calls return the same message.
                string nextFileToProcess = (string)list[0];

                //**
                //** Open the file and read it contents into a string
                //**
                using (StreamReader sr = new StreamReader(nextFileToProcess))
                {

                    string data = sr.ReadToEnd();
                    result.MessageData = data;
                }

                result.ReturnCode = ImportResultEnum.OK;
            }

            return result;
        }

        /// <summary>
        /// Reads the lowest-numbered file and deletes it only after reading. If the read throws,
        /// the file stays in the folder.
        /// </summary>
        public ImportResult Pop(string connectionString, int ackId)
        {
            ImportResult result = new ImportResult();

            if (Directory.Exists(connectionString))
            {
                string[] files = Directory.GetFiles(connectionString);
                if (files.Length == 0)
                {
                    result.ReturnCode = ImportResultEnum.QueueEmpty;
                }
                else
                {
                    ArrayList list = new ArrayList(files);
                    list.Sort();

                    string nextFileToProcess = (string)list[0];

                    //**
                    //** Open the file and read it contents into a string
                    //**
                    using (StreamReader sr = new StreamReader(nextFileToProcess))
                    {

                        string data = sr.ReadToEnd();
                        result.MessageData = data;
                    }

                    //**
                    //** Now delete the file
                    //**
                    File.Delete(nextFileToProcess);

                    result.ReturnCode = ImportResultEnum.OK;
                }
            }
            else
            {
                // No folder yields QueueEmpty rather than an exception, matching Peek.
                result.ReturnCode = ImportResultEnum.QueueEmpty;
            }

            return result;
        }


        #endregion

    }

}
