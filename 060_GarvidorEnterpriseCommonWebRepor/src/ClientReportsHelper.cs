/*
 * Turns an assessment document into data for client reports: lists of repairs and parts, a table
 * of guide numbers and operation codes, filtered calculation items, and HTML fragments for
 * observations and admin data. Nearly every method reads the assessment's DamageEstimate, and most
 * read only its first Calculation and its Repair list. All the helpers are static and share no
 * state. GetAllPartListing builds the GuideNumber/Operation table that ConvertDataTableToHtml lays
 * out as cells. GenObservations groups comment repairs into UserComment pairs and removes exact
 * repeats with RemoveDuplicatedComments. SortInstructions orders report data by assessment number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.Configuration;
using Garvidor.Common.Interfaces;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using System.Web;

namespace Garvidor.Enterprise.Common.WebReports
{
    /// <summary>
    /// Holds only static helpers and a nested comment type; nothing here keeps state between calls,
    /// so the methods can be called in any order.
    /// </summary>
    public class ClientReportsHelper
    {
        #region public methods

        public static string GetDescriptionForLoggedInUser()
        {
            return "";
        }

        public static string GetUserNameForLoggedInUser()
        {
            return string.Empty;
        }

        public static string GetLoginNameForLoggedInUser()
        {
            return string.Empty;
        }

        /// <summary>
        /// The cast throws an InvalidCastException if the document root is not an Assessment. The
        /// lookup itself is done by GetSubModelText.
        /// </summary>
        public static string GetVehicleSubModel(EntityDocument doc)
        {
            return GetSubModelText((Assessment)doc.Root);
        }

        /// <summary>
        /// Returns the text "True" or "False" from bool.ToString. It is "True" when either
        /// configuration flag is on, and each flag counts as false when it is not configured.
        /// </summary>
        public static string UsesSalvage()
        {
            return (Garvidor.Common.Configuration.ConfigManager.GetBoolean("EnableSalvageService", false) ||
                    Garvidor.Common.Configuration.ConfigManager.GetBoolean("EnablePartsListEditor", false)).ToString();
        }

        /// <summary>
        /// Collects printable Repair entries under the parameter name "$FullPartList". When the
        /// estimate has no calculation, the parameter still comes back, holding an empty list. The
        /// root is read with "as", so a non-Assessment root fails at the first member access with a
        /// NullReferenceException.
        /// </summary>
        public static EntityListParameter GetFullPartListing(EntityDocument doc)
        {
            EntityListParameter fullParts = null;

            Assessment assessment = doc.Root as Assessment;

            //This will be the array of Repair objects
            EntityList repairList = new EntityList(0, typeof(Repair), null);

            // Only the first calculation (index 0) is used as the source of parts and items, in
            // both branches below.
            if (assessment.DamageEstimate.Calculation.Count > 0)
            {
                //This is an aftermarket calculation.  Loop thru and add the valid parts first.
                if (assessment.DamageEstimate.Model is ATModel)
                {
                    foreach (Part part in assessment.DamageEstimate.Calculation[0].Part)
                    {
                        if (part is ValidPart)
                        {
                            var tempRepair = new Repair();
                            tempRepair.Description = ((ValidPart)part).DescriptionText;
                            // Every part added in this branch gets the same guide number, 1000,
                            // and the method Renew_E, whatever the part's own values are.
                            tempRepair.GuideNumber = 1000;
                            tempRepair.RepairMethod = RepairMethodEnum.Renew_E;
                            repairList.Add(tempRepair);
                        }
                    }

                    foreach (CalculationItem calcItem in assessment.DamageEstimate.Calculation[0].CalculationItem)
                    {
                        if (calcItem is Labour )
                        {
                            // Only these five labour methods are listed. A labour item with any
                            // other method, and every non-labour item, is left out.
                            switch (((Labour)calcItem).RepairMethod)
                            {
                                case RepairMethodEnum.Check_P:
                                case RepairMethodEnum.Check_PE:
                                case RepairMethodEnum.Renew_EG:
                                case RepairMethodEnum.ExtraLabour:
                                case RepairMethodEnum.SubLab:
                                    var lab = new Repair();
                                    lab.Description = ((Labour)calcItem).DescriptionText;
                                    lab.RepairMethod = ((Labour)calcItem).RepairMethod;
                                    repairList.Add(lab);
                                    break;
                            }
                        }
                    }
                }
                else //normal calc.
                {
                    // Normal branch: each estimate repair goes through CreateCopy, and it is that
                    // result, with its description possibly filled in, that is added to the list.
                    foreach (Repair repair in assessment.DamageEstimate.Repair)
                    {
                        var repairCopy = (Repair)repair.CreateCopy();

                        // A repair whose RepairMethod attribute has no value is skipped entirely,
                        // as is any repair whose method matches neither case group below.
                        if (repairCopy.Attributes["RepairMethod"].Value != null)
                        {
                            switch (repairCopy.RepairMethod)
                            {
                                case RepairMethodEnum.Renew_E:
                                case RepairMethodEnum.Repair_I:
                                case RepairMethodEnum.OPRFullBlend:
                                    // A blank description is filled from the ValidPart that has
                                    // the same GuideNumber in the first calculation. If no part
                                    // matches, or the match is not a ValidPart, the repair is
                                    // dropped instead of being listed without text.
                                    if (repairCopy.Description == null || repairCopy.Description == "")
                                    {
                                        var partMaterial = assessment.DamageEstimate.Calculation[0].Part.FindEntity("GuideNumber", repairCopy.GuideNumber);
                                        if (partMaterial != null)
                                        {
                                            if (partMaterial is ValidPart)
                                            {
                                                repairCopy.Description = (partMaterial as ValidPart).DescriptionText;
                                                repairList.Add(repairCopy);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        repairList.Add(repairCopy);
                                    }
                                    break;

                                case RepairMethodEnum.Check_P:
                                case RepairMethodEnum.Check_PE:
                                case RepairMethodEnum.Renew_EG:
                                case RepairMethodEnum.ExtraLabour:
                                case RepairMethodEnum.SubLab:
                                    // For a labour-type repair with a blank description, the
                                    // calculation items are scanned in order. The first Labour
                                    // whose CodeText equals the guide number as text, or the first
                                    // flush/nearest-panel Paint with the same GuideNumber,
                                    // supplies the text, and the break ensures the repair is added
                                    // only once. For example, guide number 42 matches CodeText
                                    // "42" but not "0042", and with no match the repair is
                                    // dropped.
                                    if ((repairCopy.Description == null || repairCopy.Description == ""))
                                    {
                                        foreach (CalculationItem calcItem in assessment.DamageEstimate.Calculation[0].CalculationItem)
                                        {
                                            if (calcItem is Labour)
                                            {
                                                if (repairCopy.Description == null || repairCopy.Description == "")
                                                {
                                                    if (((Labour)calcItem).CodeText == repairCopy.GuideNumber.ToString())
                                                    {
                                                        repairCopy.Description = calcItem.DescriptionText;
                                                        repairList.Add(repairCopy);
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (calcItem is Paint)
                                            {
                                                if (calcItem.Attributes["RepairMethod"].Value != null)
                                                {
                                                    if (calcItem.RepairMethod == RepairMethodEnum.FlushAdjacentPanel ||
                                                        calcItem.RepairMethod == RepairMethodEnum.OPRInNearestPanel)
                                                    {
                                                        if (((Paint)calcItem).GuideNumber == repairCopy.GuideNumber)
                                                        {
                                                            repairCopy.Description = calcItem.DescriptionText;
                                                            repairList.Add(repairCopy);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        repairList.Add(repairCopy);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            fullParts = new EntityListParameter("$FullPartList", repairList);
            return fullParts;
        }

        /// <summary>
        /// Builds a table of distinct (GuideNumber, Operation) string pairs. Only a FullModel
        /// estimate with at least one calculation contributes rows; in every other case the result
        /// is an empty table with just the two columns.
        /// </summary>
        public static DataTable GetAllPartListing(EntityDocument doc)
        {
            Assessment assessment = doc.Root as Assessment;
            int lastUnderscoreIdx = 0;
            string repairOperation = string.Empty;
            string guideNumber = string.Empty;

            DataTable partListData = new DataTable();

            DataTable tempPartListData = new DataTable();
            tempPartListData.Columns.Add("GuideNumber", typeof(string));
            tempPartListData.Columns.Add("Operation", typeof(string));
            if (assessment.DamageEstimate.Calculation.Count > 0)
            {
                if (assessment.DamageEstimate.Model is FullModel)
                {
                    foreach (var calcItem in assessment.DamageEstimate.Calculation[0].Part)
                    {
                        if (calcItem is ValidPart)
                        {
                            // Guide numbers are left-padded with zeros to four characters, so 42
                            // becomes "0042", while a number that is already four or more digits
                            // long is left as it is.
                            guideNumber = ((ValidPart)(calcItem)).GuideNumber.ToString().PadLeft(4, '0');
                            // Each valid part is recorded as a renew operation, with the code "E".
                            tempPartListData.Rows.Add(guideNumber, "E");
                        }
                    }
                    foreach (Repair repair in assessment.DamageEstimate.Repair)
                    {
                        var repairCopy = (Repair)repair.CreateCopy();

                        if (repairCopy.Attributes["RepairMethod"].Value != null)
                        {

                            // The operation code is the part of the enum name after its last
                            // underscore: Renew_E gives "E", Check_PE gives "PE" and Renew_EG
                            // gives "EG". A name with no underscore gives -1 + 1 = 0, so the whole
                            // name is kept; Uninitialised, for example, stays "Uninitialised".
                            lastUnderscoreIdx = repairCopy.RepairMethod.ToString().LastIndexOf('_') + 1;
                            repairOperation = repairCopy.RepairMethod.ToString().Substring(lastUnderscoreIdx, repairCopy.RepairMethod.ToString().Length - lastUnderscoreIdx);
                            guideNumber = repairCopy.GuideNumber.ToString().PadLeft(4, '0');

                            // Both mutation checks apply only to Uninitialised repairs. The "MI"
                            // check runs second, so when both codes are present the blanking wins.
                            // A blanked row is still added, but ConvertDataTableToHtml skips rows
                            // with an empty field.
                            if ((repairCopy.RepairMethod == RepairMethodEnum.Uninitialised && repairCopy.MutationCode2 != null &&
                                repairCopy.MutationCode2.Equals("MA")))
                            {
                                repairOperation = "IRE";
                            }
                            if ((repairCopy.RepairMethod == RepairMethodEnum.Uninitialised && repairCopy.MutationCode1 != null &&
                                repairCopy.MutationCode1.Equals("MI")))
                            {
                                repairOperation = string.Empty;
                                guideNumber = string.Empty;
                            }

                            tempPartListData.Rows.Add(guideNumber, repairOperation);
                        }
                    }

                    // Paint items with a set repair method add their own rows. The temporary
                    // Repair only holds the guide number and method, so the same padding and
                    // suffix rules apply as for repairs.
                    foreach (CalculationItem calcItem in assessment.DamageEstimate.Calculation[0].CalculationItem)
                    {
                        if (calcItem is Paint)
                        {
                            if (calcItem.Attributes["RepairMethod"].Value != null)
                            {
                                var paint = new Repair();
                                paint.GuideNumber = ((Paint)calcItem).GuideNumber;
                                paint.RepairMethod = ((Paint)calcItem).RepairMethod;

                                lastUnderscoreIdx = paint.RepairMethod.ToString().LastIndexOf('_') + 1;
                                repairOperation = paint.RepairMethod.ToString().Substring(lastUnderscoreIdx, paint.RepairMethod.ToString().Length - lastUnderscoreIdx);
                                guideNumber = paint.GuideNumber.ToString().PadLeft(4, '0');

                                tempPartListData.Rows.Add(guideNumber, repairOperation);
                            }
                        }
                    }
                }
            }
            // ToTable with distinct set to true collapses identical pairs. For example, a part
            // listed both as a ValidPart ("E") and as a Renew_E repair with the same guide number
            // appears only once.
            DataView view = new DataView(tempPartListData);
            partListData = view.ToTable(true, "GuideNumber", "Operation");
            return partListData;
        }

        /// <summary>
        /// Loads a fixed sample assessment embedded in the executing assembly under the given
        /// manifest resource name. GetManifestResourceStream returns null when no resource has that
        /// name, and that null is passed to XmlPersistence.
        /// </summary>
        public static AssessmentDocument GetSampleAssessment()
        {
            Assembly a = Assembly.GetExecutingAssembly();

            Stream persistenceStream = a.GetManifestResourceStream("Garvidor.UI.ClientReports.SampleAssessment.xml");

            IPersistence persistence = new XmlPersistence(persistenceStream);
            AssessmentDocument doc = new AssessmentDocument();
            doc.Load(persistence, null);

            if (doc.Root != null)
            {
                DamageEstimate dmgEst = ((Assessment)doc.Root).DamageEstimate;
                if (dmgEst.Headers != null)
                {
                    Headers headers = dmgEst.Headers;
                }
            }

            return doc;
        }

        /// <summary>
        /// Picks the calculation through the collection's indexer keyed on the CalculationType
        /// attribute with the value "Normal". It then keeps, in their original order, the items
        /// whose RepairMethod is set and equals the requested method.
        /// </summary>
        public static EntityList GetCalcItemsWithRepairType(AssessmentDocument document, RepairMethodEnum repairType)
        {
            List<CalculationItem> calcList = new List<CalculationItem>(((Assessment)document.Root).DamageEstimate.Calculation["CalculationType", CalculationTypeEnum.Normal.ToString()].CalculationItem);
            List<CalculationItem> filteredList = calcList.FindAll(c => !c.IsNull.RepairMethod && c.RepairMethod == repairType);
            EntityList filteredEntityList = new EntityList(0, typeof(CalculationItem), null);

            filteredList.ForEach(c => filteredEntityList.Add(c));

            return filteredEntityList;
        }

        /// <summary>
        /// Appends matching items method by method, so the result is grouped in the order the
        /// methods are passed in, and a method passed twice adds its items twice. With no
        /// DamageEstimate or no calculation, the list is empty. The parameter is set to Data
        /// evaluation mode in all cases.
        /// </summary>
        public static EntityListParameter GetFilteredCalcItemParameter(string paramName, EntityDocument document, params RepairMethodEnum[] repairMethods)
        {
            EntityList allCalcItems = new EntityList(0, typeof(CalculationItem), null);
            Assessment assessment = (Assessment)document.Root;
            DamageEstimate de = assessment.DamageEstimate;

            if (de != null)
            {
                if (de.Calculation.Count > 0)
                {
                    foreach (var repairMethod in repairMethods)
                    {
                        allCalcItems.AddEntities(GetCalcItemsWithRepairType((AssessmentDocument)document, repairMethod));
                    }
                }
            }

            var eListParam = new EntityListParameter(paramName, allCalcItems);
            eListParam.EvaluationMode = EntityParameter.EvaluationModeEnum.Data;
            return eListParam;
        }

        /// <summary>
        /// Expects string-convertible "Operation" and "GuideNumber" columns; the DataRow indexer
        /// throws if either is missing. Rows where either value is empty are skipped. A null table
        /// raises ArgumentNullException before any output is built.
        /// </summary>
        public static string ConvertDataTableToHtml(DataTable targetTable)
        {
            int cellNum = 0;
            string tableString = "";

            if (targetTable == null)
            {
                throw new ArgumentNullException("targetTable");
            }

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("<table>");
            // The first row is a blank spacer; the cells themselves all go into the rows that
            // follow.
            strBuilder.Append("<tr><td>&nbsp;</td></tr>");
            strBuilder.Append("<tr>");
            foreach (DataRow dataRow in targetTable.Rows)
            {
                if (!string.IsNullOrEmpty(dataRow["Operation"].ToString()) && !string.IsNullOrEmpty(dataRow["GuideNumber"].ToString()))
                {
                    // Limits a row to five cells: when the fifth cell has been written, the next
                    // cell closes the row and starts a new one. For example, 12 usable rows give
                    // rows of 5, 5 and 2 cells, and zero usable rows give a single empty row.
                    if (cellNum == 5)
                    {
                        strBuilder.Append("</tr><tr>");
                        cellNum = 0;
                    }
                    strBuilder.Append("<td align = \"left\" class=\"FieldText\">" + dataRow["Operation"] + " " + dataRow["GuideNumber"] + " </td>");
                    cellNum++;
                }
            }
            strBuilder.Append("</tr>");
            strBuilder.Append("</table>");

            tableString = strBuilder.ToString();
            return tableString;
        }

        /// <summary>
        /// Produces an HTML table of free-text comments, taken from repairs with the
        /// RENOVATE_COMMENT method and keyed by guide number. Consecutive repairs with the same
        /// guide number are merged into one comment line.
        /// </summary>
        public static string GenObservations(Assessment assessment)
        {
            string commentLine = string.Empty;
            string lastGuideNumber = string.Empty;
            string currentGuideNumber = string.Empty;
            string retVal;
            int repairRecordNum = 0;
            bool skippedALine = false;

            EntityList<CalculationItem> aosComponentList = new EntityList<CalculationItem>(0);
            EntityList<Repair> aosDescList = new EntityList<Repair>(0);
            var uComments = new List<UserComment>();

            // The markup uses '*' in place of double quotes, and the placeholder is swapped back
            // only at the end. Every '*' in the finished string, including any inside the encoded
            // comment text, comes out as a double quote.
            string commentLines = "<table><tr><td width=*10%*  class=*PromptText*>Pos. B.D.</td>" +
                                  "<td width=*90%*  class=*PromptText*>" + string.Empty + "</td></tr>";

            // Without a calculation, only the header row is returned, even if the estimate holds
            // comment repairs.
            if (assessment.DamageEstimate.Calculation.Count > 0)
            {
                #region Extract Repairs from Estimate

                //get each repair - this will get repairs with AOSDescription and Repair Dates - see MCserverAOSDescription_en_US.xml 
                foreach (Repair repair in assessment.DamageEstimate.Repair)
                {
                    if (repair.RepairMethod == RepairMethodEnum.RENOVATE_COMMENT)
                    {
                        aosDescList.Add(repair);
                    }
                }

                #endregion

                #region Build User Comment Table

                //get each entry from Repair array in the Assessment object (hopefully all the Additional breakdowns are listed here)
                foreach (Repair repair in aosDescList)
                {
                    // Grouping only joins neighbouring records. For example, guide numbers 10, 10,
                    // 20, 10 produce three comments: 10 (the first two texts joined), 20, and 10
                    // again.
                    currentGuideNumber = repair.GuideNumber.ToString();
                    repairRecordNum++;

                    if (repairRecordNum == 1)
                    {
                        string line1 = repair.Description != null ? repair.Description.Trim() : string.Empty;
                        string line2 = repair.WorkText != null ? repair.WorkText.Trim() : string.Empty;

                        // Description and work text are each trimmed and joined with a single
                        // space, so a missing part still leaves a leading or trailing space in the
                        // line.
                        commentLine = line1 + " " + line2;
                        lastGuideNumber = currentGuideNumber;
                    }

                    if (repairRecordNum > 1)
                    {
                        if (lastGuideNumber == currentGuideNumber)
                        {
                            skippedALine = false;
                            string line1 = repair.Description != null ? repair.Description.Trim() : string.Empty;
                            string line2 = repair.WorkText != null ? repair.WorkText.Trim() : string.Empty;

                            commentLine = commentLine + " " + line1 + " " + line2;
                        }
                        else
                        {
                            skippedALine = true;
                            // A change of guide number closes the group that is being built under
                            // the previous guide number, and the current repair then starts a new
                            // group.
                            uComments.Add(new UserComment(lastGuideNumber, commentLine));

                            string line1 = repair.Description != null ? repair.Description.Trim() : string.Empty;
                            string line2 = repair.WorkText != null ? repair.WorkText.Trim() : string.Empty;

                            commentLine = line1 + " " + line2;
                            lastGuideNumber = currentGuideNumber;
                        }
                    }
                }

                // Adds the last group, which no later guide number change closed. The check keeps
                // an empty list from producing a blank comment.
                if (aosDescList.Count > 0)
                {
                    uComments.Add(new UserComment(lastGuideNumber, commentLine));
                    commentLine = string.Empty;
                }
                // Sorting reorders the comments by guide number as text and then by comment text,
                // so "100" is listed before "20". Only pairs that match exactly in both fields are
                // removed.
                RemoveDuplicatedComments(ref uComments);
                foreach (UserComment uc in uComments)
                {
                    commentLines += "<tr><td width=*10%*  class=*FieldText*>" + HttpUtility.HtmlEncode(uc.commentGuideNumber) +
                                    "</td><td width=*90%*  class=*FieldText*>" + HttpUtility.HtmlEncode(uc.commentDescriptionLine) +
                                    "</td></tr>";
                }
                #endregion
            }
            retVal = (commentLines + "</table>").Replace('*', '"');

            return retVal;
        }

        /// <summary>
        /// Produces an HTML table with a heading from resources and, only when the assessment has a
        /// Claim, four label/value rows for admin fields A to D. Without a Claim, only the heading
        /// row is returned.
        /// </summary>
        public static string GenAdminDataInfo(Assessment assessment)
        {
            List<AdminDataRecord> adminDataList = new List<AdminDataRecord>(0);

            string adminAFieldLbl = string.Empty;
            string adminBFieldLbl = string.Empty;
            string adminCFieldLbl = string.Empty;
            string adminDFieldLbl = string.Empty;
            string adminEFieldLbl = string.Empty;
            string adminFFieldLbl = string.Empty;
            string adminItinerantWorkshopCodeLbl = string.Empty;
            string adminItinerantWorkshopNameLbl = string.Empty;

            string adminInfoLines = "<table  width=*100%*><tr><td width=*50%*  class=*PromptText*>" +
                                    Properties.Resources.AdminData + "</td><td width=*50%*  class=*PromptText*>" +
                                    string.Empty + "</td></tr>";

            WorkProviderOptions workProvider = new WorkProviderOptions();
            if (assessment.Claim != null)
            {
                // Options are looked up by the work provider's code. When there is no work
                // provider, or the lookup returns null, the default-constructed options created
                // above are used instead.
                workProvider = (assessment.WorkProvider == null ? null : new CommonTools.AssessmentUtilities().GetWorkProviderOptions(assessment.WorkProvider.Code)) ?? workProvider;
                // Each unset label falls back to "Admin 1" through "Admin 4". Set labels are
                // HTML-encoded and their '*' characters are turned into "&#42;" so the placeholder
                // swap at the end cannot change them into quotes.
                adminAFieldLbl = workProvider.IsNull.LabelAdminA ? "Admin 1" : HttpUtility.HtmlEncode(workProvider.LabelAdminA).Replace("*", "&#42;");
                adminBFieldLbl = workProvider.IsNull.LabelAdminB ? "Admin 2" : HttpUtility.HtmlEncode(workProvider.LabelAdminB).Replace("*", "&#42;");
                adminCFieldLbl = workProvider.IsNull.LabelAdminC ? "Admin 3" : HttpUtility.HtmlEncode(workProvider.LabelAdminC).Replace("*", "&#42;");
                adminDFieldLbl = workProvider.IsNull.LabelAdminD ? "Admin 4" : HttpUtility.HtmlEncode(workProvider.LabelAdminD).Replace("*", "&#42;");
                // Claim values get the same treatment, with null shown as empty text.
                adminInfoLines += "<tr><td width=*50%*  class=*PromptText*></td><tr><td width=*10%*  class=*PromptText*></td>" +
                                  "<tr><td width=*20%*  class=*FieldText*>" + adminAFieldLbl + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + HttpUtility.HtmlEncode(assessment.Claim.AdminDataA ?? string.Empty).Replace("*", "&#42;") + "</td></tr>" +
                                  "<tr><td width=*20%*  class=*FieldText*>" + adminBFieldLbl + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + HttpUtility.HtmlEncode(assessment.Claim.AdminDataB ?? string.Empty).Replace("*", "&#42;") + "</td></tr>" +
                                  "<tr><td width=*20%*  class=*FieldText* >" + adminCFieldLbl + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + HttpUtility.HtmlEncode(assessment.Claim.AdminDataC ?? string.Empty).Replace("*", "&#42;") + "</td></tr>" +
                                  "<tr><td width=*20%*  class=*FieldText*>" + adminDFieldLbl + ":</td><td width=*80%*  class=*FieldText* align=*left*>" + HttpUtility.HtmlEncode(assessment.Claim.AdminDataD ?? string.Empty).Replace("*", "&#42;") + "</td></tr>";
            }

            return (adminInfoLines + "</table>").Replace('*', '"');
        }
        #endregion

        #region Main supporting class

        /// <summary>
        /// Pairs a guide number with one merged comment line. The ordering compares the guide
        /// number first and then the line, both as culture-sensitive string comparisons, which is
        /// the ordering RemoveDuplicatedComments depends on.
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

            int IComparable.CompareTo(object obj)
            {
                UserComment ucomment = obj as UserComment;
                // Any object that is not a UserComment, including null, is ranked before this
                // instance.
                if (ucomment == null) return -1; // object could not be converted to a UserComment

                return this.CompareTo(ucomment);
            }


            public int CompareTo(UserComment item)
            {
                // Any instance ranks after null.
                if (item == null)
                {
                    return 1;
                }

                if (this.commentGuideNumber != item.commentGuideNumber)
                {
                    return this.commentGuideNumber.CompareTo(item.commentGuideNumber);
                }
                else if (this.commentGuideNumber == item.commentGuideNumber)
                {
                    return this.commentDescriptionLine.CompareTo(item.commentDescriptionLine);
                }
                else
                {
                    return 1;
                }
            }
        }
        #endregion

        public struct AdminDataRecord
        {
            public string recordLabel;
            public string recordValue;
        }

        /// <summary>
        /// Sorting first puts equal (guide number, line) pairs next to each other. The loop then
        /// removes the earlier entry of each equal pair and stays on the same index to compare
        /// against the new neighbour. For example, [A, A, A, B] becomes [A, B].
        /// </summary>
        public static void RemoveDuplicatedComments(ref List<UserComment> uComments)
        {
            uComments.Sort();

            int currIdx = 0;
            while (currIdx < uComments.Count - 1)
            {
                if ((uComments[currIdx].commentDescriptionLine == uComments[currIdx + 1].commentDescriptionLine) && (uComments[currIdx].commentGuideNumber == uComments[currIdx + 1].commentGuideNumber))
                    uComments.RemoveAt(currIdx);
                else
                    currIdx++;
            }
        }
        /// <summary>
        /// helper function to return the sub model text of the normal calculation.
        /// </summary>
        /// <param name="assessment"></param>
        /// <returns></returns>
        public static string GetSubModelText(Assessment assessment)
        {

            // Unlike the other helpers, this picks the first calculation whose type is Normal
            // rather than the one at index 0. It returns empty text when the estimate or its
            // calculation list is null, when there is no Normal calculation, or when its sub model
            // text is null or empty.
            if (assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation != null)
            {
                var firstOrDefault = assessment.DamageEstimate.Calculation.FirstOrDefault(x => x.CalculationType == CalculationTypeEnum.Normal);
                if (firstOrDefault == null)
                {
                    return string.Empty;
                }
                if (!string.IsNullOrEmpty(firstOrDefault.SubModelText))
                {
                    return firstOrDefault.SubModelText;
                }
            }

            return string.Empty;
        }
        /// <summary>
        /// Helper method for stripping double spaces.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string StripWhiteSpace(string text)
        {
            // Each pass halves runs of spaces, and the recursion repeats until no double space is
            // left. For example, "a    b" becomes "a  b" and then "a b". Only the space character
            // is collapsed; tabs and other whitespace are kept.
            string s = text.Trim().Replace("  ", " ");
            if (s.IndexOf("  ", StringComparison.Ordinal) < 0) return s;
            return StripWhiteSpace(s);
        }
    }

    /// <summary>
    /// Orders report data by the assessment number of each document's root Assessment, using
    /// culture-sensitive string comparison. When either side is null, the pair counts as equal.
    /// </summary>
    public class SortInstructions : IComparer<ClientReportsData>
    {

        public int Compare(ClientReportsData x, ClientReportsData y)
        {
            if (x != null && y != null)
            {
                string xAssessmentNumber = ((Assessment)x.Assessment.Root).AssessmentNumber;
                string yAssessmentNumber = ((Assessment)y.Assessment.Root).AssessmentNumber;
                return xAssessmentNumber.CompareTo(yAssessmentNumber);
            }
            else
            {
                return 0;
            }
        }
    }
}
