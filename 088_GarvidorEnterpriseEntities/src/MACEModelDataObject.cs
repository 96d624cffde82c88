/*
 * Holds a MACEModel entity's values in a plain serializable object of fields and pass-through
 * properties. The constructor copies OBID and then each field whose IsNull flag on the source is
 * clear, so flagged fields stay at their C# defaults. CopyBack writes OBID into the target's OID
 * and assigns every field unconditionally. A field that was null when copied in therefore comes
 * back to the model as 0, false, 0.0, null or the type's default value.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Enterprise.Common;

	/// <summary>
	/// Serializable so instances can pass through .NET serialization. The private fields below hold
	/// all of an instance's state, OBID included.
	/// </summary>
	[Serializable]
	public class MACEModelDataObject 
	{
		/// <summary>
		/// Every field starts at its C# default and is changed only by the copying constructor or a
		/// setter.
		/// </summary>
		private int m_Axles;
		private int m_BikeEngine;
		private string m_BodyCode;
		private int m_BuildDate;
		private bool m_Cat;
		private VehicleCoolingEnum m_Cooling;
		private string m_Derivative;
		private double m_EngineSize;
		private bool m_Fairings;
		private FuelEnum m_Fuel;
		private bool m_Injection;
		private string m_ManualVehicleSubType;
		private string m_ManualVehicleType;
		private string m_Paint;
		private bool m_Paniers;
		private double m_Tonnes;
		private bool m_Trailer;
		private bool m_Turbo;
		private CVWeightEnum m_Weight;
		private int m_Wheels;
		private string m_ManufacturerName;
		private string m_ManufDatCode;
		private string m_ModelName;
		private int m_NumDoors;
		private int m_NumSeats;
		private string m_OriginalManufacturerName;
		private string m_OriginalModelName;
		private string m_OriginalSubModelName;
		private string m_PaintCodes;
		private string m_SubModelName;
		private VehicleTypeEnum m_VehicleType;

		/// <summary>
		/// Remains Guid.Empty after the parameterless constructor until the OBID setter is called.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// OBID is read before any guard, so a null copyFrom throws immediately. Each other field
		/// is copied only when its IsNull flag is clear.
		/// </summary>
		public MACEModelDataObject(MACEModel copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Axles) m_Axles = copyFrom.Axles;
			if (!copyFrom.IsNull.BikeEngine) m_BikeEngine = copyFrom.BikeEngine;
			if (!copyFrom.IsNull.BodyCode) m_BodyCode = copyFrom.BodyCode;
			// BuildDate is held as an int, not a date type. A null-flagged build date stays 0
			// here, and CopyBack writes 0 to the target.
			if (!copyFrom.IsNull.BuildDate) m_BuildDate = copyFrom.BuildDate;
			if (!copyFrom.IsNull.Cat) m_Cat = copyFrom.Cat;
			if (!copyFrom.IsNull.Cooling) m_Cooling = copyFrom.Cooling;
			if (!copyFrom.IsNull.Derivative) m_Derivative = copyFrom.Derivative;
			// Engine size and Tonnes are doubles copied without range checks or rounding; a
			// null-flagged value stays 0.0.
			if (!copyFrom.IsNull.EngineSize) m_EngineSize = copyFrom.EngineSize;
			if (!copyFrom.IsNull.Fairings) m_Fairings = copyFrom.Fairings;
			if (!copyFrom.IsNull.Fuel) m_Fuel = copyFrom.Fuel;
			if (!copyFrom.IsNull.Injection) m_Injection = copyFrom.Injection;
			if (!copyFrom.IsNull.ManualVehicleSubType) m_ManualVehicleSubType = copyFrom.ManualVehicleSubType;
			if (!copyFrom.IsNull.ManualVehicleType) m_ManualVehicleType = copyFrom.ManualVehicleType;
			if (!copyFrom.IsNull.Paint) m_Paint = copyFrom.Paint;
			if (!copyFrom.IsNull.Paniers) m_Paniers = copyFrom.Paniers;
			if (!copyFrom.IsNull.Tonnes) m_Tonnes = copyFrom.Tonnes;
			if (!copyFrom.IsNull.Trailer) m_Trailer = copyFrom.Trailer;
			if (!copyFrom.IsNull.Turbo) m_Turbo = copyFrom.Turbo;
			if (!copyFrom.IsNull.Weight) m_Weight = copyFrom.Weight;
			if (!copyFrom.IsNull.Wheels) m_Wheels = copyFrom.Wheels;
			m_OBID = copyFrom.OBID;

			// Each name and its Original counterpart are copied independently. One can be
			// null-flagged and left null while the other holds a value.
			if (!copyFrom.IsNull.ManufacturerName) m_ManufacturerName = copyFrom.ManufacturerName;
			if (!copyFrom.IsNull.ManufDatCode) m_ManufDatCode = copyFrom.ManufDatCode;
			if (!copyFrom.IsNull.ModelName) m_ModelName = copyFrom.ModelName;
			if (!copyFrom.IsNull.NumDoors) m_NumDoors = copyFrom.NumDoors;
			if (!copyFrom.IsNull.NumSeats) m_NumSeats = copyFrom.NumSeats;
			if (!copyFrom.IsNull.OriginalManufacturerName) m_OriginalManufacturerName = copyFrom.OriginalManufacturerName;
			if (!copyFrom.IsNull.OriginalModelName) m_OriginalModelName = copyFrom.OriginalModelName;
			if (!copyFrom.IsNull.OriginalSubModelName) m_OriginalSubModelName = copyFrom.OriginalSubModelName;
			if (!copyFrom.IsNull.PaintCodes) m_PaintCodes = copyFrom.PaintCodes;
			if (!copyFrom.IsNull.SubModelName) m_SubModelName = copyFrom.SubModelName;
			if (!copyFrom.IsNull.VehicleType) m_VehicleType = copyFrom.VehicleType;
		}

		/// <summary>
		/// Leaves all fields at their defaults and OBID at Guid.Empty. Calling CopyBack without
		/// setting properties first overwrites the target with those defaults.
		/// </summary>
		public MACEModelDataObject()
		{
		}

		/// <summary>
		/// Assigns every property of the target whether or not it was set here, so unset fields
		/// overwrite the target's current values. copyTo and its OID must not be null.
		/// </summary>
		public void CopyBack(MACEModel copyTo)
		{
			// The identity is written to the target's OID object, not to an OBID property, so OID
			// has to exist beforehand.
			copyTo.OID.OBID = m_OBID;

			copyTo.Axles = m_Axles;
			copyTo.BikeEngine = m_BikeEngine;
			copyTo.BodyCode = m_BodyCode;
			copyTo.BuildDate = m_BuildDate;
			copyTo.Cat = m_Cat;
			copyTo.Cooling = m_Cooling;
			copyTo.Derivative = m_Derivative;
			copyTo.EngineSize = m_EngineSize;
			copyTo.Fairings = m_Fairings;
			copyTo.Fuel = m_Fuel;
			copyTo.Injection = m_Injection;
			copyTo.ManualVehicleSubType = m_ManualVehicleSubType;
			copyTo.ManualVehicleType = m_ManualVehicleType;
			copyTo.Paint = m_Paint;
			copyTo.Paniers = m_Paniers;
			copyTo.Tonnes = m_Tonnes;
			copyTo.Trailer = m_Trailer;
			copyTo.Turbo = m_Turbo;
			copyTo.Weight = m_Weight;
			copyTo.Wheels = m_Wheels;
			copyTo.OID.OBID = m_OBID;

			// Strings are assigned by reference. Because .NET strings are immutable, neither
			// object can change the other's text through them.
			copyTo.ManufacturerName = m_ManufacturerName;
			copyTo.ManufDatCode = m_ManufDatCode;
			copyTo.ModelName = m_ModelName;
			copyTo.NumDoors = m_NumDoors;
			copyTo.NumSeats = m_NumSeats;
			copyTo.OriginalManufacturerName = m_OriginalManufacturerName;
			copyTo.OriginalModelName = m_OriginalModelName;
			copyTo.OriginalSubModelName = m_OriginalSubModelName;
			copyTo.PaintCodes = m_PaintCodes;
			copyTo.SubModelName = m_SubModelName;
			copyTo.VehicleType = m_VehicleType;
		}

		/// <summary>
		/// Properties only read or write the backing field. No validation is done, so a negative
		/// Axles or Wheels count is stored and copied back as is.
		/// </summary>
		public int Axles
		{
			get { return m_Axles; }
			set { m_Axles = value; }
		}

		public int BikeEngine
		{
			get { return m_BikeEngine; }
			set { m_BikeEngine = value; }
		}

		public string BodyCode
		{
			get { return m_BodyCode; }
			set { m_BodyCode = value; }
		}

		public int BuildDate
		{
			get { return m_BuildDate; }
			set { m_BuildDate = value; }
		}

		public bool Cat
		{
			get { return m_Cat; }
			set { m_Cat = value; }
		}

		public VehicleCoolingEnum Cooling
		{
			get { return m_Cooling; }
			set { m_Cooling = value; }
		}

		public string Derivative
		{
			get { return m_Derivative; }
			set { m_Derivative = value; }
		}

		public double EngineSize
		{
			get { return m_EngineSize; }
			set { m_EngineSize = value; }
		}

		public bool Fairings
		{
			get { return m_Fairings; }
			set { m_Fairings = value; }
		}

		public FuelEnum Fuel
		{
			get { return m_Fuel; }
			set { m_Fuel = value; }
		}

		public bool Injection
		{
			get { return m_Injection; }
			set { m_Injection = value; }
		}

		public string ManualVehicleSubType
		{
			get { return m_ManualVehicleSubType; }
			set { m_ManualVehicleSubType = value; }
		}

		public string ManualVehicleType
		{
			get { return m_ManualVehicleType; }
			set { m_ManualVehicleType = value; }
		}

		public string Paint
		{
			get { return m_Paint; }
			set { m_Paint = value; }
		}

		public bool Paniers
		{
			get { return m_Paniers; }
			set { m_Paniers = value; }
		}

		public double Tonnes
		{
			get { return m_Tonnes; }
			set { m_Tonnes = value; }
		}

		public bool Trailer
		{
			get { return m_Trailer; }
			set { m_Trailer = value; }
		}

		public bool Turbo
		{
			get { return m_Turbo; }
			set { m_Turbo = value; }
		}

		public CVWeightEnum Weight
		{
			get { return m_Weight; }
			set { m_Weight = value; }
		}

		public int Wheels
		{
			get { return m_Wheels; }
			set { m_Wheels = value; }
		}

		public string ManufacturerName
		{
			get { return m_ManufacturerName; }
			set { m_ManufacturerName = value; }
		}

		public string ManufDatCode
		{
			get { return m_ManufDatCode; }
			set { m_ManufDatCode = value; }
		}

		public string ModelName
		{
			get { return m_ModelName; }
			set { m_ModelName = value; }
		}

		public int NumDoors
		{
			get { return m_NumDoors; }
			set { m_NumDoors = value; }
		}

		public int NumSeats
		{
			get { return m_NumSeats; }
			set { m_NumSeats = value; }
		}

		public string OriginalManufacturerName
		{
			get { return m_OriginalManufacturerName; }
			set { m_OriginalManufacturerName = value; }
		}

		public string OriginalModelName
		{
			get { return m_OriginalModelName; }
			set { m_OriginalModelName = value; }
		}

		public string OriginalSubModelName
		{
			get { return m_OriginalSubModelName; }
			set { m_OriginalSubModelName = value; }
		}

		public string PaintCodes
		{
			get { return m_PaintCodes; }
			set { m_PaintCodes = value; }
		}

		public string SubModelName
		{
			get { return m_SubModelName; }
			set { m_SubModelName = value; }
		}

		public VehicleTypeEnum VehicleType
		{
			get { return m_VehicleType; }
			set { m_VehicleType = value; }
		}
	}
}
