/*
 * Reports whether the inbound and alias terminal ids are unset, by comparing the Value of each
 * entry in the base attribute table with null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditTerminalMappingIsNull : IsNullHelper
	{
		public AuditTerminalMappingIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		public bool InboundTerminalId
		{ 
			get{
				return base.m_Attributes[@"InboundTerminalId"].Value == null; 
				}
		}
		public bool AliasTerminalId
		{ 
			get{
				return base.m_Attributes[@"AliasTerminalId"].Value == null; 
				}
		}
		#endregion
	}
}
