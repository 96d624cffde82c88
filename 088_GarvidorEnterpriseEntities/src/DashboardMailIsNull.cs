/*
 * Five null checks; each property indexes the inherited m_Attributes table with its own name and
 * returns true when that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DashboardMailIsNull : IsNullHelper
	{
		public DashboardMailIsNull(AttributeHashtable attributes) : base(attributes)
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
		
		/// <summary>
		/// The key uses Vat, the same spelling as DashboardAssessmentIsNull.
		/// </summary>
		public bool GrandTotalExcludingVat
		{
			get
			{
				return	m_Attributes["GrandTotalExcludingVat"].Value == null;
			}
		}
		
		public bool MailDate
		{
			get
			{
				return	m_Attributes["MailDate"].Value == null;
			}
		}
		
		public bool SnapshotId
		{
			get
			{
				return	m_Attributes["SnapshotId"].Value == null;
			}
		}
	}
}
