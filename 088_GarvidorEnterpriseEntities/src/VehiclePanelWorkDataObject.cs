/*
 * Holds one panel repair-time row, keyed by OBID and tied to a panel by the PanelRef string, in a
 * serializable form. The copying constructor takes the key and each non-null time and reference
 * from a VehiclePanelWork entity, and CopyBack pushes all of them onto a target entity. The three
 * times are doubles and pass through both directions unchanged, with no rounding or recalculation
 * here.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	#region VehiclePanelWorkDataObject class *** DataObject for VehiclePanelWork ***
	/// <summary>
	///		<para>For the generic vehicle models express how much time it takes for any repair that includes one or several panels with specific combination(s)
	///		of repair types.
	///		Such a repair can include operations on panel parts - which are handled in the panel part work table</para>
	/// </summary>
	[Serializable]
	public class VehiclePanelWorkDataObject
	{
		private double m_CAFTime;
		/// <summary>
		///		<para>Currently not in use.</para>
		/// </summary>
		public double CAFTime 
		{ 
			get { return m_CAFTime; }
			set { m_CAFTime = value; }
		}
		private string m_PanelRef;
		/// <summary>
		///		<para>Foreign Key to VehiclePanel that this table refines</para>
		/// </summary>
		public string PanelRef 
		{ 
			get { return m_PanelRef; }
			set { m_PanelRef = value; }
		}
		private double m_RepairTime;
		/// <summary>
		///		<para>How many hour units to perform the specified repair on this panel
		///		HU follows the matching of TotalPaintTime</para>
		/// </summary>
		public double RepairTime 
		{ 
			get { return m_RepairTime; }
			set { m_RepairTime = value; }
		}
		/// <summary>
		/// No recalculation happens in this class: a 0 read from the entity is written back as 0 by
		/// CopyBack.
		/// </summary>
		private double m_TotalPaintTime;
		/// <summary>
		///		<para>Indicates the total time used to exchange the part.
		///		If the value is '0' it will be recalculated automatically.</para>
		///		<para>Panel work tables are not based on HU, other than the parts table.</para>
		/// </summary>
		public double TotalPaintTime 
		{ 
			get { return m_TotalPaintTime; }
			set { m_TotalPaintTime = value; }
		}
		/// <summary>
		/// Stored as the WorkTypeEnum value itself; a null WrkRef on the entity leaves the enum's
		/// default (zero) value here.
		/// </summary>
		private WorkTypeEnum m_WrkRef;
		/// <summary>
		///		<para>A letter between A and Z, representing the type of repair that is recommended for this
		///		Panel.
		///		For any one panel the number of paint layers is specified by VehiclePanel table and each of these
		///		layers is  associated with a type of repair.</para>
		///		<para>The different repair types are identified by the WrkRef: extract, polish and find, clean-up,
		///		colour. 
		///		So if the panel needs preparation work, WrkRef will be set to point to the ‘C’ preparation records.</para>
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
		/// A null field on the entity is skipped, so the matching double stays 0.0 and PanelRef
		/// stays null.
		/// </summary>
		public VehiclePanelWorkDataObject(VehiclePanelWork copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CAFTime) m_CAFTime = copyFrom.CAFTime;
			if (!copyFrom.IsNull.PanelRef) m_PanelRef = copyFrom.PanelRef;
			if (!copyFrom.IsNull.RepairTime) m_RepairTime = copyFrom.RepairTime;
			if (!copyFrom.IsNull.TotalPaintTime) m_TotalPaintTime = copyFrom.TotalPaintTime;
			if (!copyFrom.IsNull.WrkRef) m_WrkRef = copyFrom.WrkRef;
		}
		public VehiclePanelWorkDataObject() {}

		#endregion Constructors

		/// <summary>
		/// Every field is assigned even if it was skipped on the way in, so a null RepairTime on
		/// the source entity becomes 0.0 on the target.
		/// </summary>
		public void CopyBack(VehiclePanelWork copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CAFTime = m_CAFTime;
			copyTo.PanelRef = m_PanelRef;
			copyTo.RepairTime = m_RepairTime;
			copyTo.TotalPaintTime = m_TotalPaintTime;
			copyTo.WrkRef = m_WrkRef;
		}
	}
	#endregion VehiclePanelWorkDataObject class *** DataObject for VehiclePanelWork ***
}
