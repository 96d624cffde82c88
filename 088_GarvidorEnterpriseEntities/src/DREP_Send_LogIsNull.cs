/*
 * Log_Message and Log_Time each report whether the same-named entry in the inherited m_Attributes
 * table has a null Value.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DREP_Send_LogIsNull : IsNullHelper
	{
		public DREP_Send_LogIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Log_Message
		{
			get
			{
				return	m_Attributes["Log_Message"].Value == null;
			}
		}
		
		public bool Log_Time
		{
			get
			{
				return	m_Attributes["Log_Time"].Value == null;
			}
		}
	}
}
