/*
 * Holds a TS_UserTicket's Active flag, Description, LoginTS string and OBID as a serializable
 * object. The constructor copies only non-null entity fields. CopyBack writes all of them to a
 * target ticket.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TS_UserTicketDataObject
	{
	#region Fields

		/// <summary>
		/// Active becomes false when the ticket's Active field is null, and CopyBack then writes
		/// that false back.
		/// </summary>
		private bool m_Active;
		private string m_Description;
		private string m_LoginTS;

        private Guid m_OBID = Guid.Empty;        
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
	#endregion	// Fields

	#region Constructors

		public TS_UserTicketDataObject(TS_UserTicket copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.LoginTS) m_LoginTS = copyFrom.LoginTS;
		}

		public TS_UserTicketDataObject()
		{
		}

		/// <summary>
		/// LoginTS is copied as an opaque string, with no parsing or format check in either
		/// direction.
		/// </summary>
		public void CopyBack(TS_UserTicket copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.Description = m_Description;
			copyTo.LoginTS = m_LoginTS;
		}
	#endregion	// Constructors

	#region Properties

		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		public string LoginTS
		{
			get { return m_LoginTS; }
			set { m_LoginTS = value; }
		}
	#endregion	// Properties

	}	//	class TS_UserTicketDataObject
}
