/*
 * Adds four fields to the Model record and stores them in the inherited attribute collection of a
 * versioned record mapped to ATMODL. The constructor first registers each field's name, number and
 * type. It then names Model as the root entity type and wraps the attribute collection in an
 * ATModelIsNull helper, which is exposed through IsNull. Every property reads and writes the
 * collection by the exact string it was registered under, so renaming a field means changing
 * InitialiseAttributes, the property and the Attribute constant together.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "ATMODL" )]
	[Versioned]
	[AssociationAttribute( "ATModel", "TTSEstimate", 1, AggregationType.None, false)]
	public class ATModel : Model

	{
		private ATModelIsNull m_IsNull;
		public ATModelIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		

		/// <summary>
		/// The enum field is registered with 0 and the string fields with 10 or 50.
		/// </summary>
		private void InitialiseAttributes()
		{
			this.AddAttributeInfo( "PaintFinish", 0, typeof(PaintFinishEnum));
			this.AddAttributeInfo( "ProjectReference", 10, typeof(System.String));
			this.AddAttributeInfo( "SubModel", 50, typeof(System.String));
			this.AddAttributeInfo( "TTSReference", 10, typeof(System.String));

			// This is called after the field registrations and names the base type Model, not
			// ATModel, as the root entity type.
			this.SetRootEntityType( typeof(Garvidor.Enterprise.Entities.Model));
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public ATModel() : base()
		{
			// The fields must be registered before the collection is handed to the IsNull helper
			// and before any property indexes it by name.
			this.InitialiseAttributes();
			m_IsNull = new ATModelIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the PaintFinish value
		/// </summary>
		public PaintFinishEnum PaintFinish
		{
			// The value is unboxed directly, so it must hold a boxed PaintFinishEnum; the string
			// getters below use as and yield null instead of throwing.
			get { return (PaintFinishEnum)this.Attributes[ "PaintFinish" ].Value; }
			set { this.Attributes[ "PaintFinish" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the ProjectReference value
		/// </summary>
		public System.String ProjectReference
		{
			get { return this.Attributes[ "ProjectReference" ].Value as System.String; }
			set { this.Attributes[ "ProjectReference" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the SubModel value
		/// </summary>
		public System.String SubModel
		{
			get { return this.Attributes[ "SubModel" ].Value as System.String; }
			set { this.Attributes[ "SubModel" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the TTSReference value
		/// </summary>
		public System.String TTSReference
		{
			get { return this.Attributes[ "TTSReference" ].Value as System.String; }
			set { this.Attributes[ "TTSReference" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute Name Constants

		
		/// <summary>
		/// Besides the four fields registered here, this list also names attributes that this class
		/// neither registers nor exposes as properties.
		/// </summary>
		public static class Attribute 
		{
			public const string PaintFinish = "PaintFinish";
			public const string ProjectReference = "ProjectReference";
			public const string SubModel = "SubModel";
			public const string TTSReference = "TTSReference";
			public const string ManufacturerName = "ManufacturerName";
			public const string ManufDatCode = "ManufDatCode";
			public const string ModelName = "ModelName";
			public const string NumDoors = "NumDoors";
			public const string NumSeats = "NumSeats";
			public const string OriginalManufacturerName = "OriginalManufacturerName";
			public const string OriginalModelName = "OriginalModelName";
			public const string OriginalSubModelName = "OriginalSubModelName";
			public const string PaintCodes = "PaintCodes";
			public const string SubModelName = "SubModelName";
			public const string VehicleType = "VehicleType";
		}
		
		#endregion Attribute Name Constants
		
	}

	
}
