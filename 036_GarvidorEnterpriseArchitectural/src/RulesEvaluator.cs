using System;
using System.Collections;
using System.Linq;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Architectural
{
	public class RulesEvaluator
	{
		#region CIEvaluate
		/// <summary>
		///  This routine determines if the detail section of the estimate version has been changed sufficiently to
		///  warrant re-authorisation.  It does this using logic - determine if the 'Inurers Liability' has changed.
		/// </summary>
		public bool EvaluateCriticalDetailsChanged(EntityDocument CurrentDocument, EntityDocument PendingDocument)
		{
			
			bool CritialChanges = false;

			try
			{
				// Declarations
				Calculation CurrentCalc = null;
				Calculation PendingCalc = null;

				if (CurrentDocument != null)
					CurrentCalc = CurrentDocument.GetEntityList(typeof(Calculation)).FindEntity("CalculationType", CalculationTypeEnum.Original) as Calculation;

				PendingCalc = PendingDocument.GetEntityList(typeof(Calculation)).FindEntity("CalculationType", CalculationTypeEnum.Original) as Calculation;

				// Case where no calc entity exists:
				if (CurrentCalc == null && PendingCalc == null)
					CritialChanges = false;

				// Case where the initial document doesn't have a calc entity (i.e. proper case of an adjusted estimate)
				if (CurrentCalc != null && PendingCalc == null)
					CritialChanges = false;

				// Case where a calc hasn't been done yet, but there could be one in the authorised version.
				// Estimators get to supress CI repair if this happens.
				if (CurrentCalc == null && PendingCalc != null)
				{
					if (!ConfigManager.GetBoolean("InsurersLiabilityAsCriticalDetail", false))
						CritialChanges = PendingCalc.Attributes["GrandTotalExcludingVAT"].Value != null && PendingCalc.GrandTotalExcludingVAT != (Currency)0;
					else
						CritialChanges = PendingCalc.Attributes["PCInsurersLiability"].Value != null && PendingCalc.PCInsurersLiability != (Currency)0;

				}

				if (CurrentCalc != null && PendingCalc != null)
				{
					Currency PendingCalcFigure;
					Currency CurrentCalcFigure;
					if (!ConfigManager.GetBoolean("InsurersLiabilityAsCriticalDetail", false))
					{
						//get the value or initalize 
						PendingCalcFigure = PendingCalc.Attributes["GrandTotalExcludingVAT"].Value == null ? new Currency(0) : (Currency)PendingCalc.Attributes["GrandTotalExcludingVAT"].Value;
						CurrentCalcFigure = CurrentCalc.Attributes["GrandTotalExcludingVAT"].Value == null ? new Currency(0) : (Currency)CurrentCalc.Attributes["GrandTotalExcludingVAT"].Value;

					}
					else
					{
						PendingCalcFigure = PendingCalc.Attributes["PCInsurersLiability"].Value == null ? new Currency(0) : (Currency)PendingCalc.Attributes["PCInsurersLiability"].Value;
						CurrentCalcFigure = CurrentCalc.Attributes["PCInsurersLiability"].Value == null ? new Currency(0) : (Currency)CurrentCalc.Attributes["PCInsurersLiability"].Value;
					
					}

					string CurrentCurr = PendingCalcFigure.ToString("C");
					string PreviousCurr = CurrentCalcFigure.ToString("C");

					CritialChanges = CurrentCurr != PreviousCurr && PendingCalcFigure!=(Currency)0;
				}


				// Get existing authorisation attached to current document
				Authorisation CurrentAuth = null;
				if (CurrentDocument != null)
					CurrentAuth = CurrentDocument.Root.Associated["Authorisation"].AsObject as Authorisation;

				// Get proposed authorisation from authorised document
				Authorisation PendingAuth = PendingDocument.Root.Associated["Authorisation"].AsObject as Authorisation;

				// Get current and new authorisation cats
				AuthorisationStatusEnum CurrentAuthStatus = AuthorisationStatusEnum.NoStatus;
				AuthorisationStatusEnum PendingAuthStatus = AuthorisationStatusEnum.NoStatus;
				if (CurrentAuth != null && PendingAuth != null)
				{
					if (CurrentAuth.Attributes["AuthorisationStatus"].Value != null)
						CurrentAuthStatus = CurrentAuth.AuthorisationStatus;
					if (PendingAuth.Attributes["AuthorisationStatus"].Value != null)
						PendingAuthStatus = PendingAuth.AuthorisationStatus;
				}
				
				// Flag a critical change no matter what if the authorisation status has changed.
				CritialChanges = CritialChanges || CurrentAuthStatus != PendingAuthStatus;

			}
			catch (Exception ex)
			{
				throw new RulesEngineException(ex);
			}
			return CritialChanges;

		}
		#endregion

		#region Document Comparison Rules 
		/// <summary>This function evaluates the GLX comparison rules based on the configured
		///		lists of rules.</summary>
		/// <param name="inDocBefore">The document entity who's contents we are changing.</param>
		/// <param name="inDocAfter">The new document entity containing the additional 
		///		details that we are implementing.</param>
		/// <returns> True if any of the comparison rules resolved to true. </returns>
		public bool EvaluateDocumentCompareRules(int nRule, Guid CompanyId, Guid SessionID, EntityDocument inDocBefore, EntityDocument inDocAfter,
			bool CriticalDetailsChanged, OraclePersistence Persistence)
		{
			AxTrace.TraceEnter();

			bool blnComparisonResult = false;	// which whichever way we want the rule to go by default...
			try
			{
				// Get the rules for this company:
				ArrayList rulesets = new ArrayList();
		
				string queryStmt = "DataKey = :DATAKEY and RuleType_FK = :RuleType";
				EntityQuery eq = new EntityQuery(typeof(AeeRuleSet), queryStmt, new string[] { "DATAKEY", "RuleType" }
				, new Object[] { DataConversions.ConvertGuidToOracleRaw(CompanyId).ToUpper(), (int)RulesTypeEnum.BodyShopCompare });
				eq.AddAssociation(new QueryAssociation(typeof(AeeRuleSet), null, "RuleSetGroup", "RSG"));
				eq.AddAssociation(new QueryAssociation(typeof(RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
				eq.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "AeeRule", "AER"));

				EntityList rulesetlist = eq.Execute(Persistence);
				if (rulesetlist != null && rulesetlist.Count > 0)
				{
					AssessmentSummary docASummary = null;
					EntityList doccsummaries = Persistence.Search("Assessment_FK = :OBID", null, typeof(AssessmentSummary), null, 
						new string[] { "OBID" },
						new object[] { inDocAfter.Root.OID.OBID.ToByteArray() }, 0);
					if (doccsummaries != null && doccsummaries.Count > 0)
						docASummary = doccsummaries[0] as AssessmentSummary;

					foreach (AeeRuleSet ae in rulesetlist)
					{
						if (ae != null && ae.RuleSetGroup != null)
						{
							if (ae.RuleSetGroup.Count > 0)
							{

								// Create a RuleGroup and populate it with the first level rules...
								// Fill in the contents of this rule group
								RuleGroup CurrentGroup = new RuleGroup();
								CurrentGroup.Description = ae.RuleSetGroup[0].AeeRuleGroup.Description;
								CurrentGroup.PreProcessor = ae.RuleSetGroup[0].AeeRuleGroup.PreProcessor;
								foreach (AeeRule evrule in ae.RuleSetGroup[0].AeeRuleGroup.AeeRule)
								{
									Rule CurrentRule = new Rule(evrule.Sequence, evrule.Expression, evrule.VariableType, evrule.Description);
									CurrentGroup.AddRule(CurrentRule);
								}
								CurrentGroup.PreProcess();

								foreach (Rule CurrentRule in CurrentGroup.Rules)
								{
									if (CurrentRule.Expression.IndexOf("$DocumentA.Summary") >= 0)
										CurrentRule.Expression = CurrentRule.Expression.Replace("$DocumentA.Summary", "$Summary");
									if (CurrentRule.Expression.IndexOf(".Assessment.") >= 0)
										CurrentRule.Expression = CurrentRule.Expression.Replace(".Assessment.", ".Root.");
								}
								CurrentGroup.AddParameter(new DocumentRuleParameter("$DocumentA", inDocBefore, SessionID));
								CurrentGroup.AddParameter(new DocumentRuleParameter("$DocumentB", inDocAfter, SessionID));
								CurrentGroup.AddParameter(new ObjectRuleParameter("$CriticalChanges", "Critical Changes Flag",
									CriticalDetailsChanged));
								CurrentGroup.AddParameter(new EntityParameter("$Summary", docASummary, SessionID));


								// Evaluate the rule
								bool RuleResult = CurrentGroup.EvaluateComparison();

								AxTrace.TraceMessage(string.Format("Rule '{0}' resolved to {1}", CurrentGroup.Description, RuleResult.ToString()));

								// Comparison rules assume that any changes invalidate the version and the 
								// version needs to be generated.
								blnComparisonResult = blnComparisonResult || RuleResult;

							}
							else
							{
								Garvidor.Common.AxTrace.TraceMessage("Warning: no rule groups for rule set: " + ae.OID.OBID.ToString());
							}
						}


					}
				}
			}
			catch (Exception ex)
			{
				throw new RulesEngineException("EvaluateDocumentCompareRules", ex);
			}

			AxTrace.TraceExit(blnComparisonResult.ToString());

			return blnComparisonResult;
		}
		#endregion

		#region Image Export Rules
		/// <summary>This function evaluates the image export rules as established by the supervisor</summary>
		/// <param name="sessionID">Session ID to evaluate role information</param>
		/// <param name="persistence">Put the persistence into the oracle variety</param>
		/// <returns>Returns true if image export rules are configured, false otherwise</returns>
		public bool EvaluateImageExportRules(System.Guid sessionID, OraclePersistence persistence)
		{
			// Declarations
			bool bReturn = false;

			try
			{
				// Check if image export rule set exists - if so run rules as necess

				// Get the RuleIDs - for all image export rule types:
				string ruleSetGroupIDs = null;
				DocumentCommands.GetCompanyRuleGroups(sessionID, (int)RulesTypeEnum.ImageExport, out ruleSetGroupIDs, persistence);

				// Check if any rule sets configured
				if (ruleSetGroupIDs != null && ruleSetGroupIDs.Length > 0)
				{
					// Image export rules configured so return true so estimate regeneration takes place
					bReturn = true;
				}
			}
			catch (Exception ex)
			{
				// Recast exception
				throw new System.ApplicationException("EvaluateImageExportRules - GettingCompanyRuleGroups", ex);
			}

			return bReturn;

		}
		#endregion
		#region Version Compare Rules
		public bool EvaluateVersionCompareRules(Guid SessionID, EntityDocument inDocBefore, EntityDocument inDocAfter,
			RuleSetGroup compRuleGroup, OraclePersistence Persistence)
		{
			AxTrace.TraceEnter();

			bool blnComparisonResult = false;	// which whichever way we want the rule to go by default...
			try
			{
				// Populate the rule group into a rule tree for processing
				RuleGroup r = new RuleGroup();
				r.Description = compRuleGroup.AeeRuleGroup.Description;
				if (compRuleGroup.AeeRuleGroup.PreProcessor != null)
					r.PreProcessor = compRuleGroup.AeeRuleGroup.PreProcessor;
				foreach (AeeRule evrule in compRuleGroup.AeeRuleGroup.AeeRule)
				{
					Rule rule = new Rule(evrule.Sequence, evrule.Expression, evrule.VariableType, evrule.Description);
					r.AddRule(rule);
				}
				r.PreProcess();

				foreach (Rule CurrentRule in r.Rules)
				{
					if (CurrentRule.Expression.IndexOf("$DocumentA.Summary") >= 0)
						CurrentRule.Expression = CurrentRule.Expression.Replace("$DocumentA.Summary", "$Summary");
					if (CurrentRule.Expression.IndexOf(".Assessment.") >= 0)
						CurrentRule.Expression = CurrentRule.Expression.Replace(".Assessment.", ".Root.");
				}
				r.AddParameter(new DocumentRuleParameter("$DocumentA", inDocBefore, SessionID));
				r.AddParameter(new DocumentRuleParameter("$DocumentB", inDocAfter, SessionID));
				EntityList doccsummaries = Persistence.Search("Assessment_FK = :OBID", null, typeof(AssessmentSummary), null,
					new string[] { "OBID" },
					new object[] { inDocAfter.Root.OID.OBID.ToByteArray() }, 0);
				r.AddParameter(new EntityParameter("$Summary", doccsummaries != null && doccsummaries.Count > 0 ? doccsummaries[0] as AssessmentSummary : null, SessionID));

				// Evaluate the rule
				bool RuleResult = r.EvaluateComparison();

				AxTrace.TraceMessage(string.Format("Rule '{0}' resolved to {1}", r.Description, RuleResult.ToString()));

				// Comparison rules assume that any changes invalidate the version and the 
				// version needs to be generated.
				blnComparisonResult = blnComparisonResult || RuleResult;
			}
			catch (Exception ex)
			{
				throw new RulesEngineException("EvaluateDocumentCompareRules", ex);
			}

			AxTrace.TraceExit(blnComparisonResult.ToString());

			return blnComparisonResult;
		}
		#endregion
	}
}
