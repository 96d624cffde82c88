/*
 * Defines the serialized shape of one assessment record, holding case, accident, vehicle, repair
 * and administrative data, for exchange through a WCF data contract. Every member marked
 * DataMember is optional and shares Order 0, so the serializer writes them in name order, and an
 * element missing on input leaves that member at its CLR default. Scalar members carry
 * identifiers, references and dates. Nested models (policy, vehicle, damage) and lists of codes,
 * addresses, events and images carry related records. Two properties lack a DataMember attribute
 * and so stay outside the serialized contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// Name and Namespace fix the XML element name and namespace that both sides must match;
    /// changing either breaks existing callers, even if the class name stays the same.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/servicesMS/services/2010/09", Name = "AssessmentModel")]
    public class AssessmentModel
    {
        
        #region properties
        /// <summary>
        /// All members here use IsRequired = false and Order = 0. With equal order values, the
        /// serializer sorts members by ordinal name comparison, so uppercase names come first:
        /// AccidentCause precedes AdminInf1, and cWebNotification and the lst lists come last. A
        /// new member therefore lands at its alphabetical position rather than at the end.
        /// </summary>
        [DataMember(Name = "Operation", IsRequired = false, Order = 0)]
        public string Operation { get; set; }
        [DataMember(Name = "Group", IsRequired = false, Order = 0)]
        public string Group { get; set; }
        [DataMember(Name = "RepairerConfig", IsRequired = false, Order = 0)]
        public string RepairerConfig { get; set; }
        [DataMember(Name = "UserConfig", IsRequired = false, Order = 0)]
        public string UserConfig { get; set; }
        [DataMember(Name = "CompanyId", IsRequired = false, Order = 0)]
        public string CompanyId { get; set; }
        [DataMember(Name = "UserCreator", IsRequired = false, Order = 0)]
        public string UserCreator { get; set; }
        [DataMember(Name = "WANCountryCode", IsRequired = false, Order = 0)]
        public string WANCountryCode { get; set; }
        /// <summary>
        /// Value-type members such as this bool, IdAssessment and the Guid and DateTime properties
        /// can never be null. When their element is absent they keep false, 0, Guid.Empty or
        /// DateTime.MinValue, so a reader cannot tell a value that was not sent from one sent as
        /// the default.
        /// </summary>
        [DataMember(Name = "AllowInvalidVin", IsRequired = false, Order = 0)]
        public bool AllowInvalidVin { get; set; }
        [DataMember(Name = "cWebNotification", IsRequired = false, Order = 0)]
        public bool cWebNotification { get; set; }
        [DataMember(Name = "LogTicket", IsRequired = false, Order = 0)]
        public bool LogTicket { get; set; }
        [DataMember(Name = "AssessmentType", IsRequired = false, Order = 0)]
        public string AssessmentType { get; set; }
        [DataMember(Name = "UserTemp", IsRequired = false, Order = 0)]
        public string UserTemp { get; set; }
        [DataMember(Name = "PwdTemp", IsRequired = false, Order = 0)]
        public string PwdTemp { get; set; }
        [DataMember(Name = "IdAssessment", IsRequired = false,Order = 0)]
        public int IdAssessment { get; set; }
        [DataMember(Name = "AssessmentNumber", IsRequired = false, Order = 0)]
        public string AssessmentNumber { get; set; }
        [DataMember(Name = "CaseNumber", IsRequired = false, Order = 0)]
        public string CaseNumber { get; set; }
        [DataMember(Name = "WAN", IsRequired = false, Order = 0)]
        public string WAN { get; set; }
        [DataMember(Name = "SessionId", IsRequired = false, Order = 0)]
        public Guid SessionId { get; set; }
        [DataMember(Name = "OBID", IsRequired = false, Order = 0)]
        public Guid OBID { get; set; }
        [DataMember(Name = "SnapShotId", IsRequired = false, Order = 0)]
        public Guid SnapShotId { get; set; }
        [DataMember(Name = "Observations", IsRequired = false, Order = 0)]
        public string Observations { get; set; }
        /// <summary>
        /// Without a DataMember attribute, the data contract serializer neither writes nor reads
        /// this property. It holds only a value set in process and is at its default after
        /// deserialization.
        /// </summary>
        public EnumAssessmentType EnumAssessmentType { get; set; }
        [DataMember(Name = "CaseType", IsRequired = false, Order = 0)]
        public string CaseType { get; set; }
        [DataMember(Name = "Reference", IsRequired = false, Order = 0)]
        public string Reference { get; set; }
        [DataMember(Name = "AdminInf1", IsRequired = false, Order = 0)]
        public string AdminInf1 { get; set; }
        [DataMember(Name = "AdminInf2", IsRequired = false, Order = 0)]
        public string AdminInf2 { get; set; }
        [DataMember(Name = "AdminInf3", IsRequired = false, Order = 0)]
        public string AdminInf3 { get; set; }
        [DataMember(Name = "AdminInf4", IsRequired = false, Order = 0)]
        public string AdminInf4 { get; set; }
        [DataMember(Name = "InternalReference", IsRequired = false, Order = 0)]
        public string InternalReference { get; set; }
        [DataMember(Name = "Register", IsRequired = false, Order = 0)]
        public string Register { get; set; }
        [DataMember(Name = "AssessmentAdministrator", IsRequired = false, Order = 0)]
        public string AssessmentAdministrator { get; set; }
        [DataMember(Name = "CreatedBy", IsRequired = false, Order = 0)]
        public string CreatedBy { get; set; }
        /// <summary>
        /// The DateTime members are serialized with their Kind. A date left unset goes out as
        /// DateTime.MinValue rather than being omitted.
        /// </summary>
        [DataMember(Name = "AssessmentCreationDate", IsRequired = false, Order = 0)]
        public DateTime AssessmentCreationDate { get; set; }
        [DataMember(Name = "Company", IsRequired = false, Order = 0)]
        public string Company { get; set; }
        [DataMember(Name = "DateInspection", IsRequired = false, Order = 0)]
        public DateTime DateInspection { get; set; }
        [DataMember(Name = "DateRepairStart", IsRequired = false, Order = 0)]
        public DateTime DateRepairStart { get; set; }
        [DataMember(Name = "DateRepairEnd", IsRequired = false, Order = 0)]
        public DateTime DateRepairEnd { get; set; }
        [DataMember(Name = "Repairer", IsRequired = false, Order = 0)]
        public string Repairer { get; set; }
        [DataMember(Name = "DateAccident", IsRequired = false, Order = 0)]
        public DateTime DateAccident { get; set; }
        [DataMember(Name = "AccidentDescription", IsRequired = false, Order = 0)]
        public string AccidentDescription { get; set; }
        [DataMember(Name = "AccidentCause", IsRequired = false, Order = 0)]
        public string AccidentCause { get; set; }
        [DataMember(Name = "AccidentLocalization", IsRequired = false, Order = 0)]
        public string AccidentLocalization { get; set; }
        [DataMember(Name = "ContactPhone", IsRequired = false, Order = 0)]
        public string ContactPhone { get; set; }
        [DataMember(Name = "DateAssigned", IsRequired = false, Order = 0)]
        public DateTime DateAssigned { get; set; }
        [DataMember(Name = "DateDeliver", IsRequired = false, Order = 0)]
        public DateTime DateDeliver { get; set; }
        [DataMember(Name = "DateFirstContact", IsRequired = false, Order = 0)]
        public DateTime DateFirstContact { get; set; }
        [DataMember(Name = "AssignedCompany", IsRequired = false, Order = 0)]
        public string AssignedCompany { get; set; }
        [DataMember(Name = "Contract", IsRequired = false, Order = 0)]
        public string Contract { get; set; }
        [DataMember(Name = "Policy", IsRequired = false, Order = 0)]
        public string Policy { get; set; }
        [DataMember(Name = "Plate", IsRequired = false, Order = 0)]
        public string Plate { get; set; }
        /// <summary>
        /// Nested contracts serialize as child elements. When the element is absent on input the
        /// property stays null, so code reading Policymodel, Vehicle or VehicleDamage has to check
        /// for null first.
        /// </summary>
        [DataMember(Name = "Policymodel", IsRequired = false, Order = 0)]
        public PolicyModel Policymodel { get; set; }
        [DataMember(Name = "Vehicle", IsRequired = false, Order = 0)]
        public VehicleModel Vehicle { get; set; }
        [DataMember(Name = "VehicleDamage", IsRequired = false, Order = 0)]
        public VehicleDamageModel VehicleDamage { get; set; }
        /// <summary>
        /// The serializer builds these IList properties from the repeated child elements. An absent
        /// element leaves the property null rather than an empty list, while an empty element
        /// yields an empty list.
        /// </summary>
        [DataMember(Name = "lstCode", IsRequired = false, Order = 0)]
        public IList<CodeModel> lstCode { get; set; }
        [DataMember(Name = "lstAddress", IsRequired = false, Order = 0)]
        public IList<AddressModel> lstAddress { get; set; }
        [DataMember(Name = "lstEvent", IsRequired = false, Order = 0)]
        public IList<EventModel> lstEvent { get; set; }
        [DataMember(Name = "lstImage", IsRequired = false, Order = 0)]
        public IList<SoltarexAssessmentImage> lstImage { get; set; }
        /// <summary>
        /// MessageBodyMember takes effect only on message contract types. Inside a DataContract
        /// class only DataMember members are serialized, so this property is not part of the data
        /// sent or received through this contract.
        /// </summary>
        [MessageBodyMember(Namespace = "http://contracts.example/servicesMS/services/2010/09", Name = "SoltarexCaseDetails")]
        public SoltarexCaseDetails SoltarexCaseDetails
        {
            get
            {
                return soltarexCaseDetails;
            }
            set
            {
                soltarexCaseDetails = value;
            }
        }
        /// <summary>
        /// Backing field for SoltarexCaseDetails; the getter and setter pass it through unchanged.
        /// </summary>
        private SoltarexCaseDetails soltarexCaseDetails;
        #endregion
    }

}
