/*
 * Carries a vehicle model description between an ATModel record and serialized form. The copying
 * constructor takes OBID and each field whose IsNull flag is clear, and leaves the rest at null, 0
 * or the enum's value 0. CopyBack pushes every field and the identity back onto a record. The
 * Original-prefixed names are copied independently of ManufacturerName, ModelName and
 * SubModelName, and nothing here fills one set from the other.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	/// <summary>
	/// Serialization keeps the private fields exactly as they are, so a round-tripped object
	/// carries the same nulls and defaults the constructor left.
	/// </summary>
	[Serializable]
	public class ATModelDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		/// <summary>
		/// PaintFinish is a PaintFinishEnum here, while ATVehicleDataObject stores PaintFinish as a
		/// string. Values do not pass between the two without a conversion.
		/// </summary>
		private PaintFinishEnum m_PaintFinish;
		private string m_ProjectReference;
		private string m_SubModel;
		private string m_TTSReference;
		private string m_ManufacturerName;
		private string m_ManufDatCode;
		private string m_ModelName;
		/// <summary>
		/// NumDoors and NumSeats read 0 both when the record stored 0 and when it stored null.
		/// Callers of this object cannot tell those cases apart.
		/// </summary>
		private int m_NumDoors;
		private int m_NumSeats;
		private string m_OriginalManufacturerName;
		private string m_OriginalModelName;
		private string m_OriginalSubModelName;
		private string m_PaintCodes;
		private string m_SubModelName;
		private VehicleTypeEnum m_VehicleType;
		
		/// <summary>
		/// Example: a record with NumDoors 5, NumSeats null and ModelName null gives m_NumDoors 5,
		/// m_NumSeats 0 and m_ModelName null.
		/// </summary>
		public ATModelDataObject(ATModel copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.PaintFinish) m_PaintFinish = copyFrom.PaintFinish;
			if (!copyFrom.IsNull.ProjectReference) m_ProjectReference = copyFrom.ProjectReference;
			if (!copyFrom.IsNull.SubModel) m_SubModel = copyFrom.SubModel;
			if (!copyFrom.IsNull.TTSReference) m_TTSReference = copyFrom.TTSReference;
			m_OBID = copyFrom.OBID;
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
		/// Builds an empty model with Guid.Empty and default fields, for serializers and for
		/// callers that fill the properties themselves before calling CopyBack.
		/// </summary>
		public ATModelDataObject()
		{}
		
		/// <summary>
		/// Writes SubModel and SubModelName as separate fields. With the example above, the record
		/// receives NumDoors 5, NumSeats 0 and ModelName null.
		/// </summary>
		public void CopyBack(ATModel copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.PaintFinish = m_PaintFinish;
			copyTo.ProjectReference = m_ProjectReference;
			copyTo.SubModel = m_SubModel;
			copyTo.TTSReference = m_TTSReference;
			copyTo.OID.OBID = m_OBID;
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

		public PaintFinishEnum PaintFinish
		{
			get { return m_PaintFinish; }
			set { m_PaintFinish = value; }
		}

		public string ProjectReference
		{
			get { return m_ProjectReference; }
			set { m_ProjectReference = value; }
		}

		public string SubModel
		{
			get { return m_SubModel; }
			set { m_SubModel = value; }
		}

		public string TTSReference
		{
			get { return m_TTSReference; }
			set { m_TTSReference = value; }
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

		/// <summary>
		/// VehicleType is the last value CopyBack writes. A new field must be added to the
		/// constructor, to CopyBack and as a property like this one, or it is dropped on the round
		/// trip.
		/// </summary>
		public VehicleTypeEnum VehicleType
		{
			get { return m_VehicleType; }
			set { m_VehicleType = value; }
		}
	}
}
