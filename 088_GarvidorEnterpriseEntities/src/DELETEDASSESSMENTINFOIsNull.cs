/*
 * Eighteen bool properties, each true when the m_Attributes entry keyed by its own name has a null
 * Value. The class keeps no fields of its own and every getter repeats its lookup on each read, so
 * results follow whatever the table holds at that time.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DELETEDASSESSMENTINFOIsNull : IsNullHelper
	{
		public DELETEDASSESSMENTINFOIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool AssessmentNumber
		{
			get
			{
				return	m_Attributes["AssessmentNumber"].Value == null;
			}
		}
		
		/// <summary>
		/// Reports only whether the stored value is null; the value itself is never read or checked
		/// here.
		/// </summary>
		public bool AssignedToFK
		{
			get
			{
				return	m_Attributes["AssignedToFK"].Value == null;
			}
		}
		
		public bool CalculationDate
		{
			get
			{
				return	m_Attributes["CalculationDate"].Value == null;
			}
		}
		
		public bool ClaimReferenceNumber
		{
			get
			{
				return	m_Attributes["ClaimReferenceNumber"].Value == null;
			}
		}
		
		public bool CreationDate
		{
			get
			{
				return	m_Attributes["CreationDate"].Value == null;
			}
		}
		
		public bool CreatorSiteId
		{
			get
			{
				return	m_Attributes["CreatorSiteId"].Value == null;
			}
		}
		
		public bool CustomerNumber
		{
			get
			{
				return	m_Attributes["CustomerNumber"].Value == null;
			}
		}
		
		public bool DateDeleted
		{
			get
			{
				return	m_Attributes["DateDeleted"].Value == null;
			}
		}
		
		/// <summary>
		/// The key ends in upper-case VAT here, while DashboardAssessmentIsNull and
		/// DashboardMailIsNull use GrandTotalExcludingVat; keep each class's spelling unless the
		/// table is known to match keys without regard to case.
		/// </summary>
		public bool GrandTotalExcludingVAT
		{
			get
			{
				return	m_Attributes["GrandTotalExcludingVAT"].Value == null;
			}
		}
		
		public bool GrandTotalIncludingVAT
		{
			get
			{
				return	m_Attributes["GrandTotalIncludingVAT"].Value == null;
			}
		}
		
		public bool InternalReference
		{
			get
			{
				return	m_Attributes["InternalReference"].Value == null;
			}
		}
		
		public bool LastUpdatedBy
		{
			get
			{
				return	m_Attributes["LastUpdatedBy"].Value == null;
			}
		}
		
		public bool LastUpdatedDate
		{
			get
			{
				return	m_Attributes["LastUpdatedDate"].Value == null;
			}
		}
		
		public bool ManufacturerText
		{
			get
			{
				return	m_Attributes["ManufacturerText"].Value == null;
			}
		}
		
		public bool ModelText
		{
			get
			{
				return	m_Attributes["ModelText"].Value == null;
			}
		}
		
		public bool StateFK
		{
			get
			{
				return	m_Attributes["StateFK"].Value == null;
			}
		}
		
		public bool WAN
		{
			get
			{
				return	m_Attributes["WAN"].Value == null;
			}
		}
		
		public bool WorkProviderFK
		{
			get
			{
				return	m_Attributes["WorkProviderFK"].Value == null;
			}
		}
	}
}
