/*
 * Describes a user account within a company as a serializable record of plain get/set properties:
 * identity, contact names, company, group, status, terminal, permissions and workload, plus the
 * date of the last password change. It matches SoltarexUserModel member for member, except that
 * DateChangePassword stands where that type has ExternalCode, so code copying between the two must
 * handle those members itself. No DataMember sets an Order, so members are written alphabetically
 * and DateChangePassword falls between CompanyName and Description.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using Garvidor.Enterprise.Entities;

    /// <summary>
    /// With no Namespace or Name given, the contract name is the class name and the namespace is
    /// derived from the CLR namespace. Renaming or moving the class therefore changes the contract
    /// clients see.
    /// </summary>
    [DataContract]
    public class SoltarexUserByCompany
    {
        private Guid _UserID;
        private string _LoginName;
        private string _Description;
        private string _Email;
        private string _Firstname;
        private string _Lastname;
        /// <summary>
        /// Pwd is serialized like every other member, so its value appears in every message that
        /// carries this record.
        /// </summary>
        private string _Pwd;
        /// <summary>
        /// CompanyID and GroupID are Guids that read as Guid.Empty when a message omits them.
        /// </summary>
        private Guid _CompanyID;
        private string _CompanyCode;
        private string _CompanyName;
        /// <summary>
        /// Status uses the same AeeBusRoleStatusEnum as SoltarexUserModel, and a value with no
        /// matching enum member makes serialization throw.
        /// </summary>
        private AeeBusRoleStatusEnum _Status;
        private Guid _TertminalID;
        private string _StatusDescription;
        private bool _CanSeeUserFilters;
        /// <summary>
        /// MaxWorkLoad reads as 0 when omitted, with no range check.
        /// </summary>
        private int _MaxWorkLoad;
        private bool _IsCoAdmin;
        private Guid _GroupID;
        private string _GroupName;
        /// <summary>
        /// DateChangePassword is not nullable, so an omitted value deserializes as
        /// DateTime.MinValue. Readers must treat that value as "no date" themselves if they need
        /// to.
        /// </summary>
        private DateTime _DateChangePassword;

        /// <summary>
        /// Property UserID
        /// </summary>
        [DataMember]
        public Guid UserID
        {
            get { return this._UserID; }
            set { this._UserID = value; }
        }
        /// <summary>
        /// Property LoginName
        /// </summary>
        [DataMember]
        public string LoginName
        {
            get { return this._LoginName; }
            set { this._LoginName = value; }
        }
        /// <summary>
        /// Property Description
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }
        /// <summary>
        /// Property Email
        /// </summary>
        [DataMember]
        public string Email
        {
            get { return this._Email; }
            set { this._Email = value; }
        }
        /// <summary>
        /// Property Firstname
        /// </summary>
        [DataMember]
        public string Firstname
        {
            get { return this._Firstname; }
            set { this._Firstname = value; }
        }
        /// <summary>
        /// Property Lastname
        /// </summary>
        [DataMember]
        public string Lastname
        {
            get { return this._Lastname; }
            set { this._Lastname = value; }
        }
        /// <summary>
        /// Property Pwd
        /// </summary>
        [DataMember]
        public string Pwd
        {
            get { return this._Pwd; }
            set { this._Pwd = value; }
        }
        /// <summary>
        /// Property CompanyID
        /// </summary>
        [DataMember]
        public Guid CompanyID
        {
            get { return this._CompanyID; }
            set { this._CompanyID = value; }
        }
        /// <summary>
        /// Property CompanyCode
        /// </summary>
        [DataMember]
        public string CompanyCode
        {
            get { return this._CompanyCode; }
            set { this._CompanyCode = value; }
        }
        /// <summary>
        /// Property CompanyName
        /// </summary>
        [DataMember]
        public string CompanyName
        {
            get { return this._CompanyName; }
            set { this._CompanyName = value; }
        }
        /// <summary>
        /// Property Status
        /// </summary>
        [DataMember]
        public AeeBusRoleStatusEnum Status
        {
            get { return this._Status; }
            set { this._Status = value; }
        }
        /// <summary>
        /// Property StatusDescription
        /// </summary>
        [DataMember]
        public string StatusDescription
        {
            // StatusDescription is filled independently of Status and is not derived from it.
            get { return this._StatusDescription; }
            set { this._StatusDescription = value; }
        }
        /// <summary>
        /// Property TertminalID
        /// </summary>
        [DataMember]
        public Guid TertminalID
        {
            // The wire name is the property name exactly as spelled, TertminalID, because the
            // DataMember gives no Name.
            get { return this._TertminalID; }
            set { this._TertminalID = value; }
        }
        /// <summary>
        /// Property IsCoAdmin
        /// </summary>
        [DataMember]
        public bool IsCoAdmin
        {
            get { return this._IsCoAdmin; }
            set { this._IsCoAdmin = value; }
        }
        /// <summary>
        /// Property CanSeeUserFilters
        /// </summary>
        [DataMember]
        public bool CanSeeUserFilters
        {
            get { return this._CanSeeUserFilters; }
            set { this._CanSeeUserFilters = value; }
        }
        /// <summary>
        /// Property MaxWorkLoad
        /// </summary>
        [DataMember]
        public int MaxWorkLoad
        {
            get { return this._MaxWorkLoad; }
            set { this._MaxWorkLoad = value; }
        }
        /// <summary>
        /// Property GroupID
        /// </summary>
        [DataMember]
        public Guid GroupID
        {
            get { return this._GroupID; }
            set { this._GroupID = value; }
        }
        /// <summary>
        /// Property GroupName
        /// </summary>
        [DataMember]
        public string GroupName
        {
            get { return this._GroupName; }
            set { this._GroupName = value; }
        }

        /// <summary>
        /// Property DateChangePassword
        /// </summary>
        [DataMember]
        public DateTime DateChangePassword
        {
            get { return this._DateChangePassword; }
            set { this._DateChangePassword = value; }
        }
    }
}
