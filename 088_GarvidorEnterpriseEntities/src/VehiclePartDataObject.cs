/*
 * Holds one vehicle part, with its part numbers, its sort key and the span of dates it was fitted,
 * in a form that can be serialized apart from its VehiclePart entity. The copying constructor
 * fills the fields from the entity, skipping any the entity marks as null. CopyBack writes the key
 * and all eight fields onto another entity. Nothing here sorts parts or checks the dates against
 * each other.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	#region VehiclePartDataObject class *** DataObject for VehiclePart ***
	/// <summary>
	///		<para>Parts designate individual structural items that are part of the vehicle and can be individually replaced. Parts are always attached to panels.</para>
	/// </summary>
	[Serializable]
	public class VehiclePartDataObject
	{
		private string m_AdditionalInfo;
		/// <summary>
		///		<para>Additional Information is added and displayed at the end of the result in the estimate</para>
		/// </summary>
		public string AdditionalInfo 
		{ 
			get { return m_AdditionalInfo; }
			set { m_AdditionalInfo = value; }
		}
		/// <summary>
		/// Only carried here; this class does no ordering by it.
		/// </summary>
		private int m_ManufacturerID;
		/// <summary>
		///		<para>The manufacturer ID is used to sort the list of available parts for a particular vehicle.
		///		The part with the lowest manufacturer ID is the one currently fitted by the manufacturer and will be sorted up in the list of available parts.</para>
		/// </summary>
		public int ManufacturerID 
		{ 
			get { return m_ManufacturerID; }
			set { m_ManufacturerID = value; }
		}
		private string m_OEPartNumber;
		/// <summary>
		///		<para>The original equipment manufacturer part number of the vehicle part</para>
		/// </summary>
		public string OEPartNumber 
		{ 
			get { return m_OEPartNumber; }
			set { m_OEPartNumber = value; }
		}
		private string m_PartRef;
		/// <summary>
		///		<para>Unique number that allows the part to be identified</para>
		/// </summary>
		public string PartRef 
		{ 
			get { return m_PartRef; }
			set { m_PartRef = value; }
		}
		private string m_TPSCategory;
		public string TPSCategory 
		{ 
			get { return m_TPSCategory; }
			set { m_TPSCategory = value; }
		}
		private string m_TTSRef;
		public string TTSRef 
		{ 
			get { return m_TTSRef; }
			set { m_TTSRef = value; }
		}
		/// <summary>
		/// Held as a full DateTime although only the year is described; a null value on the entity
		/// leaves DateTime.MinValue here.
		/// </summary>
		private DateTime m_UsedFrom;
		/// <summary>
		///		<para>The year from which the vehicle part was installed on the vehicle by the vehicle manufacturer</para>
		/// </summary>
		public DateTime UsedFrom 
		{ 
			get { return m_UsedFrom; }
			set { m_UsedFrom = value; }
		}
		/// <summary>
		/// No check keeps UsedTo at or after UsedFrom; both pass through as read.
		/// </summary>
		private DateTime m_UsedTo;
		/// <summary>
		///		<para>The year up to which the vehicle part was installed on the vehicle by the vehicle manufacturer</para>
		/// </summary>
		public DateTime UsedTo 
		{ 
			get { return m_UsedTo; }
			set { m_UsedTo = value; }
		}
		#region Primary Key

		private Guid m_OBID = Guid.Empty;
		public Guid OBID 
		{ 
			set { m_OBID = value; }
			get { return m_OBID; }
		}

		#endregion Primary Key
		#region Constructors

		/// <summary>
		/// Copies OBID first, then each of the eight fields guarded by its IsNull flag. Skipped
		/// strings stay null, ManufacturerID stays 0 and the dates stay DateTime.MinValue.
		/// </summary>
		public VehiclePartDataObject(VehiclePart copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AdditionalInfo) m_AdditionalInfo = copyFrom.AdditionalInfo;
			if (!copyFrom.IsNull.ManufacturerID) m_ManufacturerID = copyFrom.ManufacturerID;
			if (!copyFrom.IsNull.OEPartNumber) m_OEPartNumber = copyFrom.OEPartNumber;
			if (!copyFrom.IsNull.PartRef) m_PartRef = copyFrom.PartRef;
			if (!copyFrom.IsNull.TPSCategory) m_TPSCategory = copyFrom.TPSCategory;
			if (!copyFrom.IsNull.TTSRef) m_TTSRef = copyFrom.TTSRef;
			if (!copyFrom.IsNull.UsedFrom) m_UsedFrom = copyFrom.UsedFrom;
			if (!copyFrom.IsNull.UsedTo) m_UsedTo = copyFrom.UsedTo;
		}
		public VehiclePartDataObject() {}

		#endregion Constructors

		/// <summary>
		/// Writes all eight fields without null checks, so DateTime.MinValue from a skipped date,
		/// or 0 from a skipped ManufacturerID, lands on the target as a real value.
		/// </summary>
		public void CopyBack(VehiclePart copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AdditionalInfo = m_AdditionalInfo;
			copyTo.ManufacturerID = m_ManufacturerID;
			copyTo.OEPartNumber = m_OEPartNumber;
			copyTo.PartRef = m_PartRef;
			copyTo.TPSCategory = m_TPSCategory;
			copyTo.TTSRef = m_TTSRef;
			copyTo.UsedFrom = m_UsedFrom;
			copyTo.UsedTo = m_UsedTo;
		}
	}
	#endregion VehiclePartDataObject class *** DataObject for VehiclePart ***
}
