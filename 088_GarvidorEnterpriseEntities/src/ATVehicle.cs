/*
 * Stores one vehicle's identity, paint and registration details as a record mapped to ATVECH, with
 * fourteen fields in the attribute collection. It has a read-only link to VehicleCondition and an
 * undeclared-accessor back-link to TTSEstimate. The constructor registers every field, then wraps
 * the collection in ATVehicleIsNull. Strings come back null when unset. The date and integer
 * properties unbox directly, so they need a stored value of the exact type. Fields such as
 * PaintFinish are plain strings here, while ATModel holds a field of the same name as an enum, so
 * values cannot move between the two records without conversion.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "ATVECH", "LEGACY_NET" )]
	[AssociationAttribute( "VehicleCondition", "VehicleCondition", 1, AggregationType.None, true)]
	[AssociationAttribute( "ATVehicle", "TTSEstimate", 1, AggregationType.None, false)]
	public class ATVehicle : DocumentEntity

	{
		private ATVehicleIsNull m_IsNull;
		public ATVehicleIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		
		#region Associationsion


		/// <summary>
		/// Gets the VehicleCondition value
		/// </summary>
		public Garvidor.Enterprise.Entities.VehicleCondition VehicleCondition
		{
			// There is no setter, so this class offers no way to replace the condition; the entry
			// is only read.
			get { return (Garvidor.Enterprise.Entities.VehicleCondition)this.Associated[ "VehicleCondition" ].AsObject; }
		}

		#endregion Associationsion

		/// <summary>
		/// The string fields are registered with 10, 15, 25, 35 or 65, and the dates and integers
		/// with 0.
		/// </summary>
		private void InitialiseAttributes()
		{
			this.AddAttributeInfo( "BodyStyle", 10, typeof(System.String));
			this.AddAttributeInfo( "DataReleaseDate", 0, typeof(System.DateTime));
			this.AddAttributeInfo( "EngineSize", 15, typeof(System.String));
			this.AddAttributeInfo( "Manufacturer", 10, typeof(System.String));
			// Mileage and YearManufacture are stored as Int32 and are not checked against any
			// range here.
			this.AddAttributeInfo( "Mileage", 0, typeof(System.Int32));
			this.AddAttributeInfo( "Model", 10, typeof(System.String));
			this.AddAttributeInfo( "PaintCode", 65, typeof(System.String));
			this.AddAttributeInfo( "PaintColour", 25, typeof(System.String));
			// PaintFinish is a 35-wide string on this record, not the PaintFinishEnum that ATModel
			// uses for the same name.
			this.AddAttributeInfo( "PaintFinish", 35, typeof(System.String));
			// Registration is registered with 10 here, while LorbeRexLog registers a field of
			// the same name with 30.
			this.AddAttributeInfo( "Registration", 10, typeof(System.String));
			this.AddAttributeInfo( "TaxExpiryDate", 0, typeof(System.DateTime));
			this.AddAttributeInfo( "TrimCode", 65, typeof(System.String));
			this.AddAttributeInfo( "VIN", 65, typeof(System.String));
			this.AddAttributeInfo( "YearManufacture", 0, typeof(System.Int32));

		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public ATVehicle() : base()
		{
			// Registration must come first so the named entries exist when IsNull wraps the
			// collection.
			this.InitialiseAttributes();
			m_IsNull = new ATVehicleIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the BodyStyle value
		/// </summary>
		public System.String BodyStyle
		{
			get { return this.Attributes[ "BodyStyle" ].Value as System.String; }
			set { this.Attributes[ "BodyStyle" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the DataReleaseDate value
		/// </summary>
		public System.DateTime DataReleaseDate
		{
			// DataReleaseDate and TaxExpiryDate are unboxed directly, so an entry that holds no
			// DateTime cannot be read through these getters.
			get { return (System.DateTime)this.Attributes[ "DataReleaseDate" ].Value; }
			set { this.Attributes[ "DataReleaseDate" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the EngineSize value
		/// </summary>
		public System.String EngineSize
		{
			get { return this.Attributes[ "EngineSize" ].Value as System.String; }
			set { this.Attributes[ "EngineSize" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Manufacturer value
		/// </summary>
		public System.String Manufacturer
		{
			get { return this.Attributes[ "Manufacturer" ].Value as System.String; }
			set { this.Attributes[ "Manufacturer" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Mileage value
		/// </summary>
		public System.Int32 Mileage
		{
			// Unboxing requires a boxed Int32; a stored Int64 or string would fail the cast.
			get { return (System.Int32)this.Attributes[ "Mileage" ].Value; }
			set { this.Attributes[ "Mileage" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Model value
		/// </summary>
		public System.String Model
		{
			get { return this.Attributes[ "Model" ].Value as System.String; }
			set { this.Attributes[ "Model" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the PaintCode value
		/// </summary>
		public System.String PaintCode
		{
			get { return this.Attributes[ "PaintCode" ].Value as System.String; }
			set { this.Attributes[ "PaintCode" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the PaintColour value
		/// </summary>
		public System.String PaintColour
		{
			get { return this.Attributes[ "PaintColour" ].Value as System.String; }
			set { this.Attributes[ "PaintColour" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the PaintFinish value
		/// </summary>
		public System.String PaintFinish
		{
			// The string getters use as, so a value of another type reads back as null rather than
			// raising an error.
			get { return this.Attributes[ "PaintFinish" ].Value as System.String; }
			set { this.Attributes[ "PaintFinish" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Registration value
		/// </summary>
		public System.String Registration
		{
			get { return this.Attributes[ "Registration" ].Value as System.String; }
			set { this.Attributes[ "Registration" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the TaxExpiryDate value
		/// </summary>
		public System.DateTime TaxExpiryDate
		{
			get { return (System.DateTime)this.Attributes[ "TaxExpiryDate" ].Value; }
			set { this.Attributes[ "TaxExpiryDate" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the TrimCode value
		/// </summary>
		public System.String TrimCode
		{
			get { return this.Attributes[ "TrimCode" ].Value as System.String; }
			set { this.Attributes[ "TrimCode" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the VIN value
		/// </summary>
		public System.String VIN
		{
			get { return this.Attributes[ "VIN" ].Value as System.String; }
			set { this.Attributes[ "VIN" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the YearManufacture value
		/// </summary>
		public System.Int32 YearManufacture
		{
			get { return (System.Int32)this.Attributes[ "YearManufacture" ].Value; }
			set { this.Attributes[ "YearManufacture" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute and Association Name Constants

		/// <summary>
		/// Only VehicleCondition is listed; the TTSEstimate back-link has no constant and no
		/// accessor.
		/// </summary>
		public static class Association
		{
			public const string VehicleCondition = "VehicleCondition";
		}
		
		public static class Attribute 
		{
			public const string BodyStyle = "BodyStyle";
			public const string DataReleaseDate = "DataReleaseDate";
			public const string EngineSize = "EngineSize";
			public const string Manufacturer = "Manufacturer";
			public const string Mileage = "Mileage";
			public const string Model = "Model";
			public const string PaintCode = "PaintCode";
			public const string PaintColour = "PaintColour";
			public const string PaintFinish = "PaintFinish";
			public const string Registration = "Registration";
			public const string TaxExpiryDate = "TaxExpiryDate";
			public const string TrimCode = "TrimCode";
			/// <summary>
			/// VIN and TrimCode share the 65 registered for PaintCode.
			/// </summary>
			public const string VIN = "VIN";
			public const string YearManufacture = "YearManufacture";
		}
		
		#endregion Attribute and Association Name Constants
		
	}

	
}
