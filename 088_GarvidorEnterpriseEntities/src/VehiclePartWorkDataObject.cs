/*
 * Holds the time to work on one part of one panel, linking the two by the PanelRef and PartRef
 * strings, and copies it to and from a VehiclePartWork entity. The constructor skips fields the
 * entity marks null, and CopyBack writes the key and all four fields back.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	#region VehiclePartWorkDataObject class *** DataObject for VehiclePartWork ***
	/// <summary>
	///		<para>For the generic vehicle models express how much time it takes for replacing a panel part</para>
	/// </summary>
	[Serializable]
	public class VehiclePartWorkDataObject
	{
		private string m_PanelRef;
		/// <summary>
		///		<para>Foreign Key to VehiclePanel that this table refines</para>
		/// </summary>
		public string PanelRef 
		{ 
			get { return m_PanelRef; }
			set { m_PanelRef = value; }
		}
		private string m_PartRef;
		/// <summary>
		///		<para>A part where body filler is placed.</para>
		/// </summary>
		public string PartRef 
		{ 
			get { return m_PartRef; }
			set { m_PartRef = value; }
		}
		/// <summary>
		/// A double in hour units; nothing here rounds it, so 1.5 stays 1.5 in both directions.
		/// </summary>
		private double m_RepairTime;
		/// <summary>
		///		<para>The time it takes to make the repairs on the specified panel part.
		///		All body shops must work to the same definition – an hour unit (HU), which is always 60 minutes, and not rounded up to 20 or 90 minutes.</para>
		/// </summary>
		public double RepairTime 
		{ 
			get { return m_RepairTime; }
			set { m_RepairTime = value; }
		}
		private WorkTypeEnum m_WrkRef;
		/// <summary>
		///		<para>Work type to be performed</para>
		/// </summary>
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
		/// A null RepairTime leaves 0.0 and a null WrkRef leaves the enum's zero value, which
		/// CopyBack then writes out as ordinary values.
		/// </summary>
		public VehiclePartWorkDataObject(VehiclePartWork copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.PanelRef) m_PanelRef = copyFrom.PanelRef;
			if (!copyFrom.IsNull.PartRef) m_PartRef = copyFrom.PartRef;
			if (!copyFrom.IsNull.RepairTime) m_RepairTime = copyFrom.RepairTime;
			if (!copyFrom.IsNull.WrkRef) m_WrkRef = copyFrom.WrkRef;
		}
		public VehiclePartWorkDataObject() {}

		#endregion Constructors

		/// <summary>
		/// Both reference strings are written even when null, so the target's PanelRef and PartRef
		/// are overwritten, with null if they were null on read.
		/// </summary>
		public void CopyBack(VehiclePartWork copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.PanelRef = m_PanelRef;
			copyTo.PartRef = m_PartRef;
			copyTo.RepairTime = m_RepairTime;
			copyTo.WrkRef = m_WrkRef;
		}
	}
	#endregion VehiclePartWorkDataObject class *** DataObject for VehiclePartWork ***
}
