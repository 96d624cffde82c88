/*
 * Builds report inputs from an assessment document: calculation item lists filtered by repair
 * method and wrapped as report parameters, HTML table fragments for observation comments, admin
 * data and guide number listings, and the report definitions for a report code. The HTML builders
 * write their markup with '*' in place of double quotes and swap them all in one final Replace, so
 * any inserted text must keep asterisks out, which GenAdminDataInfo does by escaping them as
 * &#42;. GetAllPartListing yields a distinct GuideNumber/Operation table of the shape
 * ConvertDataTableToHtml reads by column name. GenObservations groups comments and then relies on
 * RemoveDuplicatedComments, whose sort uses UserComment's ordering. The class has no fields; the
 * only outside state it touches is the persistence object a caller passes in.
 */
using System;
using System.Text;
using System.Resources;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.ComponentModel;
using Garvidor.Common.RulesEngine;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Common.ReportsCommon;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Business.ServerReports.Utils;
using Garvidor.Common;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Garvidor.Enterprise.Business.ServerReports
{
    public class ReportHelper
    {
        public struct AdminDataRecord
        {
            public string recordLabel;
            public string recordValue;
        }


        /// <summary>
        /// Returns the SModelCode when the estimate's model is a FullModel and an empty string for
        /// any other model type; the document root is taken to be an Assessment.
        /// </summary>
        public string GetVehicleSubModel(EntityDocument doc)
        {
            string vehicleModel = string.Empty;

            Assessment assessment = doc.Root as Assessment;

            if (assessment.DamageEstimate.Model is FullModel)
            {
                vehicleModel = ((FullModel)assessment.DamageEstimate.Model).SModelCode;
            }

            return vehicleModel;
        }
        
        /// <summary>
        /// Uses the salvage.
        /// </summary>
        /// <returns></returns>
        public string UsesSalvage()
        {
           // The result is the text of a bool, "True" or "False", and is "True" when either of the
           // two configuration switches reads true, so callers get a string rather than a boolean.
           return (ConfigManager.GetBoolean("EnableSalvageService", false) || ConfigManager.GetBoolean("EnablePartsListEditor", false)).ToString();               
        }

        /// <summary>
        /// Gets the filtered calc item parameter.
        /// </summary>
        /// <param name="paramName">Name of the param.</param>
        /// <param name="document">The document.</param>
        /// <param name="repairMethods">The repair methods.</param>
        /// <returns></returns>
        public EntityListParameter GetFilteredCalcItemParameter(string paramName, EntityDocument document, params RepairMethodEnum[] repairMethods)
        {
            // The list starts empty and stays empty when the estimate is missing, has no
            // calculations or no repair methods are passed; a parameter is returned in every case.
            EntityList calcitems = new EntityList(0, typeof(CalculationItem), null);
            Assessment assessment = (Assessment)document.Root;
            DamageEstimate DE = assessment.DamageEstimate;
            if (DE != null)
            {
                if (DE.Calculation.Count > 0)
                {
                    foreach (RepairMethodEnum repairType in repairMethods)
                    {
                        // Each repair method appends its own matches in turn, so the result is
                        // grouped by method in the order the methods were passed, and only items
                        // of the EXT1 calculation are considered.
                        calcitems.AddEntities(GetCalcItemsWithRepairType((AssessmentDocument)document, repairType));
                    }
                }
            }
            EntityListParameter param = new EntityListParameter(paramName, calcitems);
            param.EvaluationMode = EntityParameter.EvaluationModeEnum.Data;
            return param;
        }

        /// <summary>
        /// Gets the calc items with repair type.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="repairType">Type of the repair.</param>
        /// <returns></returns>
        public EntityList GetCalcItemsWithRepairType(AssessmentDocument document, RepairMethodEnum repairType)
        {
            #region filtered calcitems
            // Selects the calculation whose CalculationType is EXT1 and copies its items into a
            // List so FindAll can filter them; items of other calculations are never looked at.
            List<CalculationItem> calcitems = new List<CalculationItem>(((Assessment)document.Root).DamageEstimate.Calculation["CalculationType", CalculationTypeEnum.EXT1.ToString()].CalculationItem);
            // Items whose RepairMethod is null are dropped before comparing, so only items with a
            // set method equal to repairType remain, in their original order.
            List<CalculationItem> filteredCalcitems = calcitems.FindAll(delegate(CalculationItem c) { return !c.IsNull.RepairMethod && c.RepairMethod == repairType; });

            EntityList filteredList = new EntityList(0, typeof(CalculationItem), null);
            filteredCalcitems.ForEach(delegate(CalculationItem c) { filteredList.Add(c); });
            #endregion filtered calcitems
            return filteredList;
        }

        /// <summary>
        /// Observations - business
        /// </summary>
        /// <param name="assessment"></param>
        /// <returns></returns>
        public string GenObservations(Assessment assessment)
        {
            #region Local Fields
            string descriptionLine = string.Empty;
            string firstGuideNum = string.Empty;
            string currentUserCommentGuideNum = string.Empty;
            string comment1 = null;
            string comment2 = null;
            int i = 0;
            bool isMultiBlock = false;

            EntityList<CalculationItem> calcItems = new EntityList<CalculationItem>(0);
            EntityList<Repair> repairsFilter = new EntityList<Repair>(0);

            List<UserComment> uComments = new List<UserComment>(0);

            // Inside these literals '*' stands for a double quote; the return statement turns
            // every '*' into '"'. The first row is a header with an empty second cell.
            string htmlContainer = "<table><tr><td width=*10%*  class=*PromptText*>Pos. B.D.</td><td width=*90%*  class=*PromptText*>" + string.Empty + "</td></tr>";

            // With no calculations the method returns only the header row, closed by the final
            // </table>.
            if (assessment.DamageEstimate.Calculation.Count > 0)
            {
                // Only RENOVATE_COMMENT repairs count as observations; they keep the estimate's
                // order, which the grouping below depends on.
                foreach (Repair repairItem in assessment.DamageEstimate.Repair)
                {
                    if (repairItem.RepairMethod == RepairMethodEnum.RENOVATE_COMMENT)
                        repairsFilter.Add(repairItem);
                }
            #endregion Local Fields

                // Consecutive comments with the same guide number merge into one line, and a
                // change of guide number flushes the open group into uComments. Example: guide 10
                // "Dent"/"left", guide 10 "Scratch"/"", guide 20 "X"/"Y" give (10, "Dent left
                // Scratch ") when the third comment is read and (20, "X Y") after the loop.
                foreach (Repair userComment in repairsFilter)
                {
                    currentUserCommentGuideNum = userComment.GuideNumber.ToString();

                    i++;

                    if (i == 1)
                    {
                        // Description and WorkText are trimmed and null ones become empty, but the
                        // joining space is always added, so a line is never empty once a comment
                        // has been read.
                        comment1 = userComment.Description != null ? userComment.Description.Trim() : string.Empty;
                        comment2 = userComment.WorkText != null ? userComment.WorkText.Trim() : string.Empty;
                        descriptionLine = comment1 + " " + comment2;
                        firstGuideNum = currentUserCommentGuideNum;
                    }

                    if (i > 1)
                    {
                        // Guide numbers are compared as strings; a guide number that comes back
                        // after a different one starts a new group instead of joining its earlier
                        // one.
                        if (firstGuideNum == currentUserCommentGuideNum)
                        {
                            isMultiBlock = false;
                            comment1 = userComment.Description != null ? userComment.Description.Trim() : string.Empty;
                            comment2 = userComment.WorkText != null ? userComment.WorkText.Trim() : string.Empty;
                            descriptionLine = descriptionLine + " " + comment1 + " " + comment2;
                        }
                        else
                        {
                            isMultiBlock = true;
                            uComments.Add(new UserComment(firstGuideNum, descriptionLine));
                            comment1 = userComment.Description != null ? userComment.Description.Trim() : string.Empty;
                            comment2 = userComment.WorkText != null ? userComment.WorkText.Trim() : string.Empty;
                            descriptionLine = comment1 + " " + comment2;
                            firstGuideNum = currentUserCommentGuideNum;
                        }
                    }
                }

                // Because descriptionLine is non-empty after any comment, this holds whenever at
                // least one comment was read, so the last open group is always added.
                if (repairsFilter.Count > 0 && (!(repairsFilter.Count != 1 && isMultiBlock != false) || descriptionLine != string.Empty))
                {
                    uComments.Add(new UserComment(firstGuideNum, descriptionLine));
                    descriptionLine = string.Empty;
                }

                // Sorting by guide number then text and removing identical neighbours leaves one
                // row per distinct guide number and text pair, in ordinal guide number order.
                RemoveDuplicatedComments(ref uComments);

                //Print with HTML delimeters the Comments
                foreach (UserComment t in uComments)
                {
                    // Each entry becomes one row holding the guide number and its merged text,
                    // both HTML-encoded.
                    htmlContainer = htmlContainer + "<tr><td width=*10%*  class=*FieldText*>" + WebUtility.HtmlEncode(t.commentGuideNumber) + "</td><td width=*90%*  class=*FieldText*>" + WebUtility.HtmlEncode(t.commentDescriptionLine) + "</td></tr>";
                }
            }

            return (htmlContainer + "</table>").Replace('*', '"');
        }

        /// <summary>
        /// Remove duplicated user comments
        /// </summary>
        /// <param name="uComments">User comments list</param>
        public void RemoveDuplicatedComments(ref List<UserComment> uComments)
        {
            // The sort uses UserComment.CompareTo: guide numbers ordinally, so "100" comes before
            // "20", then the text, which puts identical entries next to each other.
            uComments.Sort();

            int i = 0;

            // Count - 1 means empty and single-item lists are left as they are. When a pair
            // matches, the earlier one is removed and i stays put, so a run of three equal entries
            // shrinks to one.
            while (i < uComments.Count - 1)
            {
                if (uComments[i].commentDescriptionLine == uComments[i + 1].commentDescriptionLine && uComments[i].commentGuideNumber == uComments[i + 1].commentGuideNumber)
                {
                    uComments.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Create property table with Admin Fields
        /// </summary>
        /// <param name="assessment"></param>
        /// <returns></returns>
        public string GenAdminDataInfo(Assessment assessment, OraclePersistence inPersistence)
        {

            List<AdminDataRecord> lstAdminDataField = new List<AdminDataRecord>(0);

            string AdminDataALabel = string.Empty;
            string AdminDataBLabel = string.Empty;
            string AdminDataCLabel = string.Empty;
            string AdminDataDLabel = string.Empty;

            string AdminDataAValue = string.Empty;
            string AdminDataBValue = string.Empty;
            string AdminDataCValue = string.Empty;
            string AdminDataDValue = string.Empty;

            // The header row shows the AdminData resource text; its '*' placeholders become quotes
            // at the end.
            string htmlContainer = "<table  width=*100%*><tr><td width=*50%*  class=*PromptText*>" + Properties.Resources.AdminData + "</td><td width=*50%*  class=*PromptText*>" + string.Empty + "</td></tr>";

            EntityList<WorkProviderOptions> wpItemList = null;

            // Opens the connection of the persistence object the caller passed; this method
            // doesn't close it.
            inPersistence.OpenConnection();

            // Looks up the work provider's options by its OBID passed as a byte array; only the
            // first match is used below.
            wpItemList = (EntityList<WorkProviderOptions>)inPersistence.Search("OBID = :OBID", null, typeof(WorkProviderOptions), null, new string[] { "OBID" }, new object[] { assessment.WorkProvider.OBID.ToByteArray() }, 0);

            if (wpItemList != null && wpItemList.Count > 0)
            {

                // Each label falls back to "Admin 1" through "Admin 4" when the work provider's
                // option leaves it null.
                AdminDataALabel = wpItemList[0].IsNull.LabelAdminA ? "Admin 1" : wpItemList[0].LabelAdminA;
                AdminDataBLabel = wpItemList[0].IsNull.LabelAdminB ? "Admin 2" : wpItemList[0].LabelAdminB;
                AdminDataCLabel = wpItemList[0].IsNull.LabelAdminC ? "Admin 3" : wpItemList[0].LabelAdminC;
                AdminDataDLabel = wpItemList[0].IsNull.LabelAdminD ? "Admin 4" : wpItemList[0].LabelAdminD;


                // With no claim, or no options found above, no rows are added and the result is
                // the header row alone.
                if (assessment.Claim != null)
                {
                    // Values and labels are HTML-encoded and any '*' becomes &#42;, so the final
                    // Replace('*', '"') changes only the markup placeholders and user text keeps
                    // its asterisks.
                    AdminDataAValue = WebUtility.HtmlEncode(assessment.Claim.AdminDataA).Replace("*", "&#42;");
                    AdminDataBValue = WebUtility.HtmlEncode(assessment.Claim.AdminDataB).Replace("*", "&#42;");
                    AdminDataCValue = WebUtility.HtmlEncode(assessment.Claim.AdminDataC).Replace("*", "&#42;");
                    AdminDataDValue = WebUtility.HtmlEncode(assessment.Claim.AdminDataD).Replace("*", "&#42;");

                    AdminDataALabel = WebUtility.HtmlEncode(AdminDataALabel).Replace("*", "&#42;");
                    AdminDataBLabel = WebUtility.HtmlEncode(AdminDataBLabel).Replace("*", "&#42;");
                    AdminDataCLabel = WebUtility.HtmlEncode(AdminDataCLabel).Replace("*", "&#42;");
                    AdminDataDLabel = WebUtility.HtmlEncode(AdminDataDLabel).Replace("*", "&#42;");

                    htmlContainer = htmlContainer + "<tr><td width=*50%*  class=*PromptText*></td>" +
                                                    "<tr><td width=*10%*  class=*PromptText*></td>" +
                                                    "<tr><td width=*20%*  class=*FieldText*>" + AdminDataALabel + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + AdminDataAValue + "</td></tr>" +
                                                    "<tr><td width=*20%*  class=*FieldText*>" + AdminDataBLabel + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + AdminDataBValue + "</td></tr>" +
                                                    "<tr><td width=*20%*  class=*FieldText* >" + AdminDataCLabel + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + AdminDataCValue + "</td></tr>" +
                                                    "<tr><td width=*20%*  class=*FieldText*>" + AdminDataDLabel + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + AdminDataDValue + "</td></tr>";
                }
            }

            return (htmlContainer + "</table>").Replace('*', '"');
        }

        /// <summary>
        /// Convert DataTable To HTML Table
        /// </summary>
        /// <param name="targetTable">DataTable</param>
        /// <returns>HMTL Table</returns>
        public string ConvertDataTableToHtml(System.Data.DataTable targetTable)
        {

            int numberRows = 0;
            string guideNrHTML = "";

            // The table must also have "Operation" and "GuideNumber" columns, as the one
            // GetAllPartListing returns.
            if (targetTable == null)
            {
                throw new ArgumentNullException("targetTable");
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("<table>");
            sb.Append("<tr><td>&nbsp;</td></tr>");
            sb.Append("<tr>");

            foreach (DataRow row in targetTable.Rows)
            {
                // Rows where either value is empty are skipped, including DBNull, whose ToString
                // gives an empty string, and the rows GetAllPartListing blanks for mutation code
                // "MI".
                if (!string.IsNullOrEmpty(row["Operation"].ToString()) && !string.IsNullOrEmpty(row["GuideNumber"].ToString()))
                {
                    // Lays out five cells per table row: the counter is checked before each cell,
                    // so 12 usable rows give rows of 5, 5 and 2, and with none the table ends with
                    // one empty row.
                    if (numberRows == 5)
                    {
                        sb.Append("</tr><tr>");
                        numberRows = 0;
                    }

                    // Each cell reads operation, a space, then guide number, e.g. "IRE 0012".
                    sb.Append("<td align = \"left\" class=\"FieldText\">" + row["Operation"] + " " + row["GuideNumber"] + " </td>");
                    numberRows++;

                }
            }

            sb.Append("</tr>");
            sb.Append("</table>");

            guideNrHTML = sb.ToString();

            return guideNrHTML;

        }

        /// <summary>
        /// Data Table - Partlist
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public DataTable GetAllPartListing(EntityDocument doc)
        {

            Assessment assessment = doc.Root as Assessment;
            int spaceCourse = 0;
            string operation = string.Empty;
            string guideNumberPad = string.Empty;

            System.Data.DataTable tablePartListFromAssessment = new System.Data.DataTable();
            System.Data.DataTable tablePartListFromRulesEngine = new System.Data.DataTable();
            tablePartListFromRulesEngine.Columns.Add("GuideNumber", typeof(string));
            tablePartListFromRulesEngine.Columns.Add("Operation", typeof(string));

            // Rows are built only when a calculation exists and the model is a FullModel;
            // otherwise an empty table with the two columns is returned.
            if (assessment.DamageEstimate.Calculation.Count > 0)
            {
                if (assessment.DamageEstimate.Model is FullModel)
                {
                    // Only the first calculation's parts are listed; each ValidPart adds its guide
                    // number left-padded with zeros to four digits, e.g. 12 to "0012", with the
                    // operation "E".
                    foreach (Part part in assessment.DamageEstimate.Calculation[0].Part)
                    {
                        if (part is ValidPart)
                        {
                            guideNumberPad = ((ValidPart)part).GuideNumber.ToString().PadLeft(4, '0');
                            tablePartListFromRulesEngine.Rows.Add(guideNumberPad, "E");
                        }

                    }

                    foreach (Repair repairItem in assessment.DamageEstimate.Repair)
                    {
                        Repair repartItemTemp = repairItem.CreateCopy() as Repair;

                        // Repairs whose RepairMethod attribute holds no value are skipped.
                        if (repartItemTemp.Attributes["RepairMethod"].Value != null)
                        {
                            // The operation is the part of the enum name after its last
                            // underscore: RENOVATE_COMMENT gives "COMMENT", N_A gives "A", and a
                            // name with no underscore stays whole because LastIndexOf returns -1
                            // and the start becomes 0.
                            spaceCourse = repartItemTemp.RepairMethod.ToString().LastIndexOf('_') + 1;
                            operation = repartItemTemp.RepairMethod.ToString().Substring(spaceCourse, repartItemTemp.RepairMethod.ToString().Length - spaceCourse);
                            guideNumberPad = repartItemTemp.GuideNumber.ToString().PadLeft(4, '0');


                            // For an N_A repair, mutation code 2 "MA" replaces the operation with
                            // "IRE".
                            if (repartItemTemp.RepairMethod == RepairMethodEnum.N_A && repartItemTemp.MutationCode2 != null && repartItemTemp.MutationCode2.Equals("MA"))
                            {
                                operation = "IRE";
                            }

                            // Checked after the "MA" case, so mutation code 1 "MI" wins and blanks
                            // both fields, leaving an empty pair that ConvertDataTableToHtml later
                            // skips.
                            if (repartItemTemp.RepairMethod == RepairMethodEnum.N_A && repartItemTemp.MutationCode1 != null && repartItemTemp.MutationCode1.Equals("MI"))
                            {
                                operation = string.Empty;
                                guideNumberPad = string.Empty;
                            }


                            tablePartListFromRulesEngine.Rows.Add(guideNumberPad, operation);
                        }
                    }

                    foreach (CalculationItem calcItem in assessment.DamageEstimate.Calculation[0].CalculationItem)
                    {
                        // Paint items with a repair method are listed too, copied into a temporary
                        // Repair so the same suffix and padding rules apply.
                        if (calcItem is Paint)
                        {
                            if (calcItem.Attributes["RepairMethod"].Value != null)
                            {
                                Repair repairItemTemp = new Repair();
                                repairItemTemp.GuideNumber = (calcItem as Paint).GuideNumber;
                                repairItemTemp.RepairMethod = (calcItem as Paint).RepairMethod;

                                spaceCourse = repairItemTemp.RepairMethod.ToString().LastIndexOf('_') + 1;
                                operation = repairItemTemp.RepairMethod.ToString().Substring(spaceCourse, repairItemTemp.RepairMethod.ToString().Length - spaceCourse);
                                guideNumberPad = repairItemTemp.GuideNumber.ToString().PadLeft(4, '0');

                                tablePartListFromRulesEngine.Rows.Add(guideNumberPad, operation);
                            }
                        }
                    }
                }
            }

            DataView dataView = new DataView(tablePartListFromRulesEngine);
            // ToTable with distinct set to true keeps one row per GuideNumber and Operation pair,
            // so an entry produced by several sources appears once.
            tablePartListFromAssessment = dataView.ToTable(true, "GuideNumber", "Operation");

            return tablePartListFromAssessment;
        }

        /// <summary>
        /// SQL to find all the ReportDefinitions for a given ReportCode. 
        /// </summary>
        /// <param name="persist"> </param>
        /// <param name="reportCode"></param>
        /// <returns></returns>
        public EntityList GetReportList(IPersistence persist, string reportCode)
        {

            EntityList reportList = new EntityList(0, typeof(ReportDefinition), null);


            //Now query database
            EntityQuery reportQuery = new EntityQuery(typeof(ReportDefinition), "ReportDefinition.REPORTCODE = :REPORTCODE",
                                        new string[] { "REPORTCODE" }, new object[] { reportCode });
            // The ordering refers to the RE alias added just below for ReportElement; SR joins
            // SystemReport through RE and RS joins ReportStyleSheet to the definition.
            reportQuery.OrderBy = "RE.SequenceNumber";
            // AddAssociation(To, With, Name, Alias);
            // Adds a query association between two entity definitions.				
            reportQuery.AddAssociation(new QueryAssociation(typeof(ReportDefinition), null, "ReportElement", "RE"));
            reportQuery.AddAssociation(new QueryAssociation(typeof(ReportElement), "RE", "SystemReport", "SR"));
            reportQuery.AddAssociation(new QueryAssociation(typeof(ReportDefinition), null, "ReportStyleSheet", "RS"));

            EntityList lstReport = persist.ExecuteQuery(reportQuery);

            // A null or empty query result leaves reportList empty.
            if (null != lstReport && lstReport.Count > 0)
            {
                foreach (ReportDefinition tmpReportDef in lstReport)
                {
                    reportList.Add(tmpReportDef);
                }
            }

            // The returned definitions end up sorted by Description, whatever order the query
            // produced.
            reportList.Sort("Description", false);
            return reportList;
        }
    }
}
