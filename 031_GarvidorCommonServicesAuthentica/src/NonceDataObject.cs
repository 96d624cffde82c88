/*
 * Holds a serializable copy of a Nonce entity's identifier, code, context and timestamp, so the
 * values can be passed around apart from the entity. The copying constructor fills the fields from
 * an entity, the properties let callers read or change them, and CopyBack writes them onto another
 * entity.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class NonceDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		private string m_Code;

		private string m_Context;

		/// <summary>
		/// This stays DateTime.MinValue when the source Time_Stamp is null or when the
		/// parameterless constructor was used.
		/// </summary>
		private DateTime m_Time_Stamp;

		public NonceDataObject(Nonce copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.Code)) m_Code = copyFrom.Code;
			if (!(copyFrom.IsNull.Context)) m_Context = copyFrom.Context;
			if (!(copyFrom.IsNull.Time_Stamp)) m_Time_Stamp = copyFrom.Time_Stamp;
		}

		public NonceDataObject()
		{
		}

		public void CopyBack(Nonce copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.Context = m_Context;
			copyTo.Time_Stamp = m_Time_Stamp;
		}

		// Property 'OBID'
		public System.Guid OBID
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}

		// Property 'Code'
		public string Code
		{
			get
			{
				return m_Code;
			}
			set
			{
				m_Code = value;
			}
		}

		// Property 'Context'
		public string Context
		{
			get
			{
				return m_Context;
			}
			set
			{
				m_Context = value;
			}
		}

		// Property 'Time_Stamp'
		public DateTime Time_Stamp
		{
			get
			{
				return m_Time_Stamp;
			}
			set
			{
				m_Time_Stamp = value;
			}
		}
	}
}
