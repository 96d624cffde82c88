/*
 * Picks bus roles for a document from a rule set. Rules are tried in order, and the first match
 * supplies its bus roles, with the set's own MUAssignRuleBusRole as the default. When no rule
 * matches, the default is that same set role or, if it is null, a CatchAll role built from the
 * set's DefaultBusRole ID with zero MaxWorkLoad.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Utilities;
using Garvidor.Enterprise.Server.Business.MUAssign;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
    public class MUAssignRuleSetHelper
    {
        public static BusRoleResultSet Evaluate( MUAssignRuleSet muaRS, EntityDocument document, string terminalID )
        {
            BusRoleResultSet brrs = new BusRoleResultSet();
            // Starts false so that a set with no rules falls through to the fallback branch.
            bool bMatch = false;
            
            foreach (MUAssignRule mar in muaRS.MUAssignRule)
            {
                bMatch = MUAssignRuleHelper.Evaluate(mar, document, terminalID, muaRS.MUAssignOneOfOptions);
                if (bMatch)
                {
                    brrs.DefaultBusRole = muaRS.MUAssignRuleBusRole;
                    foreach( MUAssignRuleBusRole marbr in mar.MUAssignRuleBusRole )
                    {
                        brrs.AddBusRole( marbr );
                    }
                    // Stopping here means later rules are never evaluated, even if they would also
                    // match, and add no roles.
                    break;
                }
            }

            if (!bMatch) 
            {
                if (muaRS.MUAssignRuleBusRole == null)
                {
                    brrs.DefaultBusRole = new MUAssignRuleBusRole();
                    brrs.DefaultBusRole.BusRoleID = muaRS.DefaultBusRole;
                    brrs.DefaultBusRole.BusRoleName = "CatchAll";
                    brrs.DefaultBusRole.MaxWorkLoad = 0;
                }
                else
                    brrs.DefaultBusRole = muaRS.MUAssignRuleBusRole;
            }
            return brrs;
        }
    }
}
