/*
 * Defines a WCF data contract for an address and contact record, placed in an explicit XML
 * namespace so that its wire identity does not depend on the CLR namespace. Every member is an
 * optional string except LocalAction, and each one declares its own element name, which fixes the
 * wire names separately from the property names.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// Every member below uses Order = 0, so DataContractSerializer orders the elements
    /// alphabetically by name. A new member therefore lands in alphabetical position, not at the
    /// end, and changing this Namespace changes the qualified names that peers must match.
    /// </summary>
    [DataContract(Namespace = "http://claims-platform.example/soltarexMS/services/2010/09")]
    public class AddressModel 
    {
        #region Data Members
        /// <summary>
        /// Each Name argument is the XML element name, so renaming a property leaves the wire
        /// format unchanged but editing Name does not. IsRequired = false lets an absent element
        /// deserialize to null.
        /// </summary>
        [DataMember(Name = "AddressId", IsRequired = false, Order = 0)]
        public string AddressId { get; set; }

        [DataMember(Name = "AddressType", IsRequired = false, Order = 0)]
        public string AddressType { get; set; }
        
        [DataMember(Name = "Title", IsRequired = false, Order = 0)]
        public string Title { get; set; }

        [DataMember(Name = "FirstName", IsRequired = false, Order = 0)]
        public string FirstName { get; set; }
        
        [DataMember(Name = "MiddleNane", IsRequired = false, Order = 0)]
        public string MiddleNane { get; set; }

        [DataMember(Name = "SecondName", IsRequired = false, Order = 0)]
        public string SecondName { get; set; }

        [DataMember(Name = "Line1", IsRequired = false, Order = 0)]
        public string Line1 { get; set; }

        [DataMember(Name = "Line2", IsRequired = false, Order = 0)]
        public string Line2 { get; set; }
        
        [DataMember(Name = "Line3", IsRequired = false, Order = 0)]
        public string Line3 { get; set; }

        [DataMember(Name = "Line4", IsRequired = false, Order = 0)]
        public string Line4 { get; set; }
        
        [DataMember(Name = "Email1", IsRequired = false, Order = 0)]
        public string Email1 { get; set; }

        [DataMember(Name = "Email2", IsRequired = false, Order = 0)]
        public string Email2 { get; set; }

        [DataMember(Name = "ZIP", IsRequired = false, Order = 0)]
        public string ZIP { get; set; }

        [DataMember(Name = "PhoneHome", IsRequired = false, Order = 0)]
        public string PhoneHome { get; set; }

        [DataMember(Name = "PhoneOffice", IsRequired = false, Order = 0)]
        public string PhoneOffice { get; set; }

        [DataMember(Name = "PhoneMobile", IsRequired = false, Order = 0)]
        public string PhoneMobile { get; set; }

        [DataMember(Name = "PhoneOther", IsRequired = false, Order = 0)]
        public string PhoneOther { get; set; }

        [DataMember(Name = "LegalCertificate", IsRequired = false, Order = 0)]
        public string LegalCertificate { get; set; }

        [DataMember(Name = "Coments", IsRequired = false, Order = 0)]
        public string Coments { get; set; }

        [DataMember(Name = "AssessmentNumber", IsRequired = false, Order = 0)]
        public string AssessmentNumber { get; set; }
        #endregion

        #region External Control Data
        /// <summary>
        /// As an int, LocalAction is always written and reads back as 0 when the element is absent;
        /// nothing in this class interprets its values.
        /// </summary>
        [DataMember(Name = "LocalAction", IsRequired = false, Order = 0)]
        public int LocalAction { get; set; }
        #endregion

    }
}
