/*
 * Pairs a sub-panel's own reference with the PanelRef of the panel it belongs to, in a
 * serializable copy of a VehicleSubPanel entity. The constructor reads OBID and each non-null
 * reference, and CopyBack writes all three back.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	#region VehicleSubPanelDataObject class *** DataObject for VehicleSubPanel ***
	/// <summary>
	///		<para>There is one row in this table for each sub-panel on this vehicle project.</para>
	///		<para>Sub-panels are parts of the vehicle to which several repair operations may occur.</para>
	///		<para>Sub-panels are always linked to a panel to which they belong.</para>
	///		<para>Sub-panels are used to refine repair operations on panels.</para>
	/// </summary>
	[Serializable]
	public class VehicleSubPanelDataObject
	{
		/// <summary>
		/// No check here that the referenced panel exists; the string is carried as read.
		/// </summary>
		private string m_PanelRef;
		/// <summary>
		///		<para>Foreign Key to VehiclePanel - this indicates to which panel this sub-panel is linked</para>
		/// </summary>
		public string PanelRef 
		{ 
			get { return m_PanelRef; }
			set { m_PanelRef = value; }
		}
		private string m_SubPanelRef;
		/// <summary>
		///		<para>Unique number that allows the sub-panel to be identified</para>
		/// </summary>
		public string SubPanelRef 
		{ 
			get { return m_SubPanelRef; }
			set { m_SubPanelRef = value; }
		}
		#region Primary Key

		/// <summary>
		/// Guid.Empty until the copying constructor or a caller sets it.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		public Guid OBID 
		{ 
			set { m_OBID = value; }
			get { return m_OBID; }
		}

		#endregion Primary Key
		#region Constructors

		/// <summary>
		/// A null PanelRef or SubPanelRef on the entity leaves that field null here, which CopyBack
		/// then writes out as null.
		/// </summary>
		public VehicleSubPanelDataObject(VehicleSubPanel copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.PanelRef) m_PanelRef = copyFrom.PanelRef;
			if (!copyFrom.IsNull.SubPanelRef) m_SubPanelRef = copyFrom.SubPanelRef;
		}
		public VehicleSubPanelDataObject() {}

		#endregion Constructors

		public void CopyBack(VehicleSubPanel copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.PanelRef = m_PanelRef;
			copyTo.SubPanelRef = m_SubPanelRef;
		}
	}
	#endregion VehicleSubPanelDataObject class *** DataObject for VehicleSubPanel ***
}
