/*
 * Recalculates an assessment with salvage parts substituted for eligible repairs.
 * IsSubstitutionApplicable gates the process on configuration. PerformSubstitution loads salvage
 * parts from the document and the earlier output. If any exist, it marks eligible repairs with an
 * "SM" mutation code and remaps the document to xrecords. It then replaces the output stream with
 * a fresh calculation from adEngine and clears the temporary codes again. LateBoundException and
 * CalculationException reach the caller. Any other exception is only traced, which can leave the
 * document partly changed and the output stream emptied.
 */
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Garvidor.Enterprise.Business
{
    public class PartSubstitutor
    {
        /// <summary>
        /// Returns true when either configuration key is non-empty; sessionID and document are not
        /// consulted.
        /// </summary>
        public bool IsSubstitutionApplicable(Guid sessionID, AssessmentDocument document)
        {
            string pluginConfig = ConfigManager.Get<string>("SalvageServicePlugin", string.Empty);
            string oppConfig = ConfigManager.Get<string>("PartSubstitutor", string.Empty);
            if (pluginConfig == string.Empty && oppConfig == string.Empty)
                return false;
            return true;
        }

        public void PerformSubstitution(Guid sessionID, AssessmentDocument document, System.IO.MemoryStream outputStream, LanteTroEngine adEngine,
            IPersistence persistence)
        {
            try
            {                
                DamageEstimate damage =
                    ((Assessment)document.Root).DamageEstimate;

                EntityList repairs = (EntityList)damage.Repair;

                Model studiedModel = damage.Model;

                // call SalvagePartsMapper
                SalvagePartList pluginPartsList = new SalvagePartList();
                // Load reads both the document and the previous calculation output; a count of
                // zero leaves everything unchanged.
                int salvageParts_count = pluginPartsList.Load(document, outputStream);

                if (salvageParts_count > 0)
                {
                    // The salvage part collection is handed to the engine before recalculating so
                    // the new calculation can use it.
                    adEngine.P8003InputData = pluginPartsList.P8003Collection;

                    // find repairs (panel or replace) which don't have a substitution code
                    // if there are salvage plugin parts for the repair, then add the SM mutation code
                    List<Repair> substitutedRepairs = new List<Repair>();
                    foreach (Repair repair in repairs)
                    {
                        // Eligible repairs have no mutation percentage, use one of the three
                        // listed methods, and have no mutation code; a whitespace-only code counts
                        // as none.
                        if ((repair.IsNull.MutationPcnt || repair.MutationPcnt == 0) &&
                            (repair.RepairMethod == RepairMethodEnum.Renew_E ||
                            repair.RepairMethod == RepairMethodEnum.CorrosionProtection_H ||
                            repair.RepairMethod == RepairMethodEnum.Repair_I) &&
                            (repair.IsNull.MutationCode || string.IsNullOrEmpty(repair.MutationCode.Trim())))
                        {
                            if (repair.SalvagePart.Count > 0)
                            {
                                // Only the first salvage part on a repair decides substitution.
                                SalvagePart test2 = repair.SalvagePart[0];
                                // Other replacement types take the supplier code from the repair.
                                // New and Used parts need a ConfirmationStatus of at least zero
                                // and take the code from the salvage part.
                                if (test2.ReplacementType != PartTypeEnum.New &&
                                    test2.ReplacementType != PartTypeEnum.Used)
                                {
                                    repair.MutationCode = "SM";
                                    repair.MutationPcnt = m_charMapper.GetSupplierCodeForRepair(repair);
                                    substitutedRepairs.Add(repair);
                                }
                                else
                                {
                                    //SalvageService Has only previously Matched Selected Parts 
                                    if (test2.ConfirmationStatus >= 0)
                                    {
                                        repair.MutationCode = "SM";
                                        repair.MutationPcnt = m_charMapper.GetSupplierCodeForRepair(test2);
                                        substitutedRepairs.Add(repair);
                                    }                                
                                }

                            }

                        }
                    }

                    // map i.e. write assessment document to a memory stream
                    XRecordMapper newMap = new XRecordMapper(persistence);
                    newMap.AdditionalOutput90 = true;
                    MemoryStream si_input = new MemoryStream();
                    StreamWriter si_writer = new StreamWriter(si_input, System.Text.Encoding.GetEncoding("windows-1252"));
                    try
                    {
                        newMap.Write(document, si_writer, 0);
                    }
                    catch (Exception ex)
                    {
                        throw new CalculationException("Could not map document to xrecords", ex);
                    }

                    MemoryStream mem_stream2 = new MemoryStream();

                    // empty output stream
                    outputStream.Seek(0, SeekOrigin.Begin);
                    // Truncating the output ensures the recalculation replaces the earlier output
                    // rather than appending to it.
                    outputStream.SetLength(0);
                    // recalc with xrecord data
                    try
                    {
                        si_input.Seek(0, SeekOrigin.Begin);
                        // Billing data goes to a local stream that is not read afterwards.
                        adEngine.Calculate(document, si_input, outputStream, mem_stream2, null);
                    }
                    catch (LateBoundException ex)
                    {
                        // Let this one go back to the LA.
                        throw new LateBoundException(ex);
                    }
                    catch (Exception ex)
                    {
                        throw new CalculationException("Performing ZendarexSalvage calculation", ex);
                    }

                    foreach (Repair r in repairs)
                    {
                        // Only repairs marked here and still coded "SM" are reverted. The
                        // percentage goes back to 0, which matches the null-or-zero state that
                        // made them eligible.
                        if (substitutedRepairs.Contains(r) && r.Attributes["MutationCode"].Value != null && r.MutationCode == "SM")
                        {
                            //Re-instate blank mutation code           
                            r.Attributes["MutationCode"].Value = null;
                            //Also re-instate mutation percentage
                            r.MutationPcnt = 0;
                        }
                    }


                }
            }
            catch (LateBoundException)
            {
                throw;
            }
            catch (CalculationException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Other failures are only traced, so the caller sees no error.
                AxTrace.TraceException("Performing ZendarexSalvage substituion: " + e.ToString());
            }

        }

        /// <summary>
        /// One mapper instance serves every call on this object.
        /// </summary>
        AmountIndicatorCharMapper m_charMapper = new AmountIndicatorCharMapper();
    }
}
