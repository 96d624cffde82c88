/*
 * Builds in-memory rule-set entities for the MUAssign import from plain arguments, without
 * touching persistence. Callers first make expressions with genExpression and bus roles with
 * genMUARBR, combine them into rules with genMUARule, then wrap the rules in a rule set with
 * genMUARuleSet. OneOf option rows are attached to an existing rule set afterwards with
 * addOneOfOptions. The MUAFieldList enum is the shared vocabulary. retFieldName turns a member
 * into a display label, and retFieldValue turns it into the reference string stored on an
 * expression side.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Persistence.OraclePersistence;
using Garvidor.Enterprise.Server.Business.MUAssign.Entities;


namespace Garvidor.Common.MUAssign.Import
{
    /// <summary>
    /// Only static helpers, so no state is shared between calls and every call returns newly
    /// created entities.
    /// </summary>
    public class RuleGen
    {
        // List of standard fields that can be used in the rule logic
        public enum MUAFieldList
        {
            /// <summary>
            /// Marks an expression side that holds a literal value instead of a field reference;
            /// retFieldValue passes the caller's string through unchanged for this member.
            /// </summary>
            UseValue,
            WorkProviderCode,
            ToLocation1,
            ToLocation2,
            FromLocation,
            SalvageCategoryIndex,
            Manufacturer,
            ClaimReference,
            PolicyNumber,
            RepairerPostCode,
            OtherReference,
            LabourCost,
            GrandTotalExcludingVAT,
            TerminalID
        };

        #region methods of class RuleGen

        /// <summary>
        /// Returns a readable label for each member. UseValue has no label and yields an empty
        /// string, and any integer cast to the enum outside the listed members also falls through
        /// to an empty string.
        /// </summary>
        public static string retFieldName(MUAFieldList inFL)
        {
            string lvRetValue = "";
            switch (inFL)
            {
                case MUAFieldList.UseValue: lvRetValue = ""; break;
                case MUAFieldList.WorkProviderCode: lvRetValue = "Work Provider Code"; break;
                case MUAFieldList.ToLocation1: lvRetValue = "To Location 1"; break;
                case MUAFieldList.ToLocation2: lvRetValue = "To Location 2"; break;
                case MUAFieldList.FromLocation: lvRetValue = "From Location"; break;
                case MUAFieldList.SalvageCategoryIndex: lvRetValue = "Salvage Category Index"; break;
                case MUAFieldList.Manufacturer: lvRetValue = "Manufacturer"; break;
                case MUAFieldList.ClaimReference: lvRetValue = "Claim Reference"; break;
                case MUAFieldList.PolicyNumber: lvRetValue = "Policy Number"; break;
                case MUAFieldList.RepairerPostCode: lvRetValue = "Repairer Post Code"; break;
                case MUAFieldList.OtherReference: lvRetValue = "Other Reference"; break;
                case MUAFieldList.LabourCost: lvRetValue = "Labour Cost"; break;
                case MUAFieldList.GrandTotalExcludingVAT: lvRetValue = "Grand Total Excluding VAT"; break;
                case MUAFieldList.TerminalID: lvRetValue = "Terminal ID"; break;
            }
            return lvRetValue;
        }

        #endregion

        /// <summary>
        /// Resolves one side of an expression. For UseValue the result is inValue itself; for every
        /// other listed member inValue is ignored and a fixed string starting with "$" is returned.
        /// For example, (Manufacturer, "X") gives "$Doc.DamageEstimate.Model.ManufacturerName", not
        /// "X". Unlisted enum values give an empty string.
        /// </summary>
        public static string retFieldValue(MUAFieldList inFLV, string inValue)
        {
            string lvRetValue = "";
            switch (inFLV)
            {
                case MUAFieldList.UseValue: lvRetValue = inValue; break;
                case MUAFieldList.WorkProviderCode: lvRetValue = "$Doc.WorkProvider.Code"; break;
                case MUAFieldList.ToLocation1: lvRetValue = "$OtherInfo.ToLocation1"; break;
                case MUAFieldList.ToLocation2: lvRetValue = "$OtherInfo.ToLocation2"; break;
                case MUAFieldList.FromLocation: lvRetValue = "$Doc.NetworkOrigin.FromLocation"; break;
                case MUAFieldList.SalvageCategoryIndex: lvRetValue = "$OtherInfo.SalvageCategoryIndex"; break;
                case MUAFieldList.Manufacturer: lvRetValue = "$Doc.DamageEstimate.Model.ManufacturerName"; break;
                case MUAFieldList.ClaimReference: lvRetValue = "$Doc.Claim.ClaimReferenceNumber"; break;
                case MUAFieldList.PolicyNumber: lvRetValue = "$Doc.Policy.PolicyNumber"; break;
                // Unlike most entries, this reference and the two cost entries below contain a
                // bracketed condition inside the path, so they are longer than a plain dotted
                // path.
                case MUAFieldList.RepairerPostCode: lvRetValue = "$Doc.POC[ContactType==Repairer].ContactDetail.PostCode"; break;
                case MUAFieldList.OtherReference: lvRetValue = "$Doc.Claim.OtherReference"; break;
                case MUAFieldList.LabourCost: lvRetValue = "$Doc.DamageEstimate.Calculation[CalculationType==Normal].GeneralCosts.TotalLabourAmt"; break;
                case MUAFieldList.GrandTotalExcludingVAT: lvRetValue = "$Doc.DamageEstimate.Calculation[CalculationType==Normal].GrandTotalExcludingVAT"; break;
                case MUAFieldList.TerminalID: lvRetValue = "$OtherInfo.TerminalID"; break;
            }
            return lvRetValue;
        }

        /// <summary>
        /// Literal on the left, field on the right. The empty string sent for the right side is
        /// used only when inRHFL is UseValue, in which case the right side ends up empty.
        /// </summary>
        public static MUAssignExpression genExpression(bool inCaseSensitive, MUAssignCompEnum inComparator, int inExpressionLevel, string inLHS, MUAFieldList inRHFL)
        {
            return genExpression(inCaseSensitive, inComparator, inExpressionLevel, MUAFieldList.UseValue, inLHS, inRHFL, "");
        }

        /// <summary>
        /// Mirror of the overload above: field on the left, literal on the right. The empty left
        /// literal is discarded unless inLHFL is UseValue.
        /// </summary>
        public static MUAssignExpression genExpression(bool inCaseSensitive, MUAssignCompEnum inComparator, int inExpressionLevel, MUAFieldList inLHFL, string inRHS)
        {
            return genExpression(inCaseSensitive, inComparator, inExpressionLevel, inLHFL, "", MUAFieldList.UseValue, inRHS);
        }

        /// <summary>
        /// Resolves each side through retFieldValue before building, so a side may be a field
        /// reference or a literal depending on its enum argument.
        /// </summary>
        public static MUAssignExpression genExpression(bool inCaseSensitive, MUAssignCompEnum inComparator, int inExpressionLevel, MUAFieldList inLHFL, string inLHS, MUAFieldList inRHFL, string inRHS)
        {
            return genExpression(inCaseSensitive, inComparator, inExpressionLevel, retFieldValue(inLHFL, inLHS), retFieldValue(inRHFL, inRHS));
        }

        /// <summary>
        /// Final overload that every other genExpression reaches. It copies the arguments onto a
        /// new MUAssignExpression without checking them, so null or empty sides are stored as
        /// given.
        /// </summary>
        public static MUAssignExpression genExpression(bool inCaseSensitive, MUAssignCompEnum inComparator, int inExpressionLevel, string inLHS, string inRHS)
        {
            MUAssignExpression lvRetValue = new MUAssignExpression();
            lvRetValue.CaseSensitive = inCaseSensitive;
            lvRetValue.Comparator = inComparator;
            lvRetValue.ExpressionLevel = inExpressionLevel;
            lvRetValue.LHS = inLHS;
            lvRetValue.RHS = inRHS;
            return lvRetValue;
        }

        /// <summary>
        /// OneOf is used to describe a rule where one value out of a set of values force the rule
        /// Example: the value of a field can be A,B,C or D
        ///          the condition is a OneOf statement with four OneOf options A,B,C and D
        /// if the value is A, B, C or D then the rule is true.
        /// </summary>
        /// <param name="muaRS"></param>
        /// <param name="inOptionGroupID"></param>
        /// <param name="inOptionList"></param>
        public static void addOneOfOptions(MUAssignRuleSet muaRS, string inOptionGroupID, string[] inOptionList)
        {

            // Adds one MUAssignOneOfOptions row per array entry, each with the same OptionGroupId
            // so the rows form one group. Duplicate values produce duplicate rows, an empty array
            // adds nothing, and a null array throws when the loop starts.
            foreach (string lvOneOfValue in inOptionList)
            {
                MUAssignOneOfOptions lvTempOneOf = new MUAssignOneOfOptions();
                lvTempOneOf.OptionGroupId = inOptionGroupID;
                lvTempOneOf.OptionValue = lvOneOfValue;
                muaRS.AddAssociated("MUAssignOneOfOptions", lvTempOneOf);
            }
        }

        /// <summary>
        /// generates a MUAssignRuleBusRole with MaxWorkLoad zero
        /// </summary>
        /// <param name="inBRID"></param>
        /// <param name="inName"></param>
        /// <returns></returns>
        public static MUAssignRuleBusRole genMUARBR(Guid inBRID, string inName)
        {
            // Delegates with a workload of 0, so MaxWorkLoad is always zero for bus roles made
            // through this overload.
            return genMUARBR(inBRID, inName, 0);
        }

        /// <summary>
        /// generates a MUAssignRuleBusRole
        /// </summary>
        /// <param name="inBRID"></param>
        /// <param name="inName"></param>
        /// <param name="inWorkLoad"></param>
        /// <returns></returns>
        public static MUAssignRuleBusRole genMUARBR(Guid inBRID, string inName, int inWorkLoad)
        {
            // Fills only the ID, name and workload; no check is made that the ID is non-empty or
            // that the workload is non-negative.
            MUAssignRuleBusRole lvRetValue = new MUAssignRuleBusRole();
            lvRetValue.BusRoleID = inBRID;
            lvRetValue.BusRoleName = inName;
            lvRetValue.MaxWorkLoad = inWorkLoad;
            return lvRetValue;
        }

        /// <summary>
        /// generates MUARule with one expression and one busrole
        /// </summary>
        /// <param name="RuleIndex"></param>
        /// <param name="muaE"></param>
        /// <param name="muaRBR"></param>
        /// <returns></returns>
        public static MUAssignRule genMUARule(int RuleIndex, MUAssignExpression muaE, MUAssignRuleBusRole muaRBR)
        {
            // Wraps both single items in one-element arrays so that every single-item overload
            // ends in the array-based genMUARule.
            return genMUARule(RuleIndex, new MUAssignExpression[] { muaE }, new MUAssignRuleBusRole[] { muaRBR });
        }

        /// <summary>
        /// generates MUARule with one expression and one or more busroles
        /// </summary>
        /// <param name="RuleIndex"></param>
        /// <param name="muaE"></param>
        /// <param name="muaRBRArr"></param>
        /// <returns></returns>
        public static MUAssignRule genMUARule(int RuleIndex, MUAssignExpression muaE, MUAssignRuleBusRole[] muaRBRArr)
        {
            return genMUARule(RuleIndex, new MUAssignExpression[] { muaE }, muaRBRArr);
        }

        /// <summary>
        /// generates MUARule with one or more expressions and one busrole
        /// </summary>
        /// <param name="RuleIndex"></param>
        /// <param name="muaEArr"></param>
        /// <param name="muaRBR"></param>
        /// <returns></returns>
        public static MUAssignRule genMUARule(int RuleIndex, MUAssignExpression[] muaEArr, MUAssignRuleBusRole muaRBR)
        {
            return genMUARule(RuleIndex, muaEArr, new MUAssignRuleBusRole[] { muaRBR });
        }

        /// <summary>
        /// generates MUARule with one or more expression and one or more busroles
        /// </summary>
        /// <param name="inRuleIndex"></param>
        /// <param name="muaEArr"></param>
        /// <param name="muaRBRArr"></param>
        /// <returns></returns>
        public static MUAssignRule genMUARule(int inRuleIndex, MUAssignExpression[] muaEArr, MUAssignRuleBusRole[] muaRBRArr)
        {
            // Expressions are attached first and bus roles second, each in array order, under the
            // table names "MUAssignExpression" and "MUAssignRuleBusRole". Empty arrays give a rule
            // with no child rows, and a null array throws in its loop.
            MUAssignRule lvRetValue = new MUAssignRule();
            lvRetValue.RuleIndex = inRuleIndex;

            // now add associated tables
            foreach (MUAssignExpression mua in muaEArr)
            {
                lvRetValue.AddAssociated("MUAssignExpression", mua);
            }
            foreach (MUAssignRuleBusRole mua in muaRBRArr)
            {
                lvRetValue.AddAssociated("MUAssignRuleBusRole", mua);
            }

            return lvRetValue;
        }

        /// <summary>
        /// Single-rule convenience overload that wraps the rule in an array.
        /// </summary>
        public static MUAssignRuleSet genMUARuleSet(string inCompany, MUAssignRuleBusRole inDefaultRuleBussRole, MUAssignRule muaR)
        {
            return genMUARuleSet(inCompany, inDefaultRuleBussRole, new MUAssignRule[] { muaR });
        }

        public static MUAssignRuleSet genMUARuleSet(string inCompany, MUAssignRuleBusRole inDefaultRuleBussRole, MUAssignRule[] muaRArr)
        {
            // The default bus role is used twice: its BusRoleID is copied into DefaultBusRole, and
            // the object itself is attached as an associated row. A null default bus role
            // therefore throws at the BusRoleID read before anything is attached.
            MUAssignRuleSet lvRetValue = new MUAssignRuleSet();
            lvRetValue.Company = inCompany;
            lvRetValue.DefaultBusRole = inDefaultRuleBussRole.BusRoleID;

            // now add associated tables
            lvRetValue.AddAssociated("MUAssignRuleBusRole", inDefaultRuleBussRole);
            // Rules are attached in array order after the default bus role. If a rule's own bus
            // roles share that ID, the default still appears once here, separately from those.
            foreach (MUAssignRule mua in muaRArr)
            {
                lvRetValue.AddAssociated("MUAssignRule", mua);
            }

            return lvRetValue;
        }
    }
}
