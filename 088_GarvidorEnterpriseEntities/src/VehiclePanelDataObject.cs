/*
 * Carries one panel's values between a VehiclePanel entity and code that needs a serializable
 * copy. The copying constructor reads the key and every non-null field from the entity, and
 * CopyBack later writes the key and all six fields onto a given entity. The object keeps no link
 * to the entity it came from, so edits reach an entity only through CopyBack.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	#region VehiclePanelDataObject class *** DataObject for VehiclePanel ***
	/// <summary>
	///		<para>There is one row in this table for each panel on this vehicle project.
	///		Panels are parts of the vehicle to which several repair operations may occur. Panels can be found on the front, on the 
	///		side or on the rear of the vehicle. Sub-panels are linked to panels to refine the repair operations performed on panels.</para>
	/// </summary>
	[Serializable]
	public class VehiclePanelDataObject
	{
		private CorProtEnum m_CPType;
		/// <summary>
		///		<para>Indicates whether this very panel is corroded or protected</para>
		/// </summary>
		public CorProtEnum CPType 
		{ 
			get { return m_CPType; }
			set { m_CPType = value; }
		}
		private bool m_IsCombination;
		public bool IsCombination 
		{ 
			get { return m_IsCombination; }
			set { m_IsCombination = value; }
		}
		private int m_MethodOps;
		/// <summary>
		///		<para>Sets the method to calculate the auto labour hours.
		///		If set to zero the period method is used, and if set to one the operations method.</para>
		/// </summary>
		public int MethodOps 
		{ 
			get { return m_MethodOps; }
			set { m_MethodOps = value; }
		}
		private string m_PanelRef;
		/// <summary>
		///		<para>Unique number that identifies the this very panel</para>
		/// </summary>
		public string PanelRef 
		{ 
			get { return m_PanelRef; }
			set { m_PanelRef = value; }
		}
		/// <summary>
		/// Kept as a plain int with no range check, so a value outside 0 to 2 passes through the
		/// constructor and CopyBack unchanged.
		/// </summary>
		private int m_PanelSize;
		/// <summary>
		///		<para>Indicates the size of the panel.
		///		Possible values are 0,1 or 2 standing for the sizes of Small, Medium and Big respectively.</para>
		/// </summary>
		public int PanelSize 
		{ 
			get { return m_PanelSize; }
			set { m_PanelSize = value; }
		}
		private bool m_Repair;
		public bool Repair 
		{ 
			get { return m_Repair; }
			set { m_Repair = value; }
		}
		#region Primary Key

		/// <summary>
		/// Starts as Guid.Empty; the copying constructor always overwrites it, and the
		/// parameterless one leaves it empty.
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
		/// Copies OBID unconditionally, then each field only when the entity's IsNull flag for it
		/// is false. A null field keeps its default, so a null PanelRef stays null, a null
		/// MethodOps reads as 0 and a null Repair as false.
		/// </summary>
		public VehiclePanelDataObject(VehiclePanel copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CPType) m_CPType = copyFrom.CPType;
			if (!copyFrom.IsNull.IsCombination) m_IsCombination = copyFrom.IsCombination;
			if (!copyFrom.IsNull.MethodOps) m_MethodOps = copyFrom.MethodOps;
			if (!copyFrom.IsNull.PanelRef) m_PanelRef = copyFrom.PanelRef;
			if (!copyFrom.IsNull.PanelSize) m_PanelSize = copyFrom.PanelSize;
			if (!copyFrom.IsNull.Repair) m_Repair = copyFrom.Repair;
		}
		public VehiclePanelDataObject() {}

		#endregion Constructors

		/// <summary>
		/// Writes the key through the entity's OID object, then every field with no null check. A
		/// field that was null when read therefore comes back as its default, for example 0 for
		/// MethodOps.
		/// </summary>
		public void CopyBack(VehiclePanel copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CPType = m_CPType;
			copyTo.IsCombination = m_IsCombination;
			copyTo.MethodOps = m_MethodOps;
			copyTo.PanelRef = m_PanelRef;
			copyTo.PanelSize = m_PanelSize;
			copyTo.Repair = m_Repair;
		}
	}
	#endregion VehiclePanelDataObject class *** DataObject for VehiclePanel ***
}
