namespace Garvidor.Enterprise.Business.VINWebService
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetVinResultCompletedEventHandler(object sender, GetVinResultCompletedEventArgs e);

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute(
            "System.Xml", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vehicle-id.example/")]
        public class Vinresult {
            
            private string rcField;
            
            private string vinField;
            
            private string mfField;
            
            private string mdField;
            
            private string smField;
            
            private string mosField;
            
            private string msgField;
            
            private string versionField;
            
            /// <remarks/>
            public string rc {
                get {
                    return this.rcField;
                }
                set {
                    this.rcField = value;
                }
            }
            
            /// <remarks/>
            public string vin {
                get {
                    return this.vinField;
                }
                set {
                    this.vinField = value;
                }
            }
            
            /// <remarks/>
            public string mf {
                get {
                    return this.mfField;
                }
                set {
                    this.mfField = value;
                }
            }
            
            /// <remarks/>
            public string md {
                get {
                    return this.mdField;
                }
                set {
                    this.mdField = value;
                }
            }
            
            /// <remarks/>
            public string sm {
                get {
                    return this.smField;
                }
                set {
                    this.smField = value;
                }
            }
            
            /// <remarks/>
            public string mos {
                get {
                    return this.mosField;
                }
                set {
                    this.mosField = value;
                }
            }
            
            /// <remarks/>
            public string msg {
                get {
                    return this.msgField;
                }
                set {
                    this.msgField = value;
                }
            }
            
            /// <remarks/>
            public string version {
                get {
                    return this.versionField;
                }
                set {
                    this.versionField = value;
                }
            }
        }
}
