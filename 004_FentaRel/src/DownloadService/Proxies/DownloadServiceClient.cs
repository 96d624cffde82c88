namespace FentaRel.DownloadService.Proxies
{
    using System;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.IO;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DownloadServiceClient : System.ServiceModel.ClientBase<IDownloadService>, IDownloadService {
        
        private BeginOperationDelegate onBeginDownloadFileDelegate;
        
        private EndOperationDelegate onEndDownloadFileDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadFileCompletedDelegate;
        
        private BeginOperationDelegate onBeginDownloadChunkDelegate;
        
        private EndOperationDelegate onEndDownloadChunkDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadChunkCompletedDelegate;

        public DownloadServiceClient() {
        }
        
        public DownloadServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DownloadServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DownloadServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DownloadServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event EventHandler<DownloadFileCompletedEventArgs> DownloadFileCompleted;

        public event EventHandler<DownloadChunkCompletedEventArgs> DownloadChunkCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadFileResponse IDownloadService.DownloadFile(DownloadFileRequest request) {
            return base.Channel.DownloadFile(request);
        }
        
        public bool DownloadFile(string CountryCode, string LastVersion, string ManufacturerCode, string ModelNumber, ref string FileName, string RequestId, string SessionId, out bool IsCompleted, out bool IsSuccessful, out long Length, out MessageCodes MessageCode, out string MessageText, out System.IO.Stream FileByteStream) {
            DownloadFileRequest inValue = new DownloadFileRequest();
            inValue.CountryCode = CountryCode;
            inValue.LastVersion = LastVersion;
            inValue.ManufacturerCode = ManufacturerCode;
            inValue.ModelNumber = ModelNumber;
            inValue.FileName = FileName;
            inValue.RequestId = RequestId;
            inValue.SessionId = SessionId;
            DownloadFileResponse retVal = ((IDownloadService)(this)).DownloadFile(inValue);
            FileName = retVal.FileName;
            IsCompleted = retVal.IsCompleted;
            IsSuccessful = retVal.IsSuccessful;
            Length = retVal.Length;
            MessageCode = retVal.MessageCode;
            MessageText = retVal.MessageText;
            FileByteStream = retVal.FileByteStream;
            return retVal.CanCancel;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDownloadService.BeginDownloadFile(DownloadFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDownloadFile(string CountryCode, string LastVersion, string ManufacturerCode, string ModelNumber, string FileName, string RequestId, string SessionId, System.AsyncCallback callback, object asyncState) {
            DownloadFileRequest inValue = new DownloadFileRequest();
            inValue.CountryCode = CountryCode;
            inValue.LastVersion = LastVersion;
            inValue.ManufacturerCode = ManufacturerCode;
            inValue.ModelNumber = ModelNumber;
            inValue.FileName = FileName;
            inValue.RequestId = RequestId;
            inValue.SessionId = SessionId;
            return ((IDownloadService)(this)).BeginDownloadFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadFileResponse IDownloadService.EndDownloadFile(System.IAsyncResult result) {
            return base.Channel.EndDownloadFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDownloadFile(System.IAsyncResult result, out string FileName, out bool IsCompleted, out bool IsSuccessful, out long Length, out MessageCodes MessageCode, out string MessageText, out System.IO.Stream FileByteStream) {
            DownloadFileResponse retVal = ((IDownloadService)(this)).EndDownloadFile(result);
            FileName = retVal.FileName;
            IsCompleted = retVal.IsCompleted;
            IsSuccessful = retVal.IsSuccessful;
            Length = retVal.Length;
            MessageCode = retVal.MessageCode;
            MessageText = retVal.MessageText;
            FileByteStream = retVal.FileByteStream;
            return retVal.CanCancel;
        }
        
        private System.IAsyncResult OnBeginDownloadFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string CountryCode = ((string)(inValues[0]));
            string LastVersion = ((string)(inValues[1]));
            string ManufacturerCode = ((string)(inValues[2]));
            string ModelNumber = ((string)(inValues[3]));
            string FileName = ((string)(inValues[4]));
            string RequestId = ((string)(inValues[5]));
            string SessionId = ((string)(inValues[6]));
            return this.BeginDownloadFile(CountryCode, LastVersion, ManufacturerCode, ModelNumber, FileName, RequestId, SessionId, callback, asyncState);
        }
        
        private object[] OnEndDownloadFile(System.IAsyncResult result) {
            string FileName = this.GetDefaultValueForInitialization<string>();
            bool IsCompleted = this.GetDefaultValueForInitialization<bool>();
            bool IsSuccessful = this.GetDefaultValueForInitialization<bool>();
            long Length = this.GetDefaultValueForInitialization<long>();
            MessageCodes MessageCode = this.GetDefaultValueForInitialization<MessageCodes>();
            string MessageText = this.GetDefaultValueForInitialization<string>();
            System.IO.Stream FileByteStream = this.GetDefaultValueForInitialization<System.IO.Stream>();
            bool CanCancel = this.EndDownloadFile(result, out FileName, out IsCompleted, out IsSuccessful, out Length, out MessageCode, out MessageText, out FileByteStream);
            return new object[] {
                    FileName,
                    IsCompleted,
                    IsSuccessful,
                    Length,
                    MessageCode,
                    MessageText,
                    FileByteStream,
                    CanCancel
            };
        }
        
        private void OnDownloadFileCompleted(object state) {
            if ((this.DownloadFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DownloadFileCompleted(this, new DownloadFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadFileAsync(string CountryCode, string LastVersion, string ManufacturerCode, string ModelNumber, string FileName, string RequestId, string SessionId) {
            this.DownloadFileAsync(CountryCode, LastVersion, ManufacturerCode, ModelNumber, FileName, RequestId, SessionId, null);
        }
        
        public void DownloadFileAsync(string CountryCode, string LastVersion, string ManufacturerCode, string ModelNumber, string FileName, string RequestId, string SessionId, object userState) {
            if ((this.onBeginDownloadFileDelegate == null)) {
                this.onBeginDownloadFileDelegate = new BeginOperationDelegate(this.OnBeginDownloadFile);
            }
            if ((this.onEndDownloadFileDelegate == null)) {
                this.onEndDownloadFileDelegate = new EndOperationDelegate(this.OnEndDownloadFile);
            }
            if ((this.onDownloadFileCompletedDelegate == null)) {
                this.onDownloadFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadFileCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadFileDelegate, new object[] {
                        CountryCode,
                        LastVersion,
                        ManufacturerCode,
                        ModelNumber,
                        FileName,
                        RequestId,
                        SessionId}, this.onEndDownloadFileDelegate, this.onDownloadFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadFileResponse IDownloadService.DownloadChunk(DownloadChunkRequest request) {
            // The download threads share this client, and Mono's message formatter fills its serializer
            // cache without a lock, so calls made at once corrupt it: they go one at a time.
            lock (this)
                return base.Channel.DownloadChunk(request);
        }
        
        public bool DownloadChunk(int ChunkSize, string CountryCode, string LastVersion, string ManufacturerCode, string ModelNumber, long Offset, RunModes RunMode, ref string FileName, string RequestId, string SessionId, out bool IsCompleted, out bool IsSuccessful, out long Length, out MessageCodes MessageCode, out string MessageText, out System.IO.Stream FileByteStream) {
            DownloadChunkRequest inValue = new DownloadChunkRequest();
            inValue.ChunkSize = ChunkSize;
            inValue.CountryCode = CountryCode;
            inValue.LastVersion = LastVersion;
            inValue.ManufacturerCode = ManufacturerCode;
            inValue.ModelNumber = ModelNumber;
            inValue.Offset = Offset;
            inValue.RunMode = RunMode;
            inValue.FileName = FileName;
            inValue.RequestId = RequestId;
            inValue.SessionId = SessionId;
            DownloadFileResponse retVal = ((IDownloadService)(this)).DownloadChunk(inValue);
            FileName = retVal.FileName;
            IsCompleted = retVal.IsCompleted;
            IsSuccessful = retVal.IsSuccessful;
            Length = retVal.Length;
            MessageCode = retVal.MessageCode;
            MessageText = retVal.MessageText;
            FileByteStream = retVal.FileByteStream;
            return retVal.CanCancel;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDownloadService.BeginDownloadChunk(DownloadChunkRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadChunk(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDownloadChunk(int ChunkSize, string CountryCode, string LastVersion, string ManufacturerCode, string ModelNumber, long Offset, RunModes RunMode, string FileName, string RequestId, string SessionId, System.AsyncCallback callback, object asyncState) {
            DownloadChunkRequest inValue = new DownloadChunkRequest();
            inValue.ChunkSize = ChunkSize;
            inValue.CountryCode = CountryCode;
            inValue.LastVersion = LastVersion;
            inValue.ManufacturerCode = ManufacturerCode;
            inValue.ModelNumber = ModelNumber;
            inValue.Offset = Offset;
            inValue.RunMode = RunMode;
            inValue.FileName = FileName;
            inValue.RequestId = RequestId;
            inValue.SessionId = SessionId;
            return ((IDownloadService)(this)).BeginDownloadChunk(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadFileResponse IDownloadService.EndDownloadChunk(System.IAsyncResult result) {
            return base.Channel.EndDownloadChunk(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDownloadChunk(System.IAsyncResult result, out string FileName, out bool IsCompleted, out bool IsSuccessful, out long Length, out MessageCodes MessageCode, out string MessageText, out System.IO.Stream FileByteStream) {
            DownloadFileResponse retVal = ((IDownloadService)(this)).EndDownloadChunk(result);
            FileName = retVal.FileName;
            IsCompleted = retVal.IsCompleted;
            IsSuccessful = retVal.IsSuccessful;
            Length = retVal.Length;
            MessageCode = retVal.MessageCode;
            MessageText = retVal.MessageText;
            FileByteStream = retVal.FileByteStream;
            return retVal.CanCancel;
        }
        
        private System.IAsyncResult OnBeginDownloadChunk(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ChunkSize = ((int)(inValues[0]));
            string CountryCode = ((string)(inValues[1]));
            string LastVersion = ((string)(inValues[2]));
            string ManufacturerCode = ((string)(inValues[3]));
            string ModelNumber = ((string)(inValues[4]));
            long Offset = ((long)(inValues[5]));
            RunModes RunMode = ((RunModes)(inValues[6]));
            string FileName = ((string)(inValues[7]));
            string RequestId = ((string)(inValues[8]));
            string SessionId = ((string)(inValues[9]));
            return this.BeginDownloadChunk(ChunkSize, CountryCode, LastVersion, ManufacturerCode, ModelNumber, Offset, RunMode, FileName, RequestId, SessionId, callback, asyncState);
        }
        
        private object[] OnEndDownloadChunk(System.IAsyncResult result) {
            string FileName = this.GetDefaultValueForInitialization<string>();
            bool IsCompleted = this.GetDefaultValueForInitialization<bool>();
            bool IsSuccessful = this.GetDefaultValueForInitialization<bool>();
            long Length = this.GetDefaultValueForInitialization<long>();
            MessageCodes MessageCode = this.GetDefaultValueForInitialization<MessageCodes>();
            string MessageText = this.GetDefaultValueForInitialization<string>();
            System.IO.Stream FileByteStream = this.GetDefaultValueForInitialization<System.IO.Stream>();
            bool CanCancel = this.EndDownloadChunk(result, out FileName, out IsCompleted, out IsSuccessful, out Length, out MessageCode, out MessageText, out FileByteStream);
            return new object[] {
                    FileName,
                    IsCompleted,
                    IsSuccessful,
                    Length,
                    MessageCode,
                    MessageText,
                    FileByteStream,
                    CanCancel
            };
        }
        
        private void OnDownloadChunkCompleted(object state) {
            if ((this.DownloadChunkCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DownloadChunkCompleted(this, new DownloadChunkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadChunkAsync(int ChunkSize, string CountryCode, string LastVersion, string ManufacturerCode, string ModelNumber, long Offset, RunModes RunMode, string FileName, string RequestId, string SessionId) {
            this.DownloadChunkAsync(ChunkSize, CountryCode, LastVersion, ManufacturerCode, ModelNumber, Offset, RunMode, FileName, RequestId, SessionId, null);
        }
        
        public void DownloadChunkAsync(int ChunkSize, string CountryCode, string LastVersion, string ManufacturerCode, string ModelNumber, long Offset, RunModes RunMode, string FileName, string RequestId, string SessionId, object userState) {
            if ((this.onBeginDownloadChunkDelegate == null)) {
                this.onBeginDownloadChunkDelegate = new BeginOperationDelegate(this.OnBeginDownloadChunk);
            }
            if ((this.onEndDownloadChunkDelegate == null)) {
                this.onEndDownloadChunkDelegate = new EndOperationDelegate(this.OnEndDownloadChunk);
            }
            if ((this.onDownloadChunkCompletedDelegate == null)) {
                this.onDownloadChunkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadChunkCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadChunkDelegate, new object[] {
                        ChunkSize,
                        CountryCode,
                        LastVersion,
                        ManufacturerCode,
                        ModelNumber,
                        Offset,
                        RunMode,
                        FileName,
                        RequestId,
                        SessionId}, this.onEndDownloadChunkDelegate, this.onDownloadChunkCompletedDelegate, userState);
        }
    }
}
