using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "DISCUS")]
	public class Discussion : DocumentEntity
	{
		#region members

		private DiscussionIsNull m_IsNull;

		public DiscussionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
			AddAttributeInfo(Discussion.Attribute.CreatedOn, 0, typeof(DateTime));
			AddAttributeInfo(Discussion.Attribute.Details, 4000, typeof(String));
			AddAttributeInfo(Discussion.Attribute.MostRecent, 0, typeof(Boolean));
		}

		public Discussion()
		{
			InitialiseAttributes();
			m_IsNull = new DiscussionIsNull(Attributes);
		}

		#endregion constructors
		#region Attributes

		public DateTime CreatedOn
		{
			get { return (DateTime)Attributes[Attribute.CreatedOn].Value; }
			set { Attributes[Attribute.CreatedOn].Value = value; }
		}

		public String Details
		{
			get { return Attributes[Attribute.Details].Value as String; }
			set { Attributes[Attribute.Details].Value = value; }
		}

		public Boolean MostRecent
		{
			get { return (Boolean)Attributes[Attribute.MostRecent].Value; }
			set { Attributes[Attribute.MostRecent].Value = value; }
		}

		#endregion

		#region Attribute and Association classes

		public static class Attribute
		{
			public const string CreatedOn = "CreatedOn";
			public const string Details = "Details";
			public const string MostRecent = "MostRecent";
		}

		#endregion // Attribute and Association classes
	}
}
