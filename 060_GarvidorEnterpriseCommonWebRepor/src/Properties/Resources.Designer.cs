namespace Garvidor.Enterprise.Common.WebReports.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garvidor.Enterprise.Common.WebReports.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AccidentLocation {
            get {
                return ResourceManager.GetString("AccidentLocation", resourceCulture);
            }
        }
        
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        internal static string AdminData {
            get {
                return ResourceManager.GetString("AdminData", resourceCulture);
            }
        }
        
        internal static string AUTHORISED {
            get {
                return ResourceManager.GetString("AUTHORISED", resourceCulture);
            }
        }
        
        internal static string BadString {
            get {
                return ResourceManager.GetString("BadString", resourceCulture);
            }
        }
        
        internal static string BadString0 {
            get {
                return ResourceManager.GetString("BadString0", resourceCulture);
            }
        }
        
        internal static string BusinessTel {
            get {
                return ResourceManager.GetString("BusinessTel", resourceCulture);
            }
        }
        
        internal static string CommercialValue {
            get {
                return ResourceManager.GetString("CommercialValue", resourceCulture);
            }
        }
        
        internal static string CouldNotFindAnyImageReports {
            get {
                return ResourceManager.GetString("CouldNotFindAnyImageReports", resourceCulture);
            }
        }
        
        internal static string Deductible {
            get {
                return ResourceManager.GetString("Deductible", resourceCulture);
            }
        }
        
        internal static string DeductibleAfterVATFixed {
            get {
                return ResourceManager.GetString("DeductibleAfterVATFixed", resourceCulture);
            }
        }
        
        internal static string DeductibleAfterVATPerc {
            get {
                return ResourceManager.GetString("DeductibleAfterVATPerc", resourceCulture);
            }
        }
        
        internal static string DeductibleBeforeVATFixed {
            get {
                return ResourceManager.GetString("DeductibleBeforeVATFixed", resourceCulture);
            }
        }
        
        internal static string DeductibleBeforeVATPerc {
            get {
                return ResourceManager.GetString("DeductibleBeforeVATPerc", resourceCulture);
            }
        }
        
        internal static string ECONOMICLEVELPAINT {
            get {
                return ResourceManager.GetString("ECONOMICLEVELPAINT", resourceCulture);
            }
        }
        
        internal static string Email2 {
            get {
                return ResourceManager.GetString("Email2", resourceCulture);
            }
        }
        
        internal static string EmailAddress {
            get {
                return ResourceManager.GetString("EmailAddress", resourceCulture);
            }
        }
        
        internal static string ERROR_CALCULATING_ASSESSMENT {
            get {
                return ResourceManager.GetString("ERROR_CALCULATING_ASSESSMENT", resourceCulture);
            }
        }
        
        internal static string ERROR_GENERIC_MESSAGE_FOR_CLASSIFIED_ERRORS {
            get {
                return ResourceManager.GetString("ERROR_GENERIC_MESSAGE_FOR_CLASSIFIED_ERRORS", resourceCulture);
            }
        }
        
        internal static string ERROR_INVALID_SESSION_ID {
            get {
                return ResourceManager.GetString("ERROR_INVALID_SESSION_ID", resourceCulture);
            }
        }
        
        internal static string Extension {
            get {
                return ResourceManager.GetString("Extension", resourceCulture);
            }
        }
        
        internal static string FaxTel {
            get {
                return ResourceManager.GetString("FaxTel", resourceCulture);
            }
        }
        
        internal static string ForeName {
            get {
                return ResourceManager.GetString("ForeName", resourceCulture);
            }
        }
        
        internal static string GrandFinalTotal {
            get {
                return ResourceManager.GetString("GrandFinalTotal", resourceCulture);
            }
        }
        
        internal static string GrandTotalExclVAT {
            get {
                return ResourceManager.GetString("GrandTotalExclVAT", resourceCulture);
            }
        }
        
        internal static string GrandTotalIncVAT {
            get {
                return ResourceManager.GetString("GrandTotalIncVAT", resourceCulture);
            }
        }
        
        internal static string HeaderBlockCode {
            get {
                return ResourceManager.GetString("HeaderBlockCode", resourceCulture);
            }
        }
        
        internal static string HeaderBlockCodeDescription {
            get {
                return ResourceManager.GetString("HeaderBlockCodeDescription", resourceCulture);
            }
        }
        
        internal static string HeaderBlockCodeValue {
            get {
                return ResourceManager.GetString("HeaderBlockCodeValue", resourceCulture);
            }
        }
        
        internal static string HeaderBlockCodeValueType {
            get {
                return ResourceManager.GetString("HeaderBlockCodeValueType", resourceCulture);
            }
        }
        
        internal static string HeaderComment {
            get {
                return ResourceManager.GetString("HeaderComment", resourceCulture);
            }
        }
        
        internal static string HEAVYREPAIR {
            get {
                return ResourceManager.GetString("HEAVYREPAIR", resourceCulture);
            }
        }
        
        internal static string Home {
            get {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }
        
        internal static string HomeTel {
            get {
                return ResourceManager.GetString("HomeTel", resourceCulture);
            }
        }
        
        internal static string Insured {
            get {
                return ResourceManager.GetString("Insured", resourceCulture);
            }
        }
        
        internal static string Insurer {
            get {
                return ResourceManager.GetString("Insurer", resourceCulture);
            }
        }
        
        internal static string LegalCertificate {
            get {
                return ResourceManager.GetString("LegalCertificate", resourceCulture);
            }
        }
        
        internal static string LIGHTREPAIR {
            get {
                return ResourceManager.GetString("LIGHTREPAIR", resourceCulture);
            }
        }
        
        internal static string Line02 {
            get {
                return ResourceManager.GetString("Line02", resourceCulture);
            }
        }
        
        internal static string Line03 {
            get {
                return ResourceManager.GetString("Line03", resourceCulture);
            }
        }
        
        internal static string Line04 {
            get {
                return ResourceManager.GetString("Line04", resourceCulture);
            }
        }
        
        internal static string MEDIUMLEVELPAINT {
            get {
                return ResourceManager.GetString("MEDIUMLEVELPAINT", resourceCulture);
            }
        }
        
        internal static string MEDIUMREPAIR {
            get {
                return ResourceManager.GetString("MEDIUMREPAIR", resourceCulture);
            }
        }
        
        internal static string MobileTel {
            get {
                return ResourceManager.GetString("MobileTel", resourceCulture);
            }
        }
        
        internal static string MSG_MODEL_NOT_SELECTED {
            get {
                return ResourceManager.GetString("MSG_MODEL_NOT_SELECTED", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NOTAPPROVED {
            get {
                return ResourceManager.GetString("NOTAPPROVED", resourceCulture);
            }
        }
        
        internal static string NOTAUTHORISED {
            get {
                return ResourceManager.GetString("NOTAUTHORISED", resourceCulture);
            }
        }
        
        internal static string NOTSENT {
            get {
                return ResourceManager.GetString("NOTSENT", resourceCulture);
            }
        }
        
        internal static string NullOrEmptyString {
            get {
                return ResourceManager.GetString("NullOrEmptyString", resourceCulture);
            }
        }
        
        internal static string OtherTel {
            get {
                return ResourceManager.GetString("OtherTel", resourceCulture);
            }
        }
        
        internal static string Owner {
            get {
                return ResourceManager.GetString("Owner", resourceCulture);
            }
        }
        
        internal static string PostCode {
            get {
                return ResourceManager.GetString("PostCode", resourceCulture);
            }
        }
        
        internal static string REJECTED {
            get {
                return ResourceManager.GetString("REJECTED", resourceCulture);
            }
        }
        
        internal static string Repairer {
            get {
                return ResourceManager.GetString("Repairer", resourceCulture);
            }
        }
        
        internal static string ReportGenerationFailed {
            get {
                return ResourceManager.GetString("ReportGenerationFailed", resourceCulture);
            }
        }
        
        internal static string ReportName_MobileFull {
            get {
                return ResourceManager.GetString("ReportName_MobileFull", resourceCulture);
            }
        }
        
        internal static string ReportName_MobileFull_Brasil {
            get {
                return ResourceManager.GetString("ReportName_MobileFull_Brasil", resourceCulture);
            }
        }
        
        internal static string ReportName_MobileFull_WithoutPiecePrice {
            get {
                return ResourceManager.GetString("ReportName_MobileFull_WithoutPiecePrice", resourceCulture);
            }
        }
        
        internal static string ReportUnavailableCalculateInOfflineMode {
            get {
                return ResourceManager.GetString("ReportUnavailableCalculateInOfflineMode", resourceCulture);
            }
        }
        
        internal static string SalvageLocation {
            get {
                return ResourceManager.GetString("SalvageLocation", resourceCulture);
            }
        }
        
        internal static string SUPPLEMENTARY {
            get {
                return ResourceManager.GetString("SUPPLEMENTARY", resourceCulture);
            }
        }
        
        internal static string Surname {
            get {
                return ResourceManager.GetString("Surname", resourceCulture);
            }
        }
        
        internal static string ThirdParty {
            get {
                return ResourceManager.GetString("ThirdParty", resourceCulture);
            }
        }
        
        internal static string ThirdPartyInsurer {
            get {
                return ResourceManager.GetString("ThirdPartyInsurer", resourceCulture);
            }
        }
        
        internal static string Title_Reportes {
            get {
                return ResourceManager.GetString("Title_Reportes", resourceCulture);
            }
        }
        
        internal static string TOOLPREPIREMETAL {
            get {
                return ResourceManager.GetString("TOOLPREPIREMETAL", resourceCulture);
            }
        }
        
        internal static string TOOLPREPIREPLAST {
            get {
                return ResourceManager.GetString("TOOLPREPIREPLAST", resourceCulture);
            }
        }
        
        internal static string TOPLEVELPAINT {
            get {
                return ResourceManager.GetString("TOPLEVELPAINT", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_ADMINDATA {
            get {
                return ResourceManager.GetString("TXT_REPORTS_ADMINDATA", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_AUTHORISED {
            get {
                return ResourceManager.GetString("TXT_REPORTS_AUTHORISED", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_Deductible {
            get {
                return ResourceManager.GetString("TXT_REPORTS_Deductible", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_DeductibleAfterVATFixed {
            get {
                return ResourceManager.GetString("TXT_REPORTS_DeductibleAfterVATFixed", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_DeductibleBeforeVATFixed {
            get {
                return ResourceManager.GetString("TXT_REPORTS_DeductibleBeforeVATFixed", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_DeductibleBeforeVATPerc {
            get {
                return ResourceManager.GetString("TXT_REPORTS_DeductibleBeforeVATPerc", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_ECONOMICLEVELPAINT {
            get {
                return ResourceManager.GetString("TXT_REPORTS_ECONOMICLEVELPAINT", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_EXCEPTION_NO_REPORT_ASSESSMENT_DOCUMENT_SET {
            get {
                return ResourceManager.GetString("TXT_REPORTS_EXCEPTION_NO_REPORT_ASSESSMENT_DOCUMENT_SET", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_EXCEPTION_NO_REPORT_DOCUMENT_SET {
            get {
                return ResourceManager.GetString("TXT_REPORTS_EXCEPTION_NO_REPORT_DOCUMENT_SET", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_EXCEPTION_NO_REPORT_MAIL_DOCUMENT_SET {
            get {
                return ResourceManager.GetString("TXT_REPORTS_EXCEPTION_NO_REPORT_MAIL_DOCUMENT_SET", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_EXCEPTION_NO_TTS_CALCULATION_DOCUMENT_SET {
            get {
                return ResourceManager.GetString("TXT_REPORTS_EXCEPTION_NO_TTS_CALCULATION_DOCUMENT_SET", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_EXECPTION_JOB_IS_NULL {
            get {
                return ResourceManager.GetString("TXT_REPORTS_EXECPTION_JOB_IS_NULL", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_GrandFinalTotal {
            get {
                return ResourceManager.GetString("TXT_REPORTS_GrandFinalTotal", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_GrandTotalExclVAT {
            get {
                return ResourceManager.GetString("TXT_REPORTS_GrandTotalExclVAT", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_GrandTotalIncVAT {
            get {
                return ResourceManager.GetString("TXT_REPORTS_GrandTotalIncVAT", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_HeaderBlockCode {
            get {
                return ResourceManager.GetString("TXT_REPORTS_HeaderBlockCode", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_HeaderBlockCodeDescription {
            get {
                return ResourceManager.GetString("TXT_REPORTS_HeaderBlockCodeDescription", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_HeaderBlockCodeValue {
            get {
                return ResourceManager.GetString("TXT_REPORTS_HeaderBlockCodeValue", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_HeaderBlockCodeValueType {
            get {
                return ResourceManager.GetString("TXT_REPORTS_HeaderBlockCodeValueType", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_HEAVYREPAIR {
            get {
                return ResourceManager.GetString("TXT_REPORTS_HEAVYREPAIR", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_LIGHTREPAIR {
            get {
                return ResourceManager.GetString("TXT_REPORTS_LIGHTREPAIR", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_MEDIUMLEVELPAINT {
            get {
                return ResourceManager.GetString("TXT_REPORTS_MEDIUMLEVELPAINT", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_MEDIUMREPAIR {
            get {
                return ResourceManager.GetString("TXT_REPORTS_MEDIUMREPAIR", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_NOTAPPROVED {
            get {
                return ResourceManager.GetString("TXT_REPORTS_NOTAPPROVED", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_NOTSENT {
            get {
                return ResourceManager.GetString("TXT_REPORTS_NOTSENT", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_REJECTED {
            get {
                return ResourceManager.GetString("TXT_REPORTS_REJECTED", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_ReportUnavailableCalculateInOfflineMode {
            get {
                return ResourceManager.GetString("TXT_REPORTS_ReportUnavailableCalculateInOfflineMode", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_SUPPLEMENTARY {
            get {
                return ResourceManager.GetString("TXT_REPORTS_SUPPLEMENTARY", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_TOOLPREPIREMETAL {
            get {
                return ResourceManager.GetString("TXT_REPORTS_TOOLPREPIREMETAL", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_TOOLPREPIREPLAST {
            get {
                return ResourceManager.GetString("TXT_REPORTS_TOOLPREPIREPLAST", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_TOPLEVELPAINT {
            get {
                return ResourceManager.GetString("TXT_REPORTS_TOPLEVELPAINT", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_UNKNOWN {
            get {
                return ResourceManager.GetString("TXT_REPORTS_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_UNKNOWNLEVELPAINT {
            get {
                return ResourceManager.GetString("TXT_REPORTS_UNKNOWNLEVELPAINT", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_VAT {
            get {
                return ResourceManager.GetString("TXT_REPORTS_VAT", resourceCulture);
            }
        }
        
        internal static string TXT_REPORTS_WATERBBASEDLEVELPAINT {
            get {
                return ResourceManager.GetString("TXT_REPORTS_WATERBBASEDLEVELPAINT", resourceCulture);
            }
        }
        
        internal static string TXT_SELECT {
            get {
                return ResourceManager.GetString("TXT_SELECT", resourceCulture);
            }
        }
        
        internal static string UNKNOWN {
            get {
                return ResourceManager.GetString("UNKNOWN", resourceCulture);
            }
        }
        
        internal static string UNKNOWNLEVELPAINT {
            get {
                return ResourceManager.GetString("UNKNOWNLEVELPAINT", resourceCulture);
            }
        }
        
        internal static string UserDriver {
            get {
                return ResourceManager.GetString("UserDriver", resourceCulture);
            }
        }
        
        internal static string VAT {
            get {
                return ResourceManager.GetString("VAT", resourceCulture);
            }
        }
        
        internal static string VATAmount {
            get {
                return ResourceManager.GetString("VATAmount", resourceCulture);
            }
        }
        
        internal static string VehicleLocation {
            get {
                return ResourceManager.GetString("VehicleLocation", resourceCulture);
            }
        }
        
        internal static string WATERBASEDPAINT {
            get {
                return ResourceManager.GetString("WATERBASEDPAINT", resourceCulture);
            }
        }
    }
}
