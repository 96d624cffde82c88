using System;
using System.Collections.Generic;
using FentaRel.DataContracts;
using FentaRel.Common;
using System.IO;

namespace FentaRel.Common
{
    public class LocalFilesLocator : IFilesLocator
    {
         #region Properties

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

        /// <summary>
        /// Search paths to search 
        /// </summary>
        public List<string> SearchPaths { get; private set; }

        /// <summary>
        /// File list to search
        /// </summary>
        public List<FileToDownloadInfo> FilesToSearch { get; private set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="searchPaths">Search Paths</param>
        /// <param name="filesToSearch">File list to search</param>
        /// <param name="manufacturerCode">Manufacturer Code to search</param>
        /// <param name="modelNumber">Model Numer to search</param>
        /// <param name="options">Download options to search</param>
        public LocalFilesLocator(List<string> searchPaths, List<FileToDownloadInfo> filesToSearch,
                                              string countryCode, string manufacturerCode, string modelNumber, string options)
        {
            Options = options;
            FilesToSearch = filesToSearch;
            SearchPaths = searchPaths;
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
                foreach (var fileToSearch in FilesToSearch)
                {
                    string[] files = Directory.GetFiles(path, fileToSearch.FileName);
                    if (files.Length > 0)
                    {                       

                        var file = files[0];

                        var item = new FileToDownloadInfo();
                        item.FileKey = fileToSearch.FileKey;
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
            return data;
        }

        public FileInfo GetFileInfo(string fileName, string lastVersion)
        {
            throw new NotSupportedException();
        }
        #endregion IFilesLocator Members
    }
}
