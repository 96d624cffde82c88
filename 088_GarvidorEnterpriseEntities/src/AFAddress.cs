/*
 * Holds one address or contact record on the LEGACY_NET connection: postal lines, names, phone
 * numbers, e-mail addresses and identifiers. The constructor registers twenty-eight attributes in
 * InitialiseAttributes and then builds the AFAddressIsNull helper over the base Attributes
 * collection. Every property reads and writes its slot by the matching Attribute constant.
 * Work-provider approvals and template links point at this entity as their parent. Both of those
 * associations are declared with false as the last argument, so this class has no accessor for
 * them.
 */
using System;
using System.Xml.XPath;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo(Column = "OBID", Table = "AFADDR", ConnectionName = "LEGACY_NET")]
    [Association("AFAddress", "AF_WP_Address_Approved", 1, AggregationType.Parent, false)]
    [Association("AFAddress", "AF_TP_Address", 1, AggregationType.Parent, false)]
    public class AFAddress : DocumentEntity
    {
        private AFAddressIsNull m_IsNull;

        public AFAddressIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        /// <summary>
        /// Each string attribute is registered with a positive size argument, from 8 for Code and
        /// PostCode up to 250 for Notes. The Guid, enum, bool and int attributes pass 0.
        /// Registration and the accessors use the same Attribute constants, so each property finds
        /// exactly the slot added here.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Code, 8, typeof(string));
            AddAttributeInfo(Attribute.Company_OBID, 0, typeof(Guid));
            AddAttributeInfo(Attribute.ContactType, 0, typeof(ContactTypeEnum));
            AddAttributeInfo(Attribute.EMailAddress, 45, typeof(string));
            AddAttributeInfo(Attribute.EMailAddress2, 45, typeof(string));
            AddAttributeInfo(Attribute.Forename, 45, typeof(string));
            AddAttributeInfo(Attribute.IDNumber, 50, typeof(string));
            AddAttributeInfo(Attribute.IsLocal, 0, typeof(bool));
            AddAttributeInfo(Attribute.LegalCertificate, 20, typeof(string));
            // Line01 is registered with 90, twice the 45 used for Line02 to Line05.
            AddAttributeInfo(Attribute.Line01, 90, typeof(string));
            AddAttributeInfo(Attribute.Line02, 45, typeof(string));
            AddAttributeInfo(Attribute.Line03, 45, typeof(string));
            AddAttributeInfo(Attribute.Line04, 45, typeof(string));
            AddAttributeInfo(Attribute.Line05, 45, typeof(string));
            AddAttributeInfo(Attribute.Name, 45, typeof(string));
            AddAttributeInfo(Attribute.Notes, 250, typeof(string));
            // Organisation is registered at 128, wider than any of the address lines.
            AddAttributeInfo(Attribute.Organisation, 128, typeof(string));
            AddAttributeInfo(Attribute.PostCode, 8, typeof(string));
            AddAttributeInfo(Attribute.ReferenceCode, 20, typeof(string));
            AddAttributeInfo(Attribute.Surname, 45, typeof(string));
            AddAttributeInfo(Attribute.TelBusiness, 18, typeof(string));
            AddAttributeInfo(Attribute.TelFax, 18, typeof(string));
            AddAttributeInfo(Attribute.TelHome, 18, typeof(string));
            AddAttributeInfo(Attribute.TelMobile, 18, typeof(string));
            AddAttributeInfo(Attribute.TelOther, 18, typeof(string));
            AddAttributeInfo(Attribute.Title, 20, typeof(string));
            AddAttributeInfo(Attribute.VatIDNumber, 15, typeof(string));
            // WorkproviderCode is an int stored on the address itself. It is separate from the
            // AFWorkProvider links held by AF_WP_Address_Approved.
            AddAttributeInfo(Attribute.WorkproviderCode, 0, typeof(int));
        }

        public AFAddress()
            : base()
        {
            InitialiseAttributes();
            // Created only after all attributes are registered, so the helper receives the full
            // collection. It is assigned only here and exposed read-only through IsNull, so it is
            // never replaced.
            m_IsNull = new AFAddressIsNull(base.Attributes);
        }

        #region Attribute Accessors
        public string Code
        {
            // String getters use as, so an empty slot or a non-string value reads as null instead
            // of throwing. Callers must handle null for every text field.
            get { return Attributes[Attribute.Code].Value as string; }
            // Setters store the value as given. A null string is stored as null, and the size
            // registered above is not checked in this class.
            set { Attributes[Attribute.Code].Value = value; }
        }
        public Guid Company_OBID
        {
            // An unboxing cast. A null slot throws NullReferenceException, and a value boxed as
            // any type other than Guid throws InvalidCastException.
            get { return (Guid)Attributes[Attribute.Company_OBID].Value; }
            set { Attributes[Attribute.Company_OBID].Value = value; }
        }
        public ContactTypeEnum ContactType
        {
            // Reads back the enum boxed by the setter. A null slot throws NullReferenceException
            // when it is unboxed.
            get { return (ContactTypeEnum)Attributes[Attribute.ContactType].Value; }
            set { Attributes[Attribute.ContactType].Value = value; }
        }
        public string EMailAddress
        {
            get { return Attributes[Attribute.EMailAddress].Value as string; }
            set { Attributes[Attribute.EMailAddress].Value = value; }
        }
        /// <summary>
        /// A second e-mail slot with the same size (45) as EMailAddress and independent of it.
        /// Nothing here copies one into the other.
        /// </summary>
        public string EMailAddress2
        {
            get { return Attributes[Attribute.EMailAddress2].Value as string; }
            set { Attributes[Attribute.EMailAddress2].Value = value; }
        }
        public string Forename
        {
            get { return Attributes[Attribute.Forename].Value as string; }
            set { Attributes[Attribute.Forename].Value = value; }
        }
        /// <summary>
        /// IDNumber (size 50) and VatIDNumber (size 15) are separate slots with no link between
        /// them in this class.
        /// </summary>
        public string IDNumber
        {
            get { return Attributes[Attribute.IDNumber].Value as string; }
            set { Attributes[Attribute.IDNumber].Value = value; }
        }
        public bool IsLocal
        {
            // Unboxing to bool. A null slot throws instead of reading false, and a boxed int such
            // as 1 throws InvalidCastException.
            get { return (bool)Attributes[Attribute.IsLocal].Value; }
            set { Attributes[Attribute.IsLocal].Value = value; }
        }
        public string LegalCertificate
        {
            get { return Attributes[Attribute.LegalCertificate].Value as string; }
            set { Attributes[Attribute.LegalCertificate].Value = value; }
        }
        public string Line01
        {
            get { return Attributes[Attribute.Line01].Value as string; }
            set { Attributes[Attribute.Line01].Value = value; }
        }
        public string Line02
        {
            get { return Attributes[Attribute.Line02].Value as string; }
            set { Attributes[Attribute.Line02].Value = value; }
        }
        public string Line03
        {
            get { return Attributes[Attribute.Line03].Value as string; }
            set { Attributes[Attribute.Line03].Value = value; }
        }
        public string Line04
        {
            get { return Attributes[Attribute.Line04].Value as string; }
            set { Attributes[Attribute.Line04].Value = value; }
        }
        public string Line05
        {
            get { return Attributes[Attribute.Line05].Value as string; }
            set { Attributes[Attribute.Line05].Value = value; }
        }
        /// <summary>
        /// Name, Forename and Surname are stored independently, and none is derived from the others
        /// here.
        /// </summary>
        public string Name
        {
            get { return Attributes[Attribute.Name].Value as string; }
            set { Attributes[Attribute.Name].Value = value; }
        }
        public string Notes
        {
            get { return Attributes[Attribute.Notes].Value as string; }
            set { Attributes[Attribute.Notes].Value = value; }
        }
        public string Organisation
        {
            get { return Attributes[Attribute.Organisation].Value as string; }
            set { Attributes[Attribute.Organisation].Value = value; }
        }
        public string PostCode
        {
            get { return Attributes[Attribute.PostCode].Value as string; }
            set { Attributes[Attribute.PostCode].Value = value; }
        }
        public string ReferenceCode
        {
            get { return Attributes[Attribute.ReferenceCode].Value as string; }
            set { Attributes[Attribute.ReferenceCode].Value = value; }
        }
        public string Surname
        {
            get { return Attributes[Attribute.Surname].Value as string; }
            set { Attributes[Attribute.Surname].Value = value; }
        }
        /// <summary>
        /// The five telephone fields share size 18 and are set independently.
        /// </summary>
        public string TelBusiness
        {
            get { return Attributes[Attribute.TelBusiness].Value as string; }
            set { Attributes[Attribute.TelBusiness].Value = value; }
        }
        public string TelFax
        {
            get { return Attributes[Attribute.TelFax].Value as string; }
            set { Attributes[Attribute.TelFax].Value = value; }
        }
        public string TelHome
        {
            get { return Attributes[Attribute.TelHome].Value as string; }
            set { Attributes[Attribute.TelHome].Value = value; }
        }
        public string TelMobile
        {
            get { return Attributes[Attribute.TelMobile].Value as string; }
            set { Attributes[Attribute.TelMobile].Value = value; }
        }
        public string TelOther
        {
            get { return Attributes[Attribute.TelOther].Value as string; }
            set { Attributes[Attribute.TelOther].Value = value; }
        }
        public string Title
        {
            get { return Attributes[Attribute.Title].Value as string; }
            set { Attributes[Attribute.Title].Value = value; }
        }
        public string VatIDNumber
        {
            get { return Attributes[Attribute.VatIDNumber].Value as string; }
            set { Attributes[Attribute.VatIDNumber].Value = value; }
        }
        public int WorkproviderCode
        {
            // Unboxing to int. A boxed long or short throws InvalidCastException even when the
            // number fits, so writes should come through this setter.
            get { return (int)Attributes[Attribute.WorkproviderCode].Value; }
            set { Attributes[Attribute.WorkproviderCode].Value = value; }
        }
        #endregion

        /// <summary>
        /// Key strings for the attribute slots. Each value equals its constant's name, and the same
        /// keys are used at registration and in every accessor.
        /// </summary>
        public static class Attribute
        {
            public const string Code = "Code";
            public const string Company_OBID = "Company_OBID";
            public const string ContactType = "ContactType";
            public const string EMailAddress = "EMailAddress";
            public const string EMailAddress2 = "EMailAddress2";
            public const string Forename = "Forename";
            public const string IDNumber = "IDNumber";
            public const string IsLocal = "IsLocal";
            public const string LegalCertificate = "LegalCertificate";
            public const string Line01 = "Line01";
            public const string Line02 = "Line02";
            public const string Line03 = "Line03";
            public const string Line04 = "Line04";
            public const string Line05 = "Line05";
            public const string Name = "Name";
            public const string Notes = "Notes";
            public const string Organisation = "Organisation";
            public const string PostCode = "PostCode";
            public const string ReferenceCode = "ReferenceCode";
            public const string Surname = "Surname";
            public const string TelBusiness = "TelBusiness";
            public const string TelFax = "TelFax";
            public const string TelHome = "TelHome";
            public const string TelMobile = "TelMobile";
            public const string TelOther = "TelOther";
            public const string Title = "Title";
            public const string VatIDNumber = "VatIDNumber";
            public const string WorkproviderCode = "WorkproviderCode";
        }
    }
}
