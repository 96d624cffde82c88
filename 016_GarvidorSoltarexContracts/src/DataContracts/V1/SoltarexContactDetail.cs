/*
 * Holds one contact's name, address lines, email addresses, phone numbers and free-text fields as
 * a serializable service contract, with a contact type taken from the shared enterprise entities.
 * Every member except the enum is a string that is stored and returned unchanged, so no part of a
 * name, postcode, phone number or email address is validated or normalised. Any field a sender
 * leaves out deserializes as null, and the serializer reads and writes the members in their Order
 * sequence.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// The contract Name and namespace must stay as they are for existing clients to keep matching
    /// this type.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexContactDetail")]
    public class SoltarexContactDetail
    {
        private string title;
        [DataMember(Name = "Title", IsRequired = false, Order = 0)]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        private string name;
        /// <summary>
        /// A single Name sits next to separate Forename and Surname members, and nothing here keeps
        /// them consistent, so a sender may fill any combination of them.
        /// </summary>
        [DataMember(Name = "Name", IsRequired = false, Order = 1)]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string forename;
        [DataMember(Name = "Forename", IsRequired = false, Order = 2)]
        public string Forename
        {
            get { return forename; }
            set { forename = value; }
        }
        private string surname;
        [DataMember(Name = "Surname", IsRequired = false, Order = 3)]
        public string Surname
        {
            get { return surname; }
            set { surname = value; }
        }
        private string line01;
        /// <summary>
        /// The address is held as four fixed line slots plus a separate postcode rather than as a
        /// list, so a longer address must be fitted into these four strings.
        /// </summary>
        [DataMember(Name = "Line01", IsRequired = false, Order = 4)]
        public string Line01
        {
            get { return line01; }
            set { line01 = value; }
        }
        private string line02;
        [DataMember(Name = "Line02", IsRequired = false, Order = 5)]
        public string Line02
        {
            get { return line02; }
            set { line02 = value; }
        }
        private string line03;
        [DataMember(Name = "Line03", IsRequired = false, Order = 6)]
        public string Line03
        {
            get { return line03; }
            set { line03 = value; }
        }
        private string line04;
        [DataMember(Name = "Line04", IsRequired = false, Order = 7)]
        public string Line04
        {
            get { return line04; }
            set { line04 = value; }
        }
        private string eMailAddress1;
        /// <summary>
        /// Both email members are independent optional strings, and neither is treated as primary
        /// by this type.
        /// </summary>
        [DataMember(Name = "EMailAddress1", IsRequired = false, Order = 8)]
        public string EMailAddress1
        {
            get { return eMailAddress1; }
            set { eMailAddress1 = value; }
        }
        private string eMailAddress2;
         [DataMember(Name = "EMailAddress2", IsRequired = false, Order = 9)]
        public string EMailAddress2
        {
            get { return eMailAddress2; }
            set { eMailAddress2 = value; }
        }
        private string postCode;
         [DataMember(Name = "PostCode", IsRequired = false, Order = 10)]
        public string PostCode
        {
            get { return postCode; }
            set { postCode = value; }
        }
        private string telHome;
         [DataMember(Name = "TelHome", IsRequired = false, Order = 11)]
        public string TelHome
        {
            get { return telHome; }
            set { telHome = value; }
        }
        private string telFax;
         [DataMember(Name = "TelFax", IsRequired = false, Order = 12)]
        public string TelFax
        {
            get { return telFax; }
            set { telFax = value; }
        }
        private string telBusiness;
         [DataMember(Name = "TelBusiness", IsRequired = false, Order = 13)]
        public string TelBusiness
        {
            get { return telBusiness; }
            set { telBusiness = value; }
        }
        private string telMobile;
         [DataMember(Name = "TelMobile", IsRequired = false, Order = 14)]
        public string TelMobile
        {
            get { return telMobile; }
            set { telMobile = value; }
        }
        private string telOther;
         [DataMember(Name = "TelOther", IsRequired = false, Order = 15)]
        public string TelOther
        {
            get { return telOther; }
            set { telOther = value; }
        }
        private string legalCertificate;
         [DataMember(Name = "LegalCertificate", IsRequired = false, Order = 16)]
        public string LegalCertificate
        {
            get { return legalCertificate; }
            set { legalCertificate = value; }
        }
        private string comments;
         [DataMember(Name = "Comments", IsRequired = false, Order = 17)]
        public string Comments
        {
            get { return comments; }
            set { comments = value; }
        }
        private ContactTypeEnum contactType;
         /// <summary>
         /// An omitted element leaves ContactType at the enum's zero-valued default, so a receiver
         /// cannot distinguish an omitted type from a deliberate choice of that member.
         /// </summary>
         [DataMember(Name = "ContactType", IsRequired = false, Order = 18)]
         public ContactTypeEnum ContactType
        {
            get { return contactType; }
            set { contactType = value; }
        }
    }
}
