/*
 * Copies one AmEquipment record's description, Disposal_Group, Enable_Disposal, equipment code and
 * Order, then writes them back with CopyBack. Values the record marks null are skipped, leaving
 * null for the strings and 0 for the integers. CopyBack then writes those defaults onto the
 * target.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AmEquipmentDataObject
	[Serializable()]
	public class AmEquipmentDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private string m_Description;
		private int m_Disposal_Group;
		/// <summary>
		/// This setting is a string, not a bool, and is passed through unchanged. Nothing here
		/// interprets it or ties it to Disposal_Group.
		/// </summary>
		private string m_Enable_Disposal;
		private string m_EquipmentCode;
		/// <summary>
		/// A plain int with no uniqueness or range rule applied here.
		/// </summary>
		private int m_Order;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region Description

		public string Description
		{
			get { return m_Description ; }
			set { m_Description = value; }
		}
		#endregion
		#region Disposal_Group

		public int Disposal_Group
		{
			get { return m_Disposal_Group ; }
			set { m_Disposal_Group = value; }
		}
		#endregion
		#region Enable_Disposal

		public string Enable_Disposal
		{
			get { return m_Enable_Disposal ; }
			set { m_Enable_Disposal = value; }
		}
		#endregion
		#region EquipmentCode

		public string EquipmentCode
		{
			get { return m_EquipmentCode ; }
			set { m_EquipmentCode = value; }
		}
		#endregion
		#region Order

		public int Order
		{
			get { return m_Order ; }
			set { m_Order = value; }
		}
		#endregion

		#region Constructors
		public AmEquipmentDataObject(AmEquipment copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Disposal_Group) m_Disposal_Group = copyFrom.Disposal_Group;
			if (!copyFrom.IsNull.Enable_Disposal) m_Enable_Disposal = copyFrom.Enable_Disposal;
			if (!copyFrom.IsNull.EquipmentCode) m_EquipmentCode = copyFrom.EquipmentCode;
			if (!copyFrom.IsNull.Order) m_Order = copyFrom.Order;
		}

		public AmEquipmentDataObject()
		{
		}
		#endregion

		/// <summary>
		/// Writes the identifier through copyTo.OID, then all five values, regardless of whether
		/// they were set at read time.
		/// </summary>
		public void CopyBack(AmEquipment copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.Disposal_Group = m_Disposal_Group;
			copyTo.Enable_Disposal = m_Enable_Disposal;
			copyTo.EquipmentCode = m_EquipmentCode;
			copyTo.Order = m_Order;
		}
	}
	#endregion
}
