/*
 * Holds a serializable copy of an RssFeed entity's identifier and its format and URL strings. The
 * copying constructor reads the values that are not null, and CopyBack writes both strings and the
 * identifier back onto an entity.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class RssFeedDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		private string m_Format;

		private string m_Url;

		public RssFeedDataObject(RssFeed copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.Format)) m_Format = copyFrom.Format;
			if (!(copyFrom.IsNull.Url)) m_Url = copyFrom.Url;
		}

		public RssFeedDataObject()
		{
		}

		public void CopyBack(RssFeed copyTo)
		{
			// A format or URL that was null on the source comes back as null here.
			copyTo.OID.OBID = m_OBID;
			copyTo.Format = m_Format;
			copyTo.Url = m_Url;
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

		// Property 'Format'
		public string Format
		{
			get
			{
				return m_Format;
			}
			set
			{
				m_Format = value;
			}
		}

		// Property 'Url'
		public string Url
		{
			get
			{
				return m_Url;
			}
			set
			{
				m_Url = value;
			}
		}
	}
}
