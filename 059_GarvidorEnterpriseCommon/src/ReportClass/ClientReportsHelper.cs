/*
 * Static helpers that turn an assessment and the logged-in user into strings, tables and HTML
 * fragments for client reports. GetAllPartListing builds a distinct table of guide numbers and
 * operation codes, and ConvertDataTableToHtml lays that table out five cells per row.
 * GenObservations groups new-part-paint repairs by guide number into UserComment entries, which
 * RemoveDuplicatedComments sorts and de-duplicates before they are encoded into rows. The HTML
 * builders write attribute quotes as '*' and replace every '*' with '"' at the end. Other members
 * read the current user, configuration flags or persistence, or wrap filtered calculation items as
 * rule parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Common.Properties;
using Garvidor.Enterprise.Common.ReportClass.JobManagement;
using Garvidor.Enterprise.Common.ReportClass.Utils;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common.ReportClass
{
    public class ClientReportsHelper
    {
        /// <summary>
        /// Label and value pair for one admin data line.
        /// </summary>
        public struct AdminDataRecord
        {
            public string recordLabel;
            public string recordValue;
        }

        /// <summary>
        /// Loads every WorkProvider through a search with an empty condition and returns the
        /// Description of the one whose Code equals the current user's UserCode, or an empty string
        /// when none matches.
        /// </summary>
        public static string GetDescriptionForLoggedInUser(OraclePersistence inPersistence)
        {
            EntityList<WorkProvider> _workProvidersList = null;
            _workProvidersList = (EntityList<Garvidor.Enterprise.Entities.WorkProvider>)inPersistence.Search(string.Empty, null, typeof(Garvidor.Enterprise.Entities.WorkProvider), null, null, null, 0);

            string _description = "";
            WorkProvider _workProvider = _workProvidersList.FindEntity("Code", ConnectionManager.CurrentUser.UserCode);
            
            if (_workProvider != null)
                _description = _workProvider.Description;

            return _description;
        }

        /// <summary>
        /// Returns the current user's DisplayName, or an empty string when no user is set.
        /// </summary>
        public static string GetUserNameForLoggedInUser()
        {
            var _userName = string.Empty;
            var user = ConnectionManager.CurrentUser;

            if (user != null)
                _userName = user.DisplayName;

            return _userName;
        }

        /// <summary>
        /// Same pattern as above, but returns LoginName.
        /// </summary>
        public static string GetLoginNameForLoggedInUser()
        {
            var _userName = string.Empty;
            var user = ConnectionManager.CurrentUser;

            if (user != null)
                _userName = user.LoginName;

            return _userName;
        }

        /// <summary>
        /// Only a FullModel carries SModelCode; any other model type, or no model, gives an empty
        /// string. The document root is expected to be an Assessment with a DamageEstimate.
        /// </summary>
        public static string GetVehicleSubModel(EntityDocument doc)
        {
            string submodelCode = string.Empty;

            var a = doc.Root as Assessment;
            var m = a.DamageEstimate.Model as FullModel;
            if (m != null)
                submodelCode = m.SModelCode;

            return submodelCode;
        }

        /// <summary>
        /// Returns "True" when either the salvage service or the parts list editor setting is on,
        /// each defaulting to false, and "False" otherwise, in bool.ToString form.
        /// </summary>
        public static string UsesSalvage()
        {
            return (ConfigManager.GetBoolean("EnableSalvageService", false) ||
                ConfigManager.GetBoolean("EnablePartsListEditor", false)).ToString();
        }

        /// <summary>
        /// Builds a two-column table of padded guide numbers and operation codes from valid parts,
        /// repairs and paint items, then returns only its distinct rows. Nothing is collected
        /// unless there is at least one calculation and the model is a FullModel. Parts and paint
        /// items come only from the first calculation, while repairs come from the damage estimate
        /// itself.
        /// </summary>
        public static DataTable GetAllPartListing(EntityDocument doc)
        {
            var a = (Assessment)doc.Root;
            int index = 0;
            string operation = string.Empty;
            string guideNumber = string.Empty;
            DataTable guideNoTable = new DataTable();
            DataTable tCalcItems = new DataTable();

            tCalcItems.Columns.Add("GuideNumber", typeof(string));
            tCalcItems.Columns.Add("Operation", typeof(string));
            
            if (a.DamageEstimate.Calculation.Count > 0)
            {
                if (a.DamageEstimate.Model is FullModel)
                {
                    foreach (Part p in a.DamageEstimate.Calculation[0].Part)
                    {
                        if (p is ValidPart)
                        {
                            // Guide numbers are left-padded to four digits, e.g. 12 becomes
                            // "0012"; longer values are kept as they are. Valid parts always get
                            // operation "E".
                            guideNumber = ((ValidPart)p).GuideNumber.ToString().PadLeft(4, '0');
                            tCalcItems.Rows.Add(new Object[] { guideNumber, "E" });
                        }
                    }

                    foreach (Repair calc in a.DamageEstimate.Repair)
                    {
                        var repairCalcItem = calc.CreateCopy() as Repair;
                        // Repairs without a RepairMethod value are skipped; the raw attribute is
                        // checked before the typed property is used.
                        if (repairCalcItem.Attributes["RepairMethod"].Value != null)
                        {
                            // The operation is the enum name after its last underscore, e.g.
                            // Renew_E gives "E" and NewPartPaint_LE gives "LE". A name without an
                            // underscore gives -1 + 1 = 0 and so the whole name.
                            index = repairCalcItem.RepairMethod.ToString().LastIndexOf('_') + 1;
                            operation = repairCalcItem.RepairMethod.ToString().Substring(index, repairCalcItem.RepairMethod.ToString().Length - index);
                            guideNumber = repairCalcItem.GuideNumber.ToString().PadLeft(4, '0');

                            // A renew with MutationCode2 "MA" is reported as operation "IRE".
                            if (repairCalcItem.RepairMethod == RepairMethodEnum.Renew_E &&
                                repairCalcItem.MutationCode2 != null &&
                                repairCalcItem.MutationCode2.Equals("MA"))
                            {
                                operation = "IRE";
                            }

                            // This test runs after the one above, so a renew with MutationCode1
                            // "MI" ends as an empty row even if it also had "MA";
                            // ConvertDataTableToHtml later skips such rows.
                            if (repairCalcItem.RepairMethod == RepairMethodEnum.Renew_E &&
                                repairCalcItem.MutationCode1 != null &&
                                repairCalcItem.MutationCode1.Equals("MI"))
                            {
                                operation = string.Empty;
                                guideNumber = string.Empty;
                            }

                            tCalcItems.Rows.Add(new Object[] { guideNumber, operation });
                        }
                    }

                    foreach (CalculationItem calc in a.DamageEstimate.Calculation[0].CalculationItem)
                    {
                        if (calc is Paint)
                        {
                            if (calc.Attributes["RepairMethod"].Value != null)
                            {
                                // A temporary Repair carries the paint item's guide number and
                                // method, so the same suffix and padding steps as for repairs
                                // apply.
                                Repair repairCalcItem = new Repair();
                                repairCalcItem.GuideNumber = ((Paint)calc).GuideNumber;
                                repairCalcItem.RepairMethod = ((Paint)calc).RepairMethod;
                                index = repairCalcItem.RepairMethod.ToString().LastIndexOf('_') + 1;
                                operation = repairCalcItem.RepairMethod.ToString().Substring(index, repairCalcItem.RepairMethod.ToString().Length - index);
                                guideNumber = repairCalcItem.GuideNumber.ToString().PadLeft(4, '0');

                                tCalcItems.Rows.Add(new Object[] { guideNumber, operation });
                            }
                        }
                    }
                }
            }

            DataView view = new DataView(tCalcItems);
            // ToTable with distinct set to true drops repeated GuideNumber and Operation pairs,
            // e.g. two items both giving "0012" and "E" yield one row.
            guideNoTable = view.ToTable(true, new string[] { "GuideNumber", "Operation" });

            return guideNoTable;
        }

        #region new calcitems

        /// <summary>
        /// Gets a list of calcitems of the given repairmethod type.
        /// </summary>
        public static EntityList GetCalcItemsWithRepairType(AssessmentDocument document, RepairMethodEnum repairType)
        {
            // Takes the calculation whose CalculationType matches the text of Normal and copies
            // its items. It keeps those with a set RepairMethod equal to repairType, in their
            // original order, and adds each into a new untyped EntityList.
            List<CalculationItem> tempRepairCalcItems = new List<CalculationItem>(((Assessment)document.Root).DamageEstimate.Calculation
                ["CalculationType", CalculationTypeEnum.Normal.ToString()].CalculationItem);
            
            List<CalculationItem> filteredCalcItems = tempRepairCalcItems.FindAll(delegate(CalculationItem c) { return !(c.IsNull.RepairMethod) && (c.RepairMethod == repairType); });
            
            EntityList filteredList = new EntityList(0, typeof(CalculationItem), null);
            filteredCalcItems.ForEach(delegate(CalculationItem c) { filteredList.Add(c); });
            return filteredList;
        }

        /// <summary>
        /// Returns a filtered calcitem parameter for the repairmethod type. Several repairmethods are accepted.
        /// </summary>
        public static EntityListParameter GetFilteredCalcItemParameter(string paramName, EntityDocument document, params RepairMethodEnum [] repairMethods)
        {
            // The list starts empty, so with no damage estimate or no calculations the parameter
            // wraps an empty list. Otherwise items are appended for each entry in repairMethods,
            // in the order given. The document must be an AssessmentDocument for the cast below to
            // succeed.
            EntityList filteredCalcItems = new EntityList(0, typeof(CalculationItem), null);
            Assessment assessment = (Assessment)document.Root;
            DamageEstimate damageEstimate = assessment.DamageEstimate;

            if (damageEstimate != null)
            {
                if (damageEstimate.Calculation.Count > 0)
                {
                    foreach (RepairMethodEnum repairMethod in repairMethods)
                    {
                        filteredCalcItems.AddEntities(GetCalcItemsWithRepairType((AssessmentDocument)document, repairMethod));
                    }
                }
            }

            EntityListParameter parameter = new EntityListParameter(paramName, filteredCalcItems);
            parameter.EvaluationMode = EntityParameter.EvaluationModeEnum.Data;
            return parameter;
        }
        #endregion

        /// <summary>
        /// Renders the Operation and GuideNumber columns as cells of one HTML table, five per row,
        /// after a spacer row. Rows where either value is empty are skipped and do not count toward
        /// the five; 12 usable rows give rows of 5, 5 and 2 cells, each reading like "E 0012". The
        /// table must have both columns.
        /// </summary>
        public static string ConvertDataTableToHtml(DataTable targetTable)
        {
            int counter = 0; 
            string htmlString = "";

            if (targetTable == null)
            {
                throw new System.ArgumentNullException("targetTable");
            }

            StringBuilder builder = new StringBuilder();

            builder.Append("<table>");
            builder.Append("<tr><td>&nbsp;</td></tr>");
            builder.Append("<tr>");

            foreach (DataRow row in targetTable.Rows)
            {
                if (!string.IsNullOrEmpty(row["Operation"].ToString()) && !string.IsNullOrEmpty(row["GuideNumber"].ToString()))
                {
                    // The row break is written before the sixth cell rather than after the fifth,
                    // so no empty row follows a full last row.
                    if (counter == 5)
                    {
                        builder.Append("</tr><tr>");
                        counter = 0;
                    }
                    builder.Append("<td align = \"left\" class=\"FieldText\">" + row["Operation"] + " " + row["GuideNumber"] + " </td>");
                    counter++;
                }
            }

            builder.Append("</tr>");
            builder.Append("</table>");

            htmlString = builder.ToString();
            return htmlString;
        }

        /// <summary>
        /// Guide number and description text for one observation line. Items order by guide number
        /// using an ordinal comparison, then by description using the default culture-aware string
        /// comparison.
        /// </summary>
        public class UserComment : IComparable, IComparable<UserComment>
        {
            public string commentGuideNumber = string.Empty;
            public string commentDescriptionLine = string.Empty;

            public UserComment(string commentGuideNum, string commentDescLine)
            {
                commentGuideNumber = commentGuideNum;
                commentDescriptionLine = commentDescLine;
            }

            /// <summary>
            /// A null or non-UserComment argument gives -1 here, while the typed overload returns 1
            /// for null.
            /// </summary>
            int IComparable.CompareTo(object obj)
            {
                UserComment item = obj as UserComment;
                if (item == null)
                    return -1;
                return CompareTo(item);
            }

            public int CompareTo(UserComment item) 
            {
                if (item == null)
                {
                    return 1;
                }
                else if (commentGuideNumber != item.commentGuideNumber)
                {
                    return string.Compare(commentGuideNumber, item.commentGuideNumber, StringComparison.Ordinal);
                }
                else if (commentGuideNumber == item.commentGuideNumber)
                {
                    return commentDescriptionLine.CompareTo(item.commentDescriptionLine);
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Produces the observations table from repairs whose method is NewPartPaint_LE, taken in
        /// their existing order. Consecutive repairs with the same guide number are merged into one
        /// line of "description worktext" pieces joined by spaces, and a new guide number closes
        /// the previous line. Guide numbers 10, 10, 20 give (10, "d1 w1 d2 w2") and (20, "d3 w3");
        /// repairs on the same guide number that are not adjacent stay separate lines. Repairs are
        /// only read when the damage estimate has at least one calculation.
        /// </summary>
        public static string GenObservations(Assessment assessment)
        {
            string descriptionLine = string.Empty;
            string previousGN = string.Empty;
            string curGN = string.Empty;
            string part1, part2;
            int calcItemsCount = 0;
            bool newGnWithWorkText = false;
            EntityList<CalculationItem> combinedList = new EntityList<CalculationItem>(0);
            EntityList<Repair> repairCalcItems = new EntityList<Repair>(0);
            List<UserComment> uComments = new List<UserComment>(0);
            string observations = "<table><tr><td width=*10%*  class=*PromptText*>Pos. B.D.</td><td width=*90%*  class=*PromptText*>" + string.Empty + "</td></tr>";
            
            EntityList CalcItems = ((DamageEstimate)assessment.DamageEstimate).Calculation;
            
            if (CalcItems.Count > 0) 
            {
                foreach (Repair calcItem in assessment.DamageEstimate.Repair)
                {
                    if (calcItem.RepairMethod == RepairMethodEnum.NewPartPaint_LE)
                    {
                        repairCalcItems.Add(calcItem);
                    }
                }

                foreach(Repair calcItem in repairCalcItems) 
                {
                    curGN = calcItem.GuideNumber.ToString();
                    calcItemsCount++;
                    if(calcItemsCount == 1)
                    {
                        part1 = (calcItem as Repair).Description != null ? (calcItem as Repair).Description.Trim() : string.Empty;
                        part2 = (calcItem as Repair).WorkText != null ? (calcItem as Repair).WorkText.Trim() : string.Empty;
                        descriptionLine = part1 + " " + part2;
                        previousGN = curGN;
                    }
                    if(calcItemsCount > 1)
                    {
                        if(previousGN == curGN) 
                        {
                            newGnWithWorkText = false;
                            part1 = (calcItem as Repair).Description != null ? (calcItem as Repair).Description.Trim() : string.Empty;
                            part2 = (calcItem as Repair).WorkText != null ? (calcItem as Repair).WorkText.Trim() : string.Empty;
                            descriptionLine = descriptionLine + " " + part1 + " " + part2;
                        } 
                        else
                        {
                            newGnWithWorkText = true;	
                            uComments.Add(new UserComment(previousGN, descriptionLine));
                            part1 = (calcItem as Repair).Description != null ? (calcItem as Repair).Description.Trim() : string.Empty;
                            part2 = (calcItem as Repair).WorkText != null ? (calcItem as Repair).WorkText.Trim() : string.Empty;
                            descriptionLine = part1 + " " + part2;
                            previousGN = curGN;
                        }					
                    }						
                }	
                // After the loop descriptionLine always holds at least the joining space, so this
                // test passes whenever one or more repairs were collected, flushing the last open
                // line.
                if(repairCalcItems.Count > 0 && (!(repairCalcItems.Count != 1 && newGnWithWorkText != false) || descriptionLine != string.Empty)) 
                {
                    uComments.Add(new UserComment(previousGN, descriptionLine));	
                    descriptionLine = string.Empty;
                } 
                
                // Sorts the lines by guide number and description and drops exact repeats before
                // they are written.
                RemoveDuplicatedComments(ref uComments);

                foreach(UserComment comment in uComments)
                {
                    // Both cells are HTML-encoded before the markup placeholders are turned into
                    // quotes.
                    observations = observations + "<tr><td width=*10%*  class=*FieldText*>" + HttpUtility.HtmlEncode(comment.commentGuideNumber) + "</td><td width=*90%*  class=*FieldText*>" + HttpUtility.HtmlEncode(comment.commentDescriptionLine) + "</td></tr>";		            
                }
        }
        
            // Every '*' in the built string turns into a double quote, including any '*' that came
            // from repair text.
            return (observations + "</table>").Replace('*','"');
        }

        /// <summary>
        /// Builds the admin data table from the WorkProviderOptions whose OBID equals the
        /// assessment's work provider OBID, passed as a byte array. It uses the first match's four
        /// labels, falling back to "Admin 1" to "Admin 4" for null labels. Value rows from the
        /// claim's AdminDataA to AdminDataD are added only when options were found and the
        /// assessment has a claim; otherwise only the header row is returned.
        /// </summary>
        public static string GenAdminDataInfo(Assessment assessment, OraclePersistence inPersistence)
        {
            List<AdminDataRecord> adminDataInfo = new List<AdminDataRecord>(0);
            string adminDataDesc1 = string.Empty;
            string adminDataDesc2 = string.Empty;
            string adminDataDesc3 = string.Empty;
            string adminDataDesc4 = string.Empty;
            string adminDataValue1 = string.Empty;
            string adminDataValue2 = string.Empty;
            string adminDataValue3 = string.Empty;
            string adminDataValue4 = string.Empty;
            string admindata = "<table  width=*100%*><tr><td width=*50%*  class=*PromptText*>" + Properties.Resources.AdminData + "</td><td width=*50%*  class=*PromptText*>" + string.Empty + "</td></tr>";

            EntityList<WorkProviderOptions> workProvOptionsList = null;
            inPersistence.OpenConnection();
            workProvOptionsList = (EntityList<WorkProviderOptions>)inPersistence.Search(
            "OBID = :OBID",
                    null, typeof(Garvidor.Enterprise.Entities.WorkProviderOptions), null, new string[] { "OBID" }, new object[] { assessment.WorkProvider.OBID.ToByteArray() }, 0);

            if (workProvOptionsList != null && workProvOptionsList.Count > 0)
            {
                adminDataDesc1 = !((WorkProviderOptions)workProvOptionsList[0]).IsNull.LabelAdminA ? ((WorkProviderOptions)workProvOptionsList[0]).LabelAdminA : "Admin 1";
                adminDataDesc2 = !((WorkProviderOptions)workProvOptionsList[0]).IsNull.LabelAdminB ? ((WorkProviderOptions)workProvOptionsList[0]).LabelAdminB : "Admin 2";
                adminDataDesc3 = !((WorkProviderOptions)workProvOptionsList[0]).IsNull.LabelAdminC ? ((WorkProviderOptions)workProvOptionsList[0]).LabelAdminC : "Admin 3";
                adminDataDesc4 = !((WorkProviderOptions)workProvOptionsList[0]).IsNull.LabelAdminD ? ((WorkProviderOptions)workProvOptionsList[0]).LabelAdminD : "Admin 4";

                if (assessment.Claim != null)
                {
                    admindata = admindata + "<tr><td width=*50%*  class=*PromptText*></td><tr><td width=*10%*  class=*PromptText*></td><tr><td width=*20%*  class=*FieldText*>" + HttpUtility.HtmlEncode(adminDataDesc1) +":</td><td width=*80%*  class=*FieldText* align=*left*>" + HttpUtility.HtmlEncode(assessment.Claim.AdminDataA) + "</td></tr>" +
                    "<tr><td width=*20%*  class=*FieldText*>" + HttpUtility.HtmlEncode(adminDataDesc2) + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + HttpUtility.HtmlEncode(assessment.Claim.AdminDataB) + "</td></tr>" +
                    "<tr><td width=*20%*  class=*FieldText* >" + HttpUtility.HtmlEncode(adminDataDesc3) + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + HttpUtility.HtmlEncode(assessment.Claim.AdminDataC) + "</td></tr>" +
                    "<tr><td width=*20%*  class=*FieldText*>" + HttpUtility.HtmlEncode(adminDataDesc4) + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + HttpUtility.HtmlEncode(assessment.Claim.AdminDataD) + "</td></tr>";
                }
            }

            return (admindata + "</table>").Replace('*', '"');
        }

        /// <summary>
        /// Sorts the list in place, then removes neighbours with equal guide number and
        /// description, keeping one of each. Sorting compares both fields, which puts equal entries
        /// next to each other. The counter advances only when nothing is removed, so runs of any
        /// length collapse: [A, A, A, B] becomes [A, B].
        /// </summary>
        public static void RemoveDuplicatedComments(ref List<UserComment> uComments)
        {
            uComments.Sort();
            int counter = 0;

            while (counter < uComments.Count - 1)
            {
                if (uComments[counter].commentDescriptionLine == uComments[counter + 1].commentDescriptionLine && uComments[counter].commentGuideNumber == uComments[counter + 1].commentGuideNumber)
                    uComments.RemoveAt(counter);
                else
                    counter++;
            }
        }
    }
}
