/*
 * Collects calculation settings into string-keyed dictionaries of boxed values.
 * GetCalculationConfig reads application configuration through ConfigManager and returns a new
 * dictionary on every call. GetCalculationFeatures reads per-company feature records through
 * FeaturesByCompanyResolver and writes them into a dictionary the caller owns. Both methods keep
 * no state and can be called in either order; callers must cast each value back to the type it was
 * stored with (string, bool, int or double). Utils.IsNullFeatureCustomData, from the other part of
 * this partial class, decides when a feature falls back to its built-in default.
 */
using System;
using System.Collections.Generic;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;
using CommonTools;

namespace CommonTools
{
    public static partial class Utils
    {
        public static class CalculationConfigurationResolver
        {

            /// <summary>
            /// Builds the dictionary from fixed keys. Each key is read with a literal second
            /// argument that ConfigManager receives as the fallback, for example 2 for every
            /// decimal-place count and false for every flag. The keys are distinct literals, so Add
            /// never meets a duplicate here.
            /// </summary>
            public static Dictionary<string, object> GetCalculationConfig()
            {
                Dictionary<string, object> calculationConfig = new Dictionary<string, object>();
                // Stored as a boxed string; readers must unbox with the matching type, so casting
                // CountryCode to int fails at runtime.
                calculationConfig.Add("CountryCode", ConfigManager.Get<String>("CountryCode", "G"));
                calculationConfig.Add("UseLanritiaPaintCoeficients", ConfigManager.GetBoolean("UseLanritiaPaintCoeficients", false));
                calculationConfig.Add("AdjustLanritiaBRCToZeroDecimals", ConfigManager.GetBoolean("AdjustLanritiaBRCToZeroDecimals", false));
                // The three IDBC values are read with Get<int> and stored as boxed int, not as
                // text.
                calculationConfig.Add("IDBC_Code", ConfigManager.Get<int>("IDBC_Code", 0));
                calculationConfig.Add("IDBC_DefaultValueIndVeh", ConfigManager.Get<int>("IDBC_DefaultValueIndVeh", 0));
                calculationConfig.Add("IDBC_DefaultValue", ConfigManager.Get<int>("IDBC_DefaultValue", 0));
                calculationConfig.Add("DoOemCalculation", ConfigManager.GetBoolean("DoOemCalculation", false));
                calculationConfig.Add("IsFirstCalcCheckEnabled", ConfigManager.GetBoolean("IsFirstCalcCheckEnabled", false));
                calculationConfig.Add("SplitCalculation.Execute", ConfigManager.GetBoolean("SplitCalculation.Execute", false));
                // Kept as the raw configured string; nothing here splits or checks it.
                calculationConfig.Add("SplitCalculation.ValidMutations", ConfigManager.Get<String>("SplitCalculation.ValidMutations", String.Empty));
                calculationConfig.Add("SplitCalculation.DoPostCalcAdjustments", ConfigManager.GetBoolean("SplitCalculation.DoPostCalcAdjustments", false));
                calculationConfig.Add("ForceFullOutput90Mappings", ConfigManager.GetBoolean("ForceFullOutput90Mappings", false));
                calculationConfig.Add("EnableOutput90Mapper", ConfigManager.GetBoolean("EnableOutput90Mapper", false));
                calculationConfig.Add("Output90MapperType", ConfigManager.Get<String>("Output90MapperType", String.Empty));
                calculationConfig.Add("SalvageServicePlugin", ConfigManager.Get<String>("SalvageServicePlugin", String.Empty));
                calculationConfig.Add("PartSubstitutor", ConfigManager.Get<String>("PartSubstitutor", String.Empty));
                // Each price kind has its own decimal-place key, and each falls back to 2
                // independently of the others.
                calculationConfig.Add("NumberOfAPLPriceDecimalPlacesAux", ConfigManager.Get<int>("NumberOfAPLPriceDecimalPlacesAux", 2));
                calculationConfig.Add("NumberOfPriceDecimalPlacesNOL", ConfigManager.Get<int>("NumberOfPriceDecimalPlacesNOL", 2));
                calculationConfig.Add("NumberOfPriceDecimalPlaces", ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2));
                calculationConfig.Add("NumberOfAPLPriceDecimalPlaces", ConfigManager.Get<int>("NumberOfAPLPriceDecimalPlaces", 2));
                calculationConfig.Add("AddMarkUPAsAPercentOfOEM", ConfigManager.GetBoolean("AddMarkUPAsAPercentOfOEM", false));
                calculationConfig.Add("KeepHistoricPriceForNsp", ConfigManager.GetBoolean("KeepHistoricPriceForNsp", false));
                calculationConfig.Add("CustomerNumber", ConfigManager.Get<String>("CustomerNumber", String.Empty));
                calculationConfig.Add("UseAfterMarketVATRates", ConfigManager.GetBoolean("UseAfterMarketVATRates", false));
                calculationConfig.Add("UseMultipleVATRates", ConfigManager.GetBoolean("UseMultipleVATRates", false));
                // VATRate is the only double in the dictionary; unboxing it as int or decimal
                // throws.
                calculationConfig.Add("VATRate", ConfigManager.Get<double>("VATRate", 0));

                

