/*
 * Copies an AmEquipment record into a serializable object and back. The copy constructor reads
 * OBID without a check, and reads DateCreated, DateUpdated, Description, EquipmentCode, Country
 * and Status only when the record's IsNull flags mark them as set. CopyBack writes the identifier
 * through copyTo.OID and then all six fields. The fields and copy rules match
 * AmBulkEquipmentDataObject one for one, though the two are separate types with no shared base.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class AmEquipmentDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private System.Guid m_OBID = System.Guid.Empty;
        
		public AmEquipmentDataObject(AmEquipment copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.EquipmentCode) m_EquipmentCode = copyFrom.EquipmentCode;
			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
		}

		public AmEquipmentDataObject()
		{
		}

		/// <summary>
		/// All six fields are written even if never set. A null Status in the source returns as
		/// false and a null DateUpdated as DateTime.MinValue.
		/// </summary>
		public void CopyBack(AmEquipment copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.DateCreated = m_DateCreated;
			copyTo.DateUpdated = m_DateUpdated;
			copyTo.Description = m_Description;
			copyTo.EquipmentCode = m_EquipmentCode;
			copyTo.Country = m_Country;
			copyTo.Status = m_Status;
		}

		//Define Attributes 
		private string m_Country;
		public string Country
		{
			get
			{
				return m_Country;
			}
			set
			{
				m_Country = value;
			}
		}
		private System.DateTime m_DateCreated;
		public System.DateTime DateCreated
		{
			get
			{
				return m_DateCreated;
			}
			set
			{
				m_DateCreated = value;
			}
		}
		private System.DateTime m_DateUpdated;
		public System.DateTime DateUpdated
		{
			get
			{
				return m_DateUpdated;
			}
			set
			{
				m_DateUpdated = value;
			}
		}
		private string m_Description;
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}
		private string m_EquipmentCode;
		public string EquipmentCode
		{
			get
			{
				return m_EquipmentCode;
			}
			set
			{
				m_EquipmentCode = value;
			}
		}
		private bool m_Status;
		public bool Status
		{
			get
			{
				return m_Status;
			}
			set
			{
				m_Status = value;
			}
		}
	}
}
