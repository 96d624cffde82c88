using System;
using System.Resources;
using System.Diagnostics;

namespace Garvidor.Enterprise.Business.ServerReports.Properties { 
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garvidor.Enterprise.Business.ServerReports.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accident location.
        /// </summary>
        internal static string AccidentLocation {
            get {
                return ResourceManager.GetString("AccidentLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address.
        /// </summary>
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Admin Data.
        /// </summary>
        internal static string AdminData {
            get {
                return ResourceManager.GetString("AdminData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AUTHORISED.
        /// </summary>
        internal static string AUTHORISED {
            get {
                return ResourceManager.GetString("AUTHORISED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Business Tel.
        /// </summary>
        internal static string BusinessTel {
            get {
                return ResourceManager.GetString("BusinessTel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Commercial Value.
        /// </summary>
        internal static string CommercialValue {
            get {
                return ResourceManager.GetString("CommercialValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report generation failed during image report generation. Please check if report templates are properly configured..
        /// </summary>
        internal static string CouldNotFindAnyImageReports {
            get {
                return ResourceManager.GetString("CouldNotFindAnyImageReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deductible.
        /// </summary>
        internal static string Deductible {
            get {
                return ResourceManager.GetString("Deductible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deductible After VAT Fixed Amount.
        /// </summary>
        internal static string DeductibleAfterVATFixed {
            get {
                return ResourceManager.GetString("DeductibleAfterVATFixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deductible After VAT Percent.
        /// </summary>
        internal static string DeductibleAfterVATPerc {
            get {
                return ResourceManager.GetString("DeductibleAfterVATPerc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deductible before VAT Fixed Amount.
        /// </summary>
        internal static string DeductibleBeforeVATFixed {
            get {
                return ResourceManager.GetString("DeductibleBeforeVATFixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deductible before VAT Percent.
        /// </summary>
        internal static string DeductibleBeforeVATPerc {
            get {
                return ResourceManager.GetString("DeductibleBeforeVATPerc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        internal static string ECONOMICLEVELPAINT {
            get {
                return ResourceManager.GetString("ECONOMICLEVELPAINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email 2.
        /// </summary>
        internal static string Email2 {
            get {
                return ResourceManager.GetString("Email2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Address.
        /// </summary>
        internal static string EmailAddress {
            get {
                return ResourceManager.GetString("EmailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot generate report because the current request authentication data matches a closed job..
        /// </summary>
        internal static string ErrorJobAlreadyExists {
            get {
                return ResourceManager.GetString("ErrorJobAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ERROR Loading Assessment.
        /// </summary>
        internal static string ErrorLoadingAssessment {
            get {
                return ResourceManager.GetString("ErrorLoadingAssessment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ext.
        /// </summary>
        internal static string Extension {
            get {
                return ResourceManager.GetString("Extension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fax Tel.
        /// </summary>
        internal static string FaxTel {
            get {
                return ResourceManager.GetString("FaxTel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fore Name.
        /// </summary>
        internal static string ForeName {
            get {
                return ResourceManager.GetString("ForeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grand Final Total.
        /// </summary>
        internal static string GrandFinalTotal {
            get {
                return ResourceManager.GetString("GrandFinalTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grand Total Excl. VAT.
        /// </summary>
        internal static string GrandTotalExclVAT {
            get {
                return ResourceManager.GetString("GrandTotalExclVAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grand Total incl. VAT.
        /// </summary>
        internal static string GrandTotalIncVAT {
            get {
                return ResourceManager.GetString("GrandTotalIncVAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Code.
        /// </summary>
        internal static string HeaderBlockCode {
            get {
                return ResourceManager.GetString("HeaderBlockCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Code Description.
        /// </summary>
        internal static string HeaderBlockCodeDescription {
            get {
                return ResourceManager.GetString("HeaderBlockCodeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Code Value.
        /// </summary>
        internal static string HeaderBlockCodeValue {
            get {
                return ResourceManager.GetString("HeaderBlockCodeValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Code Value Type.
        /// </summary>
        internal static string HeaderBlockCodeValueType {
            get {
                return ResourceManager.GetString("HeaderBlockCodeValueType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        internal static string HeaderComment {
            get {
                return ResourceManager.GetString("HeaderComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        internal static string HEAVYREPAIR {
            get {
                return ResourceManager.GetString("HEAVYREPAIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home Tel.
        /// </summary>
        internal static string Home {
            get {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home Tel.
        /// </summary>
        internal static string HomeTel {
            get {
                return ResourceManager.GetString("HomeTel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insured.
        /// </summary>
        internal static string Insured {
            get {
                return ResourceManager.GetString("Insured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insurer.
        /// </summary>
        internal static string Insurer {
            get {
                return ResourceManager.GetString("Insurer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LEGAL CERTIFICATE.
        /// </summary>
        internal static string LegalCertificate {
            get {
                return ResourceManager.GetString("LegalCertificate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        internal static string LIGHTREPAIR {
            get {
                return ResourceManager.GetString("LIGHTREPAIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line 02.
        /// </summary>
        internal static string Line02 {
            get {
                return ResourceManager.GetString("Line02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line 03.
        /// </summary>
        internal static string Line03 {
            get {
                return ResourceManager.GetString("Line03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line 04.
        /// </summary>
        internal static string Line04 {
            get {
                return ResourceManager.GetString("Line04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        internal static string MEDIUMLEVELPAINT {
            get {
                return ResourceManager.GetString("MEDIUMLEVELPAINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        internal static string MEDIUMREPAIR {
            get {
                return ResourceManager.GetString("MEDIUMREPAIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Tel.
        /// </summary>
        internal static string MobileTel {
            get {
                return ResourceManager.GetString("MobileTel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOT APPROVED.
        /// </summary>
        internal static string NOTAPPROVED {
            get {
                return ResourceManager.GetString("NOTAPPROVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOT SENT.
        /// </summary>
        internal static string NOTSENT {
            get {
                return ResourceManager.GetString("NOTSENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty or Not Found.
        /// </summary>
        internal static string NullOrEmptyString {
            get {
                return ResourceManager.GetString("NullOrEmptyString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other Tel.
        /// </summary>
        internal static string OtherTel {
            get {
                return ResourceManager.GetString("OtherTel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Owner.
        /// </summary>
        internal static string Owner {
            get {
                return ResourceManager.GetString("Owner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Post Code.
        /// </summary>
        internal static string PostCode {
            get {
                return ResourceManager.GetString("PostCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to REJECTED.
        /// </summary>
        internal static string REJECTED {
            get {
                return ResourceManager.GetString("REJECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repairer.
        /// </summary>
        internal static string Repairer {
            get {
                return ResourceManager.GetString("Repairer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report generation failed due to CCIT invalid configuration. Please check if report templates are properly configured..
        /// </summary>
        internal static string ReportGenerationFailed {
            get {
                return ResourceManager.GetString("ReportGenerationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Unavailable. Can not cauculate in offline mode..
        /// </summary>
        internal static string ReportUnavailableCalculateInOfflineMode {
            get {
                return ResourceManager.GetString("ReportUnavailableCalculateInOfflineMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salvage Location.
        /// </summary>
        internal static string SalvageLocation {
            get {
                return ResourceManager.GetString("SalvageLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SUPPLEMENTARY.
        /// </summary>
        internal static string SUPPLEMENTARY {
            get {
                return ResourceManager.GetString("SUPPLEMENTARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surname.
        /// </summary>
        internal static string Surname {
            get {
                return ResourceManager.GetString("Surname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        internal static string TBA {
            get {
                return ResourceManager.GetString("TBA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Third Party.
        /// </summary>
        internal static string ThirdParty {
            get {
                return ResourceManager.GetString("ThirdParty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Third Party.
        /// </summary>
        internal static string ThirdPartyInsurer {
            get {
                return ResourceManager.GetString("ThirdPartyInsurer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tool Prep/IRE Metallic.
        /// </summary>
        internal static string TOOLPREPIREMETAL {
            get {
                return ResourceManager.GetString("TOOLPREPIREMETAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tool Prep/IRE Plastic.
        /// </summary>
        internal static string TOOLPREPIREPLAST {
            get {
                return ResourceManager.GetString("TOOLPREPIREPLAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        internal static string TOPLEVELPAINT {
            get {
                return ResourceManager.GetString("TOPLEVELPAINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string UNKNOWN {
            get {
                return ResourceManager.GetString("UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        internal static string UNKNOWNLEVELPAINT {
            get {
                return ResourceManager.GetString("UNKNOWNLEVELPAINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User / Driver.
        /// </summary>
        internal static string UserDriver {
            get {
                return ResourceManager.GetString("UserDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAT.
        /// </summary>
        internal static string VAT {
            get {
                return ResourceManager.GetString("VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAT Amount.
        /// </summary>
        internal static string VATAmount {
            get {
                return ResourceManager.GetString("VATAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle Location.
        /// </summary>
        internal static string VehicleLocation {
            get {
                return ResourceManager.GetString("VehicleLocation", resourceCulture);
            }
        }
    }
}
