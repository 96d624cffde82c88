// Stand-in for the FentaRel Sync and Download services, a server that is not in the tree. It hosts
// both on loopback over basicHttp and hands every call to the server pieces that are: 006's
// contracts, 007 ADPersistance (the model's file list and the sessions, in the database) and 005
// RemoteFilesLocator (the file of a version under <files folder>\<country>\<version>).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.ServiceModel;
using FentaRel.Common;
using FentaRel.DataContracts;
using FentaRel.Persistance;

namespace FentaRel.Services
{
    [ServiceContract]
    public interface ISyncService
    {
        [OperationContract]
        GetFilesToDownloadResponse GetFilesToDownload(GetFilesToDownloadRequest request);

        [OperationContract]
        BeginSessionResponse BeginSession(BeginSessionRequest request);

        [OperationContract]
        EndSessionResponse EndSession(EndSessionRequest request);
    }

    [ServiceContract]
    public interface IDownloadService
    {
        [OperationContract]
        DownloadFileResponse DownloadChunk(DownloadChunkRequest request);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class FentaRelService : ISyncService, IDownloadService
    {
        private readonly NameValueCollection _settings;
        private readonly string _filesFolder;

        public FentaRelService(string filesFolder, NameValueCollection settings)
        {
            _filesFolder = filesFolder;
            _settings = settings;
        }

        public BeginSessionResponse BeginSession(BeginSessionRequest request)
        {
            if (request.HashCode != _settings[ConstantsForAppSettings.SecurityHashCodeForBeginSession])
            {
                return new BeginSessionResponse {MessageCode = MessageCodes.InvalidHashCode, MessageText = "The session key is not valid."};
            }
            var persistance = new ADPersistance();
            persistance.ExecuteScalar("INSERT INTO AEDownLoader.DownloadSession (SessionId, StartDate) VALUES (:SessionId, :StartDate)",
                new[] {"SessionId", "StartDate"}, new object[] {persistance.SessionID.ToString(), DateTime.Now});
            return new BeginSessionResponse {IsSuccessful = true, MessageCode = MessageCodes.Ok, SessionId = persistance.SessionID.ToString()};
        }

        public GetFilesToDownloadResponse GetFilesToDownload(GetFilesToDownloadRequest request)
        {
            try
            {
                DataTable rows = new ADPersistance(new Guid(request.SessionId)).ExecuteQuery(
                    "SELECT FileKey, FileName, ClientPath, LastVersion FROM AEDownLoader.ModelFile WHERE CountryCode = :CountryCode AND ManufacturerCode = :ManufacturerCode AND ModelNumber = :ModelNumber ORDER BY FileName",
                    new[] {"CountryCode", "ManufacturerCode", "ModelNumber"}, new object[] {request.CountryCode, request.ManufacturerCode, request.ModelNumber});
                var locator = new RemoteFilesLocator(SearchPaths(), request.CountryCode, request.ManufacturerCode, request.ModelNumber, request.Options);
                var files = new List<FileToDownloadInfo>();
                foreach (DataRow row in rows.Rows)
                {
                    var info = new FileToDownloadInfo {FileKey = new Guid(row["FileKey"].ToString()), FileName = (string) row["FileName"], ClientPath = (string) row["ClientPath"], LastVersion = (string) row["LastVersion"]};
                    FileInfo file = locator.GetFileInfo(info.FileName, info.LastVersion);
                    info.FileSize = file.Length;
                    info.FileHash = FileUtils.GetChecksum(file.FullName);
                    info.Properties.Add(ConstantsForWorkItems.CountryCodeKey, request.CountryCode);
                    info.Properties.Add(ConstantsForWorkItems.ManufacturerCodeKey, request.ManufacturerCode);
                    info.Properties.Add(ConstantsForWorkItems.ModelNumberKey, request.ModelNumber);
                    files.Add(info);
                }
                return new GetFilesToDownloadResponse {IsSuccessful = true, MessageCode = files.Count == 0 ? MessageCodes.NoFilesFound : MessageCodes.Ok, FilesToDownload = files.ToArray()};
            }
            catch (Exception ex)
            {
                return new GetFilesToDownloadResponse {MessageCode = MessageCodes.Exception, MessageText = ex.Message};
            }
        }

        public EndSessionResponse EndSession(EndSessionRequest request)
        {
            SessionStatistics s = request.Statistics;
            new ADPersistance(new Guid(request.SessionId)).ExecuteScalar(
                "UPDATE AEDownLoader.DownloadSession SET EndDate = :EndDate, UserId = :UserId, UserName = :UserName, WorkstationName = :WorkstationName, CompanyId = :CompanyId, CompanyName = :CompanyName, DownloadedFilesCount = :DownloadedFilesCount, DownloadedFileNames = :DownloadedFileNames, DownloadedBytes = :DownloadedBytes, TransferSpeed = :TransferSpeed, TransferDuration = :TransferDuration, TotalDuration = :TotalDuration WHERE SessionId = :SessionId",
                new[] {"EndDate", "UserId", "UserName", "WorkstationName", "CompanyId", "CompanyName", "DownloadedFilesCount", "DownloadedFileNames", "DownloadedBytes", "TransferSpeed", "TransferDuration", "TotalDuration", "SessionId"},
                new object[] {DateTime.Now, s.UserId, s.UserName, s.WorkstationName, s.CompanyId, s.CompanyName, s.DownloadedFilesCount, s.DownloadedFileNames, s.DownloadedBytes, s.TransferSpeed, s.TransferDuration, s.TotalDuration, request.SessionId});
            return new EndSessionResponse {IsSuccessful = true, MessageCode = MessageCodes.Ok};
        }

        public DownloadFileResponse DownloadChunk(DownloadChunkRequest request)
        {
            try
            {
                string path;
                if (request.RunMode == RunModes.Normal)
                {
                    var locator = new RemoteFilesLocator(SearchPaths(), request.CountryCode, request.ManufacturerCode, request.ModelNumber, string.Empty);
                    path = locator.GetFileInfo(request.FileName, request.LastVersion).FullName;
                }
                else
                {
                    // The transfer test downloads the large test file in TestingLarge, the small one otherwise.
                    path = Path.Combine(_filesFolder, _settings[request.RunMode == RunModes.TestingLarge ? ConstantsForAppSettings.PathsTestingFileLarge : ConstantsForAppSettings.PathsTestingFileSmall]);
                }
                using (FileStream file = File.OpenRead(path))
                {
                    var chunk = new byte[Math.Max(0, Math.Min(request.ChunkSize, file.Length - request.Offset))];
                    file.Seek(request.Offset, SeekOrigin.Begin);
                    int read = file.Read(chunk, 0, chunk.Length);
                    return new DownloadFileResponse
                               {
                                   CanCancel = true, FileName = request.FileName, IsSuccessful = true, MessageCode = MessageCodes.Ok,
                                   Length = file.Length, IsCompleted = request.Offset + read >= file.Length, FileByteStream = new MemoryStream(chunk, 0, read)
                               };
                }
            }
            catch (Exception ex)
            {
                return new DownloadFileResponse
                           {
                               FileName = request.FileName, MessageCode = ex is FileNotFoundException ? MessageCodes.FilesNotFound : MessageCodes.Exception,
                               MessageText = ex.Message, FileByteStream = new MemoryStream()
                           };
            }
        }

        /// <summary>
        /// One folder a country: <files folder>\<country> for each country in Paths.ProcessCountries.
        /// </summary>
        private List<string> SearchPaths()
        {
            var paths = new List<string>();
            foreach (string country in _settings[ConstantsForAppSettings.PathsProcessCountries].Split(';'))
            {
                paths.Add(Path.Combine(_filesFolder, country.Trim()));
            }
            return paths;
        }
    }
}
