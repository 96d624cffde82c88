/*
 * Copies an AmBulkEquipment record into a serializable object and back again. The copy constructor
 * reads OBID directly and takes each of the six data fields only when the source's IsNull flag for
 * it is false. CopyBack writes the identifier to copyTo.OID and then every field. A field that was
 * null in the source therefore comes back as its default, such as DateTime.MinValue for
 * DateUpdated or false for Status.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class AmBulkEquipmentDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private System.Guid m_OBID = System.Guid.Empty;
        
		/// <summary>
		/// copyFrom must not be null. Its OBID is read before any IsNull check, so a null argument
		/// throws NullReferenceException on the first statement.
		/// </summary>
		public AmBulkEquipmentDataObject(AmBulkEquipment copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.EquipmentCode) m_EquipmentCode = copyFrom.EquipmentCode;
			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
		}

		public AmBulkEquipmentDataObject()
		{
		}

		public void CopyBack(AmBulkEquipment copyTo)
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
		/// <summary>
		/// Defaults to false, which is also what a null Status in the source leaves here.
		/// </summary>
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
