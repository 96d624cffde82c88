/*
 * Defines a named rate group entity with a creation date, a description and a group name, linked
 * to one work provider and one company. The constructor registers the three attributes before
 * wrapping the collection in RateGroupIsNull, and the properties read and write those attributes
 * by name. The link entities RateGroupAFRate and RateGroupRepairer each declare a RateGroup
 * association back to this class, which is how rates and repairers are attached to a group.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "RTEGRP")]
	[AssociationAttribute( "WorkProvider", "WorkProvider" , 1 , AggregationType.Composite , true)]
	[AssociationAttribute( "Company", "AeeBusRole" , 1 , AggregationType.Composite , true)]
	[AssociationAttribute( "RateGroup", "RateGroupAFRate" , 1 , AggregationType.Composite )]
	[AssociationAttribute( "RateGroup", "RateGroupRepairer" , 1 , AggregationType.Composite )]
	[AssociationAttribute( "RateGroup", "WorkProvider_PartSupplier" , 1 , AggregationType.Composite )]
	public class RateGroup : DocumentEntity
	{
		#region IsNull class
		private RateGroupIsNull m_IsNull;
		public RateGroupIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion IsNull class

		#region Constructor methods and InitialiseAttributes
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo( "CreatedDate", 0, typeof(DateTime) );
			base.AddAttributeInfo( "Description", 255, typeof(string) );
			// GroupName is registered with width 20, narrower than the 255 given to Description.
			base.AddAttributeInfo( "GroupName", 20, typeof(string) );
		}

		public RateGroup()
		{
			InitialiseAttributes();
			m_IsNull = new RateGroupIsNull( base.Attributes );
		}
		#endregion Constructor methods

		#region Instance Properties
		public DateTime CreatedDate
		{
			// Unboxing to DateTime throws NullReferenceException if CreatedDate has no stored
			// value; check IsNull first.
			get { return (DateTime)base.Attributes["CreatedDate"].Value;}
			set { base.Attributes["CreatedDate"].Value =  value; }
		}
		public string Description
		{
			get { return base.Attributes["Description"].Value as string;}
			set { base.Attributes["Description"].Value =  value; }
		}
		public string GroupName
		{
			get { return base.Attributes["GroupName"].Value as string;}
			set { base.Attributes["GroupName"].Value =  value; }
		}
		#endregion Instance Properties

		#region Association
		public WorkProvider WorkProvider
		{
			get { return (WorkProvider)base.Associated["WorkProvider"].AsObject; }
			set { base.Associated["WorkProvider"].AsList.Replace( value ); } 
		}
		public AeeBusRole Company
		{
			get { return (AeeBusRole)base.Associated["Company"].AsObject; }
			set { base.Associated["Company"].AsList.Replace( value ); } 
		}
		#endregion Association

		#region Static Keys
		/// <summary>
		/// Lists only the two associations with properties; the three entries named RateGroup in
		/// the class attributes have no key here.
		/// </summary>
		public static class Association
		{
			public const string WorkProvider = "WorkProvider";
			public const string Company = "Company";
		}
		public static class Attribute
		{
			public const string CreatedDate = "CreatedDate";
			public const string Description = "Description";
			public const string GroupName = "GroupName";
		}
		#endregion Static Keys
	}
}
