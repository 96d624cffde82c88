/*
 * Reports whether each master list attribute is unset, using the same four keys as
 * Zone99CustomListIsNull but reading only the table given to this object.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class Zone99MasterListIsNull : IsNullHelper
	{
		public Zone99MasterListIsNull(AttributeHashtable attributes):base(attributes)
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
