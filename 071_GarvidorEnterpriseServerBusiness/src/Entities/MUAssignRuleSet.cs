/*
 * A company's MUAssign rule set: its rules in order, the one-of option lists their "In"
 * expressions name, the default (catch-all) business role and its entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
	[Serializable()]
	[Association("MUAssignRule", "MUAssignRule", 0, AggregationType.Composition, true)]
	[Association("MUAssignOneOfOptions", "MUAssignOneOfOptions", 0, AggregationType.Composition, true)]
	[Association("MUAssignRuleBusRole", "MUAssignRuleBusRole", 1, AggregationType.Composition, true)]
	public class MUAssignRuleSet : DocumentEntity
	{
		public MUAssignRuleSet()
		{
			AddAttributeInfo("Company", 100, typeof(System.String));
			AddAttributeInfo("DefaultBusRole", 16, typeof(System.Guid));
		}

		public System.String Company
		{
			get { return Attributes["Company"].Value as System.String; }
			set { Attributes["Company"].Value = value; }
		}

		public System.Guid DefaultBusRole
		{
			get { return Attributes["DefaultBusRole"].Value == null ? Guid.Empty : (System.Guid)Attributes["DefaultBusRole"].Value; }
			set { Attributes["DefaultBusRole"].Value = value; }
		}

		public EntityList<MUAssignRule> MUAssignRule
		{
			get { return (EntityList<MUAssignRule>)Associated["MUAssignRule"].AsList; }
		}

		public EntityList<MUAssignOneOfOptions> MUAssignOneOfOptions
		{
			get { return (EntityList<MUAssignOneOfOptions>)Associated["MUAssignOneOfOptions"].AsList; }
		}

		public MUAssignRuleBusRole MUAssignRuleBusRole
		{
			get { return (MUAssignRuleBusRole)Associated["MUAssignRuleBusRole"].AsObject; }
			set { Associated["MUAssignRuleBusRole"].AsList.Replace(value); }
		}
	}
}
