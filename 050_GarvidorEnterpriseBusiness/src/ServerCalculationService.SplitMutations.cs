/*
 * Supports the server calculation for split mutations, fixed-width 310 records and the marks shown
 * after a recalculation. Split mutation codes come from the comma-separated
 * "SplitCalculation.ValidMutations" setting. The repairs of an assessment are copied into
 * SplitRepairItem objects, and only codes on that list are kept. The distinct codes are then
 * collected, and S1 is used as the default code. Other helpers compare stored labour, paint and
 * part values with the first Calculation of the damage estimate and append "(+)" or "(-)" marks.
 * Saved per-part exchange rates are copied back onto the ValidParts. ExistSpare writes to the pns,
 * pns100 and pnsFinal members of the class as scratch state.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.RulesEngine;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;
using Garvidor.Enterprise.Persistence;
using static Garvidor.Enterprise.Business.UserServices;
using Garvidor.CyriNia.Entities;
using Garvidor.CyriNia.Persistence;

namespace Garvidor.Enterprise.Business
{
    public partial class ServerCalculationService : CalculationService
    {
        #region "Private Members"

        /// <summary>
        /// MODO CLIENTE
        /// Recupera todos los spare parts de una estimación.
        /// Recibe como parametro la estimación.
        /// Recorre los repair de la estimación y comprueba si el repairmethod del mismo es nada(1), desmontar y repair(2)
        /// desmontar y repair con pintado(24)
        /// Si lo es lo añade a la lista que se devolverá.
        /// </summary>
        /// <param name="damageEstimate">parámetro de la estimación</param>
        /// <returns>una lista de repair de tipo spare parts</returns>
        private List<Repair> GetAllSpareParts(DamageEstimate damageEstimate)
        {
            // The result keeps the order of damageEstimate.Repair and is empty when no repair has
            // one of the three accepted methods.
            List<Repair> spareParts = new List<Repair>();
            foreach (Repair repair in damageEstimate.Repair)
            {
                // RevertSplitMutationValueFromSM selects spare parts with the same three
                // RepairMethodEnum values.
                if (repair.RepairMethod == RepairMethodEnum.Uninitialised ||
                    repair.RepairMethod == RepairMethodEnum.Dismantle ||
                    repair.RepairMethod == RepairMethodEnum.DismantleRepair)
                {
                    spareParts.Add(repair);
                }
            }
            return spareParts;
        }

        /// <summary>
        /// MODO CLIENTE. 
        /// Comprueba si existe un repair dentro de una lista de repairs.
        /// Recibe como parámetros el repair a comprobar y la lista donde se comprueba si
        /// el repair existe.
        /// Si existe el repair guidenumber y description de repair son iguales a uno que existe en la lista
        /// devuelve true, si no devuelve false.
        /// </summary>
        /// <param name="repair">Element param</param>
        /// <param name="compareList">List param</param>
        /// <returns>True or False</returns>
        private bool ExistSpare(Repair repair, List<Repair> compareList)
        {
            // Each repair in compareList is tested in turn, and the first match returns true, so
            // duplicates in the list make no difference.
            foreach (Repair currentRepair in compareList)
            {
                // These flags are class members rather than locals, so they are reset on every
                // pass; otherwise the previous element's result would leak into this one.
                pns100 = false;
                pns = false;
                pnsFinal = false;

                // A guide number counts as non-standard when it lies in the inclusive range
                // NonStandarPositionInitialNumber to NonStandarPositionFinalNumber, or when it
                // equals the initial number.
                pns100 = (currentRepair.GuideNumber >= NonStandarPositionInitialNumber) & (currentRepair.GuideNumber <= NonStandarPositionFinalNumber);
                pns = (currentRepair.GuideNumber == NonStandarPositionInitialNumber);

                // pnsFinal decides how strict the match is, and it is taken from the list element,
                // not from the repair being searched for.
                pnsFinal = pns || pns100;

                // A non-standard position can hold several different parts, so guide number and
                // trimmed description must both match. Standard positions match on guide number
                // alone.
                if (pnsFinal)
                {
	                //Non-Standard spare
                    if (repair.GuideNumber == currentRepair.GuideNumber &&
                        repair.Description.Trim() == currentRepair.Description.Trim())
                        return true;
                }
                else
                {
	                //A-C-D-E-F-G-K-L
                    if (repair.GuideNumber == currentRepair.GuideNumber)
                        return true;
                }
            }

            // An empty compareList returns false at once.
            return false;
        }

        /// <summary>
        /// Obtiene los registros 310 de una cadena de datos Output90
        /// </summary>
        /// <param name="output90String">Cadena de datos en Output</param>
        /// <param name="eliminated">Código de operación del 310 a recuperar</param>
        /// <returns></returns>
        public List<K310Record> GetK310Records(string output90String, string eliminated)
        {
            // mutCode and valCode hold the header fields of the current candidate and are
            // overwritten on every match.
            string mutCode = "000";
            string valCode = "0";
            List<K310Record> retList = new List<K310Record>(0);

            //Exp. regular para localizar los 310
            string regex = @"(K)( )( )( )( )(2)(0)(1)(3)(1)(0).*?(0)";
            // The pattern is a literal "K", four spaces and "201310", followed by the shortest run
            // up to the next "0". Each match marks where a candidate record starts.
            MatchCollection o310s = Regex.Matches(output90String, regex);

            foreach (Match match in o310s)
            {
                if (!String.IsNullOrEmpty(output90String))
                {
                    // A record is read as a fixed 128-character block starting at the match
                    // position, whatever the regex itself consumed.
                    string partLine = output90String.Substring(match.Index, 128);
                    // The header takes 18 characters, and the part slots start at offset 18.
                    int currPart = 18;
                    // Characters 8 to 10 hold the mutation code and character 15 holds a
                    // one-character flag. Only blocks with "310" and "1" are unpacked.
                    mutCode = partLine.Substring(8, 3).Trim();
                    valCode = partLine.Substring(15, 1).Trim();

                    if (mutCode.Equals("310") && valCode.Equals("1")) //buscar si y el tercer campo (2013) y si el ultimo hay un 0
                    {
                        // This coarse filter searches the whole block, header included, for the
                        // requested status code before any slot is unpacked.
                        if (partLine.Contains(eliminated))
                        {
                            // After this cut, partLine holds only the 110 slot characters and
                            // currPart restarts at 0.
                            partLine = partLine.Substring(currPart, (128 - currPart));
                            currPart = 0;

                            // Eleven slots of 10 characters each fill the block exactly: 18 + 11 *
                            // 10 = 128. Slot i starts at 10 * i in the cut line, so the last slot
                            // covers 100 to 109.
                            for (int i = 0; i <= 10; i++)
                            {
                                K310Record r310 = new K310Record();

                                // Each slot has a 3-character mutation code, a 4-character guide
                                // number, a 1-character IdArt that is not trimmed, and a
                                // 2-character status code.
                                r310.r310MutationCode = partLine.Substring(currPart, 3).Trim();
                                r310.r310GuideNumber = partLine.Substring((currPart + 3), 4).Trim();
                                r310.r310IdArt = partLine.Substring((currPart + 7), 1);
                                r310.r310StatusCode = partLine.Substring((currPart + 8), 2).Trim();

                                currPart = currPart + 10;

                                // Only slots whose trimmed status equals the requested code are
                                // returned. The other slots are parsed and then dropped.
                                if (r310.r310StatusCode == eliminated)
                                    retList.Add(r310);
                            }

                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Works like the overload above, but the status codes are fixed to "WL" and "WS" instead
        /// of coming from the caller.
        /// </summary>
        public List<K310Record> GetK310Records(string output90String)
        {
            string mutCode = "000";
            string valCode = "0";
            List<K310Record> retList = new List<K310Record>(0);

            //Exp. regular para localizar los 310
            string regex = @"(K)( )( )( )( )(2)(0)(1)(3)(1)(0).*?(0)";
            MatchCollection o310s = Regex.Matches(output90String, regex);

            foreach (Match match in o310s)
            {
                if (!String.IsNullOrEmpty(output90String))
                {
                    string partLine = output90String.Substring(match.Index, 128);
                    int currPart = 18;
                    mutCode = partLine.Substring(8, 3).Trim();
                    valCode = partLine.Substring(15, 1).Trim();

                    if (mutCode.Equals("310") && valCode.Equals("1")) //buscar si y el tercer campo (2013) y si el ultimo hay un 0
                    {
                        // The block is unpacked only if either code appears anywhere in its 128
                        // characters.
                        if (partLine.Contains("WL") || partLine.Contains("WS"))
                        {
                            partLine = partLine.Substring(currPart, (128 - currPart));
                            currPart = 0;

                            for (int i = 0; i <= 10; i++)
                            {
                                K310Record r310 = new K310Record();

                                r310.r310MutationCode = partLine.Substring(currPart, 3).Trim();
                                r310.r310GuideNumber = partLine.Substring((currPart + 3), 4).Trim();
                                r310.r310IdArt = partLine.Substring((currPart + 7), 1);
                                r310.r310StatusCode = partLine.Substring((currPart + 8), 2).Trim();

                                currPart = currPart + 10;

                                // Slots with either status are returned together, in slot order
                                // within each block and block order within the string.
                                if (r310.r310StatusCode == "WL" || r310.r310StatusCode == "WS")
                                    retList.Add(r310);
                            }

                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Cambia el campo ADBReference para los repair parts.
        /// Si la mutación es OM C2 el ADBReference es C
        /// Si la mutación es OM T2 o OM TC el ADBReference T
        /// </summary>
        /// <param name="mutation">Mutation from parts file.</param>
        /// <param name="repairPart">Repair Part.</param>
        public void ChangeADBReference(string mutation, Repair repairPart)
        {
            // Any other mutation string, including null, leaves ADBReference unchanged.
            switch (mutation)
            {
                case "OM C2":
                    repairPart.ADBReference = "C";
                    break;
                case "OM T2":
                case "OM TC":
                    repairPart.ADBReference = "T";
                    break;
            }
        }

        /// <summary>
        /// The list is passed by ref and replaced only when the setting is non-empty. With no
        /// setting, the caller's list stays as it was.
        /// </summary>
        private void initializeSplitMutationValues(ref List<string> splitMutationsList)
        {
            string validMutations = string.Empty;

            // The setting is read on every call, with an empty string as the default.
            validMutations = ConfigManager.Get<string>("SplitCalculation.ValidMutations", string.Empty);

            if (!String.IsNullOrEmpty(validMutations))
            {
                // Entries are split on commas only and are not trimmed, so they must match the
                // codes stored on repairs character for character.
                string[] m = validMutations.Split(',');

                splitMutationsList = new List<string>(m);
            }
        }

        /// <summary>
        /// Maps a split mutation code to a number: S1 to S9 give 1 to 9, NC gives 99, FO gives 98
        /// and ES gives MIN_CMPLX_MUT_VAL.
        /// </summary>
        private int GetSplitMutationIntValue(string splitMutationCode)
        {
            int result = 0;

            switch (splitMutationCode)
            {
                case "S1":
                    result = 1;
                    break;
                case "S2":
                    result = 2;
                    break;
                case "S3":
                    result = 3;
                    break;
                case "S4":
                    result = 4;
                    break;
                case "S5":
                    result = 5;
                    break;
                case "S6":
                    result = 6;
                    break;
                case "S7":
                    result = 7;
                    break;
                case "S8":
                    result = 8;
                    break;
                case "S9":
                    result = 9;
                    break;
                case "NC":
                    result = 99;
                    break;
                case "FO":
                    result = 98;
                    break;
                case "ES":
                    result = MIN_CMPLX_MUT_VAL;
                    break;
            }

            // Any code not listed, including null or empty, yields 0.
            return result;
        }

        /// <summary>
        /// Fills a missing primary code with "S1" and leaves every other item untouched. A null or
        /// empty list does nothing.
        /// </summary>
        private void FillNonSplittedOperations(List<SplitRepairItem> splitRepairItems)
        {
            if (splitRepairItems != null && splitRepairItems.Count > 0)
            {
                foreach (SplitRepairItem splitRepItem in splitRepairItems)
                {
                    if (string.IsNullOrEmpty(splitRepItem.MutationCode))
                    {						
						splitRepItem.MutationCode = "S1";
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the overload above, this one leaves MutationCode as it is and records the
        /// fallback "S1" in MutationCode3.
        /// </summary>
        private void FillNonSplittedOperations(List<SplitRepairItem> splitRepairItems, List<string> splitMutations)
        {
            if (splitRepairItems != null && splitRepairItems.Count > 0)
            {
                foreach (SplitRepairItem splitRepItem in splitRepairItems)
                {
                    // MutationCode3 is set to S1 when the primary code is S1, when it is null or
                    // empty, or when it is present but not among splitMutations.
                    if (!string.IsNullOrEmpty(splitRepItem.MutationCode) && splitRepItem.MutationCode.Equals("S1"))
                    {
						splitRepItem.MutationCode3 = "S1";
                    }
                    else if (string.IsNullOrEmpty(splitRepItem.MutationCode) ||
                            !(splitRepItem.IsNull.MutationCode) && !splitMutations.Contains(splitRepItem.MutationCode))
                    {
                        splitRepItem.MutationCode3 = "S1";
                    }
                }
            }
        }

        /// <summary>
        /// Collects the distinct split codes used by the items, in first-seen order, and checks
        /// MutationCode, MutationCode1 and MutationCode2 of each item. For example, with a
        /// configured list of S1, S2 and S3 and items (S3) and (S2, S3), the result is S1, S3, S2.
        /// </summary>
        private List<string> GetSplitMutationCodesInSplitRepairItems(List<SplitRepairItem> splitRepItems, List<string> splitMutationsList)
        {
            List<string> splitMutationResults = new List<string>(0);

            // An empty or null item list returns an empty list, not one holding S1.
            if (splitRepItems != null && splitRepItems.Count > 0)
            {
                //Add S1 mutation, regardless
                splitMutationResults.Add("S1");

                // A code is added only if it is configured, not yet collected, and not EM or IM.
                // EM and IM are excluded even when they appear in the configured list.
                foreach (var splitRepItem in splitRepItems)
                {
                    if (splitRepItem.MutationCode != null)
                    {
                        //Lista de S1 a S9 de la asignable
                        if (splitMutationsList.Exists(p => p == splitRepItem.MutationCode)
                            //No exista en la lista de devolucion
                            && !splitMutationResults.Exists(p => p == splitRepItem.MutationCode)
                            //Que no sea (IM) ó (EM)
                            && splitRepItem.MutationCode != "EM"
                            && splitRepItem.MutationCode != "IM")
                        {
                            splitMutationResults.Add(splitRepItem.MutationCode);
                        }
                    }

                    if (splitRepItem.MutationCode1 != null)
                    {
                        //Lista de S1 a S9 de la asignable
                        if (splitMutationsList.Exists(p => p == splitRepItem.MutationCode1)
                            //No exista en la lista de devolucion
                            && !splitMutationResults.Exists(p => p == splitRepItem.MutationCode1)
                            //Que no sea (IM) ó (EM)
                            && splitRepItem.MutationCode1 != "EM"
                            && splitRepItem.MutationCode1 != "IM")
                        {
                            splitMutationResults.Add(splitRepItem.MutationCode1);
                        }
                    }

                    if (splitRepItem.MutationCode2 != null)
                    {
                        //Lista de S1 a S9 de la asignable
                        if (splitMutationsList.Exists(p => p == splitRepItem.MutationCode2)
                            //No exista en la lista de devolucion
                            && !splitMutationResults.Exists(p => p == splitRepItem.MutationCode2)
                            //Que no sea (IM) ó (EM)
                            && splitRepItem.MutationCode2 != "EM"
                            && splitRepItem.MutationCode2 != "IM")
                        {
                            splitMutationResults.Add(splitRepItem.MutationCode2);
                        }
                    }
                }
            }

            return splitMutationResults;
        }

        /// <summary>
        /// Builds one SplitRepairItem per repair of the damage estimate and copies only the fields
        /// whose IsNull flag is false. Fields with a null flag keep the SplitRepairItem defaults.
        /// </summary>
        private List<SplitRepairItem> GetSplitMutationItemsInAssessment(Assessment assessment, List<string> splitMutationsList)
        {
            List<SplitRepairItem> splitRepairList = new List<SplitRepairItem>(0);
            SplitRepairItem localSplitRepair;

            if (assessment != null)
            {
                if (assessment.DamageEstimate != null &&
                    assessment.DamageEstimate.Repair != null && assessment.DamageEstimate.Repair.Count > 0)
                {
                    // A missing DamageEstimate, a null Repair list or an empty Repair list returns
                    // an empty list.
                    foreach (var splitRepair in assessment.DamageEstimate.Repair)
                    {
                        localSplitRepair = new SplitRepairItem();

                        if (!splitRepair.IsNull.ADBReference)
                            localSplitRepair.ADBReference = splitRepair.ADBReference;

                        if (!splitRepair.IsNull.Description)
                            localSplitRepair.Description = splitRepair.Description;

                        if (!splitRepair.IsNull.GXCoordinates)
                            localSplitRepair.GXCoordinates = splitRepair.GXCoordinates;

                        if (!splitRepair.IsNull.GuideNumber)
                            localSplitRepair.GuideNumber = splitRepair.GuideNumber;

                        if (!splitRepair.IsNull.LabourClass)
                            localSplitRepair.LabourClass = splitRepair.LabourClass;

                        if (!splitRepair.IsNull.MAGUIDENUMBER)
                            localSplitRepair.MAGUIDENUMBER = splitRepair.MAGUIDENUMBER;

                        if (!splitRepair.IsNull.MAMARK)
                            localSplitRepair.MAMARK = splitRepair.MAMARK;

                        if (!splitRepair.IsNull.MIAREAPERCERTAGE)
                            localSplitRepair.MIAREAPERCERTAGE = splitRepair.MIAREAPERCERTAGE;

                        if (!splitRepair.IsNull.MICOEFFICIENT)
                            localSplitRepair.MICOEFFICIENT = splitRepair.MICOEFFICIENT;

                        if (!splitRepair.IsNull.MIINTENSITY)
                            localSplitRepair.MIINTENSITY = splitRepair.MIINTENSITY;

                        if (!splitRepair.IsNull.MutationPcnt)
                            localSplitRepair.MutationPcnt = splitRepair.MutationPcnt;

                        if (!splitRepair.IsNull.MutationValue1)
                            localSplitRepair.MutationValue1 = splitRepair.MutationValue1;

                        if (!splitRepair.IsNull.MutationValue2)
                            localSplitRepair.MutationValue2 = splitRepair.MutationValue2;

                        if (!splitRepair.IsNull.MutationValue3)
                            localSplitRepair.MutationValue3 = splitRepair.MutationValue3;

                        if (!splitRepair.IsNull.OperationType)
                            localSplitRepair.OperationType = splitRepair.OperationType;

                        if (!splitRepair.IsNull.PriceAmt)
                            localSplitRepair.PriceAmt = splitRepair.PriceAmt;

                        if (!splitRepair.IsNull.RepairComment)
                            localSplitRepair.RepairComment = splitRepair.RepairComment;

                        if (!splitRepair.IsNull.RepairMethod)
                            localSplitRepair.RepairMethod = splitRepair.RepairMethod;

                        if (!splitRepair.IsNull.WorkText)
                            localSplitRepair.WorkText = splitRepair.WorkText;

                        if (!splitRepair.IsNull.WorkUnits)
                            localSplitRepair.WorkUnits = splitRepair.WorkUnits;

                        if (!splitRepair.IsNull.WorkUnitsAdditional)
                            localSplitRepair.WorkUnitsAdditional = splitRepair.WorkUnitsAdditional;

                        if (!splitRepair.IsNull.Zone)
                            localSplitRepair.Zone = splitRepair.Zone;


                        //Si La mutacion no es S1 y existe la mutacion en la lista de asignables se actualiza
                        if (!splitRepair.IsNull.MutationCode && !splitRepair.MutationCode.Equals("S1"))
                        {
                            // A configured non-S1 code is copied. An unconfigured one is not
                            // copied, and MutationCode3 is set to S1 instead.
                            if (splitMutationsList.Exists(p => p == splitRepair.MutationCode))
                            {
                                localSplitRepair.MutationCode = splitRepair.MutationCode;
                            }
                            else
                            {
                                localSplitRepair.MutationCode3 = "S1";
                            }

                            // The secondary codes are copied only in this non-S1 branch, and only
                            // when they are configured. For S1 or null primaries they stay unset.
                            if (!splitRepair.IsNull.MutationCode1)
                            {
                                if (splitMutationsList.Exists(p => p == splitRepair.MutationCode1))
                                {
                                    localSplitRepair.MutationCode1 = splitRepair.MutationCode1;
                                }
                            }

                            if (!splitRepair.IsNull.MutationCode2)
                            {
                                if (splitMutationsList.Exists(p => p == splitRepair.MutationCode2))
                                {
                                    localSplitRepair.MutationCode2 = splitRepair.MutationCode2;
                                }
                            }
                        }
                        else if (!splitRepair.IsNull.MutationCode && splitRepair.MutationCode.Equals("S1"))
                        {
                            //Si es S1 la da el valor de S1 y en tercera posicion S1
                            localSplitRepair.MutationCode = splitRepair.MutationCode;
                            // For S1 the primary code is kept, and S1 is also recorded in
                            // MutationCode3. The following branch covers a null primary code,
                            // which gets S1 in MutationCode3 only.
                            localSplitRepair.MutationCode3 = "S1";
                        }
                        else if (splitRepair.IsNull.MutationCode || !splitMutationsList.Exists(p => p == splitRepair.MutationCode))
                        {
                            //Si es nula o no existe en la lista de mutaciones asignables la da el valor de S1 en tercera posicion
                            localSplitRepair.MutationCode3 = "S1";
                        }

                        // The output has the same count and order as
                        // assessment.DamageEstimate.Repair.
                        splitRepairList.Add(localSplitRepair);
                    }
                }
            }

            return splitRepairList;
        }

        /// <summary>
        /// Undoes an "SM" split mutation on spare-part repairs. It takes the code back from
        /// MutationCode3 and zeroes MutationPcnt.
        /// </summary>
        private void RevertSplitMutationValueFromSM(Assessment assessment)
        {
            if (assessment != null && 
                assessment.DamageEstimate != null &&
                assessment.DamageEstimate.Repair != null)
            {
                foreach (Repair repairPart in assessment.DamageEstimate.Repair)
                {
                    // These are the same three repair methods that GetAllSpareParts treats as
                    // spare parts.
                    bool TypeOne = (repairPart.RepairMethod == RepairMethodEnum.Uninitialised);
                    bool TypeTwo = (repairPart.RepairMethod == RepairMethodEnum.Dismantle);
                    bool TypeThree = (repairPart.RepairMethod == RepairMethodEnum.DismantleRepair);

                    // Null codes are read as empty strings, so the Equals call below always has a
                    // string to work on.
                    string mutation = repairPart.IsNull.MutationCode ? string.Empty : repairPart.MutationCode;
                    string oldMutation3 = repairPart.IsNull.MutationCode3 ? string.Empty : repairPart.MutationCode3;

                    bool ValidMut = mutation.Equals("SM");

                    // Repairs with other methods, or with a code other than "SM", are left
                    // unchanged.
                    if (((TypeOne || TypeTwo || TypeThree) && ValidMut))
                    {
                        // If MutationCode3 was null, the code becomes an empty string rather than
                        // null.
                        repairPart.MutationCode = oldMutation3;
                        repairPart.MutationPcnt = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Genera la marca de (+) ó (-) para los repuestos
        /// </summary>
        /// <param name="assessment"></param>
        private void GeneratePlusOrMinusMarkInValidParts(Assessment assessment)
        {
            // Only the first Calculation is examined, and only its ValidPart entries get a
            // TextNumSGN mark.
            if (assessment != null && 
                assessment.DamageEstimate != null &&
                assessment.DamageEstimate.Calculation != null)
            {
                if (assessment.DamageEstimate.Calculation.Count > 0)
                {
                    EntityList<Repair> deletedRepairItems = new EntityList<Repair>(0);

                    if (assessment.DamageEstimate.Calculation[0].Part != null)
                    {   
                        foreach (Part part in assessment.DamageEstimate.Calculation[0].Part)
                        {
                            if (part is ValidPart)
                            {
                                ValidPart currValidPart = part as ValidPart;

                                if (!currValidPart.IsNull.AmountIndicator)
                                {
                                    // Parts with an AmountIndicator other than "*", or with none,
                                    // have their mark cleared, so marks from an earlier run do not
                                    // survive.
                                    if (currValidPart.AmountIndicator.Equals("*"))
                                    {
                                        currValidPart.TextNumSGN = string.Empty;
                                        // Missing OEM or final amounts count as 0 in the
                                        // comparison.
                                        Currency initialOem = currValidPart.IsNull.OemAmt ? 0 : currValidPart.OemAmt;
                                        Currency finalAmt = currValidPart.IsNull.Amount ? 0 : currValidPart.Amount;

                                        // A positive difference means the final amount is below
                                        // the OEM price. For example, an OEM price of 100 and an
                                        // amount of 120 give -20, which marks the part "(+)".
                                        Currency compare = initialOem - finalAmt;

                                        // When the two amounts are equal, the mark stays empty
                                        // after the reset above.
                                        if (compare < 0)
                                        {
                                            currValidPart.TextNumSGN = "(+)";
                                        }
                                        else if (compare > 0)
                                        {
                                            currValidPart.TextNumSGN = "(-)";
                                        }
                                    }
                                    else
                                    {
                                        currValidPart.TextNumSGN = string.Empty;
                                    }

                                }
                                else
                                {
                                    currValidPart.TextNumSGN = string.Empty;
                                }                                
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Genera la marca de (+) ó (-) para operaciones de mano de obra almacenadas
        /// en el tendraestimado antes de eliminarlas.
        /// </summary>
        /// <param name="assessment"></param>
        /// <param name="singleLabourItems"></param>
        private void GeneratePlusOrMinusMarkLabourOperations(Assessment assessment, EntityList<SingleLabourItem> singleLabourItems)
        {
            // Each stored labour item is matched by GuideNumber against the first Calculation, and
            // the mark is written into the CodeText of the matched Labour.
            EntityList<SingleLabourItem> singleLabourItemsResults = new EntityList<SingleLabourItem>(0);

            if (singleLabourItems != null && singleLabourItems.Count > 0)
            {
                if (assessment != null && 
                    assessment.DamageEstimate != null &&
                    assessment.DamageEstimate.Calculation != null)
                {
                    if (assessment.DamageEstimate.Calculation.Count > 0)
                    {
                        foreach (SingleLabourItem singleLabourItem in singleLabourItems)
                        {
                            // FindEntity looks the item up by the property name "GuideNumber".
                            // Non-Labour matches and missing matches are skipped.
                            CalculationItem catalogCalculationItem = assessment.DamageEstimate.Calculation[0].CalculationItem.FindEntity("GuideNumber", singleLabourItem.GuideNumber);

                            if (catalogCalculationItem != null && catalogCalculationItem is Labour)
                            {
                                Labour catalogLabour = catalogCalculationItem as Labour;
                                double tutsTotalCatalogLabour = 0;
                                double totalUts1 = catalogLabour.IsNull.WUCount ? 0 : catalogLabour.WUCount;

                                // Any earlier "(+)" or "(-)" is stripped first, so repeated runs
                                // replace the mark instead of stacking it. Only matched labours
                                // are stripped.
                                catalogLabour.CodeText = catalogLabour.IsNull.CodeText ? string.Empty : catalogLabour.CodeText.Replace("(+)", string.Empty).Replace("(-)", string.Empty).Trim();

                                tutsTotalCatalogLabour = singleLabourItem.totalUtsLabour;

                                // The stored total minus the current WUCount: a stored 2.0 against
                                // a current 2.5 gives -0.5 and the mark " (+)". Equal values leave
                                // no mark.
                                double compare = tutsTotalCatalogLabour - totalUts1;

                                if (compare < 0)
                                {
                                    catalogLabour.CodeText = catalogLabour.CodeText + " (+)";
                                }
                                else if (compare > 0)
                                {
                                    catalogLabour.CodeText = catalogLabour.CodeText + " (-)";
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Genera la marca de (+) ó (-) para operaciones de pintura almacenadas
        /// en el tendraestimado antes de eliminarlas.
        /// </summary>
        /// <param name="assessment"></param>
        /// <param name="singleLabourItems"></param>
        private void GeneratePlusOrMinusMarkPaintOperations(Assessment assessment, EntityList<SingleLabourItem> singleLabourItems)
        {
            EntityList<SingleLabourItem> singleLabourItemsResults = new EntityList<SingleLabourItem>(0);
            SingleLabourItem singleLaborFounded = null;

            if (singleLabourItems != null && singleLabourItems.Count > 0)
            {
                if (assessment != null && 
                    assessment.DamageEstimate != null &&
                    assessment.DamageEstimate.Calculation != null)
                {
                    if (assessment.DamageEstimate.Calculation.Count > 0)
                    {
                        // Unlike the labour variant, this walks every Paint item of the first
                        // Calculation and looks up the stored item for each one.
                        foreach (CalculationItem calculationItem in assessment.DamageEstimate.Calculation[0].CalculationItem)
                        {
                            if (calculationItem is Paint)
                            {
                                Paint thisPaint = calculationItem as Paint;

                                double tutTotalCatalogPaint = 0;
                                double totalUts1 = thisPaint.IsNull.WUCount ? 0 : thisPaint.WUCount;

                                // Marks are stripped from every Paint item, including those with
                                // no stored item, so unmatched paints end up without a mark.
                                thisPaint.CodeText = thisPaint.IsNull.CodeText ? string.Empty: thisPaint.CodeText.Replace("(+)", string.Empty).Replace("(-)", string.Empty).Trim();

                                if (!thisPaint.IsNull.GuideNumber)
                                {
                                    // Exists is checked before FindEntity, so singleLaborFounded
                                    // stays null when no stored item has this guide number.
                                    if (singleLabourItems.Exists(p => p.GuideNumber == thisPaint.GuideNumber))
                                    {
                                        singleLaborFounded = singleLabourItems.FindEntity("GuideNumber", thisPaint.GuideNumber);
                                    }

                                    if (singleLaborFounded != null)
                                    {
                                        tutTotalCatalogPaint = singleLaborFounded.totalUtsPaint;

                                        double compare = tutTotalCatalogPaint - totalUts1;

                                        if (compare < 0)
                                        {
                                            thisPaint.CodeText = thisPaint.CodeText + " (+)";
                                        }
                                        else if (compare > 0)
                                        {
                                            thisPaint.CodeText = thisPaint.CodeText + " (-)";
                                        }
                                    }
                                }
                            }
                            // The reset runs after every calculation item, so a match found for
                            // one paint is never reused for the next.
                            singleLaborFounded = null;
                        }                        
                    }
                }
            }            
        }

        private void UpdateValidPartExchangeRate(Assessment assessment, List<ValidPart> originalParts)
        {
            double countryExchangeRateVp = 0;//"País de procedencia de la pieza" que se seleccionó en el editor vehículo
            bool wasSet = false;

            if (assessment != null)
            {
                if (assessment.DamageEstimate != null &&
                    assessment.DamageEstimate.Calculation != null &&
                    assessment.DamageEstimate.Calculation.Count > 0)
                {                    
                    // The estimate's ConvFac is the fallback rate for parts without a saved rate,
                    // and 0 is used when ConvFac is null.
                    countryExchangeRateVp = assessment.DamageEstimate.IsNull.ConvFac ? 0 : assessment.DamageEstimate.ConvFac;

                    if (assessment.DamageEstimate.Calculation[0].Part != null && 
                        assessment.DamageEstimate.Calculation[0].Part.Count > 0)
                    {
                        foreach (Part calculationItem in assessment.DamageEstimate.Calculation[0].Part)
                        {
                            if (calculationItem is ValidPart)
                            {
                                ValidPart thisValidPart = calculationItem as ValidPart;

                                if (originalParts != null && originalParts.Count > 0)
                                { 
                                    // A saved part matches when its trimmed guide number, part
                                    // number and description text, joined together, equal the same
                                    // string built for the current part. The first match in
                                    // originalParts wins.
                                    ValidPart savedValidPart = originalParts.Find(p=>p.GuideNumber.ToString().Trim()+p.PartNumber.ToString().Trim()+p.DescriptionText.ToString().Trim() == 
                                                                                    thisValidPart.GuideNumber.ToString().Trim()+thisValidPart.PartNumber.ToString().Trim()+thisValidPart.DescriptionText.ToString().Trim() );

                                    if (savedValidPart != null)
                                    {
                                        double pieceExchangeRateVp = 0;

                                        pieceExchangeRateVp = savedValidPart.IsNull.ExchangeRateVp ? 0 : savedValidPart.ExchangeRateVp;

                                        thisValidPart.ExchangeRateVp = pieceExchangeRateVp;

                                        wasSet = true;
                                    }
                                }
                                // Parts with no saved match, or with no saved list at all, get the
                                // ConvFac fallback.
                                if (!wasSet)
                                {
                                    thisValidPart.ExchangeRateVp = countryExchangeRateVp;
                                }                                
                            }
                            // wasSet is reset after every part so that a match for one part does
                            // not stop the fallback for the next.
                            wasSet = false;
                        }
                    }
                }
            }
        }

        private double GetTMOVehicleFactor(Assessment assmt)
        {
            // baseValue stays 0 unless every step below succeeds, and 0 is what callers get on any
            // failure.
            double baseValue = 0;
            string mDatCode = string.Empty;
            string manufCode = string.Empty;
            string codigoTmo = string.Empty;

            try
            {
                // The lookup runs only when the vehicle's TaxDiscPresent flag is set and true.
                // Otherwise manufCode stays empty and the method returns 0.
                if (!assmt.Vehicle.IsNull.TaxDiscPresent && assmt.Vehicle.TaxDiscPresent)
                {
                    if (assmt.DamageEstimate.Model != null)
                    {
                        mDatCode = assmt.DamageEstimate.Model.ManufDatCode;

                        if (!String.IsNullOrEmpty(mDatCode))
                        {
                            // Short codes are left-padded with zeros: "123" becomes "0123".
                            if (mDatCode.Length < 4)
                                mDatCode = mDatCode.PadLeft(4, '0');

                            // The first two characters form the manufacturer code used in the
                            // query. For "0123" that is "01". Characters beyond the fourth are
                            // ignored.
                            manufCode = mDatCode.Substring(0, 2);
                            codigoTmo = mDatCode.Substring(2, 2);
                        }
                    }
                }
                if (!String.IsNullOrEmpty(manufCode))
                {
                    using (AXPersistence axInstance = new AXPersistence())
                    {
                        // The manufacturer code is passed as the bind parameter :manufCode, and
                        // only the first row of the result is used.
                        AmPaintMaterial localAmPaintMaterial = (AmPaintMaterial) (axInstance.Search("AMPAINTMATERIAL.MANUFACTURERCODE = :manufCode", null, typeof(AmPaintMaterial), new string[] {"manufCode"}, new object[] {manufCode}, 0))[0];
                        if (localAmPaintMaterial != null) 
                            baseValue = localAmPaintMaterial.BaseValue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from a missing Vehicle, DamageEstimate or search result, or from
                // the query itself, is traced and swallowed.
                AxTrace.TraceException(ex);
            }

            // The returned value is the BaseValue of the first matching AmPaintMaterial row, or 0.
            return baseValue;
        }
        #endregion
    }
}
