/*
 * Carries one AoCaseAuctionHist record, with its send flag, creation date, damage description and
 * notes, plus its OBID as a serializable snapshot. The data constructor copies each value the
 * record does not flag null, and CopyBack writes all four plus the identity back to a target
 * entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data.
	/// </summary>
	[Serializable]
	public class AoCaseAuctionHistDataObject
	{
		private bool m_AcceptSendAuction;
		/// <summary>
		/// CreatedDate holds DateTime.MinValue when not copied, and CopyBack passes that value to
		/// the entity like any real date.
		/// </summary>
		private DateTime m_CreatedDate;
		private string m_DamageDescription;
		private string m_Notes;
		
		/// <summary>
		/// Static Identity.
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		
		/// <summary>
		/// Data constructor.
		/// </summary>
		/// <param name="copyFrom">Entity to create this data object from.</param>
		public AoCaseAuctionHistDataObject(AoCaseAuctionHist copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AcceptSendAuction) m_AcceptSendAuction = copyFrom.AcceptSendAuction;
			if (!copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			// These free-text fields stay null when flagged null and are copied with no length
			// limit or trimming.
			if (!copyFrom.IsNull.DamageDescription) m_DamageDescription = copyFrom.DamageDescription;
			if (!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AoCaseAuctionHistDataObject()
		{ }
		
		/// <summary>
		/// Copies this data object back to an entity.
		/// </summary>
		public void CopyBack(AoCaseAuctionHist copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AcceptSendAuction = m_AcceptSendAuction;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.DamageDescription = m_DamageDescription;
			copyTo.Notes = m_Notes;
		}
		public bool AcceptSendAuction
		{
			get { return m_AcceptSendAuction; }
			set { m_AcceptSendAuction = value; }
		}
		public DateTime CreatedDate
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
		}
		public string DamageDescription
		{
			get { return m_DamageDescription; }
			set { m_DamageDescription = value; }
		}
		public string Notes
		{
			get { return m_Notes; }
			set { m_Notes = value; }
		}
	}
}
