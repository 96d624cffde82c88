/*
 * Defines a persisted rate definition entity whose values live in a named attribute collection
 * inherited from DocumentEntity rather than in fields. The constructor registers seven attributes
 * by name and type, then wraps the same collection in a RateDefinitionIsNull helper, and every
 * typed property reads and writes through those same names. The Company link goes through the base
 * Associated collection, and the nested key classes repeat the names so callers need not write the
 * literals.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Associations whose first argument is RateDefinition name types that hold the link back:
	/// RateDetails, for example, declares a RateDefinition association. Only Company gets a
	/// property here.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "RATDEF", "RATESMGMT")]
	[AssociationAttribute( "Company", "AeeBusRole" , 1 , AggregationType.Composite , true)]
	[AssociationAttribute( "RateDefinition", "RateDetails" , 0 , AggregationType.Composite )]
	[AssociationAttribute( "RateDefinition", "RateAssociation" , 0 , AggregationType.Composite )]
	public class RateDefinition : DocumentEntity
	{
		#region IsNull class
		private RateDefinitionIsNull m_IsNull;
		public RateDefinitionIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion IsNull class

		#region Constructor methods and InitialiseAttributes
		/// <summary>
		/// Each name registered here must match, character for character, the key used by its
		/// property below and the constant in Attribute. The strings carry a width of 50 or 255,
		/// while every other type passes 0.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo( "ApplicableFromDate", 0, typeof(DateTime) );
			base.AddAttributeInfo( "CreatedDate", 0, typeof(DateTime) );
			base.AddAttributeInfo( "IsActive", 0, typeof(bool) );
			base.AddAttributeInfo( "Name", 50, typeof(string) );
			base.AddAttributeInfo( "Notes", 255, typeof(string) );
			base.AddAttributeInfo( "RateAssocType", 0, typeof(RateAssocTypeEnum) );
			base.AddAttributeInfo( "RepairerType", 0, typeof(RepairerTypeEnum) );
		}

		public RateDefinition()
		{
			InitialiseAttributes();
			// Built after registration so the collection it receives already holds every
			// attribute.
			m_IsNull = new RateDefinitionIsNull( base.Attributes );
		}
		#endregion Constructor methods

		#region Instance Properties
		/// <summary>
		/// Unboxing with (DateTime) throws NullReferenceException if the stored value is null, so
		/// check IsNull first; the string properties use as and return null instead.
		/// </summary>
		public DateTime ApplicableFromDate
		{
			get { return (DateTime)base.Attributes["ApplicableFromDate"].Value;}
			set { base.Attributes["ApplicableFromDate"].Value =  value; }
		}
		public DateTime CreatedDate
		{
			get { return (DateTime)base.Attributes["CreatedDate"].Value;}
			set { base.Attributes["CreatedDate"].Value =  value; }
		}
		public bool IsActive
		{
			get { return (bool)base.Attributes["IsActive"].Value;}
			set { base.Attributes["IsActive"].Value =  value; }
		}
		public string Name
		{
			get { return base.Attributes["Name"].Value as string;}
			set { base.Attributes["Name"].Value =  value; }
		}
		public string Notes
		{
			get { return base.Attributes["Notes"].Value as string;}
			set { base.Attributes["Notes"].Value =  value; }
		}
		public RateAssocTypeEnum RateAssocType
		{
			get { return (RateAssocTypeEnum)base.Attributes["RateAssocType"].Value;}
			set { base.Attributes["RateAssocType"].Value =  value; }
		}
		public RepairerTypeEnum RepairerType
		{
			get { return (RepairerTypeEnum)base.Attributes["RepairerType"].Value;}
			set { base.Attributes["RepairerType"].Value =  value; }
		}
		#endregion Instance Properties

		#region Association
		public AeeBusRole Company
		{
			get { return (AeeBusRole)base.Associated["Company"].AsObject; }
			set { base.Associated["Company"].AsList.Replace( value ); } 
		}
		#endregion Association

		#region Static Keys
		public static class Association
		{
			public const string Company = "Company";
		}
		public static class Attribute
		{
			public const string ApplicableFromDate = "ApplicableFromDate";
			public const string CreatedDate = "CreatedDate";
			public const string IsActive = "IsActive";
			public const string Name = "Name";
			public const string Notes = "Notes";
			public const string RateAssocType = "RateAssocType";
			public const string RepairerType = "RepairerType";
		}
		#endregion Static Keys
	}
}
