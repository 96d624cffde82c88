/*
 * Builds HTML rows that list the invalid parts of the Normal calculations in the damage estimate,
 * and puts them in place of the guide-numbers token. The first loop sorts qualifying InvalidPart
 * entries into groups that each end at a part with error code "Z". The second loop renders each
 * group as one row: a nested table of repair-method and guide-number cells, four parts per inner
 * row, beside a column that joins the repair-method prefixes. The background of each group
 * alternates between two colours.
 */
using System;
using System.Text;
using Garvidor.Common.RulesEngine;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using System.Collections;
using System.Web;

namespace Garvidor.Enterprise.Common
{
    public class GuideNumbersTableRuleParameter : RuleParameter
    {

        #region private members
        protected EntityDocument FAssessmentDocument;
        protected string FGuideNumbers;
        #endregion private members



        public GuideNumbersTableRuleParameter(string sGuideNumbers, EntityDocument AssessmentDocument)
            : base(sGuideNumbers, "Guide Numbers Table")
        {
            FAssessmentDocument = AssessmentDocument;
            FGuideNumbers = sGuideNumbers;
        }

        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            DocumentEntity assessmentServiceElement = FAssessmentDocument.Root;

            StringBuilder _icuiStr = new StringBuilder();
      
            // Without a DamageEstimate the token is replaced by an empty string.
            if (assessmentServiceElement.Associated["DamageEstimate"].AsObject != null)
            {
                EntityList calculationList = ((assessmentServiceElement.Associated["DamageEstimate"].AsObject as Garvidor.Enterprise.Entities.DamageEstimate)).Associated["Calculation"].AsList;
                ArrayList calcList = new ArrayList();
                // Index of the group being filled; its ArrayList is created only when a part
                // reaches it, so a trailing "Z" leaves no empty group. The index carries across
                // calculations, so one group can span two of them.
                int calcListIndex = 0;
                string s1 = "";
                string s2 = "";
                int count = 0;
                // This value differs in case from the string tested below, so the first group gets
                // 'whitesmoke', the second 'gainsboro', and so on alternating.
                string bg = "'WhiteSmoke'";

                foreach (Calculation calc in calculationList)
                {
                    if (calc.CalculationType == CalculationTypeEnum.Normal)
                    {
                        EntityList partList = calc.Associated["Part"].AsList;
                        for (int i = 0; i < partList.Count; i++)
                        {
                            

                            if (partList[i] is InvalidPart)
                            {
                                InvalidPart invalidpart = (InvalidPart)partList[i];
                                // Only parts with both attributes set, a non-null ErrorCode and an
                                // initialised RepairMethod are grouped; codes EL, F and LO are
                                // then excluded.
                                if ((invalidpart.Attributes["ErrorCode"].Value != null) && (invalidpart.Attributes["RepairMethod"].Value != null))
                                if ((invalidpart.ErrorCode != null) && (invalidpart.RepairMethod != RepairMethodEnum.Uninitialised))
                                {
                                    if ((invalidpart.ErrorCode != "EL") && (invalidpart.ErrorCode != "F") && (invalidpart.ErrorCode != "LO"))
                                    {
                                        if (calcList.Count == calcListIndex)
                                            calcList.Add(new ArrayList());

                                        (calcList[calcListIndex] as ArrayList).Add(invalidpart);
                                        // A "Z" part is the last one in its group, and the next
                                        // qualifying part starts a new group; parts after the
                                        // final Z form an open last group.
                                        if (invalidpart.ErrorCode == "Z") { calcListIndex += 1; }
                                    }
                                }
                            }
                        }
                    }
                }

                foreach (ArrayList arraylist in calcList)
                {
                    s1 = "<table><tr>";
                    s2 = "";
                    // Width budget in percent for the current inner row; each part uses 25, so
                    // four parts fill a row before it wraps.
                    count = 100;

                    if (bg == "'whitesmoke'") { bg = "'gainsboro'"; } else { bg = "'whitesmoke'"; }
                   
                    foreach (InvalidPart invalidpart in arraylist )
                    {

                        // The repair method enum name must contain an underscore: its second
                        // underscore-separated segment goes in the cell beside the HTML-encoded
                        // guide number, and its first segment is appended to s2.
                        s1 += "<td width=\"6%\" bgcolor=" + bg + ">" + invalidpart.RepairMethod.ToString().Split('_')[1] + "</td><td width=\"12%\" align=\"left\" bgcolor=" + bg + ">" + HttpUtility.HtmlEncode(invalidpart.GuideNumber) + "</td>";
                        s2 += invalidpart.RepairMethod.ToString().Split('_')[0];
                        // An arrow follows each "LA" part when its group ends with a "Z" part, in
                        // both the cell row and the s2 text.
                        if ((invalidpart.ErrorCode == "LA") && (((InvalidPart)arraylist[arraylist.Count - 1]).ErrorCode == "Z"))
                        { s1 += "<td width=\"7%\" align=\"center\" bgcolor=" + bg + "> -> </td>"; s2 += " --> "; }

                        count -= 25;


                        // E.g. after the fourth part count is 0, so the inner row wraps and count
                        // resets to 100.
                        if (count <= 0)
                        {
                            s1 += "</tr><tr>";
                            count = 100;
                        }

                      

                    }

                    // The filler cell takes the unused width: three parts leave 25%, while four
                    // leave a new empty row so the filler spans 100%.
                    s1 += "<td width='" + count.ToString() + "%' bgcolor=" + bg + ">&nbsp;</td></tr></table>";
                    // Each group becomes one outer row, with the cells in a 40% column and the
                    // joined s2 text in a 60% column.
                    _icuiStr.Append("<tr><td width='40%' colspan='2' bgcolor=" + bg + ">" + s1 + "</td><td width='60%' colspan='2' bgcolor=" + bg + ">" + s2 + "</td></tr>");
                }
            }

            return sParameter.Replace(FGuideNumbers, _icuiStr.ToString());
        }
    }
}
