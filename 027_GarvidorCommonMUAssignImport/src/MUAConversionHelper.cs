/*
 * Turns rule and expression rows read from the database into a validated rule-set entity for
 * multi-user assignment. retOldRuleGrid and retBusRoles run Oracle queries that return one row per
 * expression and one row per rule-to-business-role link. validateMUARuleSet groups the expression
 * rows by rule and hands each group to validateRule, which walks the expression tree with the
 * recursive walkRule. Along the way processDataRow, retExp and retField turn each row into an
 * expression entity plus any option-list entities. Problems are collected as text in the caller's
 * message list rather than thrown, and unexpected exceptions are written to the application event
 * log.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Database;     
using Garvidor.Enterprise.Server.Business.MUAssign.Entities;

using Garvidor.Enterprise.Entities;

namespace Garvidor.Common.MUAssign.Import
{
    public class MUAConversionHelper
    {
        /// <summary>
        /// The private constructor stops instances being created, so every member is used
        /// statically.
        /// </summary>
        private MUAConversionHelper()
        {
        }

        /// <summary>
        /// Flat holder for one expression row. The value -1 in the integer fields and Guid.Empty in
        /// the key fields stand for a database null.
        /// </summary>
        private class tmpClass
        {
            public string CompanyName = "";
            public string RuleDesc = "";
            public string RuleOrder = "";
            public string ExprOrder = "";
            public string ExpDesc = "";
            public int ExpressionType = -1;
            public int CaseSensitive = -1;
            public int Comparison = -1;
            public int Operation = -1;
            public string LHSField = "";
            public string LHSValue = "";
            public string RHSField = "";
            public string RHSValue = "";
            public string RHSList = "";
            public string LHSExp = "";
            public string RHSExp = "";
            public Guid RuleOBID = Guid.Empty;
            public Guid ExpOBID = Guid.Empty;
            public Guid LHSFK = Guid.Empty;
            public Guid RHSFK = Guid.Empty;
            public int expLevel = -1;
        }

        /// <summary>
        /// Source name passed with every event log entry this class writes.
        /// </summary>
        private const string APPLICATION_NAME = "MultiUserAssign";
        /// <summary>
        /// The numeric values are used as event ids in the application log, one for each operation
        /// that can fail.
        /// </summary>
        public enum MUAEventLogError
        {
            ValidateMUARule = 2500,
            RetOldRuleGrid = 2501,
        }

        #region MUA converion / DB Queries
        /// <summary>
        /// Returns false if any rule fails validation or the table is empty, and the messages
        /// explain why. Rules that pass are still added to muaRST even when others fail, so the
        /// caller must check the return value before using the rule set. BusRoleByRule must have
        /// RuleOBID, MUABusRole, MUABusRoleName and MUAWorkLoad columns, as produced by
        /// retBusRoles.
        /// </summary>
        public static bool validateMUARuleSet(DataTable RuleSet, DataTable BusRoleByRule, ArrayList messList, bool validating, ref MUAssignRuleSet muaRST)
        {
            bool mbValid = true;
            int ruleCnt = 0;

            // A null or empty table produces the single message added in the else branch.
            if (RuleSet != null && RuleSet.Rows.Count > 0)
            {
                ArrayList errList = new ArrayList();
                ArrayList warnList = new ArrayList();

                // Key of the rule whose rows are being collected. Guid.Empty makes the first row
                // with a RuleOBID always start a new group.
                Guid ruleOBID = Guid.Empty;

                // The catch-all role is taken from the first row of the unsorted table, so every
                // row is expected to carry the same CatchAll value. If that value is not a byte
                // array, the cast throws here.
                muaRST.DefaultBusRole = new Guid(((byte[])RuleSet.Rows[0]["CatchAll"]));

                string RuleOrder = "";

                // An empty clone with the same columns. It collects the rows of the current rule.
                DataTable currRule = RuleSet.Clone();

                // Sorting by RuleOrder, then RuleOBID, then ExprOrder keeps each rule's rows next
                // to each other, which the change-of-key test below depends on. Within a rule, the
                // row with the lowest ExprOrder comes first, and validateRule starts its walk from
                // that row.
                foreach (DataRow dr in RuleSet.Select("1=1", "RuleOrder,RuleOBID,ExprOrder") )
                {
                    // A fresh rule entity for each row. Only the one passed to validateRule when a
                    // group closes is filled and kept.
                    MUAssignRule mur = new MUAssignRule();


                    // Collects the option entities built for OneOf comparisons in this rule. They
                    // are copied into the rule set only if the rule validates.
                    EntityList tempRefLists = new EntityList(0, typeof(MUAssignOneOfOptions), null);                   

                    // A new RuleOBID closes the group collected so far. A row whose RuleOBID is
                    // not a byte array, such as a null from the outer join for a company with no
                    // rules, never starts a group and is appended to the current one.
                    if (dr["RuleOBID"] is byte[] && ruleOBID != new Guid(((byte[])dr["RuleOBID"])))
                    {
                        // Validate

                        if (currRule.Rows.Count > 0)
                        {

                            // validateRule fills mur with expressions and tempRefLists with
                            // options. Its warnings and errors go to the separate lists, which are
                            // copied into messList below.
                            if (!validateRule(currRule, messList, warnList, errList, ref mur, tempRefLists))
                            {
                                messList.Add( "Validation Failed");
                                mbValid = false;
                            }
                            else
                            {
                                // Rules are numbered 1, 2, 3 in sorted order. Within the loop, the
                                // counter only advances for rules that pass, so a failed rule
                                // leaves no gap.
                                ruleCnt++;
                                mur.RuleIndex = ruleCnt;
                                muaRST.AddAssociated("MUAssignRule", mur);
                                foreach (MUAssignOneOfOptions tempEntity in tempRefLists)
                                {
                                    muaRST.AddAssociated("MUAssignOneOfOptions", tempEntity);
                                }
                                // Business roles for the rule are looked up by the key of the
                                // group just validated, not by the current row, which already
                                // belongs to the next rule.
                                DataTable brRows = getRows("RuleOBID", new Guid(((byte[])currRule.Rows[0]["RuleOBID"])), BusRoleByRule);
                                if (brRows != null && brRows.Rows.Count > 0)
                                {
                                    foreach (DataRow xDR in brRows.Rows)
                                    {
                                        MUAssignRuleBusRole mruBusRole = new MUAssignRuleBusRole();
                                        mruBusRole.BusRoleID = new Guid(((byte[])xDR["MUABusRole"]));
                                        mruBusRole.BusRoleName = xDR["MUABusRoleName"].ToString();
                                        // MUAWorkLoad arrives as a number (the query maps null to
                                        // 0). It is converted through its string form.
                                        mruBusRole.MaxWorkLoad = Convert.ToInt32(xDR["MUAWorkLoad"].ToString());
                                        mur.AddAssociated("MUAssignRuleBusRole", mruBusRole);
                                    }
                                }
                            }

                            // Each block of warnings and each block of errors is preceded by a
                            // header line. The lists are cleared so the next rule's messages are
                            // reported separately.
                            if (warnList != null && warnList.Count > 0)
                            {
                                messList.Add( "Warnings ");
                                foreach (string W in warnList)
                                {
                                    messList.Add( W );
                                }
                                warnList.Clear();
                            }
                            if (errList != null && errList.Count > 0)
                            {
                                messList.Add( "Errors ");
                                foreach (string E in errList)
                                {
                                    messList.Add( E);
                                }
                                errList.Clear();
                            }

                            // Cleared here, then replaced with an empty clone a few lines below,
                            // before the current row is imported.
                            currRule = null;


                        }

                        // RuleOrder is recorded but not read again in this method.
                        RuleOrder = dr["RuleOrder"].ToString();
                        ruleOBID = new Guid(((byte[])dr["RuleOBID"]));

                        // Starts the collection for the new rule. The current row is imported into
                        // it straight after.
                        currRule = RuleSet.Clone();

                    }

                    // Every row lands in exactly one group, including the row that opened it.
                    currRule.ImportRow(dr);

                }
                // The loop only validates a group when the next rule starts, so the last group is
                // handled here after the loop ends.
                if (currRule != null && currRule.Rows.Count > 0)
                {
                    MUAssignRule mur = new MUAssignRule();
                    // Here the index is given before validation, unlike in the loop. The last
                    // rule's index is one more than the number of rules that passed before it.
                    ruleCnt++;
                    mur.RuleIndex = ruleCnt;
                    EntityList tempRefLists = new EntityList(0, typeof(MUAssignOneOfOptions), null);
                    // Same steps as inside the loop, applied to the last group.
                    if (!validateRule(currRule, messList, warnList, errList, ref mur, tempRefLists))
                    {
                        messList.Add( "Validation Failed");
                        mbValid = false; ;
                    }
                    else
                    {
                        muaRST.AddAssociated("MUAssignRule", mur);
                        foreach (MUAssignOneOfOptions tempEntity in tempRefLists)
                        {
                            muaRST.AddAssociated("MUAssignOneOfOptions", tempEntity);
                        }
                        // Role lookup for the last rule. It uses the same RuleOBID column match as
                        // inside the loop.
                        DataTable brRows = getRows("RuleOBID", new Guid(((byte[])currRule.Rows[0]["RuleOBID"])), BusRoleByRule);
                        if (brRows != null && brRows.Rows.Count > 0)
                        {
                            foreach (DataRow xDR in brRows.Rows)
                            {
                                MUAssignRuleBusRole mruBusRole = new MUAssignRuleBusRole();
                                mruBusRole.BusRoleID = new Guid(((byte[])xDR["MUABusRole"]));
                                mruBusRole.BusRoleName = xDR["MUABusRoleName"].ToString();
                                mruBusRole.MaxWorkLoad = Convert.ToInt32(xDR["MUAWorkLoad"].ToString());
                                mur.AddAssociated("MUAssignRuleBusRole", mruBusRole);
                            }
                        }

                    }
                    // The last rule's warnings and errors are copied into messList with the same
                    // headers as in the loop.
                    if (warnList != null && warnList.Count > 0)
                    {
                        messList.Add( "Warnings ");
                        foreach (string W in warnList)
                        {
                            messList.Add( W);
                        }
                        warnList.Clear();
                    }
                    if (errList != null && errList.Count > 0)
                    {
                        messList.Add( "Errors ");
                        foreach (string E in errList)
                        {
                            messList.Add( E );
                        }
                        errList.Clear();
                    }

                    currRule = null;


                }
                // Rules are re-sorted by RuleIndex only when the rule set's MUAssignRuleBusRole
                // collection is null.
                if (muaRST.MUAssignRuleBusRole == null)
                    muaRST.MUAssignRule.Sort("RuleIndex");
            }
            else
            {
                // An empty or null table counts as a failed validation.
                mbValid = false;
                messList.Add("Error - RuleSet empty");
            }

            return mbValid;
        }



        /// <summary>
        /// dt holds the rows of one rule in ExprOrder order, and its first row is the root
        /// expression of the tree. Failures are appended to errList and warnings to warnList.
        /// Expressions are added to muaR, and option entities to elRefLists.
        /// </summary>
        private static bool validateRule(DataTable dt, ArrayList messList, ArrayList warnList, ArrayList errList, ref MUAssignRule muaR, EntityList elRefLists)
        {
            bool mbValid = true;
            // Holds the key of each expression visited. It detects loops, and its final count
            // shows how many rows the walk reached.
            ArrayList loopChk = new ArrayList();
            // Nesting level given to expressions outside any parenthesis. walkRule raises it
            // through the ref parameter.
            int expLevel=1;

            if (dt != null && dt.Rows.Count > 0)
            {
                try 
		        {	     
                // Any exception during the walk, such as a cast of a null key column, is caught
                // below and the rule is reported as invalid.
                mbValid = walkRule(dt, loopChk, new Guid((byte[])dt.Rows[0]["ExpOBID"]), messList, warnList, errList, ref expLevel, ref muaR, elRefLists );
		        }
		        catch (Exception e)
		        {
                    // The full exception text goes only to the event log, with the ValidateMUARule
                    // id. The message lists only receive the "Validation Failed" line added by the
                    // caller.
                    EventLogWriter.WriteToApplicationLog(Guid.Empty, APPLICATION_NAME, e.ToString(), EventLogEntryType.Error, (int)MUAEventLogError.ValidateMUARule);
                    mbValid = false;
		        }

            }

            // Rows that no link can reach from the root are not converted, and they only cause a
            // warning. For example, a rule with four rows whose root links to two of them leaves
            // one row unvisited.
            if (dt.Rows.Count > loopChk.Count)
            {
                warnList.Add( string.Format("Validation walked less Rows than in DB - Company {0},  Rule {1}", dt.Rows[0]["CompanyName"].ToString(), dt.Rows[0]["RuleOrder"].ToString()));
            }


            return mbValid;
        }
        /// <summary>
        /// Linear scan that returns a clone holding the rows whose byte-array column equals
        /// guidValue. With no match it returns an empty table, never null. A null in the column
        /// makes the cast throw.
        /// </summary>
        private static DataTable getRows(string columnName, Guid guidValue, DataTable dtIN)
        {
            DataTable rows = dtIN.Clone();

            foreach (DataRow dr in dtIN.Select())
            {
                // Compares Guid values, not raw arrays, because arrays would only be equal if they
                // were the same object.
                if (guidValue == new Guid((byte[])dr[columnName]))
                {
                    rows.ImportRow(dr);
                }
            }
            return rows;
        }

        /// <summary>
        /// Returns null only when dr is null. String columns read as null become empty strings
        /// through ToString.
        /// </summary>
        private static tmpClass processDataRow(DataRow dr,int expLevel)
        {
            tmpClass muaRowDetails=null;

            if (dr != null)
            {
                muaRowDetails = new tmpClass();

                muaRowDetails.CompanyName = dr["CompanyName"].ToString();
                muaRowDetails.RuleDesc  = dr["RuleDesc"].ToString();
                muaRowDetails.RuleOrder = dr["RuleOrder"].ToString();
                muaRowDetails.ExprOrder = dr["ExprOrder"].ToString();
                muaRowDetails.ExpDesc = dr["ExpDesc"].ToString();
                // Null numeric columns become -1, the value walkRule tests for a missing
                // comparison or operation.
                muaRowDetails.ExpressionType = ( !dr.IsNull("ExpressionType")  ? Convert.ToInt32(dr["ExpressionType"]) : -1);
                muaRowDetails.CaseSensitive = (!dr.IsNull("CaseSensitive") ? Convert.ToInt32(dr["CaseSensitive"]) : -1);
                muaRowDetails.Comparison = ( !dr.IsNull("Comparison") ? Convert.ToInt32(dr["Comparison"]) : -1);
                muaRowDetails.Operation = ( !dr.IsNull("Operation") ? Convert.ToInt32(dr["Operation"]) : -1);
                muaRowDetails.LHSField = dr["LHSField"].ToString();
                muaRowDetails.LHSValue = dr["LHSValue"].ToString();
                muaRowDetails.RHSField = dr["RHSField"].ToString();
                muaRowDetails.RHSValue = dr["RHSValue"].ToString();
                muaRowDetails.RHSList = dr["RHSList"].ToString();
                muaRowDetails.LHSExp = dr["LHSExp"].ToString();
                muaRowDetails.RHSExp = dr["RHSExp"].ToString();
                // Null key columns become Guid.Empty, which walkRule reads as "no link on this
                // side".
                muaRowDetails.RuleOBID = ( !dr.IsNull("RuleOBID") ? new Guid(((byte[])dr["RuleOBID"])) : Guid.Empty);
                muaRowDetails.ExpOBID = ( !dr.IsNull("ExpOBID") ? new Guid(((byte[])dr["ExpOBID"])) : Guid.Empty);
                muaRowDetails.LHSFK = ( !dr.IsNull("LHSFK") ? new Guid(((byte[])dr["LHSFK"])) : Guid.Empty);
                muaRowDetails.RHSFK = ( !dr.IsNull("RHSFK") ? new Guid(((byte[])dr["RHSFK"])) : Guid.Empty);
                muaRowDetails.expLevel = expLevel;

                // The comparison decides which right-hand source counts. Scalar comparisons drop
                // RHSList, and OneOf drops RHSValue and RHSField. This lets retExp's
                // exactly-one-source check ignore leftover data in the unused columns. Any other
                // comparison keeps all three.
                switch (muaRowDetails.Comparison)
                {
                    case ((int)MUAssignCompEnum.EqualsTo):
                    case ((int)MUAssignCompEnum.NotEqualsTo):
                    case ((int)MUAssignCompEnum.LessThanOrEquals):
                    case ((int)MUAssignCompEnum.LessThan):
                    case ((int)MUAssignCompEnum.GreaterThanOrEquals):
                    case ((int)MUAssignCompEnum.GreaterThan):
                    case ((int)MUAssignCompEnum.Contains):
                    case ((int)MUAssignCompEnum.NotContains):
                        muaRowDetails.RHSList = "";
                        break;
                    // OneOf takes its right-hand side only from the comma-separated RHSList.
                    case ((int)MUAssignCompEnum.OneOf): // OneOf
                        muaRowDetails.RHSValue = "";
                        muaRowDetails.RHSField = "";
                        break;
                    default:
                        break;
                }
            }

            return muaRowDetails;

        }

        /// <summary>
        /// Maps a display field name to the path expression stored in the rule. Any name not
        /// listed, including the empty string, returns "", which retExp treats as malformed.
        /// </summary>
        private static string retField(string inField)
        {
            string outField = "";
            switch (inField)
            {
                case "Work Provider Code":
                    {
                        outField = "$Doc.WorkProvider.Code";
                        break;
                    }
                case "To Location 1":
                    {
                        outField = "$OtherInfo.ToLocation1";
                        break;
                    }
                case "To Location 2":
                    {
                        outField = "$OtherInfo.ToLocation2";
                        break;
                    }
                case "From Location":
                    {
                        outField = "$Doc.NetworkOrigin.FromLocation";
                        break;
                    }
                case "Salvage Category Index":
                    {
                        outField = "$OtherInfo.SalvageCategoryIndex";
                        break;
                    }
                case "Manufacturer":
                    {
                        outField = "$Doc.DamageEstimate.Model.ManufacturerName";
                        break;
                    }
                case "Claim Reference":
                    {
                        outField = "$Doc.Claim.ClaimReferenceNumber";
                        break;
                    }
                case "Policy Number":
                    {
                        outField = "$Doc.Policy.PolicyNumber";
                        break;
                    }
                case "Repairer Post Code":
                    {
                        outField = "$Doc.POC[ContactType==Repairer].ContactDetail.PostCode";
                        break;
                    }
                case "Other Reference":
                    {
                        outField = "$Doc.Claim.OtherReference";
                        break;
                    }
                case "Labour Cost":
                    {
                        outField = "$Doc.DamageEstimate.Calculation[CalculationType==Normal].GeneralCosts.TotalLabourAmt";
                        break;
                    }
                case "Grand Total Excluding VAT":
                    {
                        outField = "$Doc.DamageEstimate.Calculation[CalculationType==Normal].GrandTotalExcludingVAT";
                        break;
                    }
                case "Terminal ID":
                    {
                        outField = "$OtherInfo.TerminalID";
                        break;
                    }
                case "":
                    break;
            }
            return outField;
        }

        /// <summary>
        /// Returns null when either side is not given by exactly one source, or when a field name
        /// has no mapping. OneOf options are added to elTempList only on the successful path.
        /// </summary>
        private static MUAssignExpression retExp(tmpClass expClass, EntityList elTempList)
        {
            bool exceptionOccured = false;
            MUAssignExpression muaExp = new MUAssignExpression();
            muaExp.LHS = "";
            muaExp.RHS = "";
            // Only the value 1 means case sensitive. Both 0 and a null column (-1) give false.
            muaExp.CaseSensitive = (expClass.CaseSensitive == 1 ? true : false);
            muaExp.Comparator = (MUAssignCompEnum)expClass.Comparison;

            if (!exceptionOccured)
            {
                // Exactly one of LHSField and LHSValue must be filled. Two filled values, or none,
                // mark the expression as malformed.
                if ((((expClass.LHSField != null && expClass.LHSField != "") ? 1 : 0) + ((expClass.LHSValue != null && expClass.LHSValue != "") ? 1 : 0)) != 1)
                {
                    exceptionOccured = true;
                }
                else
                {
                    if (expClass.LHSField != null && expClass.LHSField != "")
                    {
                        muaExp.LHS = retField(expClass.LHSField);
                        // A field name that retField does not know gives "", which also marks the
                        // expression as malformed.
                        exceptionOccured = (muaExp.LHS == null || muaExp.LHS == "");
                    }
                    else
                    {
                        muaExp.LHS = expClass.LHSValue;
                    }
                }
                
            }

            if (!exceptionOccured)
            {
                // The same exactly-one rule applies across the three right-hand sources, after
                // processDataRow has cleared the ones unused by the comparison.
                if (((((expClass.RHSField != null && expClass.RHSField != "") ? 1 : 0) + ((expClass.RHSValue != null && expClass.RHSValue != "") ? 1 : 0)) + ((expClass.RHSList != null && expClass.RHSList != "") ? 1 : 0)) != 1)
                {
                    exceptionOccured = true;
                }
                else
                {
                    if (expClass.RHSField != null && expClass.RHSField != "")
                    {
                        muaExp.RHS = retField(expClass.RHSField);
                        exceptionOccured = (muaExp.RHS == null || muaExp.RHS == "");
                    }
                    else if (expClass.RHSValue != null && expClass.RHSValue != "")
                    {
                        muaExp.RHS = expClass.RHSValue;
                    }
                    else
                    {
                        // Build Option lists;
                        string[] options = expClass.RHSList.Split(new char[] { ',' });

                        // For OneOf, RHS holds a new group id instead of a value. Each option
                        // shares that id, so "A,B,C" gives three option entities tied to this one
                        // expression. Empty entries, as in "A,,B", become options with empty
                        // values.
                        muaExp.RHS =Guid.NewGuid().ToString();
                        foreach (string option in options)    
                        {
                            MUAssignOneOfOptions newOption = new MUAssignOneOfOptions();
                            newOption.OptionGroupId = muaExp.RHS;
                            newOption.OptionValue = option;
                            elTempList.Add(newOption);
                        }
                    }

                }
            }



            if (exceptionOccured)
            {
                muaExp = null;
            }



            return muaExp;
        }


        /// <summary>
        /// Pre-order walk of the expression tree. The node's own expression is added, then the
        /// LHSFK subtree, then the RHSFK subtree. expLevel is shared by reference across the whole
        /// walk and is never lowered, so every expression reached after a parenthesis link keeps
        /// the higher level. The walk stops at the first failure.
        /// </summary>
        private static bool walkRule(DataTable dt, ArrayList loopChk, Guid gExpr, ArrayList messList, ArrayList warnList, ArrayList errList, ref int expLevel, ref MUAssignRule muaR, EntityList elRefLists)
        {
            bool mbValid = true;
            // gExpr must match exactly one row of this rule. Zero or several matches are reported
            // in the else branch.
            DataTable CurrExp = getRows("ExpOBID", gExpr, dt);
            if (CurrExp.Rows.Count == 1)
            {
                // A key seen before means the links form a cycle, and the walk stops with an error
                // instead of recursing forever.
                if ( ! loopChk.Contains( gExpr))
                {
                    // The level passed here is only copied into the holder. The level stored on
                    // the expression is set later from expLevel.
                    tmpClass tmpExpr = processDataRow(CurrExp.Rows[0],expLevel);
                    // Marked visited before recursing, so a link back to this node or to any
                    // ancestor is caught as a loop.
                    loopChk.Add( gExpr);
                    // Now check
                    bool hasLHS = false;
                    bool hasRHS = false;
                    bool isFullExp = false;
                    bool hasLinkLeft = false;
                    bool hasLinkRight = false;
                    bool isLinkedExp=false;  
                    
                    if ((tmpExpr.LHSField != null && tmpExpr.LHSField != "") || (tmpExpr.LHSValue != null && tmpExpr.LHSValue != ""))
                    {
                        hasLHS=true;
                    }
                    if ((tmpExpr.RHSField != null && tmpExpr.RHSField != "") || (tmpExpr.RHSValue != null && tmpExpr.RHSValue != "") || (tmpExpr.RHSList != null && tmpExpr.RHSList != ""))
                    {
                        hasRHS = true;
                    }
                    // A node with both sides filled is a comparison (leaf). A node with both links
                    // set is a join. A node can have a comparison plus one link, but not a
                    // comparison plus two links.
                    isFullExp= hasLHS & hasRHS;
                    

                    if (tmpExpr.LHSFK != Guid.Empty)
                    {
                         hasLinkLeft = true;
                    }
                    if (tmpExpr.RHSFK != Guid.Empty)
                    {
                        hasLinkRight=true;
                    }

                    // A node with only one link and no comparison is neither a leaf nor a join, so
                    // the checks below report it.
                    isLinkedExp = hasLinkLeft & hasLinkRight;
                    
                    // The branches are exclusive, so only the first matching problem is reported
                    // for a node.
                    if (!isFullExp && (hasLHS || hasRHS))
                    {
                        errList.Add(string.Format("Expression has only one side - Company {0}, Rule {1}, Expression {2}  ", tmpExpr.CompanyName, tmpExpr.RuleOrder, tmpExpr.ExprOrder));
                        mbValid=false;
                    }
                    else if (isFullExp && isLinkedExp)
                    {
                        // A node may not be both a comparison and a two-way join.
                        errList.Add(string.Format("Expression and Join Specified - Company {0}, Rule {1}, Expression {2}  ", tmpExpr.CompanyName, tmpExpr.RuleOrder, tmpExpr.ExprOrder));
                        mbValid=false;
                    }
                    else if(! isLinkedExp && ! isFullExp)
                    {
                        errList.Add(string.Format("Neither Expression nor Join Specified - Company {0}, Rule {1}, Expression {2}  ", tmpExpr.CompanyName, tmpExpr.RuleOrder, tmpExpr.ExprOrder));
                        mbValid=false;
                    } 
                    else if (isFullExp && tmpExpr.Comparison ==  -1)
                    {
                        errList.Add(string.Format("No Comparison Specified - Company {0}, Rule {1}, Expression {2}  ", tmpExpr.CompanyName, tmpExpr.RuleOrder, tmpExpr.ExprOrder));
                        mbValid=false;
                    }

                    // Any node with a link, even a single one next to a comparison, needs an
                    // And/Or operation.
                    if (mbValid && (hasLinkLeft || hasLinkRight) && tmpExpr.Operation == -1)
                    {
                        errList.Add(string.Format("Expression Linked without And/Or - Company {0}, Rule {1}, Expression {2}  ", tmpExpr.CompanyName, tmpExpr.RuleOrder, tmpExpr.ExprOrder));
                        mbValid=false;

                    }
                    // Only comparison nodes produce expression entities. Join nodes only direct
                    // the walk.
                    if (mbValid && isFullExp)
                    {
                        // Process expression
                        EntityList tempRefLists = new EntityList(0, typeof(MUAssignOneOfOptions), null);
                        // Options go to a list of their own first, so a malformed expression adds
                        // nothing to the rule's option list.
                        MUAssignExpression muaExp = retExp(tmpExpr, tempRefLists);
                        if ( muaExp != null)
                        {
                            // The current depth is stored on the expression. For example, a root
                            // with the Parenthesis operation puts its left subtree at level 1 and
                            // its right subtree at level 2.
                            muaExp.ExpressionLevel =  expLevel;
                            muaR.AddAssociated("MUAssignExpression", muaExp);
                            // Only OneOf expressions produce option entities to merge.
                            if (tempRefLists.Count > 0)
                            {
                                elRefLists.AddEntities(tempRefLists);
                            }
                        }
                        else
                        {
                            errList.Add(string.Format("Expression Malformed - Company {0}, Rule {1}, Expression {2}  ", tmpExpr.CompanyName, tmpExpr.RuleOrder, tmpExpr.ExprOrder));
                            mbValid = false;
                        }                        
                    }
                    // LHS 
                    if (mbValid && hasLinkLeft )
                    {
                        // The left subtree is walked before the right one, and with the same
                        // shared expLevel.
                        mbValid = mbValid && walkRule(dt, loopChk, tmpExpr.LHSFK, messList, warnList, errList, ref expLevel, ref muaR, elRefLists);
                    }
                    // RHS 
                    if (mbValid && hasLinkRight )
                    {
                        // The level is raised only before the right subtree of a Parenthesis node.
                        // Because it is passed by reference and never lowered, later siblings stay
                        // at the raised level.
                        if (tmpExpr.Operation == (int)MUAssignOperEnum.Parenthesis)
                        {
                            // Each Parenthesis node on the path adds one level.
                            expLevel=expLevel+1;
                        }
                        mbValid = mbValid && walkRule(dt, loopChk, tmpExpr.RHSFK, messList, warnList, errList, ref expLevel, ref muaR, elRefLists);
                    }
                }
                else
                {
                    // The loop message reads the row that was already visited, which is the point
                    // where the cycle closes.
                    mbValid=false;
                   errList.Add(string.Format("Loop Found with Company {0}, Rule {1}, Expression {2}  ", CurrExp.Rows[0]["CompanyName"].ToString(), CurrExp.Rows[0]["RuleOrder"].ToString(), CurrExp.Rows[0]["ExprOrder"].ToString()));
                }
            }
            else
            {
                mbValid=false;
                // CurrExp has rows here only if there is more than one match. With no rows, no
                // company or rule detail can be shown, so only the key is reported.
                if (CurrExp.Rows.Count > 0)
                {
                    errList.Add(string.Format("Multiple Expressions Found with Company {0}, Rule {1}, Expression {2}  ", CurrExp.Rows[0]["CompanyName"].ToString(), CurrExp.Rows[0]["RuleOrder"].ToString(), CurrExp.Rows[0]["ExprOrder"].ToString()));
                }
                else
                {
                    // Reached when a link points to an expression outside this rule or to a
                    // missing row.
                    errList.Add("None Found for Expression Number - " +gExpr.ToString());
                }
            }

            return mbValid;
        }       
        #endregion



        #region DB queries
        /// <summary>
        /// Uses a new persistence object and Guid.Empty, which returns rules for all companies.
        /// </summary>
        public static DataTable retOldRuleGrid(ref ArrayList errList)
        {
            AEPersistence dBase = new AEPersistence();
            return retOldRuleGrid(dBase, Guid.Empty, ref errList); 
        }
        /// <summary>
        /// Same query for all companies, using the caller's persistence object.
        /// </summary>
        public static DataTable retOldRuleGrid(ref ArrayList errList, AEPersistence pPersist)
        {
            return retOldRuleGrid(pPersist, Guid.Empty, ref errList);
        }

        /// <summary>
        /// Returns one row per expression with its rule, company and link data, or null after an
        /// exception. The column aliases are the names processDataRow, walkRule and
        /// validateMUARuleSet read.
        /// </summary>
        public static DataTable retOldRuleGrid(AEPersistence pPersist, Guid CompanyObid, ref ArrayList errList)
        {

    
            DataTable oldRules = null;
            
            
            // Build a DB Get Rules
            string SQLStatement = "";

            try
            {

                // The statement is built as one string. The (+) markers are Oracle outer joins, so
                // companies without rules and rules without expressions still return rows, with
                // nulls in the missing columns.
                SQLStatement += "Select ";
                SQLStatement += "br.DESCRIPTION as CompanyName, ";
                SQLStatement += "mr.Description as RuleDesc,mr.RULEORDER, ";
                SQLStatement += "me.ExprOrder, me.description as ExpDesc,me.EXPRESSIONTYPE, ";
                SQLStatement += "me.CaseSensitive, me.Comparison,me.Operation, ";
                SQLStatement += "me.LHSField, me.LHSValue,me.RHSField,me.RHSValue,me.RHSList, ";
                SQLStatement += "lhs.ExprOrder as LHSExp,rhs.ExprOrder as RHSExp, ";
                SQLStatement += "mr.obid as RuleOBID, me.obid as ExpOBID, me.LHS_FK as LHSFK, me.RHS_FK as RHSFK, ";
                SQLStatement += "mc.CATCHALL_FK as CatchAll, mc.Company_FK as CompanyOBID ";
    	        // LHS and RHS are second and third copies of the expression table. They supply the
    	        // ExprOrder of each linked child as LHSExp and RHSExp.
    	        SQLStatement += "from muacompany mc, aeebusrole br,muarule mr, muaexpression me, muaexpression LHS, muaexpression RHS  ";
                // Only the company-to-business-role join is an inner join. A company whose key has
                // no business role row is left out.
                SQLStatement += "where mc.COMPANY_FK=br.OBID and mc.OBID=mr.MUACOMPANY_FK(+) and mr.obid=me.MUARULE_FK(+) ";
                SQLStatement += "and Me.rhs_fk = rhs.obid(+) and me.MUARULE_FK=rhs.MUARULE_FK(+) ";	
                SQLStatement += "and me.LHS_FK = lhs.obid(+) and me.MUARULE_FK=lhs.MUARULE_FK(+) ";
                
                
                // Guid.Empty means no filter, so every company is returned.
                if (CompanyObid != Guid.Empty)
                {
                    // The key is written into the SQL as a hex literal and turned back to RAW by
                    // HexToRaw, to match the raw key column.
                    SQLStatement += "and mc.Company_FK = HexToRaw('" + DataConversions.ConvertGuidToOracleRaw(CompanyObid) + "') ";
                }

                // The order here is by company description. validateMUARuleSet sorts again by rule
                // and expression order.
                SQLStatement += "order by br.description, mr.ruleorder, me.EXPRORDER";

                // The cast requires the persistence object to be an OraclePersistence. If it is
                // not, the cast throws, and the exception is handled below.
                oldRules = ((OraclePersistence)pPersist).ExecuteQuery(SQLStatement, null, null, 0);

                Debug.WriteLine("Finishing Load from DB");


            }
            catch (Exception ex)
            {
                // Failures are logged with the RetOldRuleGrid id and reported in errList as a
                // fixed line plus the exception message. The method then returns null.
                EventLogWriter.WriteToApplicationLog(Guid.Empty, APPLICATION_NAME, string.Format("Exception in load from DB {0}", ex.ToString()), EventLogEntryType.Error, (int)MUAEventLogError.RetOldRuleGrid);
                errList.Add( "exception in load from DB");
                errList.Add( ex.Message);
            }

            // Callers must handle null, because validateMUARuleSet treats a null table as an empty
            // rule set.
            return oldRules;

        }
         /// <summary>
         /// Business roles for all companies, using a new persistence object.
         /// </summary>
         public static DataTable retBusRoles(ref ArrayList errList)
        {
            AEPersistence dBase = new AEPersistence();
            return retBusRoles(dBase, Guid.Empty, ref errList ); 
        }
         public static DataTable retBusRoles(AEPersistence pPersist, ref ArrayList errList)
        {
            return retBusRoles(pPersist, Guid.Empty, ref errList);
        }
         /// <summary>
         /// Returns one row per rule and business role pair, or null after an exception. The rows
         /// feed the BusRoleByRule parameter of validateMUARuleSet.
         /// </summary>
         public static DataTable retBusRoles(AEPersistence pPersist, Guid CompanyObid, ref ArrayList errList)
        {


            DataTable BusRoles = null;


            // Build a DB Get Rules
            // inner join so we don't get null rulesets - nothing to convert..
            string SQLStatement = "";

            try
            {

                // Inner joins throughout, so rules without results and results without a role row
                // are left out.
                SQLStatement += "Select ";
                SQLStatement += "mc.OBID as MUACompany, mc.COMPANY_FK as Company, mr.OBID as RuleOBID,  MRR.AEEBUSROLE_FK as MUABusRole ";
                // A null maximum workload becomes 0, so the Convert.ToInt32 call in
                // validateMUARuleSet always gets a number.
                SQLStatement += ", br.Description as MUABusRoleName, nvl(br.MUAMaxWorkload,0) as MUAWorkLoad ";
                SQLStatement += "from muacompany mc,muarule mr, muaruleresults mrr, aeebusrole br ";
                // validateMUARuleSet matches these rows to rules through the RuleOBID alias.
                SQLStatement += "where mc.OBID=mr.MUACOMPANY_FK and mrr.MUARULE_FK = mr.OBID  and MRR.AEEBUSROLE_FK=br.obid ";

                if (CompanyObid != Guid.Empty)
                {
                    SQLStatement += "and mc.Company_FK = HexToRaw('" + DataConversions.ConvertGuidToOracleRaw(CompanyObid) + "') ";
                }

                SQLStatement += "order by mc.obid ,mr.ruleorder";

                // The cast has the same OraclePersistence requirement as in retOldRuleGrid.
                BusRoles = ((OraclePersistence)pPersist).ExecuteQuery(SQLStatement, null, null, 0);

                Debug.WriteLine("Finishing Load old Assignments from DB");


            }
            catch (Exception ex)
            {
                // Unlike retOldRuleGrid, this method does not write to the event log. Failures
                // appear only in errList.
                errList.Add("exception in load old Assignments from DB");
                errList.Add( ex.Message);
            }

            // Null after an exception. validateMUARuleSet would then throw when getRows clones the
            // null table.
            return BusRoles;

        }
        #endregion
    }
}
