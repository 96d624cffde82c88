/*
 * Carries one bridge log detail record between its entity and a serializable form. The entity
 * constructor always takes the identity, but takes each of the five fields only when the entity's
 * null flag for it is clear. CopyBack then writes the identity and all five fields back with no
 * checks. Unset fields keep their type defaults, so after a round trip a null on the entity comes
 * back as DateTime.MinValue, zero or a null string.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for LorbeRexLogDetail  business entity.
	///</summary>
	[Serializable]
	public class LorbeRexLogDetailDataObject
	{
		/// <summary>
		/// Both dates stay DateTime.MinValue when the entity marks them null, and CopyBack then
		/// writes that value back.
		/// </summary>
		private DateTime m_DateReceived;
		private DateTime m_DateSent;
		private int m_ErrorCode;
		private String m_LogText;
		private String m_NetworkTo;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// Guid.Empty until a source entity or a caller sets it; an object built with the
		/// parameterless constructor keeps it empty.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public LorbeRexLogDetailDataObject( LorbeRexLogDetail copyFrom )
		{
			// Read before any null check, so a null copyFrom throws NullReferenceException here.
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.DateReceived ) m_DateReceived = copyFrom.DateReceived;
			if ( !copyFrom.IsNull.DateSent ) m_DateSent = copyFrom.DateSent;
			if ( !copyFrom.IsNull.ErrorCode ) m_ErrorCode = copyFrom.ErrorCode;
			if ( !copyFrom.IsNull.LogText ) m_LogText = copyFrom.LogText;
			if ( !copyFrom.IsNull.NetworkTo ) m_NetworkTo = copyFrom.NetworkTo;
		}
		// -----------------------------------------------------------------------------
		public LorbeRexLogDetailDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( LorbeRexLogDetail copyTo )
		{
			// The identity is set through the entity's OID object, while the constructor reads it
			// from OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.DateReceived = m_DateReceived;
			copyTo.DateSent = m_DateSent;
			copyTo.ErrorCode = m_ErrorCode;
			copyTo.LogText = m_LogText;
			copyTo.NetworkTo = m_NetworkTo;
		}

		// -----------------------------------------------------------------------------
		public DateTime DateReceived
		{
			get { return m_DateReceived; }
			set { m_DateReceived = value; }
		}

		// -----------------------------------------------------------------------------
		public DateTime DateSent
		{
			get { return m_DateSent; }
			set { m_DateSent = value; }
		}

		// -----------------------------------------------------------------------------
		public int ErrorCode
		{
			get { return m_ErrorCode; }
			set { m_ErrorCode = value; }
		}

		// -----------------------------------------------------------------------------
		public String LogText
		{
			get { return m_LogText; }
			set { m_LogText = value; }
		}

		// -----------------------------------------------------------------------------
		public String NetworkTo
		{
			get { return m_NetworkTo; }
			set { m_NetworkTo = value; }
		}



	}
}
