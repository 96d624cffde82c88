/*
 * One MUAssign rule: its expressions (ANDed across expression levels, ORed within one) and the
 * business roles a document goes to when the rule matches.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
	[Serializable()]
	[Association("MUAssignExpression", "MUAssignExpression", 0, AggregationType.Composition, true)]
	[Association("MUAssignRuleBusRole", "MUAssignRuleBusRole", 0, AggregationType.Composition, true)]
	public class MUAssignRule : DocumentEntity
	{
		public MUAssignRule()
		{
			AddAttributeInfo("RuleIndex", 10, typeof(System.Int32));
		}

		public System.Int32 RuleIndex
		{
			get { return Attributes["RuleIndex"].Value == null ? 0 : (System.Int32)Attributes["RuleIndex"].Value; }
			set { Attributes["RuleIndex"].Value = value; }
		}

		public EntityList<MUAssignExpression> MUAssignExpression
		{
			get { return (EntityList<MUAssignExpression>)Associated["MUAssignExpression"].AsList; }
		}

		public EntityList<MUAssignRuleBusRole> MUAssignRuleBusRole
		{
			get { return (EntityList<MUAssignRuleBusRole>)Associated["MUAssignRuleBusRole"].AsList; }
		}
	}
}
