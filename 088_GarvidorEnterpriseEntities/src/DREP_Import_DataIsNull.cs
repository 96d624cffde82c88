/*
 * Eleven null checks, one per attribute. Each getter indexes m_Attributes with a key equal to its
 * property name and returns whether that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DREP_Import_DataIsNull : IsNullHelper
	{
		public DREP_Import_DataIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		/// <summary>
		/// Upper-case AEE here, while DREP_Import_StatisticsIsNull uses Aee_DataType; each class
		/// keeps its own key spelling.
		/// </summary>
		public bool AEE_DataType
		{
			get
			{
				return	m_Attributes["AEE_DataType"].Value == null;
			}
		}
		
		public bool CreationDate
		{
			get
			{
				return	m_Attributes["CreationDate"].Value == null;
			}
		}
		
		/// <summary>
		/// Only checks that the Data entry is null; the content is never read, so any non-null
		/// payload gives false.
		/// </summary>
		public bool Data
		{
			get
			{
				return	m_Attributes["Data"].Value == null;
			}
		}
		
		public bool DREP_Status
		{
			get
			{
				return	m_Attributes["DREP_Status"].Value == null;
			}
		}
		
		public bool Hub_DataType
		{
			get
			{
				return	m_Attributes["Hub_DataType"].Value == null;
			}
		}
		
		public bool ImportEndTime
		{
			get
			{
				return	m_Attributes["ImportEndTime"].Value == null;
			}
		}
		
		public bool ImportStartTime
		{
			get
			{
				return	m_Attributes["ImportStartTime"].Value == null;
			}
		}
		
		public bool SequenceNumber
		{
			get
			{
				return	m_Attributes["SequenceNumber"].Value == null;
			}
		}
		
		public bool StatisticsRecorded
		{
			get
			{
				return	m_Attributes["StatisticsRecorded"].Value == null;
			}
		}
		
		public bool StoredDataKey
		{
			get
			{
				return	m_Attributes["StoredDataKey"].Value == null;
			}
		}
		
		public bool TerminalID
		{
			get
			{
				return	m_Attributes["TerminalID"].Value == null;
			}
		}
	}
}
