/*
 * Holds a serialisable entity with a name, a sequence number and a deletion flag, all stored as
 * boxed attribute values. It also exposes a list of Z99GrpMembership entities reached through the
 * inherited Associated collection. The constructor registers the three attributes before creating
 * the IsNull helper from the Attributes collection.
 */
using System;

using Garvidor.Common.BaseEntities;
using AttributeOptions = Garvidor.Common.BaseEntities.PersistenceAttributes;

namespace Garvidor.AuditEntities
{
	/// <summary>
	/// Unlike the site-info association, this one names its target type by string rather than
	/// typeof, and it uses Aggregation rather than Composition.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "Z99GRP", "DSL_AUDIT")]
	[Association("Z99GrpMembership", "Z99GrpMembership",
	    0,
	    AggregationType.Aggregation,
	    true
	)]
	public class AuditZone99Group : DocumentEntity
	{
		public static class Association
		{
			public const System.String Z99GrpMembership = "Z99GrpMembership";
		} //end of Association
		
		public static class Attribute
		{
			public const System.String Name = "Name";
			public const System.String SequenceNumber = "SequenceNumber";
			public const System.String IsDeleted = "IsDeleted";
		} //end of Attribute class
		
		AuditZone99GroupIsNull m_IsNull;
		public AuditZone99GroupIsNull IsNull { get { return m_IsNull; } }
		
		private void InitialiseAttributes()
		{
		    this.AddAttributeInfo("Name", 64, typeof(System.String));    
		    this.AddAttributeInfo("SequenceNumber", (int)AttributeOptions.None, typeof(System.Int32));    
		    this.AddAttributeInfo("IsDeleted", (int)AttributeOptions.None, typeof(System.Boolean));    
		}
			
		public AuditZone99Group()
		{
		    this.InitialiseAttributes();
		    m_IsNull = new AuditZone99GroupIsNull(this.Attributes);
		}
		
		public System.String Name
		{
		    get { return this.Attributes["Name"].Value as System.String; }
		    set { this.Attributes["Name"].Value = value; }
		}
		
		public System.Int32 SequenceNumber
		{
		    get { return (System.Int32) this.Attributes["SequenceNumber"].Value; }
		    set { this.Attributes["SequenceNumber"].Value = value; }
		}
		
		public System.Boolean IsDeleted
		{
		    // IsDeleted is an ordinary stored flag, and nothing in this class filters on it.
		    get { return (System.Boolean) this.Attributes["IsDeleted"].Value; }
		    set { this.Attributes["IsDeleted"].Value = value; }
		}
		
		/// <summary>
		/// This property is read-only, so callers change membership by editing the returned list
		/// rather than assigning a new one. The cast assumes the Associated entry's list is an
		/// EntityList&lt;Z99GrpMembership&gt;; otherwise it throws InvalidCastException.
		/// </summary>
		public EntityList<Z99GrpMembership> Z99GrpMembership
		{
		    get { return (EntityList<Z99GrpMembership>) this.Associated["Z99GrpMembership"].AsList; }
		}
		
	}
}
