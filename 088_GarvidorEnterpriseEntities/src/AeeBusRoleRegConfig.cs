/*
 * Holds one regional configuration row as twelve attributes: a region enum and an assessment type
 * enum, Guid values for city, state, insurer, user and valuator, two post code strings, two flags
 * and a creation date. No associations are declared, so the related records are carried only as
 * Guid values, not as linked entities. The constructor registers all twelve keys before building
 * the null checker. Each property then reads and writes the attribute collection by the same
 * literal key, which must match the constant of the same name in the nested Attribute class.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    /// <summary>AeeBusRoleRegConfig</summary>
    [Serializable]
    [PersistenceInfo("OBID", "AEBRRC", "ADMIN_NET")]
    public class AeeBusRoleRegConfig : DocumentEntity
	{
        #region Null Checker class.
        private AeeBusRoleRegConfigIsNull m_IsNull;
        /// <summary>Null-checking class for this entity.</summary>
        public AeeBusRoleRegConfigIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion
		/// <summary>InitialiseAttributes</summary>
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("AeeBusRoleRegion", 0, typeof(AeeBusRoleRegionEnum));
            this.AddAttributeInfo("AssmtTypeAssigned", 0, typeof(AssessmentTypeEnum));
            this.AddAttributeInfo("CityId", 0, typeof(Guid));
            this.AddAttributeInfo("CreatedDate", 0, typeof(DateTime));
            // The two post code attributes are the only strings here; both getters use as string
            // and may return null, while every other property unboxes its value.
            this.AddAttributeInfo("FinalPostCode", 15, typeof(string));
            this.AddAttributeInfo("InitialPostCode", 15, typeof(string));
            this.AddAttributeInfo("InsurerId", 0, typeof(Guid));
            // The bool getters below unbox, so if IsActive or KeepAvailable holds null the read
            // throws NullReferenceException instead of returning false.
            this.AddAttributeInfo("IsActive", 0, typeof(bool));
            this.AddAttributeInfo("KeepAvailable", 0, typeof(bool));
            this.AddAttributeInfo("StateId", 0, typeof(Guid));
            this.AddAttributeInfo("UserId", 0, typeof(Guid));
            this.AddAttributeInfo("ValuatorId", 0, typeof(Guid));
        }
		/// <summary>Constructor.</summary>
		public AeeBusRoleRegConfig()
		{
            // Registration must come first so the attribute collection already holds all twelve
            // entries when it is passed to the null checker.
            this.InitialiseAttributes();
            m_IsNull = new AeeBusRoleRegConfigIsNull(this.Attributes);
		}
        #region EntityProperties
        public AeeBusRoleRegionEnum AeeBusRoleRegion
        {
            // Unboxes into AeeBusRoleRegionEnum; only a boxed value of that enum or of its exact
            // underlying integral type is accepted, and anything else throws InvalidCastException.
            get{ return (AeeBusRoleRegionEnum)this.Attributes["AeeBusRoleRegion"].Value; }
            set{ this.Attributes["AeeBusRoleRegion"].Value = value; }
        }
        public AssessmentTypeEnum AssmtTypeAssigned
        {
            get{ return (AssessmentTypeEnum)this.Attributes["AssmtTypeAssigned"].Value; }
            set{ this.Attributes["AssmtTypeAssigned"].Value = value; }
        }
        public Guid CityId
        {
            // Guid is a value type, so this cast unboxes: a null stored value throws
            // NullReferenceException, and a Guid held as a string throws InvalidCastException
            // rather than being parsed. The same holds for InsurerId, StateId, UserId and
            // ValuatorId.
            get{ return (Guid)this.Attributes["CityId"].Value; }
            set{ this.Attributes["CityId"].Value = value; }
        }
        public DateTime CreatedDate
        {
            // Same unboxing rule as the Guid getters, so CreatedDate must be assigned or loaded
            // before it is read.
            get{ return (DateTime)this.Attributes["CreatedDate"].Value; }
            set{ this.Attributes["CreatedDate"].Value = value; }
        }
        public string FinalPostCode
        {
            get{ return this.Attributes["FinalPostCode"].Value as string; }
            set{ this.Attributes["FinalPostCode"].Value = value; }
        }
        public string InitialPostCode
        {
            get{ return this.Attributes["InitialPostCode"].Value as string; }
            set{ this.Attributes["InitialPostCode"].Value = value; }
        }
        public Guid InsurerId
        {
            get{ return (Guid)this.Attributes["InsurerId"].Value; }
            set{ this.Attributes["InsurerId"].Value = value; }
        }
        public bool IsActive
        {
            get{ return (bool)this.Attributes["IsActive"].Value; }
            set{ this.Attributes["IsActive"].Value = value; }
        }
        public bool KeepAvailable
        {
            get{ return (bool)this.Attributes["KeepAvailable"].Value; }
            set{ this.Attributes["KeepAvailable"].Value = value; }
        }
        public Guid StateId
        {
            get{ return (Guid)this.Attributes["StateId"].Value; }
            set{ this.Attributes["StateId"].Value = value; }
        }
        public Guid UserId
        {
            get{ return (Guid)this.Attributes["UserId"].Value; }
            set{ this.Attributes["UserId"].Value = value; }
        }
        public Guid ValuatorId
        {
            get{ return (Guid)this.Attributes["ValuatorId"].Value; }
            set{ this.Attributes["ValuatorId"].Value = value; }
        }
        #endregion
        #region Attributes - string names
        /// <summary>Attribute string names</summary>
        public static class Attribute
        {
            /// <summary>AeeBusRoleRegion</summary>
            public const string AeeBusRoleRegion = "AeeBusRoleRegion";
            /// <summary>AssmtTypeAssigned</summary>
            public const string AssmtTypeAssigned = "AssmtTypeAssigned";
            /// <summary>CityId</summary>
            public const string CityId = "CityId";
            /// <summary>CreatedDate</summary>
            public const string CreatedDate = "CreatedDate";
            /// <summary>FinalPostCode</summary>
            public const string FinalPostCode = "FinalPostCode";
            /// <summary>InitialPostCode</summary>
            public const string InitialPostCode = "InitialPostCode";
            /// <summary>InsurerId</summary>
            public const string InsurerId = "InsurerId";
            /// <summary>IsActive</summary>
            public const string IsActive = "IsActive";
            /// <summary>KeepAvailable</summary>
            public const string KeepAvailable = "KeepAvailable";
            /// <summary>StateId</summary>
            public const string StateId = "StateId";
            /// <summary>UserId</summary>
            public const string UserId = "UserId";
            /// <summary>ValuatorId</summary>
            public const string ValuatorId = "ValuatorId";
        }
        #endregion
	}
}
