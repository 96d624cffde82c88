/*
 * The DamageEvaluation entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "DAMAGE", "LEGACY_NET")]
	public class DamageEvaluation : DocumentEntity
	{
		private DamageEvaluationIsNull m_IsNull;
		public DamageEvaluationIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Description", 0, typeof(System.String));
			AddAttributeInfo("GroupCode", 0, typeof(System.Int32));
			AddAttributeInfo("Legend", 0, typeof(System.String));
			AddAttributeInfo("LineColor", 0, typeof(System.String));
			AddAttributeInfo("Scorable", 0, typeof(System.Boolean));
			AddAttributeInfo("Sequence", 0, typeof(System.Int32));
			AddAttributeInfo("Structural", 0, typeof(System.Boolean));
			AddAttributeInfo("Value", 0, typeof(System.String));
		}

		public DamageEvaluation()
		{
			InitialiseAttributes();
			m_IsNull = new DamageEvaluationIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Description = "Description";
			public const string GroupCode = "GroupCode";
			public const string Legend = "Legend";
			public const string LineColor = "LineColor";
			public const string Scorable = "Scorable";
			public const string Sequence = "Sequence";
			public const string Structural = "Structural";
			public const string Value = "Value";
		}

		public System.String Description
		{
			get { return Attributes["Description"].Value as System.String; }
			set { Attributes["Description"].Value = value; }
		}

		public System.Int32 GroupCode
		{
			get { return (System.Int32)Attributes["GroupCode"].Value; }
			set { Attributes["GroupCode"].Value = value; }
		}

		public System.String Legend
		{
			get { return Attributes["Legend"].Value as System.String; }
			set { Attributes["Legend"].Value = value; }
		}

		public System.String LineColor
		{
			get { return Attributes["LineColor"].Value as System.String; }
			set { Attributes["LineColor"].Value = value; }
		}

		public System.Boolean Scorable
		{
			get { return (System.Boolean)Attributes["Scorable"].Value; }
			set { Attributes["Scorable"].Value = value; }
		}

		public System.Int32 Sequence
		{
			get { return (System.Int32)Attributes["Sequence"].Value; }
			set { Attributes["Sequence"].Value = value; }
		}

		public System.Boolean Structural
		{
			get { return (System.Boolean)Attributes["Structural"].Value; }
			set { Attributes["Structural"].Value = value; }
		}

		public System.String Value
		{
			get { return Attributes["Value"].Value as System.String; }
			set { Attributes["Value"].Value = value; }
		}
	}
}
