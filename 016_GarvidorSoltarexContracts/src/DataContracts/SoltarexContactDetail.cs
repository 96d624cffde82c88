/*
 * Carries one contact's name, address lines, e-mail addresses, phone numbers, certificate number,
 * comments, type, birth date and sex as a data contract that WCF peers exchange by element name
 * and position. Each private field backs one public property with a plain get and set, and no
 * member checks or changes what it holds. Every member is optional on the wire, so a message that
 * omits an element leaves that property at its default: null for strings, the zero member for the
 * enums and DateTime.MinValue for BirthDate. The element names and the Order values 0 to 21 fix
 * the XML layout, so both peers must agree on them.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System;
    using Garvidor.Enterprise.Entities;
    using System.Runtime.Serialization;

    /// <summary>
    /// Detalle del contacto activo de la asignación
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/soltarexMS/services/2010/09", Name = "SoltarexContactDetail")]
    public class SoltarexContactDetail
    {
        #region Attributes

        /// <summary>
        /// Obtiene o establece el titulo del contacto (Sr. - Sra. - Dr. etc)
        /// </summary>
        private string title;

        /// <summary>
        /// Obtiene o establece el nombre comercial del contacto
        /// </summary>
        private string name;

        /// <summary>
        /// Obtiene o establece el nombre del contacto
        /// </summary>
        private string forename;

        /// <summary>
        /// Obtiene o establece el apellido paterno y materno del contacto
        /// </summary>
        private string surname;

        /// <summary>
        /// Obtiene o establece la dirección del contacto (calle - numero - codigo postal)
        /// </summary>
        private string line01;

        /// <summary>
        /// Obtiene o establece la dirección del contacto (calle - numero - codigo postal)
        /// </summary>
        private string line02;

        /// <summary>
        /// Obtiene o establece la dirección del contacto (calle - numero - codigo postal)
        /// </summary>
        private string line03;

        /// <summary>
        /// Obtiene o establece la dirección del contacto (calle - numero - codigo postal)
        /// </summary>
        private string line04;

        /// <summary>
        /// Obtiene o establece la dirección electrónica del contacto
        /// </summary>
        private string eMailAddress1;

        /// <summary>
        /// Obtiene o establece la dirección electrónica secundaria del contacto
        /// </summary>
        private string eMailAddress2;

        /// <summary>
        /// Obtiene o establece el código postal del contacto
        /// </summary>
        private string postCode;

        /// <summary>
        /// Obtiene o establece el teléfono de casa del contacto
        /// </summary>
        private string telHome;

        /// <summary>
        /// Obtiene o establece el teléfono de fax del contacto
        /// </summary>
        private string telFax;

        /// <summary>
        /// Obtiene o establece el teléfono de trabajo del contacto
        /// </summary>
        private string telBusiness;

        /// <summary>
        /// Obtiene o establece el teléfono móvil del contacto
        /// </summary>
        private string telMobile;

        /// <summary>
        /// Obtiene o establece el teléfono Adicional del contacto
        /// </summary>
        private string telOther;

        /// <summary>
        /// Obtiene o establece el Numero de Cedula Profesional del abogado
        /// </summary>
        private string legalCertificate;

        /// <summary>
        /// Obtiene o establece comentarios sobre el contacto
        /// </summary>
        private string comments;

        /// <summary>
        /// Obtiene o establece el tipo de contacto <see cref="ContactTypeEnum"/>
        /// </summary>
        private ContactTypeEnum contactType;
        
        /// <summary>
        /// Obtiene o establece el tipo de contacto externo
        /// </summary>
        private string externalType;
        
        /// <summary>
        /// Fecha de Nacimiento del peritador
        /// </summary>
        private DateTime birthDate;
        
        /// <summary>
        /// Sexo del peritador
        /// </summary>
        private SexEnum sex;

        #endregion

        #region Properties

        /// <summary>
        /// The wire name is set explicitly, so renaming the C# property does not change the
        /// element. Changing the Name string or the Order does change it, and a peer built on the
        /// old contract would then skip or misplace the value. Order 0 puts Title first in the
        /// serialized sequence.
        /// </summary>
        [DataMember(Name = "Title", IsRequired = false, Order = 0)]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        [DataMember(Name = "Name", IsRequired = false, Order = 1)]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [DataMember(Name = "Forename", IsRequired = false, Order = 2)]
        public string Forename
        {
            get { return forename; }
            set { forename = value; }
        }

        [DataMember(Name = "Surname", IsRequired = false, Order = 3)]
        public string Surname
        {
            get { return surname; }
            set { surname = value; }
        }

        /// <summary>
        /// Line01 to Line04 are four independent optional strings at orders 4 to 7. Nothing here
        /// joins an address or splits it across them, so a peer that sends only Line01 leaves the
        /// other three null.
        /// </summary>
        [DataMember(Name = "Line01", IsRequired = false, Order = 4)]
        public string Line01
        {
            get { return line01; }
            set { line01 = value; }
        }

        [DataMember(Name = "Line02", IsRequired = false, Order = 5)]
        public string Line02
        {
            get { return line02; }
            set { line02 = value; }
        }

        [DataMember(Name = "Line03", IsRequired = false, Order = 6)]
        public string Line03
        {
            get { return line03; }
            set { line03 = value; }
        }

        [DataMember(Name = "Line04", IsRequired = false, Order = 7)]
        public string Line04
        {
            get { return line04; }
            set { line04 = value; }
        }

        /// <summary>
        /// The two e-mail values are kept apart, EMailAddress1 at order 8 and EMailAddress2 at
        /// order 9, and neither is checked for format.
        /// </summary>
        [DataMember(Name = "EMailAddress1", IsRequired = false, Order = 8)]
        public string EMailAddress1
        {
            get { return eMailAddress1; }
            set { eMailAddress1 = value; }
        }

        [DataMember(Name = "EMailAddress2", IsRequired = false, Order = 9)]
        public string EMailAddress2
        {
            get { return eMailAddress2; }
            set { eMailAddress2 = value; }
        }

        /// <summary>
        /// PostCode travels on its own at order 10, so a postal code written inside one of the Line
        /// fields is not copied here.
        /// </summary>
        [DataMember(Name = "PostCode", IsRequired = false, Order = 10)]
        public string PostCode
        {
            get { return postCode; }
            set { postCode = value; }
        }

        /// <summary>
        /// Phone numbers are strings, so leading zeros, spaces and signs pass through unchanged.
        /// Orders 11 to 15 keep home, fax, business, mobile and other in that sequence.
        /// </summary>
        [DataMember(Name = "TelHome", IsRequired = false, Order = 11)]
        public string TelHome
        {
            get { return telHome; }
            set { telHome = value; }
        }

        [DataMember(Name = "TelFax", IsRequired = false, Order = 12)]
        public string TelFax
        {
            get { return telFax; }
            set { telFax = value; }
        }

        [DataMember(Name = "TelBusiness", IsRequired = false, Order = 13)]
        public string TelBusiness
        {
            get { return telBusiness; }
            set { telBusiness = value; }
        }

        [DataMember(Name = "TelMobile", IsRequired = false, Order = 14)]
        public string TelMobile
        {
            get { return telMobile; }
            set { telMobile = value; }
        }

        [DataMember(Name = "TelOther", IsRequired = false, Order = 15)]
        public string TelOther
        {
            get { return telOther; }
            set { telOther = value; }
        }

        [DataMember(Name = "LegalCertificate", IsRequired = false, Order = 16)]
        public string LegalCertificate
        {
            get { return legalCertificate; }
            set { legalCertificate = value; }
        }

        [DataMember(Name = "Comments", IsRequired = false, Order = 17)]
        public string Comments
        {
            get { return comments; }
            set { comments = value; }
        }

        /// <summary>
        /// ContactType is a value-type enum, so an omitted element leaves it at the enum's zero
        /// value rather than null. A receiver cannot tell a missing value from one that was sent as
        /// the zero member.
        /// </summary>
        [DataMember(Name = "ContactType", IsRequired = false, Order = 18)]
        public ContactTypeEnum ContactType
        {
            get { return contactType; }
            set { contactType = value; }
        }

        /// <summary>
        /// ExternalType is free text sent next to ContactType at order 19, and the two are not
        /// cross-checked.
        /// </summary>
        [DataMember(Name = "ExternalType", IsRequired = false, Order = 19)]
        public string ExternalType
        {
            get { return externalType; }
            set { externalType = value; }
        }

        /// <summary>
        /// BirthDate is a non-nullable DateTime, so a missing element reads as DateTime.MinValue
        /// (year 1), and code that shows or compares ages must treat that value as no date. The
        /// serializer writes a DateTime's Kind into its text, so a local value and a UTC value for
        /// the same moment are written differently.
        /// </summary>
        [DataMember(Name = "BirthDate", IsRequired = false, Order = 20)]
        public DateTime BirthDate
        {
            get { return birthDate; }
            set { birthDate = value; }
        }

        /// <summary>
        /// Sex is the last member at order 21. Like ContactType, it falls back to the enum's zero
        /// value when absent.
        /// </summary>
        [DataMember(Name = "Sex", IsRequired = false, Order = 21)]
        public SexEnum Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        #endregion
    }
}
