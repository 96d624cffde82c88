/*
 * Reports, for each PreTicket attribute, whether its value is null. The attribute table passed to
 * the constructor is kept by IsNullHelper in m_Attributes, and every property reads it again by
 * key on each call. True means the value is null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an PreTicket entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class PreTicketIsNull :IsNullHelper
	{
		/// <summary>
		/// The table is held by reference, so filling in entries after this object is built still
		/// changes what the properties return.
		/// </summary>
		public PreTicketIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Action
		{
			get { return (m_Attributes["Action"].Value == null);}
		}
		public bool Application
		{
			get { return (m_Attributes["Application"].Value == null);}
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
		public bool LocalTicketDate
		{
			get { return (m_Attributes["LocalTicketDate"].Value == null);}
		}
		public bool LoggingMachine
		{
			get { return (m_Attributes["LoggingMachine"].Value == null);}
		}
		/// <summary>
		/// PreTicketFormatVersion and PreTicketServiceVersion are separate keys; one may be null
		/// while the other is set.
		/// </summary>
		public bool PreTicketFormatVersion
		{
			get { return (m_Attributes["PreTicketFormatVersion"].Value == null);}
		}
		public bool PreTicketServiceVersion
		{
			get { return (m_Attributes["PreTicketServiceVersion"].Value == null);}
		}
		public bool ServerTicketDate
		{
			get { return (m_Attributes["ServerTicketDate"].Value == null);}
		}
		public bool SessionId
		{
			get { return (m_Attributes["SessionId"].Value == null);}
		}
		public bool SnapshotId
		{
			get { return (m_Attributes["SnapshotId"].Value == null);}
		}
		/// <summary>
		/// This checks only that Status holds some value, not which PreTicketSatusEnum member it
		/// holds; New, as 0, still returns false.
		/// </summary>
		public bool Status
		{
			get { return (m_Attributes["Status"].Value == null);}
		}
		public bool UserId
		{
			get { return (m_Attributes["UserId"].Value == null);}
		}
	}
}
