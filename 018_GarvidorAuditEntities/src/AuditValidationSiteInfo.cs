/*
 * Holds a serialisable entity with five typed attributes plus one associated MasterList_SiteId
 * object. The attributes live as boxed values in the inherited Attributes collection, registered
 * by name and type in the constructor before the IsNull helper is built. The association is
 * declared by the class-level Association attribute and reached through the inherited Associated
 * collection under the same key string.
 */
using System;

using Garvidor.Common.BaseEntities;
using AttributeOptions = Garvidor.Common.BaseEntities.PersistenceAttributes;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
{
	/// <summary>
	/// The Association attribute declares the MasterList_SiteId link by name and type with
	/// Composition aggregation. Its key string must match both the one used in the property
	/// accessor and the one in the nested Association constants.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "AVSINF", "DSL_AUDIT")]
	[Association("MasterList_SiteId", typeof(MasterList_SiteId),
	    1,
	    AggregationType.Composition,
	    true
	)]
	public class AuditValidationSiteInfo : DocumentEntity
	{
		public static class Association
		{
			public const System.String MasterList_SiteId = "MasterList_SiteId";
		} //end of Association
		
		public static class Attribute
		{
			public const System.String ActiveCount = "ActiveCount";
			public const System.String LastReceivedDateTime = "LastReceivedDateTime";
			public const System.String LastReceivedScheme = "LastReceivedScheme";
			public const System.String Enabled = "Enabled";
			public const System.String SampleFrequency = "SampleFrequency";
		} //end of Attribute class
		
		AuditValidationSiteInfoIsNull m_IsNull;
		public AuditValidationSiteInfoIsNull IsNull { get { return m_IsNull; } }
		
		private void InitialiseAttributes()
		{
		    this.AddAttributeInfo("ActiveCount", (int)AttributeOptions.None, typeof(System.Int32));    
		    this.AddAttributeInfo("LastReceivedDateTime", (int)AttributeOptions.None, typeof(System.DateTime));    
		    // LastReceivedScheme is the only attribute here that passes a value other than
		    // AttributeOptions.None, namely 64.
		    this.AddAttributeInfo("LastReceivedScheme", 64, typeof(System.String));    
		    this.AddAttributeInfo("Enabled", (int)AttributeOptions.None, typeof(System.Boolean));    
		    this.AddAttributeInfo("SampleFrequency", (int)AttributeOptions.None, typeof(System.Int32));    
		}
			
		public AuditValidationSiteInfo()
		{
		    this.InitialiseAttributes();
		    m_IsNull = new AuditValidationSiteInfoIsNull(this.Attributes);
		}
		
		public System.Int32 ActiveCount
		{
		    get { return (System.Int32) this.Attributes["ActiveCount"].Value; }
		    set { this.Attributes["ActiveCount"].Value = value; }
		}
		
		public System.DateTime LastReceivedDateTime
		{
		    // Unboxing a null or differently typed Value throws, so read IsNull first when the
		    // timestamp may be unset. ActiveCount, Enabled and SampleFrequency have the same
		    // behaviour.
		    get { return (System.DateTime) this.Attributes["LastReceivedDateTime"].Value; }
		    set { this.Attributes["LastReceivedDateTime"].Value = value; }
		}
		
		public System.String LastReceivedScheme
		{
		    get { return this.Attributes["LastReceivedScheme"].Value as System.String; }
		    set { this.Attributes["LastReceivedScheme"].Value = value; }
		}
		
		public System.Boolean Enabled
		{
		    get { return (System.Boolean) this.Attributes["Enabled"].Value; }
		    set { this.Attributes["Enabled"].Value = value; }
		}
		
		public System.Int32 SampleFrequency
		{
		    get { return (System.Int32) this.Attributes["SampleFrequency"].Value; }
		    set { this.Attributes["SampleFrequency"].Value = value; }
		}
		
		public MasterList_SiteId MasterList_SiteId
		{
		    // The getter reads the association as a single object and casts it to
		    // MasterList_SiteId. The setter goes through the list view instead and calls Replace
		    // on it with value.
		    get { return (MasterList_SiteId) this.Associated["MasterList_SiteId"].AsObject; }
		    set { this.Associated["MasterList_SiteId"].AsList.Replace(value); }
		}
		
	}
}
