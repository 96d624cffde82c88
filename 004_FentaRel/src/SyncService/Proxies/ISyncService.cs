namespace FentaRel.SyncService.Proxies {
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using FentaRel.DataContracts;

    /// <summary>
    /// Defines the contract of the web service used for session handling and file synchronization.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "SyncService.Proxies.ISyncService")]
    public interface ISyncService {
        /// <summary>
        /// Gets the list of files to download.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISyncService/GetFilesToDownload", ReplyAction = "http://tempuri.org/ISyncService/GetFilesToDownloadResponse")]
        GetFilesToDownloadResponse GetFilesToDownload(GetFilesToDownloadRequest request);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/ISyncService/GetFilesToDownload", ReplyAction = "http://tempuri.org/ISyncService/GetFilesToDownloadResponse")]
        IAsyncResult BeginGetFilesToDownload(GetFilesToDownloadRequest request, AsyncCallback callback, object asyncState);

        GetFilesToDownloadResponse EndGetFilesToDownload(IAsyncResult result);

        /// <summary>
        /// Starts a session.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISyncService/BeginSession", ReplyAction = "http://tempuri.org/ISyncService/BeginSessionResponse")]
        BeginSessionResponse BeginSession(BeginSessionRequest request);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/ISyncService/BeginSession", ReplyAction = "http://tempuri.org/ISyncService/BeginSessionResponse")]
        IAsyncResult BeginBeginSession(BeginSessionRequest request, AsyncCallback callback, object asyncState);

        BeginSessionResponse EndBeginSession(IAsyncResult result);

        /// <summary>
        /// Ends a session.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISyncService/EndSession", ReplyAction = "http://tempuri.org/ISyncService/EndSessionResponse")]
        EndSessionResponse EndSession(EndSessionRequest request);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/ISyncService/EndSession", ReplyAction = "http://tempuri.org/ISyncService/EndSessionResponse")]
        IAsyncResult BeginEndSession(EndSessionRequest request, AsyncCallback callback, object asyncState);

        EndSessionResponse EndEndSession(IAsyncResult result);
    }
}
