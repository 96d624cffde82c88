/*
 * Sixteen bool properties, one per attribute, each true when the m_Attributes entry whose key
 * equals the property name has a null Value. The class stores nothing itself, and every getter
 * repeats its lookup on each read, so results track the table's current contents.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DashboardAssessmentIsNull : IsNullHelper
	{
		public DashboardAssessmentIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool AssessmentId
		{
			get
			{
				return	m_Attributes["AssessmentId"].Value == null;
			}
		}
		
		public bool CompanyId
		{
			get
			{
				return	m_Attributes["CompanyId"].Value == null;
			}
		}
		
		public bool CreationDate
		{
			get
			{
				return	m_Attributes["CreationDate"].Value == null;
			}
		}
		
		public bool EstimatorId
		{
			get
			{
				return	m_Attributes["EstimatorId"].Value == null;
			}
		}
		
		/// <summary>
		/// The key ends in Vat, matching DashboardMailIsNull but not GrandTotalExcludingVAT in
		/// DELETEDASSESSMENTINFOIsNull; the spelling here must match this table's key.
		/// </summary>
		public bool GrandTotalExcludingVat
		{
			get
			{
				return	m_Attributes["GrandTotalExcludingVat"].Value == null;
			}
		}
		
		public bool ImagesSent
		{
			get
			{
				return	m_Attributes["ImagesSent"].Value == null;
			}
		}
		
		/// <summary>
		/// A stored count of 0 is non-null, so this returns false; it returns true only when no
		/// count is held.
		/// </summary>
		public bool NumberImagesSent
		{
			get
			{
				return	m_Attributes["NumberImagesSent"].Value == null;
			}
		}
		
		public bool SalvageCategory
		{
			get
			{
				return	m_Attributes["SalvageCategory"].Value == null;
			}
		}
		
		public bool SiteId
		{
			get
			{
				return	m_Attributes["SiteId"].Value == null;
			}
		}
		
		public bool SnapshotId
		{
			get
			{
				return	m_Attributes["SnapshotId"].Value == null;
			}
		}
		
		public bool TotalLabour
		{
			get
			{
				return	m_Attributes["TotalLabour"].Value == null;
			}
		}
		
		public bool TotalLabourHours
		{
			get
			{
				return	m_Attributes["TotalLabourHours"].Value == null;
			}
		}
		
		public bool TotalOther
		{
			get
			{
				return	m_Attributes["TotalOther"].Value == null;
			}
		}
		
		public bool TotalPaint
		{
			get
			{
				return	m_Attributes["TotalPaint"].Value == null;
			}
		}
		
		public bool TotalParts
		{
			get
			{
				return	m_Attributes["TotalParts"].Value == null;
			}
		}
		
		/// <summary>
		/// The lower-case p in WorkproviderId is part of the key and is kept as written.
		/// </summary>
		public bool WorkproviderId
		{
			get
			{
				return	m_Attributes["WorkproviderId"].Value == null;
			}
		}
	}
}
