/*
 * Moves an AmManufacturer record into a serializable object and back. The copy constructor assigns
 * OBID directly. It copies Country, DateCreated, Description, ManufacturerCode, DateUpdated,
 * Status and CodeText only when the record's IsNull flag for each is false. CopyBack assigns the
 * identifier through copyTo.OID and then all seven fields without checks. The fields are the same
 * as in AmBulkManufacturerDataObject apart from the extra CodeText string.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class AmManufacturerDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private System.Guid m_OBID = System.Guid.Empty;
        
		/// <summary>
		/// Example: a record whose CodeText and DateUpdated are null gives an object with CodeText
		/// null and DateUpdated DateTime.MinValue. CopyBack later writes exactly those values.
		/// </summary>
		public AmManufacturerDataObject(AmManufacturer copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.ManufacturerCode) m_ManufacturerCode = copyFrom.ManufacturerCode;
			if (!copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
			if (!copyFrom.IsNull.CodeText) m_CodeText = copyFrom.CodeText;
		}

		public AmManufacturerDataObject()
		{
		}

		public void CopyBack(AmManufacturer copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Country = m_Country;
			copyTo.DateCreated = m_DateCreated;
			copyTo.Description = m_Description;
			copyTo.ManufacturerCode = m_ManufacturerCode;
			copyTo.DateUpdated = m_DateUpdated;
			copyTo.Status = m_Status;
			copyTo.CodeText = m_CodeText;
		}

		//Define Attributes 
		private string m_CodeText;
		/// <summary>
		/// CodeText is copied like the other strings, as null when the source has no value.
		/// </summary>
		public string CodeText
		{
			get
			{
				return m_CodeText;
			}
			set
			{
				m_CodeText = value;
			}
		}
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
