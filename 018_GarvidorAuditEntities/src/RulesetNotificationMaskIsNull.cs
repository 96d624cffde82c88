/*
 * Reports whether each of the two notification mask attributes is unset, by comparing its Value in
 * the base attribute table with null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class RulesetNotificationMaskIsNull : IsNullHelper
	{
		public RulesetNotificationMaskIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		public bool RepNotificationMask
		{ 
			get{
				return base.m_Attributes[@"RepNotificationMask"].Value == null; 
				}
		}
		public bool WpNotificationMask
		{ 
			get{
				return base.m_Attributes[@"WpNotificationMask"].Value == null; 
				}
		}
		#endregion
	}
}
