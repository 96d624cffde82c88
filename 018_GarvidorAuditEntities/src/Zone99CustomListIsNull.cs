/*
 * Reports whether the Description, Name, RepairMethod and LimitType attributes of a custom list
 * entry are unset, by testing each entry's Value in the base attribute table for null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class Zone99CustomListIsNull : IsNullHelper
	{
		public Zone99CustomListIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		public bool Description
		{ 
			get{
				return base.m_Attributes[@"Description"].Value == null; 
				}
		}
		public bool Name
		{ 
			get{
				return base.m_Attributes[@"Name"].Value == null; 
				}
		}
		public bool RepairMethod
		{ 
			get{
				return base.m_Attributes[@"RepairMethod"].Value == null; 
				}
		}
		public bool LimitType
		{ 
			get{
				return base.m_Attributes[@"LimitType"].Value == null; 
				}
		}
		#endregion
	}
}
