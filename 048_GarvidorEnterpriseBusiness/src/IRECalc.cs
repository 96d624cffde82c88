using System;
using System.Text;
using System.Collections.Generic;
using System.IO;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Business
{
    public class IRECalc
    {
        public void AddAndCalculateIREMaterialConstants(Guid sessionID, AssessmentDocument document, MemoryStream outputStream, LanteTroEngine adEngine, IPersistence persistence)
        {
            try
            {
                #region Add The IRE Constants

                Assessment assessment = document.Root as Assessment;

                EntityList<Repair> repairList = assessment.DamageEstimate.Repair;

                List<string> iredRepairs = new List<string>();



                List<string> iredMetalRepairs = new List<string>();



                List<string> iredPlasticRepairs = new List<string>();

                // list to track the amount of constants needed.
                int totalConstantsRequired = new int();

                // list of IRE parts corresponsing with MI mutation codes.
                List<String> iredMetalList = new List<string>();

                foreach (Repair repair in repairList)
                {
                    //check if repair is a mechanical mutation code without a repair method
                    if (repair.RepairMethod == (RepairMethodEnum)0 && repair.MutationCode1 != null && repair.MutationCode1.Equals("MI"))
                    {
                        totalConstantsRequired++;
                        //create the list of parts from the repair lis where parts match the IRE criteria
                        iredMetalRepairs.Add(repair.GuideNumber.ToString().PadLeft(4, '0'));
                    }
                }

                //remove any duplicate guide numbers, as you may have more than one repair added with the same guide number.
                iredMetalList = removeDuplicates(iredMetalRepairs);

                //check if we have any calcualted parts to work with
                if (assessment.DamageEstimate.Calculation.Count > 0)
                {
                    //iterate through the calculated parts
                    foreach (Part part in assessment.DamageEstimate.Calculation[0].Part)
                    {
                        if (part is ValidPart)
                        {
                            //check if the part is an IRE part
                            if (!part.IsNull.RepairMethod && part.RepairMethod == (RepairMethodEnum)48)
                                //add the guidenumber to a list so we can make a comparison after all the part has been iterated
                                iredPlasticRepairs.Add(part.GuideNumber.ToString().PadLeft(4, '0'));
                        }
                    }
                    iredRepairs = removeDuplicates(iredPlasticRepairs);
                }


                if (iredRepairs.Count > 0)
                {
                    Repair plasticRepair = new Repair();
                    plasticRepair.Description = "TOOL PREPARATION";
                    plasticRepair.GuideNumber = 1000;
                    plasticRepair.OperationType = 72;
                    plasticRepair.WorkUnits = 15;
                    plasticRepair.WorkText = "IRE PLASTIC";
                    plasticRepair.RepairMethod = (RepairMethodEnum)3;
                    repairList.Add(plasticRepair);
                }

                //IF THIS DOESNT MATCH, THIS MEANS I HAVE A METAL PART. SO I SHOULD ADD A GENERIC METAL PART.
                if (iredRepairs.Count != iredMetalList.Count)
                {
                    Repair metalRepair = new Repair();
                    metalRepair.Description = "TOOL PREPARATION";
                    metalRepair.GuideNumber = 1000;
                    metalRepair.OperationType = 72;
                    metalRepair.WorkUnits = 15;
                    metalRepair.WorkText = "IRE METAL";
                    metalRepair.RepairMethod = (RepairMethodEnum)3;
                    repairList.Add(metalRepair);
                }

                #endregion

                XRecordMapper mapper = new XRecordMapper(persistence);
                mapper.AdditionalOutput90 = true;
                //stream for mapping out the document to xrecords for incremental calc
                MemoryStream doctemp = new MemoryStream();
                StreamWriter sw = new StreamWriter(doctemp, Encoding.GetEncoding("windows-1252"));

                try
                {
                    mapper.Write(document, sw, 0);
                }
                catch (Exception e)
                {
                    throw new CalculationException("Could not map document to xrecords", e);
                }

                MemoryStream outOutput90 = new MemoryStream();

                outputStream.Seek(0, SeekOrigin.Begin);
                outputStream.SetLength(0);
                try
                {
                    doctemp.Seek(0, SeekOrigin.Begin);
                    adEngine.Calculate(document, doctemp, outputStream, outOutput90, null);
                }
                catch (LateBoundException f)
                {
                    throw new LateBoundException(f);
                }
                catch (Exception e)
                {
                    throw new CalculationException("Performing IRE calculation", e);
                }

            }
            catch (Exception e)
            {
                AxTrace.TraceException("Performing IRE constant calculation: " + e.ToString());
                throw;
            }

        }

        // removes duplicates from a list
        private static List<string> removeDuplicates(List<string> inputList)
        {
            List<string> Result = new List<string>();
            foreach (string str in inputList)
            {
                if (!Result.Contains(str))
                {
                    Result.Add(str);
                }
            }
            return Result;
        }

    }
}
