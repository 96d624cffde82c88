/*
 * Joins a company transform to a rule group, with an Active flag and a Description. The
 * constructor registers the two attributes and builds IsNull, and the two links go through
 * Associated by the names in the Association class.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "CTRGRP", "GalvoVan_NET")]
	[AssociationAttribute("Company_Transf", "AeeCompanyTransform", 1, AggregationType.Master, true)]
	[AssociationAttribute("AeeRuleGroup", "AeeRuleGroup", 1, AggregationType.Master, true)]
	[Serializable]
	public class CompanyTransRuleGroup : DocumentEntity 
	{
		private CompanyTransRuleGroupIsNull m_IsNull;
		public CompanyTransRuleGroupIsNull IsNull
		{
			get { return m_IsNull;}
		}

		private void InitialiseAttributes()
		{
		    AddAttributeInfo("Active", 0, typeof(bool));
		    AddAttributeInfo("Description", 255, typeof(string));
		}

        public static class Association
        {
            public const string Company_Transf = "Company_Transf";
            public const string AeeRuleGroup = "AeeRuleGroup";
        }
        public static class Attribute
        {
            public const string Active = "Active";
            public const string Description = "Description";
        }
		public CompanyTransRuleGroup()
		{
			InitialiseAttributes();
			m_IsNull = new CompanyTransRuleGroupIsNull(Attributes);
		}

		public bool Active
		{
			// Active is unboxed on read, so a null entry throws rather than reading as false.
			get { return (bool) Attributes["Active"].Value; }
			set { Attributes["Active"].Value = value; }
		}
		
		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}
		
		public AeeCompanyTransform Company_Transf
		{
			get { return (AeeCompanyTransform) Associated["Company_Transf"].AsObject; }
			set { Associated["Company_Transf"].AsList.Replace(value); }
		}
		public AeeRuleGroup AeeRuleGroup
		{
			get { return (AeeRuleGroup) Associated["AeeRuleGroup"].AsObject; }
			set { Associated["AeeRuleGroup"].AsList.Replace(value); }
		}
	}
}
