/*
 * Reports, for each attribute of a BillableTicket entity, whether the value held for it is null.
 * The constructor hands the attribute table to IsNullHelper, which keeps that same reference in
 * m_Attributes. Each property looks up its entry by a literal key on every read and compares the
 * entry's Value with null. A result of true means the value is absent, not that a flag is set.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an BillableTicket entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class BillableTicketIsNull :IsNullHelper
	{
		/// <summary>
		/// No copy is taken, so a change to an entry in the table given here shows up in the next
		/// read of any property.
		/// </summary>
		public BillableTicketIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Action
		{
			// The lookup keys on this string, not on the property name, so renaming the attribute
			// in the table without changing this string breaks the check.
			get { return (m_Attributes["Action"].Value == null);}
		}
		public bool Application
		{
			get { return (m_Attributes["Application"].Value == null);}
		}
		public bool AppSpecificData
		{
			get { return (m_Attributes["AppSpecificData"].Value == null);}
		}
		public bool BillableAccountCode
		{
			get { return (m_Attributes["BillableAccountCode"].Value == null);}
		}
		public bool CreatorAccountCode
		{
			get { return (m_Attributes["CreatorAccountCode"].Value == null);}
		}
		public bool CreatorCompanyDescription
		{
			get { return (m_Attributes["CreatorCompanyDescription"].Value == null);}
		}
		public bool CreatorCompanyId
		{
			get { return (m_Attributes["CreatorCompanyId"].Value == null);}
		}
		public bool CreatorUserDescription
		{
			get { return (m_Attributes["CreatorUserDescription"].Value == null);}
		}
		public bool CreatorUserId
		{
			get { return (m_Attributes["CreatorUserId"].Value == null);}
		}
		public bool GroupID
		{
			get { return (m_Attributes["GroupID"].Value == null);}
		}
		public bool LocalTicketDate
		{
			get { return (m_Attributes["LocalTicketDate"].Value == null);}
		}
		public bool Quantity
		{
			// A Quantity of 0 is still a value, so this returns false; only a null Value gives
			// true.
			get { return (m_Attributes["Quantity"].Value == null);}
		}
		public bool SeqNo
		{
			get { return (m_Attributes["SeqNo"].Value == null);}
		}
		public bool ServerTicketDate
		{
			get { return (m_Attributes["ServerTicketDate"].Value == null);}
		}
		public bool Status
		{
			get { return (m_Attributes["Status"].Value == null);}
		}
		public bool UniqueIdentifier
		{
			get { return (m_Attributes["UniqueIdentifier"].Value == null);}
		}
		public bool UniqueIdRoot
		{
			// If UniqueIdRoot has a value but UniqueIdentifier is null, this returns false while
			// UniqueIdentifier returns true; each key is checked on its own.
			get { return (m_Attributes["UniqueIdRoot"].Value == null);}
		}
	}
}
