/*
 * Builds an HTML table of contact addresses from the POC list of an assessment document and puts
 * it in place of the address-table token in the print text. The constructors set which contact
 * types may appear and whether IOT mode applies. Substitute gathers at most one POC per contact
 * type into a SortedList and renders each as a half-width cell, two to a row, headed by the name
 * from GetContactTypeNameFromEnum. In IOT mode only one of Insured, Owner or ThirdParty appears,
 * chosen by the IOTReference of the claim.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using System.Web;
using System.Resources;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// RuleParameter class for the "addresstable" print rule parameter.
    /// </summary>
    public class AddressTableRuleParameter : RuleParameter
    {
        #region private members
        /// <summary>
        /// Its Root supplies the POC list and, in IOT mode, the Assessment whose Claim holds the
        /// IOT reference.
        /// </summary>
        protected EntityDocument FAssessmentDocument;
        /// <summary>
        /// Token text that Substitute searches for in sParameter and replaces with the finished
        /// table.
        /// </summary>
        protected string FAddressTable;
        #endregion private members

        // m_contactTypesToShow is an ArrayList version of an array passed in to be used by some print rules.
        protected ArrayList m_contactTypesToShow = null;
        /// <summary>
        /// When true, the Insured, Owner and ThirdParty contacts are not taken from the filter
        /// loop; only the one named by the claim's IOTReference is shown.
        /// </summary>
        protected bool m_useIOT=false;

        /// <summary>
        /// Shows every ContactTypeEnum value with IOT mode off, by passing the full Enum.GetValues
        /// array to the main constructor.
        /// </summary>
        public AddressTableRuleParameter(string sAddressTable, EntityDocument AssessmentDocument)
            : this(sAddressTable, AssessmentDocument, (ContactTypeEnum[]) Enum.GetValues(typeof(ContactTypeEnum)), false)
        {
        }

        /// <summary>
        /// Keeps the document, token and settings for Substitute. The array is copied into an
        /// ArrayList so Contains can test each POC's boxed contact type; a null array makes the
        /// ArrayList constructor throw.
        /// </summary>
        public AddressTableRuleParameter(string sAddressTable, EntityDocument AssessmentDocument, ContactTypeEnum[] contactTypesToShow, bool UseIOT)
            : base(sAddressTable, "Address Table")
        {
            FAssessmentDocument = AssessmentDocument;
            FAddressTable = sAddressTable;
            m_contactTypesToShow = new ArrayList(contactTypesToShow);
            m_useIOT = UseIOT;
        }


        /// <summary>
        /// Gathers the POCs, renders them into one table, and returns sParameter with every
        /// occurrence of the token replaced by that table.
        /// </summary>
        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            DocumentEntity assessmentServiceElement = FAssessmentDocument.Root;
            Assessment assessment = null;

            if( assessmentServiceElement != null)
                assessment = assessmentServiceElement as Assessment;

            // POCs come from the "POC" association of the document root.
            EntityList pocList = assessmentServiceElement.Associated["POC"].AsList;
            // Keyed by the ContactTypeEnum name, so each type appears at most once and cells are
            // ordered by the sorted key strings, not by position in the POC list; e.g. Insurer
            // comes before Owner, which comes before Repairer.
            SortedList pocListSorted = new SortedList();
            if (m_useIOT == true)
            {
                POC pocIOT = null;
                // Stays null when there is no Claim or its IOTReference attribute has no value.
                Garvidor.Enterprise.Entities.IOTReferenceEnum? iotRef = null;
                if (assessment.Claim != null)
                    if (assessment.Claim.Attributes["IOTReference"].Value != null)
                        iotRef = assessment.Claim.IOTReference;
                // Each branch adds the first-found POC of the matching type if one exists. It is
                // added even when its type is not in m_contactTypesToShow and even without
                // ContactDetail, in which case the render loop leaves it out.
                if (iotRef == Garvidor.Enterprise.Entities.IOTReferenceEnum.Insured)
                {
                    pocIOT = pocList.FindEntity("ContactType", ContactTypeEnum.Insured) as POC;
                    if (pocIOT != null)
                        pocListSorted.Add(ContactTypeEnum.Insured.ToString(), pocIOT);
                }
                else
                    if (iotRef == Garvidor.Enterprise.Entities.IOTReferenceEnum.Owner)
                    {
                        pocIOT = pocList.FindEntity("ContactType", ContactTypeEnum.Owner) as POC;
                        if (pocIOT != null)
                            pocListSorted.Add(ContactTypeEnum.Owner.ToString(), pocIOT);
                    }
                    else if (iotRef == Garvidor.Enterprise.Entities.IOTReferenceEnum.ThirdParty)
                    {
                        pocIOT = pocList.FindEntity("ContactType", ContactTypeEnum.ThirdParty) as POC;
                        if (pocIOT != null)
                            pocListSorted.Add(ContactTypeEnum.ThirdParty.ToString(), pocIOT);
                    }
                    else
                    {
                        // Any other reference value, including null, selects the Insured contact.
                        pocIOT = pocList.FindEntity("ContactType", ContactTypeEnum.Insured) as POC;
                        if (pocIOT != null)
                            pocListSorted.Add(ContactTypeEnum.Insured.ToString(), pocIOT);
                    }


                
            }
            // Adds the remaining POCs whose type passes the filter. In IOT mode the three IOT
            // types are skipped here, so only the one chosen above can appear.
            foreach (POC poc in pocList)
            {
                if (m_contactTypesToShow.Contains(poc.ContactType))
                {
                    if (m_useIOT == false || (m_useIOT == true && (poc.ContactType != ContactTypeEnum.Insured && poc.ContactType != ContactTypeEnum.Owner && poc.ContactType != ContactTypeEnum.ThirdParty)))
                    {
                        // The Contains check keeps the first POC of each type and stops
                        // SortedList.Add from throwing on a duplicate key. POCs without
                        // ContactDetail are not added, so a later POC of the same type that has
                        // details can still fill the slot.
                        if (!pocListSorted.Contains(poc.ContactType.ToString()) == true)
                            if (poc.ContactDetail != null)
                                pocListSorted.Add(poc.ContactType.ToString(), poc);
                    }

                }
            }

            // Counts contacts actually rendered; its parity decides when a row opens and closes,
            // so two contact cells share each row.
            int i = 0;
            StringBuilder adresses = new StringBuilder();
            adresses.Append("<table>");
            foreach (POC poc in pocListSorted.Values)
            {
                if(poc.ContactDetail !=null)
                {
                    // A row opens before the 1st, 3rd, 5th contact and so on, when i is 0, 2 or 4.
                    if(i % 2 == 0) adresses.Append("<tr>");

                    // Each contact is a nested table in a half-width cell, headed by its contact
                    // type name from GetContactTypeNameFromEnum.
                    adresses.Append("<td width='50%'><table class='InfoText'>");
                    adresses.Append(string.Format("<tr><td class='PromptText'>{0}</td></tr>", GetContactTypeNameFromEnum(poc.ContactType)));
                    // Every value taken from ContactDetail is HTML-encoded before insertion; the
                    // labels come from the resources as they are.
                    adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                              , Properties.Resources.Name
                              , HttpUtility.HtmlEncode(poc.ContactDetail.Name)));
                    adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                        , Properties.Resources.Surname
                        , HttpUtility.HtmlEncode(poc.ContactDetail.Surname)));
                    adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                              , Properties.Resources.Address
                              , HttpUtility.HtmlEncode(poc.ContactDetail.Line01)));

                    // These nine types get labelled rows for Line02 to Line04; every other type
                    // shows those lines unlabelled, indented by two spaces.
                    if (poc.ContactType == ContactTypeEnum.Insured || poc.ContactType == ContactTypeEnum.UserDriver 
                            || poc.ContactType == ContactTypeEnum.Owner || poc.ContactType == ContactTypeEnum.AccidentLocation
                            || poc.ContactType == ContactTypeEnum.Repairer || poc.ContactType == ContactTypeEnum.Home 
                            || poc.ContactType == ContactTypeEnum.VehicleLocation || poc.ContactType == ContactTypeEnum.ThirdParty
                            || poc.ContactType == ContactTypeEnum.Insurer)
                    {
                        adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                  , Properties.Resources.Line02
                                  , HttpUtility.HtmlEncode(poc.ContactDetail.Line02)));

                        adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                  , Properties.Resources.Line03
                                  , HttpUtility.HtmlEncode(poc.ContactDetail.Line03)));

                        adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                  , Properties.Resources.Line04
                                  , HttpUtility.HtmlEncode(poc.ContactDetail.Line04)));
                    }
                    else //display just like the value in the column
                    {
                        adresses.Append("<tr><td>  " + HttpUtility.HtmlEncode(poc.ContactDetail.Line02) + "</td></tr>");
                        adresses.Append("<tr><td>  " + HttpUtility.HtmlEncode(poc.ContactDetail.Line03) + "</td></tr>");
                        adresses.Append("<tr><td>  " + HttpUtility.HtmlEncode(poc.ContactDetail.Line04) + "</td></tr>");
                    }
                    // The post code row is always written; the phone and e-mail rows that follow
                    // are written only when their field is not null.
                    adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                              , Properties.Resources.PostCode
                              , HttpUtility.HtmlEncode(poc.ContactDetail.PostCode)));
                    if (!poc.ContactDetail.IsNull.TelHome)
                        adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                  , Properties.Resources.HomeTel
                                  , HttpUtility.HtmlEncode(poc.ContactDetail.TelHome)));
                    if (!poc.ContactDetail.IsNull.TelBusiness)
                    {
                        // A business number is split on lowercase 'e': one part prints as the
                        // number, two parts as the number plus an Extension row, e.g. "0123e45"
                        // gives 0123 and extension 45. Three or more parts print no business row
                        // at all.
                        string[]  TelB = poc.ContactDetail.TelBusiness.Split('e');
                        if (TelB.Length == 1)
                        {
                            adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                      , Properties.Resources.BusinessTel
                                      , HttpUtility.HtmlEncode(TelB[0])));
                        }
                        else if (TelB.Length == 2)
                        {
                            adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                      , Properties.Resources.BusinessTel
                                      , HttpUtility.HtmlEncode(TelB[0])));
                            adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                      , Properties.Resources.Extension
                                      , HttpUtility.HtmlEncode(TelB[1])));
                        }

                            
                    }
                    if (!poc.ContactDetail.IsNull.TelMobile)
                        adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                  , Properties.Resources.MobileTel
                                  , HttpUtility.HtmlEncode(poc.ContactDetail.TelMobile)));
                    if (!poc.ContactDetail.IsNull.TelFax){
                        // Fax follows the same lowercase 'e' rule as the business number, with the
                        // same Extension label.
                        string[]  TelF = poc.ContactDetail.TelFax.Split('e');
                        if (TelF.Length == 1)
                        {
                            adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                      , Properties.Resources.FaxTel
                                      , HttpUtility.HtmlEncode(TelF[0])));
                        }
                        else if (TelF.Length == 2)
                        {
                            adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                      , Properties.Resources.FaxTel
                                      , HttpUtility.HtmlEncode(TelF[0])));
                            adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                      , Properties.Resources.Extension
                                      , HttpUtility.HtmlEncode(TelF[1])));
                        }
                        }
                    if (!poc.ContactDetail.IsNull.TelOther)
                    {

                        // The other number is split on uppercase 'E' instead, so "0123e45" prints
                        // whole as a single number here, while "0123E45" gives a number and an
                        // extension.
                        string[] sTelO = poc.ContactDetail.TelOther.Split('E');

                        if (sTelO.Length == 1)
                        {
                            adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                      , Properties.Resources.OtherTel
                                      , HttpUtility.HtmlEncode(sTelO[0])));
                        }
                        else if (sTelO.Length == 2)
                        {
                            adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                      , Properties.Resources.OtherTel
                                      , HttpUtility.HtmlEncode(sTelO[0])));
                            adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                      , Properties.Resources.Extension
                                      , HttpUtility.HtmlEncode(sTelO[1])));

                        }

                    }
                    // Only the first e-mail address is guarded by its IsNull flag.
                    if (!poc.ContactDetail.IsNull.EMailAddress)
                        adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                  , Properties.Resources.EmailAddress
                                  , HttpUtility.HtmlEncode(poc.ContactDetail.EMailAddress)));
                    // These seven types also get Email2 and LegalCertificate rows, without an
                    // IsNull check on those two values.
                    if ((poc.ContactType == ContactTypeEnum.Insurer 
                            || poc.ContactType == ContactTypeEnum.Repairer 
                            || poc.ContactType == ContactTypeEnum.Home
                            || poc.ContactType == ContactTypeEnum.ThirdParty
                            || poc.ContactType == ContactTypeEnum.SalvageLocation
                            || poc.ContactType == ContactTypeEnum.VehicleLocation) 
                        || (poc.ContactType == ContactTypeEnum.AccidentLocation))
                    {
                        adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                              , Properties.Resources.Email2
                              , HttpUtility.HtmlEncode(poc.ContactDetail.EMailAddress2)));
                        adresses.Append(string.Format("<tr><td>{0} : {1}</td></tr>"
                                  , Properties.Resources.LegalCertificate
                                  , HttpUtility.HtmlEncode(poc.ContactDetail.LegalCertificate)));
                       
                    }
                    adresses.Append("</table></td>");
                    // After every second contact the row closes and a full-width spacer row
                    // follows.
                    i++;
                    if (i % 2 == 0) adresses.Append("</tr><tr><td colspan='2' width='100%'>&nbsp;</td></tr>");


                } // poc.contactdetail != null
            }
            // An odd count leaves the last row with one cell, so one filler cell (i % 2 is 1)
            // completes it; e.g. 3 contacts give a full row, a spacer, then contact 3 beside a
            // blank cell.
            if (i % 2 != 0)
            {
                for (int j = 1; j <= i % 2; j++)
                    adresses.Append("<td width='50%'>&nbsp;</td>");
                adresses.Append("</tr>");
            }

            // With no renderable contacts the result is just "<table></table>".
            adresses.Append("</table>");

            return sParameter.Replace(FAddressTable, adresses.ToString());
        }

        /// <summary>
        /// Maps a contact type to its heading from the resources; a type with no case here falls
        /// back to its enum name from ToString.
        /// </summary>
        private static string GetContactTypeNameFromEnum(ContactTypeEnum contactType)
        {
            string contactTypeName = contactType.ToString();
            switch(contactType)
            {
                case ContactTypeEnum.Insurer:
                    contactTypeName = Properties.Resources.Insurer;
                    break;
                case ContactTypeEnum.Insured:
                    contactTypeName = Properties.Resources.Insured;
                    break;
                case ContactTypeEnum.Owner:
                    contactTypeName = Properties.Resources.Owner;
                    break;
                case ContactTypeEnum.Repairer:
                    contactTypeName = Properties.Resources.Repairer;
                    break;
                case ContactTypeEnum.SalvageLocation:
                    contactTypeName = Properties.Resources.SalvageLocation;
                    break;
                case ContactTypeEnum.ThirdParty:
                    contactTypeName = Properties.Resources.ThirdParty;
                    break;
                case ContactTypeEnum.UserDriver:
                    contactTypeName = Properties.Resources.UserDriver;
                    break;
                case ContactTypeEnum.Home:
                    contactTypeName = Properties.Resources.Home;
                    break;
                case ContactTypeEnum.VehicleLocation:
                    contactTypeName = Properties.Resources.VehicleLocation;
                    break;
                case ContactTypeEnum.ThirdPartyInsurer:
                    contactTypeName = Properties.Resources.ThirdPartyInsurer;
                    break;
                case ContactTypeEnum.AccidentLocation:
                    contactTypeName = Properties.Resources.AccidentLocation;
                    break;
                default:
                    break;

            }
            return contactTypeName;
        }


    }
}
