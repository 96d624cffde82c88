/*
 * The ExtraParameter entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "EXTRAP", "LEGACY_NET")]
	public class ExtraParameter : DocumentEntity
	{
		private ExtraParameterIsNull m_IsNull;
		public ExtraParameterIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AeeFilterType", 0, typeof(AeeFilterTypeEnum));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("DisplayName", 0, typeof(string));
			AddAttributeInfo("ParameterName", 0, typeof(string));
			AddAttributeInfo("ParameterType", 0, typeof(AeeParameterTypeEnum));
			AddAttributeInfo("ValueSQL", 0, typeof(string));
		}

		public ExtraParameter()
		{
			InitialiseAttributes();
			m_IsNull = new ExtraParameterIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string AeeFilterType = "AeeFilterType";
			public const string Description = "Description";
			public const string DisplayName = "DisplayName";
			public const string ParameterName = "ParameterName";
			public const string ParameterType = "ParameterType";
			public const string ValueSQL = "ValueSQL";
		}

		public AeeFilterTypeEnum AeeFilterType
		{
			get { return (AeeFilterTypeEnum)Attributes["AeeFilterType"].Value; }
			set { Attributes["AeeFilterType"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public string DisplayName
		{
			get { return Attributes["DisplayName"].Value as string; }
			set { Attributes["DisplayName"].Value = value; }
		}

		public string ParameterName
		{
			get { return Attributes["ParameterName"].Value as string; }
			set { Attributes["ParameterName"].Value = value; }
		}

		public AeeParameterTypeEnum ParameterType
		{
			get { return (AeeParameterTypeEnum)Attributes["ParameterType"].Value; }
			set { Attributes["ParameterType"].Value = value; }
		}

		public string ValueSQL
		{
			get { return Attributes["ValueSQL"].Value as string; }
			set { Attributes["ValueSQL"].Value = value; }
		}
	}
}
