/*
 * Describes one contact as a flat set of optional strings for name parts, four address lines, two
 * email addresses, postcode, five phone numbers, a legal certificate and comments, followed by a
 * contact type enum. Nothing here checks formats or which fields belong together. Every value
 * reaches consumers exactly as sent and may be null.
 */
namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    using System.Runtime.Serialization;
    using Garvidor.Enterprise.Entities;

    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexContactDetail")]
    public class SoltarexContactDetail
    {
        [DataMember(Name = "Title", IsRequired = false, Order = 0)]
        public string Title { get; set; }

        /// <summary>
        /// Name is a separate element alongside Forename and Surname; the contract neither derives
        /// one from the others nor requires any of them.
        /// </summary>
        [DataMember(Name = "Name", IsRequired = false, Order = 1)]
        public string Name { get; set; }

        [DataMember(Name = "Forename", IsRequired = false, Order = 2)]
        public string Forename { get; set; }

        [DataMember(Name = "Surname", IsRequired = false, Order = 3)]
        public string Surname { get; set; }

        /// <summary>
        /// The four address lines are independent elements at Orders 4 to 7, with PostCode kept
        /// apart at Order 10, after the email addresses.
        /// </summary>
        [DataMember(Name = "Line01", IsRequired = false, Order = 4)]
        public string Line01 { get; set; }

        [DataMember(Name = "Line02", IsRequired = false, Order = 5)]
        public string Line02 { get; set; }

        [DataMember(Name = "Line03", IsRequired = false, Order = 6)]
        public string Line03 { get; set; }

        [DataMember(Name = "Line04", IsRequired = false, Order = 7)]
        public string Line04 { get; set; }

        [DataMember(Name = "EMailAddress1", IsRequired = false, Order = 8)]
        public string EMailAddress1 { get; set; }

        [DataMember(Name = "EMailAddress2", IsRequired = false, Order = 9)]
        public string EMailAddress2 { get; set; }

        [DataMember(Name = "PostCode", IsRequired = false, Order = 10)]
        public string PostCode { get; set; }

        [DataMember(Name = "TelHome", IsRequired = false, Order = 11)]
        public string TelHome { get; set; }

        [DataMember(Name = "TelFax", IsRequired = false, Order = 12)]
        public string TelFax { get; set; }

        [DataMember(Name = "TelBusiness", IsRequired = false, Order = 13)]
        public string TelBusiness { get; set; }

        [DataMember(Name = "TelMobile", IsRequired = false, Order = 14)]
        public string TelMobile { get; set; }

        [DataMember(Name = "TelOther", IsRequired = false, Order = 15)]
        public string TelOther { get; set; }

        [DataMember(Name = "LegalCertificate", IsRequired = false, Order = 16)]
        public string LegalCertificate { get; set; }

        [DataMember(Name = "Comments", IsRequired = false, Order = 17)]
        public string Comments { get; set; }

        /// <summary>
        /// ContactType is the last member, at Order 18. When omitted it falls back to the enum's
        /// default value, because an enum property cannot be null.
        /// </summary>
        [DataMember(Name = "ContactType", IsRequired = false, Order = 18)]
        public ContactTypeEnum ContactType { get; set; }
    }
}
