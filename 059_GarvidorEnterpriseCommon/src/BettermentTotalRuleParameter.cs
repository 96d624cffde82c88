/*
 * Computes a betterment total for an assessment and substitutes it for the parameter's token in
 * report text. Substitute walks the damage estimate's Normal calculations and sums each valid
 * part's Amount times its BettermentDeductionPcnt percentage. It then rounds the sum upward to
 * whole cents with roundup and writes it in the current culture's currency format.
 */
using System;
using System.Drawing.Drawing2D;

using Garvidor.Common.Configuration;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common
{
	public class BettermentTotalRuleParameter : RuleParameter
	{	
		#region Fields

		protected EntityDocument		FAssessmentDocument;
		protected string				FBettermentTotal;

		#endregion

		/// <summary>
		/// Rounds to two places, then adds 0.01 if rounding went down. For example, 12.341 rounds
		/// to 12.34, which leaves 0.001 over, so 12.35 is returned.
		/// </summary>
		protected double roundup(double roundme, double places)
		{
			double adjust;

			adjust = System.Math.Round(roundme,2);
			
			if (((decimal)roundme - (decimal)adjust) > 0)
					adjust = adjust + 0.01d;

				return adjust;
		}
		#region Constructors

		public BettermentTotalRuleParameter(string sBettermentTotal,  EntityDocument AssessmentDocument) : base(sBettermentTotal, "Betterment Total")
		{
			FBettermentTotal	= sBettermentTotal;
			FAssessmentDocument = AssessmentDocument;
		}
		#endregion

		#region Methods

		public override string Substitute(string sParameter, string sVarType, ref string outError)
		{
			DocumentEntity rootEntity = FAssessmentDocument.Root;

			double	todaysTotal = 0;

			// With no damage estimate the total stays 0 and is written as a zero currency amount.
			if (rootEntity.Associated["DamageEstimate"].AsObject != null)
			{
				EntityList calcList = ((DocumentEntity)((DamageEstimate)rootEntity.Associated["DamageEstimate"].AsObject)).Associated["Calculation"].AsList;

				foreach (Calculation calc in calcList)
				{
					if (calc.CalculationType == CalculationTypeEnum.Normal)
					{
						EntityList partList = ((DocumentEntity)calc).Associated["Part"].AsList;

						foreach(Part par in partList)
						{
							if (par is ValidPart)
							{
								// Only positive percentages count; a part with Amount 200 at 25
								// percent adds 50 to the total.
								if (((ValidPart)par).BettermentDeductionPcnt > 0)
									todaysTotal += ((double)((ValidPart)par).Amount * ((ValidPart)par).BettermentDeductionPcnt / 100d);
							}
						}
					}
				}

				todaysTotal = roundup(todaysTotal,2);
			}

			return sParameter.Replace(FBettermentTotal, todaysTotal.ToString("C"));
		}

		#endregion
	}
}
