/*
 * The DamageScoreRule entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "DAMAGE", "LEGACY_NET")]
	public class DamageScoreRule : DocumentEntity
	{
		private DamageScoreRuleIsNull m_IsNull;
		public DamageScoreRuleIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("DamageRuleType", 0, typeof(DamageRuleTypeEnum));
			AddAttributeInfo("Description", 0, typeof(System.String));
		}

		public DamageScoreRule()
		{
			InitialiseAttributes();
			m_IsNull = new DamageScoreRuleIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string DamageRuleType = "DamageRuleType";
			public const string Description = "Description";
		}

		public DamageRuleTypeEnum DamageRuleType
		{
			get { return (DamageRuleTypeEnum)Attributes["DamageRuleType"].Value; }
			set { Attributes["DamageRuleType"].Value = value; }
		}

		public System.String Description
		{
			get { return Attributes["Description"].Value as System.String; }
			set { Attributes["Description"].Value = value; }
		}
	}
}
