/*
 * Describes one car model as a document entity whose fields are name-keyed attribute slots. The
 * constructor registers each slot with its maximum length and type, then builds the IsNull view
 * over the same collection. Every property reads or writes its slot by name, so the name in
 * InitialiseAttributes, in the Attribute constants and in the property body must stay identical.
 * The class attributes declare seven links. Only BMSManufacturer is declared with count 1 and
 * Composition, and it is exposed as a single object. The other six are declared with count 0 and
 * exposed as EntityList collections.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.Serializers;

namespace Garvidor.Enterprise.Entities
{
	/// This is the documentation for the base entity BMSModel .
	[Serializable()]
	[PersistenceInfo ( "OBID", "ZAMODL" , "Editorial" )]
	[AssociationAttribute("BMSManufacturer", BMSModel.Association.BMSManufacturer, 1, AggregationType.Composition, true)]
	[AssociationAttribute("BMSTransmission", BMSModel.Association.BMSTransmission, 0, AggregationType.None, true)]
	[AssociationAttribute("BMSYear", BMSModel.Association.BMSYear, 0, AggregationType.None, true)]
	[AssociationAttribute("BMSEngine", BMSModel.Association.BMSEngine, 0, AggregationType.None, true)]
	[AssociationAttribute("BMSVersion", BMSModel.Association.BMSVersion, 0, AggregationType.None, true)]
	[AssociationAttribute("BMSVehicle", BMSModel.Association.BMSVehicle, 0, AggregationType.None, true)]
	[AssociationAttribute("BMSBody", BMSModel.Association.BMSBody, 0, AggregationType.None, true)]
	public class BMSModel : DocumentEntity
	{
		/// <summary>
		/// Set only in the constructor and exposed read-only, so one IsNull instance serves the
		/// entity for its whole life.
		/// </summary>
		private BMSModelIsNull m_IsNull;		
		public BMSModelIsNull IsNull 
		{
			get { return m_IsNull; } 
		}
		
		#region BMSModel Attributes
		/// <summary>
		/// Each call pairs a slot name with a maximum length and a CLR type. The property getters
		/// and setters below find their slot by the same literal name.
		/// </summary>
		private void InitialiseAttributes() {
	        base.AddAttributeInfo("BodyType", 30, typeof(string));
	        base.AddAttributeInfo("Description", 50, typeof(string));
	        // EndDate and StartDate are held as text of up to 20 characters, not as DateTime, so
	        // callers parse and format them themselves.
	        base.AddAttributeInfo("EndDate", 20, typeof(string));
	        base.AddAttributeInfo("Series", 20, typeof(string));
	        base.AddAttributeInfo("StartDate", 20, typeof(string));
	        // SubModelCode allows only 2 characters, while Description in the line above allows
	        // 50.
	        base.AddAttributeInfo("SubModelCode", 2, typeof(string));
	        // Enum-typed slots get length 0, like every non-text field in these entities.
	        base.AddAttributeInfo("VehicleType", 0, typeof(VehicleTypeEnum));
        }
		#endregion
	
		#region BMSModel Constructors/Destructors
		/// Constructs BMSModel.
		public BMSModel()
		{
			InitialiseAttributes();
			// Runs after InitialiseAttributes so that the Attributes collection it receives
			// already holds all seven registered slots.
			m_IsNull = new BMSModelIsNull(base.Attributes);
		}
		#endregion
		#region ConversionMethods

		#endregion
		#region BMSModel Attribute Constants
		/// This is the documentation for the constant BMSModel .
		public static class Attribute 
		{
			/// This is the documentation for the attribute BodyType with max lenght 30 .
			public const string BodyType = "BodyType";
			/// This is the documentation for the attribute Description with max lenght 50 .
			public const string Description = "Description";
			/// This is the documentation for the attribute EndDate with max lenght 20 .
			public const string EndDate = "EndDate";
			/// This is the documentation for the attribute Series with max lenght 20 .
			public const string Series = "Series";
			/// This is the documentation for the attribute StartDate with max lenght 20 .
			public const string StartDate = "StartDate";
			/// This is the documentation for the attribute SubModelCode with max lenght 2 .
			public const string SubModelCode = "SubModelCode";
			/// This is the documentation for the attribute VehicleType with max lenght 0 .
			public const string VehicleType = "VehicleType";
		}
		#endregion
		#region BMSModel Associations Constants
		/// This is the documentation for the constant BMSModel .
		public static class Association 
		{
			/// This is the documentation for the association "BMSManufacturer" with max lenght  1.
			public const string BMSManufacturer = "BMSManufacturer";
			/// This is the documentation for the association "BMSTransmission" with max lenght  0.
			public const string BMSTransmission = "BMSTransmission";
			/// This is the documentation for the association "BMSYear" with max lenght  0.
			public const string BMSYear = "BMSYear";
			/// This is the documentation for the association "BMSEngine" with max lenght  0.
			public const string BMSEngine = "BMSEngine";
			/// This is the documentation for the association "BMSVersion" with max lenght  0.
			public const string BMSVersion = "BMSVersion";
			/// This is the documentation for the association "BMSVehicle" with max lenght  0.
			public const string BMSVehicle = "BMSVehicle";
			/// This is the documentation for the association "BMSBody" with max lenght  0.
			public const string BMSBody = "BMSBody";
		}
		#endregion
		#region BMSModel Underlying Objects
		
		#endregion

		#region BMSModelAttributes

		public string BodyType
		{
			get { return Attributes["BodyType"].Value as string;}
			set { Attributes["BodyType"].Value = value;}
		}
		public string Description
		{
			get { return Attributes["Description"].Value as string;}
			set { Attributes["Description"].Value = value;}
		}
		public string EndDate
		{
			get { return Attributes["EndDate"].Value as string;}
			set { Attributes["EndDate"].Value = value;}
		}
		public string Series
		{
			get { return Attributes["Series"].Value as string;}
			set { Attributes["Series"].Value = value;}
		}
		public string StartDate
		{
			get { return Attributes["StartDate"].Value as string;}
			set { Attributes["StartDate"].Value = value;}
		}
		public string SubModelCode
		{
			get { return Attributes["SubModelCode"].Value as string;}
			set { Attributes["SubModelCode"].Value = value;}
		}
		public   VehicleTypeEnum VehicleType
		{
			// The cast unboxes the stored object, so it succeeds only when the slot holds a boxed
			// VehicleTypeEnum. A null value makes it throw.
			get { return (VehicleTypeEnum)Attributes["VehicleType"].Value;}
			set { Attributes["VehicleType"].Value = value;}
		}
		#endregion
		#region BMSModelAssociation

		/// <summary>
		/// Declared with count 1 and Composition, so it is surfaced as one object rather than a
		/// list.
		/// </summary>
		public           BMSManufacturer BMSManufacturer
		{
			get { return (BMSManufacturer)(Associated["BMSManufacturer"].AsObject); }
			// Even a single-object link is stored as a list, and assignment replaces that list's
			// contents with the given manufacturer instead of adding to them.
			set { this.Associated["BMSManufacturer"].AsList.Replace(value); }
		}
		/// <summary>
		/// List links have no setter. Callers change them by adding to or removing from the
		/// returned EntityList.
		/// </summary>
		public EntityList<BMSTransmission> BMSTransmission
		{
			get { return (EntityList<BMSTransmission>)Associated["BMSTransmission"].AsList; }
		}
		public EntityList<BMSYear> BMSYear
		{
			get { return (EntityList<BMSYear>)Associated["BMSYear"].AsList; }
		}
		public EntityList<BMSEngine> BMSEngine
		{
			get { return (EntityList<BMSEngine>)Associated["BMSEngine"].AsList; }
		}
		public EntityList<BMSVersion> BMSVersion
		{
			get { return (EntityList<BMSVersion>)Associated["BMSVersion"].AsList; }
		}
		public EntityList<BMSVehicle> BMSVehicle
		{
			get { return (EntityList<BMSVehicle>)Associated["BMSVehicle"].AsList; }
		}
		public EntityList<BMSBody> BMSBody
		{
			get { return (EntityList<BMSBody>)Associated["BMSBody"].AsList; }
		}
		#endregion

	}

}
