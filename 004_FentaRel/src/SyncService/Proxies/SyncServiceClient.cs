using System;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

using FentaRel.DataContracts;

namespace FentaRel.SyncService.Proxies {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class SyncServiceClient : ClientBase<ISyncService>, ISyncService {
        
        private BeginOperationDelegate onBeginGetFilesToDownloadDelegate;
        
        private EndOperationDelegate onEndGetFilesToDownloadDelegate;
        
        private System.Threading.SendOrPostCallback onGetFilesToDownloadCompletedDelegate;
        
        private BeginOperationDelegate onBeginBeginSessionDelegate;
        
        private EndOperationDelegate onEndBeginSessionDelegate;
        
        private System.Threading.SendOrPostCallback onBeginSessionCompletedDelegate;
        
        private BeginOperationDelegate onBeginEndSessionDelegate;
        
        private EndOperationDelegate onEndEndSessionDelegate;
        
        private System.Threading.SendOrPostCallback onEndSessionCompletedDelegate;
        
        public event System.EventHandler<GetFilesToDownloadCompletedEventArgs> GetFilesToDownloadCompleted;
        
        public event System.EventHandler<BeginSessionCompletedEventArgs> BeginSessionCompleted;
        
        public event System.EventHandler<EndSessionCompletedEventArgs> EndSessionCompleted;
        
        public SyncServiceClient() {
        }
        
        public SyncServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SyncServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SyncServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SyncServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GetFilesToDownloadResponse GetFilesToDownload(GetFilesToDownloadRequest request) {
            return base.Channel.GetFilesToDownload(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFilesToDownload(GetFilesToDownloadRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFilesToDownload(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetFilesToDownloadResponse EndGetFilesToDownload(System.IAsyncResult result) {
            return base.Channel.EndGetFilesToDownload(result);
        }
        
        private System.IAsyncResult OnBeginGetFilesToDownload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetFilesToDownloadRequest request = ((GetFilesToDownloadRequest)(inValues[0]));
            return this.BeginGetFilesToDownload(request, callback, asyncState);
        }
        
        private object[] OnEndGetFilesToDownload(System.IAsyncResult result) {
            GetFilesToDownloadResponse retVal = this.EndGetFilesToDownload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFilesToDownloadCompleted(object state) {
            if ((this.GetFilesToDownloadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFilesToDownloadCompleted(this, new GetFilesToDownloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFilesToDownloadAsync(GetFilesToDownloadRequest request) {
            this.GetFilesToDownloadAsync(request, null);
        }
        
        public void GetFilesToDownloadAsync(GetFilesToDownloadRequest request, object userState) {
            if ((this.onBeginGetFilesToDownloadDelegate == null)) {
                this.onBeginGetFilesToDownloadDelegate = new BeginOperationDelegate(this.OnBeginGetFilesToDownload);
            }
            if ((this.onEndGetFilesToDownloadDelegate == null)) {
                this.onEndGetFilesToDownloadDelegate = new EndOperationDelegate(this.OnEndGetFilesToDownload);
            }
            if ((this.onGetFilesToDownloadCompletedDelegate == null)) {
                this.onGetFilesToDownloadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFilesToDownloadCompleted);
            }
            base.InvokeAsync(this.onBeginGetFilesToDownloadDelegate, new object[] {
                        request}, this.onEndGetFilesToDownloadDelegate, this.onGetFilesToDownloadCompletedDelegate, userState);
        }
        
        public BeginSessionResponse BeginSession(BeginSessionRequest request) {
            return base.Channel.BeginSession(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBeginSession(BeginSessionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginSession(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BeginSessionResponse EndBeginSession(System.IAsyncResult result) {
            return base.Channel.EndBeginSession(result);
        }
        
        private System.IAsyncResult OnBeginBeginSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            BeginSessionRequest request = ((BeginSessionRequest)(inValues[0]));
            return this.BeginBeginSession(request, callback, asyncState);
        }
        
        private object[] OnEndBeginSession(System.IAsyncResult result) {
            BeginSessionResponse retVal = this.EndBeginSession(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBeginSessionCompleted(object state) {
            if ((this.BeginSessionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BeginSessionCompleted(this, new BeginSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void BeginSessionAsync(BeginSessionRequest request) {
            this.BeginSessionAsync(request, null);
        }
        
        public void BeginSessionAsync(BeginSessionRequest request, object userState) {
            if ((this.onBeginBeginSessionDelegate == null)) {
                this.onBeginBeginSessionDelegate = new BeginOperationDelegate(this.OnBeginBeginSession);
            }
            if ((this.onEndBeginSessionDelegate == null)) {
                this.onEndBeginSessionDelegate = new EndOperationDelegate(this.OnEndBeginSession);
            }
            if ((this.onBeginSessionCompletedDelegate == null)) {
                this.onBeginSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginSessionCompleted);
            }
            base.InvokeAsync(this.onBeginBeginSessionDelegate, new object[] {
                        request}, this.onEndBeginSessionDelegate, this.onBeginSessionCompletedDelegate, userState);
        }
        
        public EndSessionResponse EndSession(EndSessionRequest request) {
            return base.Channel.EndSession(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEndSession(EndSessionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEndSession(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EndSessionResponse EndEndSession(System.IAsyncResult result) {
            return base.Channel.EndEndSession(result);
        }
        
        private System.IAsyncResult OnBeginEndSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            EndSessionRequest request = ((EndSessionRequest)(inValues[0]));
            return this.BeginEndSession(request, callback, asyncState);
        }
        
        private object[] OnEndEndSession(System.IAsyncResult result) {
            EndSessionResponse retVal = this.EndEndSession(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEndSessionCompleted(object state) {
            if ((this.EndSessionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.EndSessionCompleted(this, new EndSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EndSessionAsync(EndSessionRequest request) {
            this.EndSessionAsync(request, null);
        }
        
        public void EndSessionAsync(EndSessionRequest request, object userState) {
            if ((this.onBeginEndSessionDelegate == null)) {
                this.onBeginEndSessionDelegate = new BeginOperationDelegate(this.OnBeginEndSession);
            }
            if ((this.onEndEndSessionDelegate == null)) {
                this.onEndEndSessionDelegate = new EndOperationDelegate(this.OnEndEndSession);
            }
            if ((this.onEndSessionCompletedDelegate == null)) {
                this.onEndSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndSessionCompleted);
            }
            base.InvokeAsync(this.onBeginEndSessionDelegate, new object[] {
                        request}, this.onEndEndSessionDelegate, this.onEndSessionCompletedDelegate, userState);
        }
    }
}
