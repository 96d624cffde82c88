namespace Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.431")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ServiceResult {
        
        private System.Guid sessionIdField;
        
        private WSResultCode resultCodeField;
        
        private string exceptionMessageField;
        
        private string exceptionDetailField;
        
        private System.DateTime serverDateTimeField;
        
        /// <remarks/>
        public System.Guid SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        /// <remarks/>
        public WSResultCode ResultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ExceptionMessage {
            get {
                return this.exceptionMessageField;
            }
            set {
                this.exceptionMessageField = value;
            }
        }
        
        /// <remarks/>
        public string ExceptionDetail {
            get {
                return this.exceptionDetailField;
            }
            set {
                this.exceptionDetailField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ServerDateTime {
            get {
                return this.serverDateTimeField;
            }
            set {
                this.serverDateTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.431")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ClientMessageDataObject {
        
        private System.Guid oBIDField;
        
        private string briefMessageField;
        
        private System.DateTime dateAvailableField;
        
        private System.DateTime dateCreatedField;
        
        private System.DateTime dateExpiryField;
        
        private bool deletedField;
        
        private string detailsURLField;
        
        private bool disabledField;
        
        private string fullMessageField;
        
        private bool generallyAvailableField;
        
        private string maxVersionField;
        
        private string messageFormatField;
        
        private string minVersionField;
        
        /// <remarks/>
        public System.Guid OBID {
            get {
                return this.oBIDField;
            }
            set {
                this.oBIDField = value;
            }
        }
        
        /// <remarks/>
        public string BriefMessage {
            get {
                return this.briefMessageField;
            }
            set {
                this.briefMessageField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateAvailable {
            get {
                return this.dateAvailableField;
            }
            set {
                this.dateAvailableField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateExpiry {
            get {
                return this.dateExpiryField;
            }
            set {
                this.dateExpiryField = value;
            }
        }
        
        /// <remarks/>
        public bool Deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        /// <remarks/>
        public string DetailsURL {
            get {
                return this.detailsURLField;
            }
            set {
                this.detailsURLField = value;
            }
        }
        
        /// <remarks/>
        public bool Disabled {
            get {
                return this.disabledField;
            }
            set {
                this.disabledField = value;
            }
        }
        
        /// <remarks/>
        public string FullMessage {
            get {
                return this.fullMessageField;
            }
            set {
                this.fullMessageField = value;
            }
        }
        
        /// <remarks/>
        public bool GenerallyAvailable {
            get {
                return this.generallyAvailableField;
            }
            set {
                this.generallyAvailableField = value;
            }
        }
        
        /// <remarks/>
        public string MaxVersion {
            get {
                return this.maxVersionField;
            }
            set {
                this.maxVersionField = value;
            }
        }
        
        /// <remarks/>
        public string MessageFormat {
            get {
                return this.messageFormatField;
            }
            set {
                this.messageFormatField = value;
            }
        }
        
        /// <remarks/>
        public string MinVersion {
            get {
                return this.minVersionField;
            }
            set {
                this.minVersionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.431")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateInfoDataObject {
        
        private System.Guid oBIDField;
        
        private string contentTypeField;
        
        private System.DateTime dateAvailableField;
        
        private System.DateTime dateExpiryField;
        
        private System.DateTime dateUpdatedField;
        
        private bool deletedField;
        
        private string detailsField;
        
        private bool disabledField;
        
        private string filenameField;
        
        private int fileSizeField;
        
        private bool generallyAvailableField;
        
        private string maxVersionField;
        
        private string minVersionField;
        
        private int numberOfPartsField;
        
        private string relativePathField;
        
        private string serverPathField;
        
        private UpdateMethodEnum updateMethodField;
        
        /// <remarks/>
        public System.Guid OBID {
            get {
                return this.oBIDField;
            }
            set {
                this.oBIDField = value;
            }
        }
        
        /// <remarks/>
        public string ContentType {
            get {
                return this.contentTypeField;
            }
            set {
                this.contentTypeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateAvailable {
            get {
                return this.dateAvailableField;
            }
            set {
                this.dateAvailableField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateExpiry {
            get {
                return this.dateExpiryField;
            }
            set {
                this.dateExpiryField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateUpdated {
            get {
                return this.dateUpdatedField;
            }
            set {
                this.dateUpdatedField = value;
            }
        }
        
        /// <remarks/>
        public bool Deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        /// <remarks/>
        public string Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        /// <remarks/>
        public bool Disabled {
            get {
                return this.disabledField;
            }
            set {
                this.disabledField = value;
            }
        }
        
        /// <remarks/>
        public string Filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
        
        /// <remarks/>
        public int FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        /// <remarks/>
        public bool GenerallyAvailable {
            get {
                return this.generallyAvailableField;
            }
            set {
                this.generallyAvailableField = value;
            }
        }
        
        /// <remarks/>
        public string MaxVersion {
            get {
                return this.maxVersionField;
            }
            set {
                this.maxVersionField = value;
            }
        }
        
        /// <remarks/>
        public string MinVersion {
            get {
                return this.minVersionField;
            }
            set {
                this.minVersionField = value;
            }
        }
        
        /// <remarks/>
        public int NumberOfParts {
            get {
                return this.numberOfPartsField;
            }
            set {
                this.numberOfPartsField = value;
            }
        }
        
        /// <remarks/>
        public string RelativePath {
            get {
                return this.relativePathField;
            }
            set {
                this.relativePathField = value;
            }
        }
        
        /// <remarks/>
        public string ServerPath {
            get {
                return this.serverPathField;
            }
            set {
                this.serverPathField = value;
            }
        }
        
        /// <remarks/>
        public UpdateMethodEnum UpdateMethod {
            get {
                return this.updateMethodField;
            }
            set {
                this.updateMethodField = value;
            }
        }
    }
}
