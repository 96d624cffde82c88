/*
 * Describes one user account, with its company, group, status and workload settings, as a
 * serializable record in which every property reads or writes one private field. The DataContract
 * attribute gives no Namespace or Name, so the contract takes the class name and a default
 * namespace derived from the CLR namespace. No DataMember sets an Order, so members are written in
 * ordinal alphabetical order, for example CanSeeUserFilters, then CompanyCode, then CompanyID.
 * SoltarexUserByCompany carries the same members, except that it has DateChangePassword where this
 * type has ExternalCode.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using Garvidor.Enterprise.Entities;

    [DataContract]
    public class SoltarexUserModel
    {
        /// <summary>
        /// Guid members default to Guid.Empty, so an omitted UserID, CompanyID, TertminalID or
        /// GroupID deserializes as Guid.Empty instead of failing.
        /// </summary>
        private Guid _UserID;
        private string _LoginName;
        private string _Description;
        private string _Email;
        private string _Firstname;
        private string _Lastname;
        private string _Pwd;
        private Guid _CompanyID;
        private string _CompanyCode;
        private string _CompanyName;
        /// <summary>
        /// Status uses AeeBusRoleStatusEnum from Garvidor.Enterprise.Entities, so both ends need
        /// that type. A value with no matching enum member cannot be serialized and makes the
        /// serializer throw.
        /// </summary>
        private AeeBusRoleStatusEnum _Status;
        private Guid _TertminalID;
        private string _StatusDescription;
        private bool _CanSeeUserFilters;
        /// <summary>
        /// MaxWorkLoad reads as 0 when omitted, and no range check is applied, so negative values
        /// pass through.
        /// </summary>
        private int _MaxWorkLoad;
        private bool _IsCoAdmin;
        private Guid _GroupID;
        private string _GroupName;
        private string _ExternalCode;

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
            // Pwd is a DataMember like every other property, so its value is written into every
            // serialized message that includes this record.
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
        /// Property ExternalCode
        /// </summary>
        [DataMember]
        public string ExternalCode
        {
            get { return this._ExternalCode; }
            set { this._ExternalCode = value; }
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
            // StatusDescription is set on its own and is not derived from Status, so the two can
            // disagree unless the sender keeps them aligned.
            get { return this._StatusDescription; }
            set { this._StatusDescription = value; }
        }
        /// <summary>
        /// Property TertminalID
        /// </summary>
        [DataMember]
        public Guid TertminalID
        {
            // With no Name on the DataMember, the wire name is the property name exactly as
            // spelled, TertminalID.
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


    }
}
