/*
 * Transfers an AmEqSubGroup record into a serializable object and back. The constructor copies
 * OBID, then DateCreated, DateUpdated, Description, SubgroupCode and Country, each only where the
 * record's IsNull flag is false. CopyBack assigns the identifier through copyTo.OID and all five
 * fields in the same order. Skipped fields stay at their defaults and are written back as such:
 * DateTime.MinValue for the dates and null for the strings.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class AmEqSubGroupDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private System.Guid m_OBID = System.Guid.Empty;
        
		/// <summary>
		/// copyFrom is required. Reading its OBID throws NullReferenceException for a null argument
		/// before any IsNull check runs.
		/// </summary>
		public AmEqSubGroupDataObject(AmEqSubGroup copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.SubgroupCode) m_SubgroupCode = copyFrom.SubgroupCode;
			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
		}

		public AmEqSubGroupDataObject()
		{
		}

		public void CopyBack(AmEqSubGroup copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.DateCreated = m_DateCreated;
			copyTo.DateUpdated = m_DateUpdated;
			copyTo.Description = m_Description;
			copyTo.SubgroupCode = m_SubgroupCode;
			copyTo.Country = m_Country;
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
		private string m_SubgroupCode;
		public string SubgroupCode
		{
			get
			{
				return m_SubgroupCode;
			}
			set
			{
				m_SubgroupCode = value;
			}
		}
	}
}
