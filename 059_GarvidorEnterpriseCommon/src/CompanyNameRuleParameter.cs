/*
 * A rule parameter kept only as a marker: Obsolete with error set to true makes any use of the
 * class a compile error. Its Substitute always returns "ERROR" and leaves outError untouched.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;


namespace Garvidor.Enterprise.Common
{
	/// <summary>
	/// Summary description for CompanyNameRuleParameter.
	/// </summary>
    [Obsolete("Dont Use this anymore", true)]
	public class CompanyNameRuleParameter : RuleParameter
	{

		///<summary>
		///FAssessmentDocument
		///</summary>
        protected EntityDocument FAssessmentDocument;
		protected string FCompanyName;
		

		public CompanyNameRuleParameter(string sCompanyName, EntityDocument AssessmentDocument) : base(sCompanyName, "Print the companyname")				  
		{
			FAssessmentDocument = AssessmentDocument;
			FCompanyName = sCompanyName;
		}


		public override string Substitute(string sParameter, string sVarType, ref string outError)
		{
			return "ERROR";

		}
	}
}
