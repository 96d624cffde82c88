/*
 * Carries an AeeSessionHistory row in serializable form: client information and IP, start and end
 * times, a SystemEnum value, a Token string and its TokenExpDate. The entity constructor copies
 * the key and each field whose IsNull flag is clear, leaving skipped fields at the defaults below.
 * CopyBack writes all of them back onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AeeSessionHistoryDataObject - data object serialiazable version of AeeSessionHistory entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AeeSessionHistoryDataObject
	{
		private  string m_ClientInformation = null;
		private  string m_ClientIP = null;
		private  DateTime m_EndTime = DateTime.MinValue;
		private  DateTime m_StartTime = DateTime.MinValue;
		/// <summary>
		/// With no initializer, a null System on the source leaves the zero value of SystemEnum,
		/// and CopyBack writes that to the target.
		/// </summary>
		private  SystemEnum m_System;
		/// <summary>
		/// Token is carried as an opaque string and stays null when the source field is null.
		/// </summary>
		private  string m_Token = null;
		/// <summary>
		/// A null TokenExpDate leaves DateTime.MinValue, which CopyBack writes as an ordinary date.
		/// Nothing here compares it with the current time or with EndTime.
		/// </summary>
		private  DateTime m_TokenExpDate = DateTime.MinValue;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AeeSessionHistoryDataObject(AeeSessionHistory copyFrom)
		{
			// A null copyFrom throws here before any field is copied.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ClientInformation) m_ClientInformation = copyFrom.ClientInformation;
			if (!copyFrom.IsNull.ClientIP) m_ClientIP = copyFrom.ClientIP;
			if (!copyFrom.IsNull.EndTime) m_EndTime = copyFrom.EndTime;
			if (!copyFrom.IsNull.StartTime) m_StartTime = copyFrom.StartTime;
			if (!copyFrom.IsNull.System) m_System = copyFrom.System;
			if (!copyFrom.IsNull.Token) m_Token = copyFrom.Token;
			if (!copyFrom.IsNull.TokenExpDate) m_TokenExpDate = copyFrom.TokenExpDate;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AeeSessionHistoryDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AeeSessionHistory copyTo)
		{
			// Every field is written with no null checks, starting with the key through OID.
			copyTo.OID.OBID = m_OBID;
			copyTo.ClientInformation = m_ClientInformation;
			copyTo.ClientIP = m_ClientIP;
			copyTo.EndTime = m_EndTime;
			copyTo.StartTime = m_StartTime;
			copyTo.System = m_System;
			copyTo.Token = m_Token;
			copyTo.TokenExpDate = m_TokenExpDate;
		}

		/// <summary>
		/// Property to return ClientInformation
		/// </summary>
		public  string ClientInformation
		{
			get{ return m_ClientInformation; }
			set{ m_ClientInformation = value; }
		}

		/// <summary>
		/// Property to return ClientIP
		/// </summary>
		public  string ClientIP
		{
			get{ return m_ClientIP; }
			set{ m_ClientIP = value; }
		}

		/// <summary>
		/// Property to return EndTime
		/// </summary>
		public  DateTime EndTime
		{
			get{ return m_EndTime; }
			set{ m_EndTime = value; }
		}

		/// <summary>
		/// Property to return StartTime
		/// </summary>
		public  DateTime StartTime
		{
			get{ return m_StartTime; }
			set{ m_StartTime = value; }
		}

		/// <summary>
		/// Property to return System
		/// </summary>
		public  SystemEnum System
		{
			get{ return m_System; }
			set{ m_System = value; }
		}

		/// <summary>
		/// Property to return Token
		/// </summary>
		public  string Token
		{
			get{ return m_Token; }
			set{ m_Token = value; }
		}

		/// <summary>
		/// Property to return TokenExpDate
		/// </summary>
		public  DateTime TokenExpDate
		{
			get{ return m_TokenExpDate; }
			set{ m_TokenExpDate = value; }
		}

	}
}
