/*
 * The DamageEvaluationScore entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "DAMAGE", "LEGACY_NET")]
	public class DamageEvaluationScore : DocumentEntity
	{
		private DamageEvaluationScoreIsNull m_IsNull;
		public DamageEvaluationScoreIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Damaged", 0, typeof(System.Boolean));
		}

		public DamageEvaluationScore()
		{
			InitialiseAttributes();
			m_IsNull = new DamageEvaluationScoreIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Damaged = "Damaged";
		}

		public System.Boolean Damaged
		{
			get { return (System.Boolean)Attributes["Damaged"].Value; }
			set { Attributes["Damaged"].Value = value; }
		}
	}
}
