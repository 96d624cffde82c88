/*
 * Copies an AmBulkParts record into a serializable object and back. The constructor assigns OBID
 * directly and then nine fields, each only when the record's IsNull flag says it has a value.
 * CopyBack assigns the identifier through copyTo.OID and then all nine fields without checks.
 * Position, ReferenceCode, SGN, OptionCode, Country and Description are strings, the two dates are
 * DateTime, and Status is bool.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class AmBulkPartsDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        /// <summary>
        /// Defaults to Guid.Empty, which is what CopyBack writes when the object came from the
        /// parameterless constructor and OBID was never set.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        
		/// <summary>
		/// Each IsNull test guards a single field. A record with only ReferenceCode and Status set
		/// produces an object whose other strings are null and whose dates are DateTime.MinValue.
		/// </summary>
		public AmBulkPartsDataObject(AmBulkParts copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Position) m_Position = copyFrom.Position;
			if (!copyFrom.IsNull.ReferenceCode) m_ReferenceCode = copyFrom.ReferenceCode;
			if (!copyFrom.IsNull.SGN) m_SGN = copyFrom.SGN;
			if (!copyFrom.IsNull.OptionCode) m_OptionCode = copyFrom.OptionCode;
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
		}

		public AmBulkPartsDataObject()
		{
		}

		/// <summary>
		/// Null strings go back as null, but DateCreated and DateUpdated go back as
		/// DateTime.MinValue if they were null in the source.
		/// </summary>
		public void CopyBack(AmBulkParts copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Country = m_Country;
			copyTo.DateCreated = m_DateCreated;
			copyTo.DateUpdated = m_DateUpdated;
			copyTo.Description = m_Description;
			copyTo.Position = m_Position;
			copyTo.ReferenceCode = m_ReferenceCode;
			copyTo.SGN = m_SGN;
			copyTo.OptionCode = m_OptionCode;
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
		private string m_OptionCode;
		public string OptionCode
		{
			get
			{
				return m_OptionCode;
			}
			set
			{
				m_OptionCode = value;
			}
		}
		private string m_Position;
		public string Position
		{
			get
			{
				return m_Position;
			}
			set
			{
				m_Position = value;
			}
		}
		private string m_ReferenceCode;
		public string ReferenceCode
		{
			get
			{
				return m_ReferenceCode;
			}
			set
			{
				m_ReferenceCode = value;
			}
		}
		/// <summary>
		/// Carried as an opaque string; nothing here interprets it.
		/// </summary>
		private string m_SGN;
		public string SGN
		{
			get
			{
				return m_SGN;
			}
			set
			{
				m_SGN = value;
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
