/*
 * Defines a persisted city entry holding a city name, two post codes, a region code and an active
 * flag in the inherited Attributes collection. The constructor registers those five attributes
 * before wrapping the collection in an IsNull object. Each property then reads or writes its entry
 * by literal key. Like CauseTypeOfDamage, it passes ADMIN_NET to PersistenceInfo.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{

    /// <summary>
    /// Five Association attributes tie CityCode to StateCity, Claim, SnapshotAssessmentSummary,
    /// Address and MasterList_SiteId, all with AggregationType.Invalid. Only MasterList_SiteId is
    /// given 0 instead of 1, and the class exposes no property for any of these links.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CTCODE", "ADMIN_NET")]

    [Association("CityCode", "StateCity", (int)1, Garvidor.Common.BaseEntities.AggregationType.Invalid, false)]
    [Association("CityCode", "Claim", (int)1, Garvidor.Common.BaseEntities.AggregationType.Invalid, false)]
    [Association("CityCode", "SnapshotAssessmentSummary", (int)1, Garvidor.Common.BaseEntities.AggregationType.Invalid, false)]
    [Association("CityCode", "Address", (int)1, Garvidor.Common.BaseEntities.AggregationType.Invalid, false)]
    [Association("CityCode", "MasterList_SiteId", (int)0, Garvidor.Common.BaseEntities.AggregationType.Invalid, false)]
    public class CityCode : DocumentEntity
    {
        private CityCodeIsNull m_IsNull;
        public CityCodeIsNull IsNull
        {
            get { return m_IsNull; }
        }
		
		private void InitialiseAttributes()
		{
			
            this.AddAttributeInfo("City", 80, typeof(string));			
            // FinalPostCode and PostCode are both registered with 15, and nothing in this class
            // derives one from the other, so each must be set on its own.
            this.AddAttributeInfo("FinalPostCode", 15, typeof(string));			
            this.AddAttributeInfo("IsActive", 0, typeof(bool));			
            this.AddAttributeInfo("PostCode", 15, typeof(string));			
            this.AddAttributeInfo("RegionCode", 3, typeof(string));			
		}

        public CityCode()
        {
			this.InitialiseAttributes();            
            m_IsNull = new CityCodeIsNull(this.Attributes);
        }
        
        public string City
        {
            get { return this.Attributes["City"].Value as string; }
            set { this.Attributes["City"].Value = value; }
        }
        
        public string FinalPostCode
        {
            get { return this.Attributes["FinalPostCode"].Value as string; }
            set { this.Attributes["FinalPostCode"].Value = value; }
        }
        
        public bool IsActive
        {
            // The bool getter unboxes, so an IsActive entry holding null throws instead of reading
            // as false.
            get { return (bool)this.Attributes["IsActive"].Value; }
            set { this.Attributes["IsActive"].Value = value; }
        }
        
        public string PostCode
        {
            get { return this.Attributes["PostCode"].Value as string; }
            set { this.Attributes["PostCode"].Value = value; }
        }
        
        public string RegionCode
        {
            get { return this.Attributes["RegionCode"].Value as string; }
            set { this.Attributes["RegionCode"].Value = value; }
        }
        
        public static class Attribute
        {
			public const string City = "City";       
			public const string FinalPostCode = "FinalPostCode";       
			public const string IsActive = "IsActive";       
			public const string PostCode = "PostCode";       
			public const string RegionCode = "RegionCode";       
        }
    }
}
