/*
 * Contract for searching downloadable files by country, manufacturer, model number and options,
 * with a settable FilesError and a lookup of one file by name and last version.
 */
using FentaRel.DataContracts;
using System.Collections.Generic;
using System.IO;

namespace FentaRel.Common
{
    public interface IFilesLocator
    {
        string CountryCode { get; }
        string ManufacturerCode { get; }
        string ModelNumber { get; }
        string Options { get; }
        string FilesError { get; set; }

        List<FileToDownloadInfo> SearchFiles();
        FileInfo GetFileInfo(string fileName, string lastVersion);
    }
}
