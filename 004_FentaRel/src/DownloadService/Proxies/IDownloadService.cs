namespace FentaRel.DownloadService.Proxies {
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    /// <summary>
    /// Defines the contract of the web service used for downloading model files.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "DownloadService.Proxies.IDownloadService")]
    public interface IDownloadService {
        /// <summary>
        /// Downloads a whole file.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDownloadService/DownloadFile", ReplyAction = "http://tempuri.org/IDownloadService/DownloadFileResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        DownloadFileResponse DownloadFile(DownloadFileRequest request);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IDownloadService/DownloadFile", ReplyAction = "http://tempuri.org/IDownloadService/DownloadFileResponse")]
        IAsyncResult BeginDownloadFile(DownloadFileRequest request, AsyncCallback callback, object asyncState);

        DownloadFileResponse EndDownloadFile(IAsyncResult result);

        /// <summary>
        /// Downloads a part of a file.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDownloadService/DownloadChunk", ReplyAction = "http://tempuri.org/IDownloadService/DownloadChunkResponse")]
        DownloadFileResponse DownloadChunk(DownloadChunkRequest request);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IDownloadService/DownloadChunk", ReplyAction = "http://tempuri.org/IDownloadService/DownloadChunkResponse")]
        IAsyncResult BeginDownloadChunk(DownloadChunkRequest request, AsyncCallback callback, object asyncState);

        DownloadFileResponse EndDownloadChunk(IAsyncResult result);
    }
}
