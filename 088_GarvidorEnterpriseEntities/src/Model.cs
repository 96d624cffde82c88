/*
 * Defines the shared vehicle model record that the four listed subclasses build on. It holds
 * manufacturer, model and submodel names and their original forms, a manufacturer code, door and
 * seat counts, paint codes and a vehicle type. Because the class is abstract, its constructor runs
 * only as the first step of building a subclass: it registers these eleven slots and then the
 * IsNull helper before the subclass constructor body starts. Properties read and write slots by
 * string key. The class is marked versioned and is declared as linked from damage estimates, but
 * exposes no link property.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table MMODEL
	/// </summary>
	[Serializable]	[PersistenceInfo("OBID","MMODEL")]
	[Versioned]
    [Association("Model", "DamageEstimate", 1, AggregationType.None, false)]
	[HasSubClass(typeof(ATModel))]
	[HasSubClass(typeof(FullModel))]
	[HasSubClass(typeof(MACEModel))]
	[HasSubClass(typeof(TTSModel))]
	public abstract class Model : DocumentEntity
	{	
        /// <summary>
        /// Private and assigned only in the constructor, so subclasses reach it through the IsNull
        /// property.
        /// </summary>
        private ModelIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public ModelIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			// Every name slot is 19 characters, and the Original variants have the same size, so a
			// value moved between a name and its original form fits. ManufDatCode is 4 and
			// PaintCodes is 20.
			base.AddAttributeInfo("ManufacturerName",19,typeof(string));
			base.AddAttributeInfo("ManufDatCode",4,typeof(string));
			base.AddAttributeInfo("ModelName",19,typeof(string));
			// The counts and the enum pass 0 as size.
			base.AddAttributeInfo("NumDoors",0,typeof(int));
			base.AddAttributeInfo("NumSeats",0,typeof(int));
			base.AddAttributeInfo("OriginalManufacturerName",19,typeof(string));
			base.AddAttributeInfo("OriginalModelName",19,typeof(string));
			base.AddAttributeInfo("OriginalSubModelName",19,typeof(string));
			base.AddAttributeInfo("PaintCodes",20,typeof(string));
			base.AddAttributeInfo("SubModelName",19,typeof(string));
			base.AddAttributeInfo("VehicleType",0,typeof(VehicleTypeEnum));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Model()
		{
			// Runs before any subclass constructor body, so by then these slots and the helper
			// already exist.
			InitialiseAttributes();
			m_IsNull	= new ModelIsNull(base.Attributes);
		}

		/// <summary>
		/// ManufacturerName
		/// </summary>
		/// <returns>String Type</returns>
		public string ManufacturerName
		{
			get { return base.Attributes["ManufacturerName"].Value as string; }
			set { base.Attributes["ManufacturerName"].Value = value; }
		}
 

		/// <summary>
		/// ManufDatCode
		/// </summary>
		/// <returns>String Type</returns>
		public string ManufDatCode
		{
			get { return base.Attributes["ManufDatCode"].Value as string; }
			set { base.Attributes["ManufDatCode"].Value = value; }
		}
 

		/// <summary>
		/// ModelName
		/// </summary>
		/// <returns>String Type</returns>
		public string ModelName
		{
			get { return base.Attributes["ModelName"].Value as string; }
			set { base.Attributes["ModelName"].Value = value; }
		}
 

		/// <summary>
		/// NumDoors
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int NumDoors
		{
			// This is an unboxing cast to int, so an empty slot throws instead of reading as 0
			// doors.
			get { return (int)base.Attributes["NumDoors"].Value;}
			set { base.Attributes["NumDoors"].Value = value; }
		}

		/// <summary>
		/// NumSeats
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int NumSeats
		{
			get { return (int)base.Attributes["NumSeats"].Value;}
			set { base.Attributes["NumSeats"].Value = value; }
		}

		/// <summary>
		/// OriginalManufacturerName
		/// </summary>
		/// <returns>String Type</returns>
		public string OriginalManufacturerName
		{
			get { return base.Attributes["OriginalManufacturerName"].Value as string; }
			set { base.Attributes["OriginalManufacturerName"].Value = value; }
		}
 

		/// <summary>
		/// OriginalModelName
		/// </summary>
		/// <returns>String Type</returns>
		public string OriginalModelName
		{
			get { return base.Attributes["OriginalModelName"].Value as string; }
			set { base.Attributes["OriginalModelName"].Value = value; }
		}
 

		/// <summary>
		/// OriginalSubModelName
		/// </summary>
		/// <returns>String Type</returns>
		public string OriginalSubModelName
		{
			get { return base.Attributes["OriginalSubModelName"].Value as string; }
			set { base.Attributes["OriginalSubModelName"].Value = value; }
		}
 

		/// <summary>
		/// PaintCodes
		/// </summary>
		/// <returns>String Type</returns>
		public string PaintCodes
		{
			// Held as a single string of up to 20 characters; nothing here splits it into separate
			// codes.
			get { return base.Attributes["PaintCodes"].Value as string; }
			set { base.Attributes["PaintCodes"].Value = value; }
		}
 

		/// <summary>
		/// SubModelName
		/// </summary>
		/// <returns>String Type</returns>
		public string SubModelName
		{
			get { return base.Attributes["SubModelName"].Value as string; }
			set { base.Attributes["SubModelName"].Value = value; }
		}
 

		/// <summary>
		/// VehicleType
		/// </summary>
		/// <returns>VehicleTypeEnum Type</returns>
		public VehicleTypeEnum VehicleType
		{
			// This is an unboxing cast to the enum, so a null slot throws NullReferenceException.
			get { return (VehicleTypeEnum)base.Attributes["VehicleType"].Value;}
			set { base.Attributes["VehicleType"].Value = value; }
		}




		


		/// <summary>
		/// Covers only the eleven slots registered here; each constant equals its AddAttributeInfo
		/// key, and new hides the inherited Attribute member.
		/// </summary>
		public new static class Attribute
		{
			public const string ManufacturerName = @"ManufacturerName";
			public const string ManufDatCode = @"ManufDatCode";
			public const string ModelName = @"ModelName";
			public const string NumDoors = @"NumDoors";
			public const string NumSeats = @"NumSeats";
			public const string OriginalManufacturerName = @"OriginalManufacturerName";
			public const string OriginalModelName = @"OriginalModelName";
			public const string OriginalSubModelName = @"OriginalSubModelName";
			public const string PaintCodes = @"PaintCodes";
			public const string SubModelName = @"SubModelName";
			public const string VehicleType = @"VehicleType";
		}

	}
}
