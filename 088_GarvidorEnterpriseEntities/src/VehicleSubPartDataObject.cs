/*
 * Holds one sub-part (its own PartRef, the PanelRef of its panel, a ParentRef and a work type),
 * copied to and from a VehicleSubPart entity. The constructor keeps only the entity's non-null
 * fields, and CopyBack writes the key and all four fields back.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	#region VehicleSubPartDataObject class *** DataObject for VehicleSubPart ***
	/// <summary>
	///		<para>Sub parts designate individual structural items that are part of the vehicle and can be individually replaced and are also attached to panels but not attached to any specific part.</para>
	/// </summary>
	[Serializable]
	public class VehicleSubPartDataObject
	{
		private string m_PanelRef;
		/// <summary>
		///		<para>Foreign key that relates to the VehiclePanel table and identifies the panel to which the part belongs.</para>
		/// </summary>
		public string PanelRef 
		{ 
			get { return m_PanelRef; }
			set { m_PanelRef = value; }
		}
		/// <summary>
		/// Carried as a plain string; nothing here checks it against PanelRef or PartRef.
		/// </summary>
		private string m_ParentRef;
		public string ParentRef 
		{ 
			get { return m_ParentRef; }
			set { m_ParentRef = value; }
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
		private WorkTypeEnum m_WrkRef;
		public WorkTypeEnum WrkRef 
		{ 
			get { return m_WrkRef; }
			set { m_WrkRef = value; }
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
		/// Skipped fields leave null strings and the zero value of WorkTypeEnum, so a sub-part with
		/// no WrkRef cannot be told apart here from one set to that zero value.
		/// </summary>
		public VehicleSubPartDataObject(VehicleSubPart copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.PanelRef) m_PanelRef = copyFrom.PanelRef;
			if (!copyFrom.IsNull.ParentRef) m_ParentRef = copyFrom.ParentRef;
			if (!copyFrom.IsNull.PartRef) m_PartRef = copyFrom.PartRef;
			if (!copyFrom.IsNull.WrkRef) m_WrkRef = copyFrom.WrkRef;
		}
		public VehicleSubPartDataObject() {}

		#endregion Constructors

		/// <summary>
		/// Assigns all four fields unconditionally after the key.
		/// </summary>
		public void CopyBack(VehicleSubPart copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.PanelRef = m_PanelRef;
			copyTo.ParentRef = m_ParentRef;
			copyTo.PartRef = m_PartRef;
			copyTo.WrkRef = m_WrkRef;
		}
	}
	#endregion VehicleSubPartDataObject class *** DataObject for VehicleSubPart ***
}
