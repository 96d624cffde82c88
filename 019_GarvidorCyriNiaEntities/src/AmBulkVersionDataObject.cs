/*
 * Holds an AmBulkVersion record's identifier, Country, DateUpdated, Description, VersionCode,
 * DateCreated and Status as a serializable object. The copy constructor always copies OBID, and
 * copies each other field only when IsNull reports it set. CopyBack writes them all back, the
 * identifier through copyTo.OID. Fields that were null in the source return as defaults: null for
 * the strings, DateTime.MinValue for the dates and false for Status.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class AmBulkVersionDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private System.Guid m_OBID = System.Guid.Empty;
        
		public AmBulkVersionDataObject(AmBulkVersion copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.VersionCode) m_VersionCode = copyFrom.VersionCode;
			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
		}

		/// <summary>
		/// Creates an empty object with OBID set to Guid.Empty. Populate it through the properties
		/// before calling CopyBack, which writes every value as found.
		/// </summary>
		public AmBulkVersionDataObject()
		{
		}

		public void CopyBack(AmBulkVersion copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Country = m_Country;
			copyTo.DateUpdated = m_DateUpdated;
			copyTo.Description = m_Description;
			copyTo.VersionCode = m_VersionCode;
			copyTo.DateCreated = m_DateCreated;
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
		/// <summary>
		/// VersionCode is a string and is copied without trimming or validation.
		/// </summary>
		private string m_VersionCode;
		public string VersionCode
		{
			get
			{
				return m_VersionCode;
			}
			set
			{
				m_VersionCode = value;
			}
		}
	}
}
