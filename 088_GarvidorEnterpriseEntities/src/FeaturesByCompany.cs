namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    [Serializable]
    [PersistenceInfo("OBID", "FETCOM", "CONFIGURATION_PACKAGE")]
    [Association("Features", "Features", 1, AggregationType.Aggregation, true)]
    [Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Aggregation, true)]
    [Association("FeatureByCompany", "RuleSetFeatures", 0, AggregationType.Aggregation, false)]
    [Association("FeatureByCompany", "RuleGroupFeatures", 0, AggregationType.Aggregation, false)]
    public class FeaturesByCompany : DocumentEntity
    {
    #region Static Definitions

        /// <summary>
        /// Contains the names of the properties available when querying <see cref="FeaturesByCompany"/> objects
        /// </summary>
        public static class Association
        {
        		///<summary>
		        ///The Association named Features.
		        ///</summary>
		        public const string Features = "Features";
		        ///<summary>
		        ///The Association named AeeBusRole.
		        ///</summary>
		        public const string AeeBusRole = "AeeBusRole";
        }

        /// <summary>
        /// Contains the names of query properties available when querying <see cref="FeaturesByCompany"/> objects
        /// </summary>
        public static class Attribute
        {
        		///<summary>
		        ///The Attribute named CustomData.
		        ///</summary>
		        public const string CustomData = "CustomData";
		        ///<summary>
		        ///The Attribute named IsActive.
		        ///</summary>
		        public const string IsActive = "IsActive";
        }

    #endregion

        //DB field null checker helper.
        private FeaturesByCompanyIsNull m_IsNull;
        /// <summary>
        /// Indicates if db field is null for entity persisted attributes.
        /// </summary>
        public FeaturesByCompanyIsNull IsNull
        {
          get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("CustomData", 500, typeof(string));
            AddAttributeInfo("IsActive", 0, typeof(bool));
        }
        
        public FeaturesByCompany(): base()
        {
            InitialiseAttributes();
            m_IsNull = new FeaturesByCompanyIsNull(base.Attributes);
        }

        public string CustomData
        {
          get { return Attributes["CustomData"].Value as string; }
          set { Attributes["CustomData"].Value = value; }
        }

        public bool IsActive
        {
          get { return (bool)Attributes["IsActive"].Value; }
          set { Attributes["IsActive"].Value = value; }
        }
    
        public Features Features
        {
            get { return (Features)Associated[Association.Features].AsObject; }
            set { Associated[Association.Features].AsList.Replace(value); }
        }

        public AeeBusRole AeeBusRole
        {
            get { return (AeeBusRole)Associated[Association.AeeBusRole].AsObject; }
            set { Associated[Association.AeeBusRole].AsList.Replace(value); }
        }
		
        public override string ToString()
        {
            if (this.Features == null)
            {
                return base.ToString();
            }
            else
            {
                try
                {
                    return string.Format("{0}: {1} ({2})", this.Features.IsNull.Code ? "[Code is null]" : this.Features.Code, IsNull.CustomData ? "[CustomData is null]" : CustomData, this.Features.IsNull.Name ? "[Name is null]" : this.Features.Name);
                }
                catch
                {
                    return base.ToString();
                }
            }
        }
	}
}
