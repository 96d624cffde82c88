/*
 * Turns the option codes of an assessment into report text or HTML. Both public formatters call
 * GetNonMarkedOptionCodesForReport and use only its out parameters. That method reads
 * configuration and the first calculation of the assessment's damage estimate. Any exception
 * inside it is swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Enterprise.Entities;
using System.Xml.Serialization;
using Garvidor.Common;
using Garvidor.Common.Caching;
using Garvidor.Common.Configuration;
using static Garvidor.Enterprise.Business.AssessmentServiceCommon;
using Garvidor.Enterprise.Common.WebReports.Constants;
using Garvidor.Enterprise.Common.WebReports.Properties;
using Garvidor.Enterprise.Common.WebReports.TemplateCustomizations;
using Garvidor.Enterprise.Common.WebReports.TemplateCustomizations.HeadersAndFooters;
using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Persistence.Soltarex;
using Garvidor.Persistence.AX;
using Garvidor.Persistence.XmlPersistence;
using CommonTools;


namespace Garvidor.Enterprise.Common.WebReports.Utils
{
    public class AssessmentHelper
    {

        /// <summary>
        /// Lays out the pairs from GetNonMarkedOptionCodesForReport as a tab-separated plain-text
        /// table. An empty list yields an empty string.
        /// </summary>
        public static string AddNonMarkedOptionCodesInReportText(Guid SessionId, Assessment assessment)
        {
            List<KeyValuePair<string, string>> NonMarkedOptionCodesData = new List<KeyValuePair<string, string>>();
            string OptionCodesHtmlData = "";
            string ReportData = "";
            GetNonMarkedOptionCodesForReport(SessionId, assessment, out NonMarkedOptionCodesData, out OptionCodesHtmlData);

            // Each pass writes one row of up to three "Key Value" cells. With 4 pairs, the first
            // row holds pairs 0–2. The second row holds pair 3, followed by two empty cells, each
            // made of a single space.
            for (int i = 0; i < NonMarkedOptionCodesData.Count; i += 3)
            {
                ReportData += ((i < NonMarkedOptionCodesData.Count) ? NonMarkedOptionCodesData[i].Key : "");
                ReportData += " ";
                ReportData += ((i < NonMarkedOptionCodesData.Count) ? NonMarkedOptionCodesData[i].Value : "");
                // Twenty tab characters separate one cell from the next within a row.
                ReportData += "".PadRight(20, '\t');

                ReportData += ((i + 1 < NonMarkedOptionCodesData.Count) ? NonMarkedOptionCodesData[i + 1].Key : "");
                ReportData += " ";
                ReportData += ((i + 1 < NonMarkedOptionCodesData.Count) ? NonMarkedOptionCodesData[i + 1].Value : "");
                ReportData += "".PadRight(20, '\t');

                ReportData += ((i + 2 < NonMarkedOptionCodesData.Count) ? NonMarkedOptionCodesData[i + 2].Key : "");
                ReportData += " ";
                ReportData += ((i + 2 < NonMarkedOptionCodesData.Count) ? NonMarkedOptionCodesData[i + 2].Value : "");
                // The third cell ends the row, so no tabs follow it.
                ReportData += Environment.NewLine;
            }

            return ReportData;
        }

        /// <summary>
        /// Returns only the HTML out value and discards the list of pairs.
        /// </summary>
        public static string AddNonMarkedOptionCodesInReportHtml(Guid SessionId, Assessment assessment)
        {
            List<KeyValuePair<string, string>> NonMarkedOptionCodesData = new List<KeyValuePair<string, string>>();
            string OptionCodesHtmlData = "";
            GetNonMarkedOptionCodesForReport(SessionId, assessment, out NonMarkedOptionCodesData, out OptionCodesHtmlData);
            return OptionCodesHtmlData;
        }

        /// <summary>
        /// Validates the assessment chain, then derives the vehicle type, make and a
        /// comma-separated option code string. RetVal starts as InternalError with IsOk false.
        /// </summary>
        public static ReturnClass GetNonMarkedOptionCodesForReport(Guid SessionId, Assessment assessment, out List<KeyValuePair<string, string>> NonMarkedOptionCodesData, out string OptionCodesHtmlData)
        {
            NonMarkedOptionCodesData = new List<KeyValuePair<string, string>>();
            OptionCodesHtmlData = "";
            ReturnClass RetVal = new ReturnClass();
            RetVal.Result = ReturnCode.InternalError;
            RetVal.IsOk = false;

            // Every link from assessment down to ManufDatCode must be non-null, and there must be
            // at least one calculation. Otherwise the outputs keep their initial values.
            try
            {
                //first we get all the option codes
                if (assessment != null && assessment.DamageEstimate != null && assessment.DamageEstimate.Model != null && assessment.DamageEstimate.Model.ManufDatCode != null && assessment.DamageEstimate.Calculation != null && assessment.DamageEstimate.Calculation.Count > 0)
                {

                    // Falls back to an empty string when the setting is missing.
                    string countryCode = ConfigManager.Get<String>("FentaRel.CountryCode", String.Empty);

                    // Pads short codes to four characters. For example, "512" becomes "0512",
                    // which gives vehicle type "05" and make "12". Codes longer than four
                    // characters are left unpadded, so the substrings take their first four
                    // characters.
                    string manufDatCode = assessment.DamageEstimate.Model.ManufDatCode.PadLeft(4, '0'); 


                    string vehicleType = manufDatCode.Substring(0, 2);
                    string make = manufDatCode.Substring(2, 2);

                    string optionCodes = "";

                    #region Marking a filter on calculation for AD
                    // Only the first calculation's model options are read.
                    if (assessment.DamageEstimate.Calculation[0].ModelOption != null && assessment.DamageEstimate.Calculation[0].ModelOption.Count > 0)
                    {
                        //a parte das marked options do calculo i pego o id da option original e os codigos que estao na calculation
                        for (int i = 0; i < assessment.DamageEstimate.Calculation[0].ModelOption.Count; i++)
                        {
                            // An element that is not a ModelOption throws here, and the catch
                            // below absorbs it.
                            ModelOption model = (ModelOption)assessment.DamageEstimate.Calculation[0].ModelOption[i];

                            // Trimmed codes are joined with ", ". For example, "A1 " and "B2" give
                            // "A1, B2".
                            if (i > 0) optionCodes += ", ";
                            optionCodes += model.Code.Trim();
                        }
                    } 
                    #endregion
                }
            }
            catch (Exception e)
            {
            }

            // RetVal is returned unchanged from its initial state.
            return RetVal;
        }
    }
}
