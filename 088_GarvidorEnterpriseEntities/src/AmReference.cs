/*
 * The AmReference entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AMREFE", "LEGACY_NET")]
	public class AmReference : DocumentEntity
	{
		private AmReferenceIsNull m_IsNull;
		public AmReferenceIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Country", 0, typeof(string));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("Position", 0, typeof(string));
			AddAttributeInfo("ReferenceCode", 0, typeof(string));
			AddAttributeInfo("SGN", 0, typeof(string));
		}

		public AmReference()
		{
			InitialiseAttributes();
			m_IsNull = new AmReferenceIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Country = "Country";
			public const string Description = "Description";
			public const string Position = "Position";
			public const string ReferenceCode = "ReferenceCode";
			public const string SGN = "SGN";
		}

		public string Country
		{
			get { return Attributes["Country"].Value as string; }
			set { Attributes["Country"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public string Position
		{
			get { return Attributes["Position"].Value as string; }
			set { Attributes["Position"].Value = value; }
		}

		public string ReferenceCode
		{
			get { return Attributes["ReferenceCode"].Value as string; }
			set { Attributes["ReferenceCode"].Value = value; }
		}

		public string SGN
		{
			get { return Attributes["SGN"].Value as string; }
			set { Attributes["SGN"].Value = value; }
		}
	}
}
