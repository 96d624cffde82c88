using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FentaRel.DataContracts;

namespace FentaRel.Common
{
    public class MockFilesLocator : IFilesLocator
    {
        #region Properties

        /// <summary>
        /// Search path list
        /// </summary>
        public List<string> SearchPaths { get; private set; }

        /// <summary>
        /// Search files pattern
        /// </summary>
        public string SearchPattern { get; private set; }

        /// <summary>
        /// Country Code to search
        /// </summary>
        public string CountryCode { get; private set; }

        /// <summary>
        /// Manufacturer Code to search
        /// </summary>
        public string ManufacturerCode { get; private set; }

        /// <summary>
        /// Model Numer to search
        /// </summary>
        public string ModelNumber { get; private set; }

        /// <summary>
        /// Download options to search
        /// </summary>
        public string Options { get; private set; }

        /// <summary>
        /// Contains list of files not found
        /// </summary>
        public string FilesError { get; set; }

        #endregion Properties
                
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="searchPaths">Search Paths</param>
        /// <param name="manufacturerCode">Manufacturer Code to search</param>
        /// <param name="modelNumber">Model Numer to search</param>
        /// <param name="options">Download options to search</param>
        public MockFilesLocator(List<string> searchPaths, string countryCode, string manufacturerCode, string modelNumber, string options)
        {
            Options = options;
            CountryCode = countryCode;
            ManufacturerCode = manufacturerCode;
            ModelNumber = modelNumber;
            SearchPaths = searchPaths;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="searchPaths">Search Paths</param>
        /// <param name="options">Download options to search</param>
        public MockFilesLocator(List<string> searchPaths, string options)
        {
            Options = options;
            CountryCode = string.Empty;            
            ManufacturerCode = string.Empty;
            ModelNumber =  string.Empty;
            SearchPaths = searchPaths;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="searchPaths">Search Paths</param>
        /// <param name="searchPattern">Search Pattern</param>        
        /// <param name="countryCode">Country Code to search</param>        
        /// <param name="manufacturerCode">Manufacturer Code to search</param>
        /// <param name="modelNumber">Model Numer to search</param>
        /// <param name="options">Download options to search</param>
        public MockFilesLocator(List<string> searchPaths, string searchPattern, string countryCode, string manufacturerCode, string modelNumber, string options)
        {
            Options = options;
            SearchPaths = searchPaths;
            SearchPattern = searchPattern;
            CountryCode = countryCode;            
            ManufacturerCode = manufacturerCode;
            ModelNumber = modelNumber;
        }

        #endregion Constructors

        #region IFilesLocator Members

        /// <summary>
        /// Search files required to download for a given manufacturer code and download options in a given search paths
        /// </summary>
        /// <returns>list of files to be downloaded in FileToDownloadInfo objects</returns>
        public List<FileToDownloadInfo> SearchFiles()
        {
            var data = new List<FileToDownloadInfo>();

            foreach (string path in SearchPaths)
            {
                string[] files = Directory.GetFiles(path, SearchPattern ?? "*");
                if (files.Length > 0)
                {
                    foreach (var file in files)
                    {
                        if (FileUtils.ValidateExtension(Path.GetExtension(file)))
                        {
                            var item = new FileToDownloadInfo();
                            item.FileName = Path.GetFileName(file);
                            item.ClientPath = file;
                            item.FileSize = new FileInfo(file).Length;
                                                        
                            item.Properties.Add(ConstantsForWorkItems.CountryCodeKey, CountryCode);
                            item.Properties.Add(ConstantsForWorkItems.ManufacturerCodeKey, ManufacturerCode);
                            item.Properties.Add(ConstantsForWorkItems.ModelNumberKey, ModelNumber);                            
                            
                            data.Add(item);
                            
                        }
                    }
                }
            }

            Queue<FileToDownloadInfo> queue = new Queue<FileToDownloadInfo>(data.Count);
            foreach (FileToDownloadInfo info in data)
            {
                queue.Enqueue(info);
            }
                        
            List<WaitHandle> threadsList = new List<WaitHandle>();

            FileToDownloadInfo tempItem;
            ManualResetEvent manualResetEvent;
            
            while (queue.Count > 0)
            {
                tempItem = queue.Dequeue();
                manualResetEvent = new ManualResetEvent(false);

                object[] array = {tempItem,manualResetEvent};
                threadsList.Add(manualResetEvent);
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.CalculateCheckSum),array);

            }

            foreach (WaitHandle waitHandle in threadsList)
            {
                waitHandle.WaitOne();
                waitHandle.Close();
            }

            data.ForEach(info => info.ClientPath = ConvertToClientPath(info.ClientPath));


            return data;
        }


        /// <summary>
        /// Converts server file path by client file path. it is same as the application converting the file paths for downloading in the client agent.
        /// For mock download proccess
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string ConvertToClientPath(string filePath)
        {
            return filePath.Replace("RemoteFiles", "LocalFiles");
        }

        public FileInfo GetFileInfo(string fileName, string lastVersion)
        {
            foreach (string path in SearchPaths)
            {
                string[] files = Directory.GetFiles(path, fileName);
                if (files.Length > 0)
                {
                    return new FileInfo(files[0]);
                }
            }
            return null;
        }

        #endregion IFilesLocator Members

        private void CalculateCheckSum(object state)
        {
            object[] array = (object[])state;
            var item = (FileToDownloadInfo)array[0];
            var resetEvent = (ManualResetEvent)array[1];

            try
            {
                item.FileHash = FileUtils.GetChecksum(item.ClientPath);
            }
            catch (IOException)
            {
                // hash stays unset when the file cannot be read
            }
            catch (UnauthorizedAccessException)
            {
                // hash stays unset when the file cannot be read
            }
            finally
            {
                resetEvent.Set();
            }
        }

    }
}
