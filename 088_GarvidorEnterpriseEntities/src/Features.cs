/*
 * The Features entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "FEATUR", "LEGACY_NET")]
	[Association("Features", "FeaturesByCompany", 0, AggregationType.Aggregation, false)]
	public class Features : DocumentEntity
	{
		private FeaturesIsNull m_IsNull;
		public FeaturesIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 0, typeof(string));
			AddAttributeInfo("Comments", 0, typeof(string));
			AddAttributeInfo("Country", 0, typeof(string));
			AddAttributeInfo("IsActive", 0, typeof(bool));
			AddAttributeInfo("IsPublic", 0, typeof(bool));
			AddAttributeInfo("Name", 0, typeof(string));
			AddAttributeInfo("VariableType", 0, typeof(string));
		}

		public Features()
		{
			InitialiseAttributes();
			m_IsNull = new FeaturesIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Code = "Code";
			public const string Comments = "Comments";
			public const string Country = "Country";
			public const string IsActive = "IsActive";
			public const string IsPublic = "IsPublic";
			public const string Name = "Name";
			public const string VariableType = "VariableType";
		}

		public string Code
		{
			get { return Attributes["Code"].Value as string; }
			set { Attributes["Code"].Value = value; }
		}

		public string Comments
		{
			get { return Attributes["Comments"].Value as string; }
			set { Attributes["Comments"].Value = value; }
		}

		public string Country
		{
			get { return Attributes["Country"].Value as string; }
			set { Attributes["Country"].Value = value; }
		}

		public bool IsActive
		{
			get { return (bool)Attributes["IsActive"].Value; }
			set { Attributes["IsActive"].Value = value; }
		}

		public bool IsPublic
		{
			get { return (bool)Attributes["IsPublic"].Value; }
			set { Attributes["IsPublic"].Value = value; }
		}

		public string Name
		{
			get { return Attributes["Name"].Value as string; }
			set { Attributes["Name"].Value = value; }
		}

		public string VariableType
		{
			get { return Attributes["VariableType"].Value as string; }
			set { Attributes["VariableType"].Value = value; }
		}
	}
}
