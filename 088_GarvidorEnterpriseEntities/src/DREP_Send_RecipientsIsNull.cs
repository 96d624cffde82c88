/*
 * Ten bool properties, each true when the m_Attributes entry keyed by its own name holds a null
 * Value; the class has no fields and repeats each lookup on every read.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DREP_Send_RecipientsIsNull : IsNullHelper
	{
		public DREP_Send_RecipientsIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool AssignTo
		{
			get
			{
				return	m_Attributes["AssignTo"].Value == null;
			}
		}
		
		public bool Date_Added
		{
			get
			{
				return	m_Attributes["Date_Added"].Value == null;
			}
		}
		
		public bool DREP_Status
		{
			get
			{
				return	m_Attributes["DREP_Status"].Value == null;
			}
		}
		
		public bool Recipient
		{
			get
			{
				return	m_Attributes["Recipient"].Value == null;
			}
		}
		
		public bool Recipient_DataKey
		{
			get
			{
				return	m_Attributes["Recipient_DataKey"].Value == null;
			}
		}
		
		/// <summary>
		/// Null here only means no value is held for this key; it is not compared with the other
		/// date entries.
		/// </summary>
		public bool Recipient_DateRead
		{
			get
			{
				return	m_Attributes["Recipient_DateRead"].Value == null;
			}
		}
		
		public bool Recipient_DateReceived
		{
			get
			{
				return	m_Attributes["Recipient_DateReceived"].Value == null;
			}
		}
		
		public bool Recipient_SessionID
		{
			get
			{
				return	m_Attributes["Recipient_SessionID"].Value == null;
			}
		}
		
		public bool Resubmit_Count
		{
			get
			{
				return	m_Attributes["Resubmit_Count"].Value == null;
			}
		}
		
		/// <summary>
		/// Tests presence only: a stored false is a non-null value, so this property returns false
		/// for it.
		/// </summary>
		public bool StatisticsRecorded
		{
			get
			{
				return	m_Attributes["StatisticsRecorded"].Value == null;
			}
		}
	}
}
