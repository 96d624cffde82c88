namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    [Serializable]
    [PersistenceInfo("OBID", "GCCEXC", "LEGACY_NET")]
    public class WELMELIOExclusions : DocumentEntity
    {
    #region Static Definitions

        /// <summary>
        /// Contains the names of query properties available when querying <see cref="WELMELIOExclusions"/> objects
        /// </summary>
        public static class Attribute
        {
        		///<summary>
		        ///The Attribute named CompanyCode.
		        ///</summary>
		        public const string CompanyCode = "CompanyCode";
		        ///<summary>
		        ///The Attribute named Description.
		        ///</summary>
		        public const string Description = "Description";
		        ///<summary>
		        ///The Attribute named ExternalCode.
		        ///</summary>
		        public const string ExternalCode = "ExternalCode";
        }

    #endregion

        //DB field null checker helper.
        private WELMELIOExclusionsIsNull m_IsNull;
        /// <summary>
        /// Indicates if db field is null for entity persisted attributes.
        /// </summary>
        public WELMELIOExclusionsIsNull IsNull
        {
          get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("CompanyCode", 255, typeof(string));
            AddAttributeInfo("Description", 255, typeof(string));
            AddAttributeInfo("ExternalCode", 255, typeof(string));
        }
        
        public WELMELIOExclusions(): base()
        {
            InitialiseAttributes();
            m_IsNull = new WELMELIOExclusionsIsNull(base.Attributes);
        }

        public string CompanyCode
        {
          get { return Attributes["CompanyCode"].Value as string; }
          set { Attributes["CompanyCode"].Value = value; }
        }

        public string Description
        {
          get { return Attributes["Description"].Value as string; }
          set { Attributes["Description"].Value = value; }
        }

        public string ExternalCode
        {
          get { return Attributes["ExternalCode"].Value as string; }
          set { Attributes["ExternalCode"].Value = value; }
        }
    
	}
}
