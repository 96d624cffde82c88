/*
 * The CountryState entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "CNTSTE", "LEGACY_NET")]
	public class CountryState : DocumentEntity
	{
		private CountryStateIsNull m_IsNull;
		public CountryStateIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 0, typeof(int));
			AddAttributeInfo("IsActive", 0, typeof(bool));
			AddAttributeInfo("Name", 0, typeof(string));
		}

		public CountryState()
		{
			InitialiseAttributes();
			m_IsNull = new CountryStateIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Code = "Code";
			public const string IsActive = "IsActive";
			public const string Name = "Name";
		}

		public int Code
		{
			get { return (int)Attributes["Code"].Value; }
			set { Attributes["Code"].Value = value; }
		}

		public bool IsActive
		{
			get { return (bool)Attributes["IsActive"].Value; }
			set { Attributes["IsActive"].Value = value; }
		}

		public string Name
		{
			get { return Attributes["Name"].Value as string; }
			set { Attributes["Name"].Value = value; }
		}
	}
}
