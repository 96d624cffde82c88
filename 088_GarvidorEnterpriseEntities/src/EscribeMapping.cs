/*
 * The EscribeMapping entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "ESCRIB", "LEGACY_NET")]
	public class EscribeMapping : DocumentEntity
	{
		private EscribeMappingIsNull m_IsNull;
		public EscribeMappingIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("GuideNo", 0, typeof(string));
			AddAttributeInfo("ModelSheet", 0, typeof(string));
			AddAttributeInfo("ProjectCode", 0, typeof(string));
			AddAttributeInfo("SubModelCodes", 0, typeof(string));
			AddAttributeInfo("TTSPartNo", 0, typeof(string));
		}

		public EscribeMapping()
		{
			InitialiseAttributes();
			m_IsNull = new EscribeMappingIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string GuideNo = "GuideNo";
			public const string ModelSheet = "ModelSheet";
			public const string ProjectCode = "ProjectCode";
			public const string SubModelCodes = "SubModelCodes";
			public const string TTSPartNo = "TTSPartNo";
		}

		public string GuideNo
		{
			get { return Attributes["GuideNo"].Value as string; }
			set { Attributes["GuideNo"].Value = value; }
		}

		public string ModelSheet
		{
			get { return Attributes["ModelSheet"].Value as string; }
			set { Attributes["ModelSheet"].Value = value; }
		}

		public string ProjectCode
		{
			get { return Attributes["ProjectCode"].Value as string; }
			set { Attributes["ProjectCode"].Value = value; }
		}

		public string SubModelCodes
		{
			get { return Attributes["SubModelCodes"].Value as string; }
			set { Attributes["SubModelCodes"].Value = value; }
		}

		public string TTSPartNo
		{
			get { return Attributes["TTSPartNo"].Value as string; }
			set { Attributes["TTSPartNo"].Value = value; }
		}
	}
}
