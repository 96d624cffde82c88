/*
 * Tells, for each Ticket attribute, whether its value in the attribute table is null. IsNullHelper
 * keeps the table reference handed to the constructor, and each property reads its literal key
 * from it on every call. True means the value is null; any non-null value, such as 0, gives false.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an Ticket entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class TicketIsNull :IsNullHelper
	{
		/// <summary>
		/// No copy is made, so later changes to the table's entries show in later reads.
		/// </summary>
		public TicketIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool AccountCode
		{
			get { return (m_Attributes["AccountCode"].Value == null);}
		}
		public bool Action
		{
			get { return (m_Attributes["Action"].Value == null);}
		}
		public bool Application
		{
			get { return (m_Attributes["Application"].Value == null);}
		}
		public bool CompanyDescription
		{
			get { return (m_Attributes["CompanyDescription"].Value == null);}
		}
		public bool CompanyId
		{
			get { return (m_Attributes["CompanyId"].Value == null);}
		}
		public bool CountryCode
		{
			get { return (m_Attributes["CountryCode"].Value == null);}
		}
		public bool CreationMachine
		{
			get { return (m_Attributes["CreationMachine"].Value == null);}
		}
		/// <summary>
		/// True while DateBilled holds null; once a date is stored, this returns false.
		/// </summary>
		public bool DateBilled
		{
			get { return (m_Attributes["DateBilled"].Value == null);}
		}
		public bool GroupID
		{
			get { return (m_Attributes["GroupID"].Value == null);}
		}
		public bool LocalTicketDate
		{
			get { return (m_Attributes["LocalTicketDate"].Value == null);}
		}
		public bool LoggingMachine
		{
			get { return (m_Attributes["LoggingMachine"].Value == null);}
		}
		public bool ServerTicketDate
		{
			get { return (m_Attributes["ServerTicketDate"].Value == null);}
		}
		/// <summary>
		/// Only tests that Status holds some value, not which TicketStatusEnum member; New, as 0,
		/// still returns false.
		/// </summary>
		public bool Status
		{
			get { return (m_Attributes["Status"].Value == null);}
		}
		/// <summary>
		/// TicketFormatVersion and TicketServiceVersion are separate keys checked one at a time.
		/// </summary>
		public bool TicketFormatVersion
		{
			get { return (m_Attributes["TicketFormatVersion"].Value == null);}
		}
		public bool TicketServiceVersion
		{
			get { return (m_Attributes["TicketServiceVersion"].Value == null);}
		}
		public bool UserDescription
		{
			get { return (m_Attributes["UserDescription"].Value == null);}
		}
		public bool UserId
		{
			get { return (m_Attributes["UserId"].Value == null);}
		}
	}
}
