/*
 * Tells, for each of seven MonthDetailItem attributes, whether the value stored in the shared
 * attribute table is null. Each getter looks up its literal key on every read, so no result is
 * cached.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an MonthDetailItem entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class MonthDetailItemIsNull :IsNullHelper
	{
		public MonthDetailItemIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Action
		{
			get { return (m_Attributes["Action"].Value == null);}
		}
		public bool Assessment
		{
			get { return (m_Attributes["Assessment"].Value == null);}
		}
		public bool BillDate
		{
			get { return (m_Attributes["BillDate"].Value == null);}
		}
		/// <summary>
		/// A Count of 0 reads as present and returns false; only a null Value returns true.
		/// </summary>
		public bool Count
		{
			get { return (m_Attributes["Count"].Value == null);}
		}
		public bool RegNumber
		{
			get { return (m_Attributes["RegNumber"].Value == null);}
		}
		public bool TerminalID
		{
			get { return (m_Attributes["TerminalID"].Value == null);}
		}
		public bool UserId
		{
			get { return (m_Attributes["UserId"].Value == null);}
		}
	}
}
