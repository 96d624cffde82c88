/*
 * Decides whether one assignment rule matches a document by turning its expressions into a text
 * rule group and evaluating that group. Evaluate exposes the document root as $Doc. It also
 * exposes a built entity as $OtherInfo, holding the terminal ID, the first two network
 * destinations and the salvage category index. Each expression's comparator is mapped to a data
 * type and an expression string. The helper functions $MUAContains, $MUAInList, $MUAStartsWith and
 * $MUAUpperCase, which the expression strings refer to, are registered as parameters before
 * evaluation. A rule that yields no usable expressions returns false.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Collections;
using Garvidor.Common.RulesEngine;
using Garvidor.Common.Utilities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Server.Business.MUAssign;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
    public class MUAssignRuleHelper
    {
        /// <summary>
        /// elOneOfOptions reaches only MUAInList, which backs the In comparison; document must not
        /// be null because document.Root is read unconditionally.
        /// </summary>
        public static bool Evaluate(MUAssignRule muaR, EntityDocument document, string terminalID, EntityList elOneOfOptions )
        {
            RuleGroup rg = new RuleGroup();

            EntityParameter ep = new EntityParameter( "$Doc", document.Root );
            rg.Parameters.Add( ep );

            // Holds values that rules may reference but that are not plain fields of the root;
            // each attribute is added with AddAttributeInfo before it is indexed in Attributes.
            DocumentEntity de = new DocumentEntity();
            de.AddAttributeInfo("TerminalID", Garvidor.Common.BaseEntities.PersistenceAttributes.None, typeof(System.String));
            de.Attributes["TerminalID"].Value = terminalID;

            de.AddAttributeInfo("ToLocation1", Garvidor.Common.BaseEntities.PersistenceAttributes.None, typeof(System.String));
            de.AddAttributeInfo("ToLocation2", Garvidor.Common.BaseEntities.PersistenceAttributes.None, typeof(System.String));

            // The as cast yields null for a root that is not an Assessment, in which case both
            // locations become empty strings and the salvage index becomes 0.
            Assessment assessment = document.Root as Assessment;
            if( assessment != null && assessment.NetworkDestination != null && assessment.NetworkDestination.Count > 0 )
            {
                de.Attributes["ToLocation1"].Value = assessment.NetworkDestination[0].ToLocation;
                // With only one destination, ToLocation2 is set to an empty string rather than
                // left unset; destinations beyond the second are ignored.
                if (assessment.NetworkDestination.Count > 1)
                    de.Attributes["ToLocation2"].Value = assessment.NetworkDestination[1].ToLocation;
                else
                    de.Attributes["ToLocation2"].Value = "";
            }
            else
            {
                de.Attributes["ToLocation1"].Value = "";
                de.Attributes["ToLocation2"].Value = "";
            }

            de.AddAttributeInfo("SalvageCategoryIndex", Garvidor.Common.BaseEntities.PersistenceAttributes.None, typeof(Int32));
            // The raw SalvageCategory attribute value is checked for null before the typed
            // property is cast to int, so a missing category maps to 0.
            if (assessment != null && assessment.Vehicle != null &&
                assessment.Vehicle.Salvage != null && assessment.Vehicle.Salvage.Attributes["SalvageCategory"].Value != null)
                de.Attributes["SalvageCategoryIndex"].Value = (int)assessment.Vehicle.Salvage.SalvageCategory;
            else 
                de.Attributes["SalvageCategoryIndex"].Value = 0;
            
            EntityParameter epINT = new EntityParameter("$OtherInfo", de);
            rg.Parameters.Add(epINT);

            // Each expression adds at most one rule; the first switch picks the data type and the
            // second builds the expression text, with LHS and RHS inserted verbatim.
            foreach( MUAssignExpression muaE in muaR.MUAssignExpression )
            {
                String sExpr;
                String lhs = muaE.LHS;
                String rhs = muaE.RHS;
                string dataType;

                switch ( muaE.Comparator )
                {
                    case MUAssignCompEnum.Equals:
                    case MUAssignCompEnum.NotEquals:
                        dataType = typeof(System.String).ToString();
                        // For case-insensitive equality both sides are wrapped, e.g. LHS a and RHS
                        // b give $MUAUpperCase(a)==$MUAUpperCase(b).
                        if (!muaE.CaseSensitive) 
                        {
                            rhs = "$MUAUpperCase(" + rhs + ")";
                            lhs = "$MUAUpperCase(" + lhs + ")";
                        }
                        break;
                    case MUAssignCompEnum.Contains:
                    case MUAssignCompEnum.StartsWith:
                    case MUAssignCompEnum.In:
                        dataType = typeof(System.String).ToString();
                        break;
                    case MUAssignCompEnum.LessThan:
                    case MUAssignCompEnum.LessThanOrEquals:
                    case MUAssignCompEnum.GreaterThan:
                    case MUAssignCompEnum.GreaterThanOrEquals:
                        // Ordered comparisons are declared as Double, while all equality and text
                        // comparisons are declared as String.
                        dataType = typeof(System.Double).ToString();
                        break;
                    // NotContains and any other comparator not listed here reach this branch with
                    // a null type.
                    default:
                        dataType = null;
                        break;
                }
                
                switch( muaE.Comparator )
                {
                    case MUAssignCompEnum.Equals:
                        sExpr = lhs + "==" + rhs;
                        break;
                    case MUAssignCompEnum.NotEquals:
                        sExpr = lhs + "!=" + rhs;
                        break;
                    case MUAssignCompEnum.GreaterThan:
                        sExpr = lhs + ">" + rhs;
                        break;
                    case MUAssignCompEnum.GreaterThanOrEquals:
                        sExpr = lhs + ">=" + rhs;
                        break;
                    case MUAssignCompEnum.LessThan:
                        sExpr = lhs + "<" + rhs;
                        break;
                    case MUAssignCompEnum.LessThanOrEquals:
                        sExpr = lhs + "<=" + rhs;
                        break;
                    case MUAssignCompEnum.StartsWith:
                        // The case flag is passed as a literal third argument and the call is
                        // compared with true, e.g. LHS x, RHS y, case-insensitive gives
                        // $MUAStartsWith(x,y, false )==true.
                        sExpr = "$MUAStartsWith(" + lhs + "," + rhs + ", " + (!muaE.CaseSensitive ? "false" : "true") + " )==true";
                        break;
                    case MUAssignCompEnum.In:
                        sExpr = "$MUAInList(" + lhs + "," + rhs + ", " + (!muaE.CaseSensitive ? "false" : "true") + " )==true";
                        break;
                    case MUAssignCompEnum.Contains:
                        sExpr = "$MUAContains(" + lhs + "," + rhs + ", " + (!muaE.CaseSensitive ? "false" : "true") + " )==true";
                        break;
                    // Because the expression stays null, no rule is added for these comparators.
                    default:
                        sExpr = null;
                        break;
                }

                if( sExpr != null )
                {
                    // The expression's ExpressionLevel is handed to the rule unchanged, and the
                    // rule kind is always Expression.
                    Rule r = new Rule(muaE.ExpressionLevel, sExpr, dataType, "Expression");
                    rg.AddRule( r );
                }
            }

            // The helper functions are registered after the rules are built and before
            // EvaluateComparison runs.
            rg.Parameters.Add(new MUAContains());
            rg.Parameters.Add(new MUAInList( elOneOfOptions ));
            rg.Parameters.Add(new MUAStartsWith());
            rg.Parameters.Add(new MUAUpperCase());

            bool result;
            
            // An empty group, for instance when the rule has no expressions or only unsupported
            // comparators, gives false without evaluating anything.
            if( rg.Rules.Count > 0 )
                result = rg.EvaluateComparison();
            else
                result = false;


            return result;
        }
    }
}
