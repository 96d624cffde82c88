/*
 * Holds a vehicle model record in serializable form. It covers manufacturer, model and sub-model
 * names with their Original counterparts, a ManufDatCode, door and seat counts, paint codes and a
 * VehicleTypeEnum. The copying constructor reads OBID straight from the record and every other
 * column only when its IsNull flag is clear. CopyBack writes all eleven columns back with no
 * checks, the identifier through the record's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for ModelDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the Model data object.
	/// </remarks>
	[Serializable]
	public class ModelDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		public ModelDataObject(Model copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ManufacturerName) m_ManufacturerName = copyFrom.ManufacturerName;
			if (!copyFrom.IsNull.ManufDatCode) m_ManufDatCode = copyFrom.ManufDatCode;
			if (!copyFrom.IsNull.ModelName) m_ModelName = copyFrom.ModelName;
			// Door and seat counts are ints, so a null column leaves 0. After CopyBack, a model
			// read with no door count carries 0 doors.
			if (!copyFrom.IsNull.NumDoors) m_NumDoors = copyFrom.NumDoors;
			if (!copyFrom.IsNull.NumSeats) m_NumSeats = copyFrom.NumSeats;
			// The Original names are copied independently of ManufacturerName, ModelName and
			// SubModelName. Nothing here keeps one set in step with the other.
			if (!copyFrom.IsNull.OriginalManufacturerName) m_OriginalManufacturerName = copyFrom.OriginalManufacturerName;
			if (!copyFrom.IsNull.OriginalModelName) m_OriginalModelName = copyFrom.OriginalModelName;
			if (!copyFrom.IsNull.OriginalSubModelName) m_OriginalSubModelName = copyFrom.OriginalSubModelName;
			// PaintCodes is kept as one string exactly as stored, and this class neither splits
			// nor checks it.
			if (!copyFrom.IsNull.PaintCodes) m_PaintCodes = copyFrom.PaintCodes;
			if (!copyFrom.IsNull.SubModelName) m_SubModelName = copyFrom.SubModelName;
			// A null VehicleType leaves the enum's zero member in m_VehicleType.
			if (!copyFrom.IsNull.VehicleType) m_VehicleType = copyFrom.VehicleType;
		}

		public ModelDataObject()
		{
		}

		/// <summary>
		/// Every column is written even if it was never set. On an object from the empty
		/// constructor, this overwrites the target's names with null, its counts with 0 and the
		/// OID's OBID with Guid.Empty.
		/// </summary>
		public void CopyBack(Model copyTo)
		{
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
		#region Properties

		private string m_ManufacturerName;
		public string ManufacturerName
		{
			get {return m_ManufacturerName; }
			set
			{
				m_ManufacturerName = value;
			}
		}

		private string m_ManufDatCode;
		public string ManufDatCode
		{
			get {return m_ManufDatCode; }
			set
			{
				m_ManufDatCode = value;
			}
		}

		private string m_ModelName;
		public string ModelName
		{
			get {return m_ModelName; }
			set
			{
				m_ModelName = value;
			}
		}

		private int m_NumDoors;
		public int NumDoors
		{
			get {return m_NumDoors; }
			set
			{
				m_NumDoors = value;
			}
		}

		private int m_NumSeats;
		public int NumSeats
		{
			get {return m_NumSeats; }
			set
			{
				m_NumSeats = value;
			}
		}

		private string m_OriginalManufacturerName;
		public string OriginalManufacturerName
		{
			get {return m_OriginalManufacturerName; }
			set
			{
				m_OriginalManufacturerName = value;
			}
		}

		private string m_OriginalModelName;
		public string OriginalModelName
		{
			get {return m_OriginalModelName; }
			set
			{
				m_OriginalModelName = value;
			}
		}

		private string m_OriginalSubModelName;
		public string OriginalSubModelName
		{
			get {return m_OriginalSubModelName; }
			set
			{
				m_OriginalSubModelName = value;
			}
		}

		private string m_PaintCodes;
		public string PaintCodes
		{
			get {return m_PaintCodes; }
			set
			{
				m_PaintCodes = value;
			}
		}

		private string m_SubModelName;
		public string SubModelName
		{
			get {return m_SubModelName; }
			set
			{
				m_SubModelName = value;
			}
		}

		private VehicleTypeEnum m_VehicleType;
		public VehicleTypeEnum VehicleType
		{
			get {return m_VehicleType; }
			set
			{
				m_VehicleType = value;
			}
		}

		#endregion
	}
}
