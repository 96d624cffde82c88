/*
 * Eight null checks; each property looks up its own name in the inherited m_Attributes table and
 * returns true when that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DREP_Import_StatisticsIsNull : IsNullHelper
	{
		public DREP_Import_StatisticsIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Aee_DataType
		{
			get
			{
				return	m_Attributes["Aee_DataType"].Value == null;
			}
		}
		
		/// <summary>
		/// Null means no average is stored; a stored zero is a non-null value, so this returns
		/// false for it.
		/// </summary>
		public bool Avg_Import_Time
		{
			get
			{
				return	m_Attributes["Avg_Import_Time"].Value == null;
			}
		}
		
		public bool Avg_Receive_Time
		{
			get
			{
				return	m_Attributes["Avg_Receive_Time"].Value == null;
			}
		}
		
		public bool Hub_DataType
		{
			get
			{
				return	m_Attributes["Hub_DataType"].Value == null;
			}
		}
		
		/// <summary>
		/// The same holds for a count of 0 records: it is stored, so this returns false.
		/// </summary>
		public bool NumberOfRecords
		{
			get
			{
				return	m_Attributes["NumberOfRecords"].Value == null;
			}
		}
		
		public bool ReceivedDate
		{
			get
			{
				return	m_Attributes["ReceivedDate"].Value == null;
			}
		}
		
		public bool Status
		{
			get
			{
				return	m_Attributes["Status"].Value == null;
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
