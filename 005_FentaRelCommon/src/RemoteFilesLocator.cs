using System;
using System.Collections.Generic;
using System.IO;

namespace FentaRel.Common
{
    public class RemoteFilesLocator : IFilesLocator
    {
        #region Properties
        /// <summary>
        /// Search path list
        /// </summary>
        public List<string> SearchPaths { get; private set; }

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
        /// <param name="countryCode">Country Code to search</param>
        /// <param name="manufacturerCode">Manufacturer Code to search</param>
        /// <param name="modelNumber">Model Numer to search</param>
        /// <param name="options">Download options to search</param>
        public RemoteFilesLocator(List<string> searchPaths,
                                              string countryCode, string manufacturerCode, string modelNumber, string options)
        {
            Options = options;
            CountryCode = countryCode;
            ManufacturerCode = manufacturerCode;
            ModelNumber = modelNumber;
            SearchPaths = searchPaths;
        } 
        #endregion Constructors

        #region IFilesLocator Members

        public List<DataContracts.FileToDownloadInfo> SearchFiles()
        {
            throw new NotSupportedException();
        }

        public FileInfo GetFileInfo(string fileName, string lastVersion)
        {
            var countrySearchPath = SearchPaths.FindLast(x => x.EndsWith(CountryCode));

            var lastVersionFullPath = Path.Combine(countrySearchPath, lastVersion);
            var fileFullPath = Path.Combine(lastVersionFullPath, fileName);

            if(!IsUnderFolder(countrySearchPath, fileFullPath) || !File.Exists(fileFullPath))
            {
                throw new FileNotFoundException(fileFullPath);
            }
            
            return new FileInfo(fileFullPath);            
        }

        private static bool IsUnderFolder(string baseFolder, string path)
        {
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        #endregion IFilesLocator Members
    }
}
