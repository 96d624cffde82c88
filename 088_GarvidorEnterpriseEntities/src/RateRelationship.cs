/*
 * Ties one work provider, one preset rate and one AeeBusRole together in a single persisted record
 * with an IsActive flag. The constructor registers IsActive before wrapping the collection in
 * RateRelationshipIsNull, the flag property reads and writes it by name, and the three links go
 * through the base Associated collection. The LogonData entry, named for this class and marked
 * Single rather than Composite, has no property or key here.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "RTEREL")]
	[AssociationAttribute( "WorkProvider", "WorkProvider" , 1 , AggregationType.Composite , true)]
	[AssociationAttribute( "PresetRate", "PresetRate" , 1 , AggregationType.Composite , true)]
	[AssociationAttribute( "AeeBusRole", "AeeBusRole" , 1 , AggregationType.Composite , true)]
	[AssociationAttribute( "RateRelationship", "LogonData" , 1 , AggregationType.Single )]
	public class RateRelationship : DocumentEntity
	{
		#region IsNull class
		private RateRelationshipIsNull m_IsNull;
		public RateRelationshipIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion IsNull class

		#region Constructor methods and InitialiseAttributes
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo( "IsActive", 0, typeof(bool) );
		}

		public RateRelationship()
		{
			InitialiseAttributes();
			m_IsNull = new RateRelationshipIsNull( base.Attributes );
		}
		#endregion Constructor methods

		#region Instance Properties
		public bool IsActive
		{
			// Unboxing to bool throws NullReferenceException when the stored value is null, so
			// check IsNull rather than expecting false.
			get { return (bool)base.Attributes["IsActive"].Value;}
			set { base.Attributes["IsActive"].Value =  value; }
		}
		#endregion Instance Properties

		#region Association
		public WorkProvider WorkProvider
		{
			get { return (WorkProvider)base.Associated["WorkProvider"].AsObject; }
			set { base.Associated["WorkProvider"].AsList.Replace( value ); } 
		}
		public PresetRate PresetRate
		{
			get { return (PresetRate)base.Associated["PresetRate"].AsObject; }
			set { base.Associated["PresetRate"].AsList.Replace( value ); } 
		}
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)base.Associated["AeeBusRole"].AsObject; }
			set { base.Associated["AeeBusRole"].AsList.Replace( value ); } 
		}
		#endregion Association

		#region Static Keys
		public static class Association
		{
			public const string WorkProvider = "WorkProvider";
			public const string PresetRate = "PresetRate";
			public const string AeeBusRole = "AeeBusRole";
		}
		public static class Attribute
		{
			public const string IsActive = "IsActive";
		}
		#endregion Static Keys
	}
}
