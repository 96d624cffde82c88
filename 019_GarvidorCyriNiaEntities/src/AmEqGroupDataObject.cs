/*
 * Carries an AmEqGroup record as a serializable object with an identifier and five fields:
 * Country, DateCreated, DateUpdated, Description and GroupCode. The copy constructor takes OBID
 * unconditionally, and each field only where the record's IsNull flag is false. CopyBack writes
 * the identifier through copyTo.OID and every field back. A field that was null in the source
 * comes back from CopyBack as null or DateTime.MinValue.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class AmEqGroupDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private System.Guid m_OBID = System.Guid.Empty;
        
		public AmEqGroupDataObject(AmEqGroup copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.GroupCode) m_GroupCode = copyFrom.GroupCode;
		}

		public AmEqGroupDataObject()
		{
		}

		/// <summary>
		/// copyTo must not be null. The first statement dereferences it, so a null target throws
		/// before any field is written.
		/// </summary>
		public void CopyBack(AmEqGroup copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Country = m_Country;
			copyTo.DateCreated = m_DateCreated;
			copyTo.DateUpdated = m_DateUpdated;
			copyTo.Description = m_Description;
			copyTo.GroupCode = m_GroupCode;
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
		private string m_GroupCode;
		public string GroupCode
		{
			get
			{
				return m_GroupCode;
			}
			set
			{
				m_GroupCode = value;
			}
		}
	}
}
