/*
 * Reports whether the Name, SequenceNumber and IsDeleted attributes of a group hold no value,
 * using the base attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditZone99GroupIsNull : IsNullHelper
	{
		public AuditZone99GroupIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		public bool Name
		{ 
			get{
				return base.m_Attributes[@"Name"].Value == null; 
				}
		}
		public bool SequenceNumber
		{ 
			get{
				return base.m_Attributes[@"SequenceNumber"].Value == null; 
				}
		}
		/// <summary>
		/// This tells only whether a value is stored, not whether the group is deleted. A stored
		/// false also reads as false.
		/// </summary>
		public bool IsDeleted
		{ 
			get{
				return base.m_Attributes[@"IsDeleted"].Value == null; 
				}
		}
		#endregion
	}
}