                return calculationConfig;
            }            
            

            /// <summary>
            /// Adds ten feature-driven entries to calculationFeatures for the given company without
            /// replacing keys that are already there. Values the caller put in beforehand therefore
            /// win, and after a successful call another call on the same dictionary adds nothing.
            /// The dictionary is changed in place and nothing is returned.
            /// </summary>
            public static void GetCalculationFeatures(Guid companyId, Dictionary<string, object> calculationFeatures)
            {
                try
                {
                                        
                    //load Features

                    FeaturesByCompany evalFeature = null;
                    FeaturesByCompanyResolver resolver = new FeaturesByCompanyResolver();
                                        
                    // Each code checked below must be requested here, because the lookups search
                    // only the list the resolver returns for these codes.
                    List<String> featuresToGetCodes = new List<String>();
                    featuresToGetCodes.Add("ConfigPNSNumber");
                    featuresToGetCodes.Add("ConfigNSPFinalNumber");
                    featuresToGetCodes.Add("GetPriceAltPriceList");
                    featuresToGetCodes.Add("ReturnAmountBINP");
                    featuresToGetCodes.Add("InpValidationDeletePartsEnable");
                    featuresToGetCodes.Add("GcValueToUseForDeductibles");
                    featuresToGetCodes.Add("RoValueUseForConvFactor");
                    featuresToGetCodes.Add("SetRateByVehicleType");
                    featuresToGetCodes.Add("SetRateByAssessmentType");
                    featuresToGetCodes.Add("SetRateByClientType");
                                                            
                    // The third argument is passed as false; the returned list is then searched by
                    // Code once for each feature below.
                    List<CustomFeatureByCompay> customCompanyFeatures = resolver.GetFeaturesByCompany(companyId, featuresToGetCodes, false);
                                                                               
                    // Find returns the first entry whose Code matches, or null when the company
                    // has no record for it; in that case evalFeature stays null and the default is
                    // used.
                    evalFeature = customCompanyFeatures.Find(p => p.Code == "ConfigPNSNumber") ==null ? null : customCompanyFeatures.Find(p => p.Code == "ConfigPNSNumber").FeatureByCompany ;
                    // The default applies when the record is missing or its CustomData is null or
                    // empty; otherwise the text is parsed. For example, CustomData "350" stores
                    // the int 350, while no record stores 100. Text that is not an integer makes
                    // int.Parse throw FormatException.
                    if (!calculationFeatures.ContainsKey("ConfigPNSNumber")) calculationFeatures.Add("ConfigPNSNumber", Utils.IsNullFeatureCustomData(evalFeature) ? 100 : int.Parse(evalFeature.CustomData));

                    evalFeature = null;
                    evalFeature = customCompanyFeatures.Find(p => p.Code == "ConfigNSPFinalNumber") == null ? null : customCompanyFeatures.Find(p => p.Code == "ConfigNSPFinalNumber").FeatureByCompany;
                    if (!calculationFeatures.ContainsKey("ConfigNSPFinalNumber")) calculationFeatures.Add("ConfigNSPFinalNumber", Utils.IsNullFeatureCustomData(evalFeature) ? 200 : int.Parse(evalFeature.CustomData));

                    evalFeature = null;
                    evalFeature = customCompanyFeatures.Find(p => p.Code == "GetPriceAltPriceList") == null ? null : customCompanyFeatures.Find(p => p.Code == "GetPriceAltPriceList").FeatureByCompany;
                    // bool.Parse accepts "true" or "false" in any letter case and throws on other
                    // text such as "1" or "yes".
                    if (!calculationFeatures.ContainsKey("GetPriceAltPriceList")) calculationFeatures.Add("GetPriceAltPriceList", Utils.IsNullFeatureCustomData(evalFeature) ? false : bool.Parse(evalFeature.CustomData));

                    evalFeature = null;
                    evalFeature = customCompanyFeatures.Find(p => p.Code == "ReturnAmountBINP") == null ? null : customCompanyFeatures.Find(p => p.Code == "ReturnAmountBINP").FeatureByCompany;
                    if (!calculationFeatures.ContainsKey("ReturnAmountBINP")) calculationFeatures.Add("ReturnAmountBINP", Utils.IsNullFeatureCustomData(evalFeature) ? false : bool.Parse(evalFeature.CustomData));

                    evalFeature = null;
                    evalFeature = customCompanyFeatures.Find(p => p.Code == "InpValidationDeletePartsEnable") == null ? null : customCompanyFeatures.Find(p => p.Code == "InpValidationDeletePartsEnable").FeatureByCompany;
                    if (!calculationFeatures.ContainsKey("InpValidationDeletePartsEnable")) calculationFeatures.Add("InpValidationDeletePartsEnable", (Utils.IsNullFeatureCustomData(evalFeature) ? false : bool.Parse(evalFeature.CustomData)));

                    evalFeature = null;
                    evalFeature = customCompanyFeatures.Find(p => p.Code == "GcValueToUseForDeductibles") == null ? null : customCompanyFeatures.Find(p => p.Code == "GcValueToUseForDeductibles").FeatureByCompany;
                    // Unlike the other entries, this one is stored as a trimmed string rather than
                    // parsed, so any non-empty text is accepted; the fallback is "InsuredValue".
                    if (!calculationFeatures.ContainsKey("GcValueToUseForDeductibles")) calculationFeatures.Add("GcValueToUseForDeductibles", (Utils.IsNullFeatureCustomData(evalFeature) ? "InsuredValue" : evalFeature.CustomData.ToString().Trim()));

                    evalFeature = null;
                    evalFeature = customCompanyFeatures.Find(p => p.Code == "RoValueUseForConvFactor") == null ? null : customCompanyFeatures.Find(p => p.Code == "RoValueUseForConvFactor").FeatureByCompany;
                    // Stored as an int with a fallback of 1, not 0.
                    if (!calculationFeatures.ContainsKey("RoValueUseForConvFactor")) calculationFeatures.Add("RoValueUseForConvFactor", Utils.IsNullFeatureCustomData(evalFeature) ? 1 : int.Parse(evalFeature.CustomData));

                    evalFeature = null;
                    evalFeature = customCompanyFeatures.Find(p => p.Code == "SetRateByVehicleType") == null ? null : customCompanyFeatures.Find(p => p.Code == "SetRateByVehicleType").FeatureByCompany;
                    if (!calculationFeatures.ContainsKey("SetRateByVehicleType")) calculationFeatures.Add("SetRateByVehicleType", Utils.IsNullFeatureCustomData(evalFeature) ? false : bool.Parse(evalFeature.CustomData));

                    evalFeature = null;
                    evalFeature = customCompanyFeatures.Find(p => p.Code == "SetRateByAssessmentType") == null ? null : customCompanyFeatures.Find(p => p.Code == "SetRateByAssessmentType").FeatureByCompany;
                    if (!calculationFeatures.ContainsKey("SetRateByAssessmentType")) calculationFeatures.Add("SetRateByAssessmentType", Utils.IsNullFeatureCustomData(evalFeature) ? false : bool.Parse(evalFeature.CustomData));

                    evalFeature = null;
                    evalFeature = customCompanyFeatures.Find(p => p.Code == "SetRateByClientType") == null ? null : customCompanyFeatures.Find(p => p.Code == "SetRateByClientType").FeatureByCompany;
                    // All three SetRateBy flags default to false when the company has no usable
                    // record.
                    if (!calculationFeatures.ContainsKey("SetRateByClientType")) calculationFeatures.Add("SetRateByClientType", Utils.IsNullFeatureCustomData(evalFeature) ? false : bool.Parse(evalFeature.CustomData));

                }
                catch (Exception)
                {
                    // Rethrows the original exception unchanged. Entries added before a failed
                    // parse stay in calculationFeatures, so the caller may be left with a partly
                    // filled dictionary.
                    throw;
                }
            }
        }
    }

}
