/*
 * Holds an AmBulkManufacturer record's identifier and six fields in a serializable form.
 * Construction from a record copies OBID unconditionally, and copies Country, DateCreated,
 * Description, ManufacturerCode, DateUpdated and Status only where IsNull reports them as set.
 * CopyBack reverses the trip in the same field order. Because CopyBack has no null checks, a
 * Description that was null in the source is written back as null and a missing DateCreated as
 * DateTime.MinValue.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class AmBulkManufacturerDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private System.Guid m_OBID = System.Guid.Empty;
        
		public AmBulkManufacturerDataObject(AmBulkManufacturer copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.ManufacturerCode) m_ManufacturerCode = copyFrom.ManufacturerCode;
			if (!copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty and all fields at their defaults; set them through the
		/// properties before calling CopyBack.
		/// </summary>
		public AmBulkManufacturerDataObject()
		{
		}

		/// <summary>
		/// The identifier is written through copyTo.OID.OBID, not through the top-level OBID
		/// property that the constructor reads from.
		/// </summary>
		public void CopyBack(AmBulkManufacturer copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Country = m_Country;
			copyTo.DateCreated = m_DateCreated;
			copyTo.Description = m_Description;
			copyTo.ManufacturerCode = m_ManufacturerCode;
			copyTo.DateUpdated = m_DateUpdated;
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
		private string m_ManufacturerCode;
		public string ManufacturerCode
		{
			get
			{
				return m_ManufacturerCode;
			}
			set
			{
				m_ManufacturerCode = value;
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
