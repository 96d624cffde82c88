/*
 * Describes one vehicle as a document entity with a single text field and five links. The links
 * are transmission, year, version, engine and body, each declared with count 1 and Composition,
 * and each exposed as one object. A further class attribute names the BMSVehicle link with target
 * BMSModel and the final flag false. This pairs with the BMSVehicle list that BMSModel declares
 * with the flag true, and no property exposes it here. The constructor registers the slot first,
 * then builds IsNull over the filled collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.Serializers;

namespace Garvidor.Enterprise.Entities
{
	/// This is the documentation for the base entity BMSVehicle .
	[Serializable()]
	[PersistenceInfo ( "OBID", "BMSVEH" , "Editorial" )]
	[AssociationAttribute("BMSTransmission", BMSVehicle.Association.BMSTransmission, 1, AggregationType.Composition, true)]
	[AssociationAttribute("BMSYear", BMSVehicle.Association.BMSYear, 1, AggregationType.Composition, true)]
	[AssociationAttribute("BMSVehicle", "BMSModel", 1, AggregationType.None, false)]
	[AssociationAttribute("BMSVersion", BMSVehicle.Association.BMSVersion, 1, AggregationType.Composition, true)]
	[AssociationAttribute("BMSEngine", BMSVehicle.Association.BMSEngine, 1, AggregationType.Composition, true)]
	[AssociationAttribute("BMSBody", BMSVehicle.Association.BMSBody, 1, AggregationType.Composition, true)]
	public class BMSVehicle : DocumentEntity
	{
		private BMSVehicleIsNull m_IsNull;		
		public BMSVehicleIsNull IsNull 
		{
			get { return m_IsNull; } 
		}
		
		#region BMSVehicle Attributes
		private void InitialiseAttributes() {
	        // OptionalExtras is free text capped at 30 characters.
	        base.AddAttributeInfo("OptionalExtras", 30, typeof(string));
        }
		#endregion
	
		#region BMSVehicle Constructors/Destructors
		/// Constructs BMSVehicle.
		public BMSVehicle()
		{
			InitialiseAttributes();
			// Must follow InitialiseAttributes so that IsNull receives the collection with
			// OptionalExtras already registered.
			m_IsNull = new BMSVehicleIsNull(base.Attributes);
		}
		#endregion
		#region ConversionMethods

		#endregion
		#region BMSVehicle Attribute Constants
		/// This is the documentation for the constant BMSVehicle .
		public static class Attribute 
		{
			/// This is the documentation for the attribute OptionalExtras with max lenght 30 .
			public const string OptionalExtras = "OptionalExtras";
		}
		#endregion
		#region BMSVehicle Associations Constants
		/// This is the documentation for the constant BMSVehicle .
		public static class Association 
		{
			/// This is the documentation for the association "BMSTransmission" with max lenght  1.
			public const string BMSTransmission = "BMSTransmission";
			/// This is the documentation for the association "BMSYear" with max lenght  1.
			public const string BMSYear = "BMSYear";
			/// This is the documentation for the association "BMSVersion" with max lenght  1.
			public const string BMSVersion = "BMSVersion";
			/// This is the documentation for the association "BMSEngine" with max lenght  1.
			public const string BMSEngine = "BMSEngine";
			/// This is the documentation for the association "BMSBody" with max lenght  1.
			public const string BMSBody = "BMSBody";
		}
		#endregion
		#region BMSVehicle Underlying Objects
		
		#endregion

		#region BMSVehicleAttributes

		public string OptionalExtras
		{
			get { return Attributes["OptionalExtras"].Value as string;}
			set { Attributes["OptionalExtras"].Value = value;}
		}
		#endregion
		#region BMSVehicleAssociation

		/// <summary>
		/// Each link getter returns the association's AsObject cast to the linked type. All five
		/// follow this pattern.
		/// </summary>
		public     		BMSTransmission BMSTransmission
		{
			get { return (BMSTransmission)(Associated["BMSTransmission"].AsObject); }
			// The setter replaces the underlying list's contents with the one given object, so
			// setting a new transmission drops the previous one.
			set { this.Associated["BMSTransmission"].AsList.Replace(value); }
		}
		public     		BMSYear BMSYear
		{
			get { return (BMSYear)(Associated["BMSYear"].AsObject); }
			set { this.Associated["BMSYear"].AsList.Replace(value); }
		}
		public     		BMSVersion BMSVersion
		{
			get { return (BMSVersion)(Associated["BMSVersion"].AsObject); }
			set { this.Associated["BMSVersion"].AsList.Replace(value); }
		}
		public     		BMSEngine BMSEngine
		{
			get { return (BMSEngine)(Associated["BMSEngine"].AsObject); }
			set { this.Associated["BMSEngine"].AsList.Replace(value); }
		}
		public     		BMSBody BMSBody
		{
			get { return (BMSBody)(Associated["BMSBody"].AsObject); }
			set { this.Associated["BMSBody"].AsList.Replace(value); }
		}
		#endregion

	}

}
