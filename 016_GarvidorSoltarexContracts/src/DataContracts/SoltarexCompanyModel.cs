/*
 * Describes a company and its work provider for WCF calls. The company part holds identity and
 * codes, activation date, numbering prefixes, password and login limits, type, currency, time
 * zone, status and description. A nested WorkProviderModel holds the provider's ID, code, name,
 * user-code type, assessment-creation flag and prefix settings. Unlike the other contracts in this
 * namespace, SoltarexCompanyModel uses a bare [DataContract], so its contract name is the class
 * name and its XML namespace is the serializer's default, derived from the CLR namespace. All
 * properties pass straight through with no checks, and the nested WorkProvider is created only
 * when the object is built in code.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using Garvidor.Enterprise.Entities;

    /// <summary>
    /// Datos de la compañía para su uso en servicios WCF.
    /// </summary>
    [DataContract]
    public class SoltarexCompanyModel 
    {
        #region Attributes
        /// <summary>
        /// Internal. <see cref="CompanyOBID"/>.
        /// </summary>
        private Guid _CompanyOBID;

        /// <summary>
        /// Internal. <see cref="CompanyName"/>.
        /// </summary>
        private string _CompanyName;

        /// <summary>
        /// Internal. <see cref="CompanyCode"/>.
        /// </summary>
        private string _CompanyCode;

        /// <summary>
        /// Internal. <see cref="ActivationDate"/>.
        /// </summary>
        private DateTime _ActivationDate;

        /// <summary>
        /// Internal. <see cref="ExternalCode"/>.
        /// </summary>
        private string _ExternalCode;

        /// <summary>
        /// Internal. <see cref="CompanyPrefix"/>.
        /// </summary>
        private string _CompanyPrefix;

        /// <summary>
        /// Internal. <see cref="AssessmentPrefix"/>.
        /// </summary>
        private string _AssessmentPrefix;

        /// <summary>
        /// Internal. <see cref="PasswordValidity"/>.
        /// </summary>
        private int _PasswordValidity;

        /// <summary>
        /// Internal. <see cref="PasswordExpiry"/>.
        /// </summary>
        private int _PasswordExpiry;

        /// <summary>
        /// Internal. <see cref="MaximumLoginAttempts"/>.
        /// </summary>
        private int _MaximumLoginAttempts;

        /// <summary>
        /// Internal. <see cref="CompanyType"/>.
        /// </summary>
        private int _CompanyType;

        /// <summary>
        /// Internal. <see cref="CompanyTypeDesc"/>.
        /// </summary>
        private string _CompanyTypeDesc;

        /// <summary>
        /// Internal. <see cref="DefaultCurrency"/>.
        /// </summary>
        private string _DefaultCurrency;

        /// <summary>
        /// Internal. <see cref="DefaultTimeZone"/>.
        /// </summary>
        private string _DefaultTimeZone;

        /// <summary>
        /// Internal. <see cref="DefaultTimeZoneDesc"/>.
        /// </summary>
        private string _DefaultTimeZoneDesc;

        /// <summary>
        /// Internal. <see cref="Status"/>.
        /// </summary>
        private AeeBusRoleStatusEnum _Status;

        /// <summary>
        /// Internal. <see cref="Description"/>.
        /// </summary>
        private string _Description;
        #endregion
        
        #region SoltarexCompanyModel

        /// <summary>
        /// Obtiene o establece el ObId de la compañía.
        /// </summary>
        [DataMember]
        public Guid CompanyOBID
        {
            // None of the DataMember attributes in this class set Order, so the serializer writes
            // members in alphabetical order of name: ActivationDate, AssessmentPrefix,
            // CompanyCode, CompanyName, CompanyOBID, CompanyPrefix, CompanyType, and so on through
            // WorkProvider. Reordering the declarations changes nothing on the wire. Renaming a
            // property does, because the property name is the element name.
            get { return _CompanyOBID; }
            set { _CompanyOBID = value; }
        }
        
        /// <summary>
        /// Obtiene o establece el nombre de la compañía.
        /// </summary>
        [DataMember]
        public string CompanyName
        {
            get { return _CompanyName; }
            set { _CompanyName = value; }
        }

        /// <summary>
        /// Obtiene o establece el Código de la compañía.
        /// </summary>
        [DataMember]
        public string CompanyCode
        {
            get { return _CompanyCode; }
            set { _CompanyCode = value; }
        }

        /// <summary>
        /// Obtiene o establece la fecha de activación de la compañía.
        /// </summary>
        [DataMember]
        public DateTime ActivationDate
        {
            // ActivationDate is a non-nullable DateTime, so an omitted element reads as
            // DateTime.MinValue.
            get { return _ActivationDate; }
            set { _ActivationDate = value; }
        }

        /// <summary>
        /// Obtiene o establece el código externo de la compañía activo.
        /// </summary>
        [DataMember]
        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }

        /// <summary>
        /// Obtiene o establece el prefijo de la compañía activa.
        /// </summary>
        [DataMember]
        public string CompanyPrefix
        {
            get { return _CompanyPrefix; }
            set { _CompanyPrefix = value; }
        }

        /// <summary>
        /// Obtiene o establece el valor del prefijo 
        /// </summary>
        [DataMember]
        public string AssessmentPrefix
        {
            get { return _AssessmentPrefix; }
            set { _AssessmentPrefix = value; }
        }

        /// <summary>
        /// Obtiene o establece la validez del password
        /// </summary>
        [DataMember]
        public int PasswordValidity
        {
            // PasswordValidity, PasswordExpiry and MaximumLoginAttempts are plain ints with no
            // range check, and each reads as 0 when omitted. This class does not define the units
            // of the two password values.
            get { return _PasswordValidity; }
            set { _PasswordValidity = value; }
        }

        /// <summary>
        /// Obtiene o establece la expiración del Password.
        /// </summary>
        [DataMember]
        public int PasswordExpiry
        {
            get { return _PasswordExpiry; }
            set { _PasswordExpiry = value; }
        }

        /// <summary>
        /// Obtiene o establece Número permitido de intentos para logearse.
        /// </summary>
        [DataMember]
        public int MaximumLoginAttempts
        {
            get { return _MaximumLoginAttempts; }
            set { _MaximumLoginAttempts = value; }
        }

        /// <summary>
        /// Obtiene o establece el Tipo de compañía.
        /// </summary>
        [DataMember]
        public int CompanyType
        {
            // CompanyType is a raw int sent alongside its text description, CompanyTypeDesc, and
            // nothing keeps the two consistent.
            get { return _CompanyType; }
            set { _CompanyType = value; }
        }

        /// <summary>
        /// Obtiene o establece la Descripcion del Tipo de compañía.
        /// </summary>
        [DataMember]
        public string CompanyTypeDesc
        {
            get { return _CompanyTypeDesc; }
            set { _CompanyTypeDesc = value; }
        }

        /// <summary>
        /// Obtiene o establece la Moneda de la compañía.
        /// </summary>
        [DataMember]
        public string DefaultCurrency
        {
            get { return _DefaultCurrency; }
            set { _DefaultCurrency = value; }
        }

        /// <summary>
        /// Obtiene o establece la Zona Horaria por default de la compañía.
        /// </summary>
        [DataMember]
        public string DefaultTimeZone
        {
            // DefaultTimeZone and DefaultTimeZoneDesc are free text, and no time-zone lookup or
            // validation happens here.
            get { return _DefaultTimeZone; }
            set { _DefaultTimeZone = value; }
        }

        /// <summary>
        /// Obtiene o establece la Descripción de la Zona Horaria por default de la compañía.
        /// </summary>
        [DataMember]
        public string DefaultTimeZoneDesc
        {
            get { return _DefaultTimeZoneDesc; }
            set { _DefaultTimeZoneDesc = value; }
        }

        /// <summary>
        /// Obtiene o establece el estado de la compañía.
        /// </summary>
        [DataMember]
        public AeeBusRoleStatusEnum Status
        {
            // Status is an enum value type, so an omitted element yields its zero member.
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// Obtiene o establece la Descripción de la compañía.
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }


        /// <summary>
        /// The field initializer gives instances built in code a non-null WorkProvider.
        /// DataContractSerializer does not run constructors or field initializers when it creates
        /// an object, so after deserialization this property is null unless the message contained a
        /// WorkProvider element. Code on the receiving side must check for null before reading from
        /// it.
        /// </summary>
        private WorkProviderModel _WorkProvider = new WorkProviderModel ();
        /// <summary>
        /// Obtiene o establece los datos del workprovider de la compañía
        /// </summary>
        [DataMember]
        public WorkProviderModel WorkProvider
        {
            get { return _WorkProvider; }
            set { _WorkProvider = value; }
        }
        #endregion
    }

    /// <summary>
    /// Holds the work-provider settings nested inside SoltarexCompanyModel.WorkProvider. Each member
    /// is a plain pass-through property over a private field.
    /// </summary>
    public class WorkProviderModel
    {
        #region Attributes
        /// <summary>
        /// Internal. <see cref="WorkProviderOBID"/>.
        /// </summary>
        private Guid _WorkProviderOBID;

        /// <summary>
        /// Internal. <see cref="WorkProviderCode"/>.
        /// </summary>
        private string _WorkProviderCode;

        /// <summary>
        /// Internal. <see cref="WorkProviderName"/>.
        /// </summary>
        private string _WorkProviderName;

        /// <summary>
        /// Internal. <see cref="UserCodeType"/>.
        /// </summary>
        private string _UserCodeType;

        /// <summary>
        /// Internal. <see cref="AllowAssessmentCreation"/>.
        /// </summary>
        private bool _AllowAssessmentCreation;

        /// <summary>
        /// Internal. <see cref="UseBSPrefix"/>.
        /// </summary>
        private bool _UseBSPrefix;

        /// <summary>
        /// Internal. <see cref="BSPrefix"/>.
        /// </summary>
        private string _BSPrefix;
        #endregion

        #region WorkProviderModel

        /// <summary>
        /// Obtiene o establece el ObId del WorkProvider
        /// </summary>
        [DataMember]
        public Guid WorkProviderOBID
        {
            get { return _WorkProviderOBID; }
            set { _WorkProviderOBID = value; }
        }

        [DataMember]
        public string WorkProviderCode
        {
            get { return _WorkProviderCode; }
            set { _WorkProviderCode = value; }
        }

        [DataMember]
        public string WorkProviderName
        {
            get { return _WorkProviderName; }
            set { _WorkProviderName = value; }
        }

        /// <summary>
        /// UserCodeType is a string, not an enum, and no set of allowed values is enforced here.
        /// </summary>
        [DataMember]
        public string UserCodeType
        {
            get { return _UserCodeType; }
            set { _UserCodeType = value; }
        }

        /// <summary>
        /// AllowAssessmentCreation and UseBSPrefix are non-nullable bools, so they read as false
        /// when not supplied.
        /// </summary>
        [DataMember]
        public bool AllowAssessmentCreation
        {
            get { return _AllowAssessmentCreation; }
            set { _AllowAssessmentCreation = value; }
        }

        [DataMember]
        public bool UseBSPrefix
        {
            get { return _UseBSPrefix; }
            set { _UseBSPrefix = value; }
        }

        /// <summary>
        /// BSPrefix is carried whatever UseBSPrefix holds. Nothing here clears it or requires it
        /// when the flag is false, so readers decide whether to use it from UseBSPrefix.
        /// </summary>
        [DataMember]
        public string BSPrefix
        {
            get { return _BSPrefix; }
            set { _BSPrefix = value; }
        }
        #endregion
    }
}
