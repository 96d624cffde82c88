/*
 * Converts one fixed-width 128-character claim record with record ID "XG" and sub type "A1" to and
 * from in-memory fields. It also moves those fields to and from the claim, vehicle, salvage,
 * policy, authorisation, repairer contact, impact area and impact direction entities held by an
 * XRecordMapper. On input, Load splits a line into fields, then MapDoc with a reading mapper
 * copies them into entities. On output, MapDoc with a writing mapper fills the fields from
 * entities, then GetStringFromData pads and joins them. Widths and order come from the single
 * LengthLookup table shared by parsing and building, and coded values pass through LookupMapWS
 * translation calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Fields are grouped as record header, claim, vehicle and claim summary values, each held in
    /// an XRecord wrapper; GetFromString replaces every wrapper with a new object returned by the
    /// matching Read method.
    /// </summary>
    class XRecordXG_A1 : XRecordBase 
    {       
        public XRecordXG_A1()
        {
        }

        #region Data Members

        //GRP Header Data
        XRecordString m_RecID = new XRecordString(); //GRP Identity e.g. JG, XG etc..
        XRecordString m_Filler = new XRecordString(); //usually blank
        XRecordString m_SubType = new XRecordString();//usually blank        

        // Claim
        XRecordString m_ClaimReferenceNumber = new XRecordString();
        /// <summary>
        /// Dates take six characters; GetStringFromData passes '0' as the fill character for them
        /// and GetFromString reads them back with ReadDate at the same width.
        /// </summary>
        XRecordDate m_DateOfAccident = new XRecordDate();
        XRecordDate m_DateOfInspection = new XRecordDate();
        XRecordString m_InspectionSite = new XRecordString();
        XRecordString m_DamageCondition01 = new XRecordString();
        XRecordString m_DamageCondition02 = new XRecordString();
        XRecordString m_ImpactArea01 = new XRecordString();
        XRecordString m_ImpactArea02 = new XRecordString();
        XRecordString m_ImpactArea03 = new XRecordString();
        
        // Vehicle
        XRecordString m_VehicleVin = new XRecordString();
        XRecordString m_RegNumber = new XRecordString();
        /// <summary>
        /// Month and year are two characters each; the year goes through DDX_2DigitXRec4DigitDBYear
        /// rather than plain DDX, and when reading neither reaches the vehicle unless at least one
        /// of them is non-zero.
        /// </summary>
        XRecordInt m_VehicleManufactureMonth = new XRecordInt();
        XRecordInt m_VehicleManufactureYear = new XRecordInt();
        XRecordInt m_Mileage = new XRecordInt();

        // ClaimSummary
        XRecordDouble m_RepairEstCost = new XRecordDouble();
        XRecordString m_RepairerAbleToAuthorise = new XRecordString();
        XRecordString m_RepairsAuthorised = new XRecordString();
        XRecordString m_VATStatus = new XRecordString();
        XRecordDate m_DateOfDecision = new XRecordDate();
        XRecordDouble m_RepairEstDuration = new XRecordDouble();
        XRecordDouble m_AVPreAccidentValue = new XRecordDouble();
        XRecordDouble m_AVSalvageValue = new XRecordDouble();
        XRecordString m_DirectionOfImpact = new XRecordString();

        /// Format 
        ///			Length		Field No			Description					Required/Optional
        private readonly int[] LengthLookup = 
            {
                2,	//		B1				Record type					R
                4,	//		B20				Blank						O
                1,	//		B65				Version						O
                2,	//		B3				Sub Type					O
                20,	//		B27				Claim reference number		R
                6,	//		B41				Date Of Accident			R
                6,	//		B47				Date Of Inspection			R
                10,	//		B53				Inspection location			R
                1,	//		B63				Damage Condition 01			R
                1,	//		B64				Damage Condition 02			R
                1,	//		B65				Impact Area 01				O
                1,	//		B66				Impact Area 02				O
                1,	//		B67				Impact Area 03				O
                21,	//		B68				VIN							M
                9,	//		B89				Reg-NO						M
                2,	//		B98				Manufacture date month		M
                2,	//		B100			Manufacture data year		M
                6,	//		B1001			Mileage						M
                6,	//		B1006			Repair Estimate	Cost		M
                1,  //      B1012           Repairer Able to Authorise  OD
                1,	//		B1007			Repairs Authorised			R
                1,	//		B1008			VAT status					R
                6,	//		B1009			Date OF decison				R
                3,	//		B1015			Repair est duration		    R
                6,	//		B1018			AV Pre Accident Value	    R
                6,	//		B1024			AV Salvage Value		    R
				2	//		B1030			Direction of Impact			O
            };

        #endregion //Data Members

        /// <summary>
        /// Builds the output line by appending every field at its LengthLookup width in table
        /// order, so the result totals 2+4+1+2+20+6+6+10+1+1+1+1+1+21+9+2+2+6+6+1+1+1+6+3+6+6+2 =
        /// 128 characters when each formatter returns exactly the width it is given. Dates and
        /// numbers are given '0' as fill, while text fields use the two-argument overload. Any
        /// failure is rethrown as XRecordMapperException naming the concrete type, with the
        /// original as inner exception.
        /// </summary>
        public override string GetStringFromData()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
               // The record ID, filler, version and sub type take the first 9 characters; when
               // writing, MapDoc supplies their values as constants.
               sb.Append(AsString(m_RecID, LengthLookup[0]));			// 1 JG/XR/XS/XG only 2 characters
               sb.Append(AsString(m_Filler, LengthLookup[1]));	        // 2 blank
               // m_RecPos fills the one-character version slot; MapDoc passes "2" for it.
               sb.Append(AsString(m_RecPos, LengthLookup[2]));	            // 3 version
               sb.Append(AsString(m_SubType, LengthLookup[3]));         // 4 CE_C2 /CE_C3  A1/ A2/ A3/ A4/ A5 
               sb.Append(AsString(m_ClaimReferenceNumber, LengthLookup[4]));	//5

               sb.Append(AsString(m_DateOfAccident, LengthLookup[5], '0')); // 6
               sb.Append(AsString(m_DateOfInspection, LengthLookup[6], '0')); // 7
               sb.Append(AsString(m_InspectionSite, LengthLookup[7]));  // 8
               sb.Append(AsString(m_DamageCondition01, LengthLookup[8]));   // 9
               sb.Append(AsString(m_DamageCondition02, LengthLookup[9]));// 10
               sb.Append(AsString(m_ImpactArea01, LengthLookup[10]));    // 11
               sb.Append(AsString(m_ImpactArea02, LengthLookup[11]));
               sb.Append(AsString(m_ImpactArea03, LengthLookup[12]));

               sb.Append(AsString(m_VehicleVin, LengthLookup[13]));      // 13
               sb.Append(AsString(m_RegNumber, LengthLookup[14]));       // 14
               sb.Append(AsString(m_VehicleManufactureMonth, LengthLookup[15], '0')); // 15
               sb.Append(AsString(m_VehicleManufactureYear, LengthLookup[16], '0')); // 16
               sb.Append(AsString(m_Mileage, LengthLookup[17], '0'));  // 17

               // Repair estimate cost goes through the AsString overload taking an integer 0,
               // while GetFromString reads it with plain ReadDouble; keep the two sides in
               // agreement if the format changes.
               sb.Append(AsString(m_RepairEstCost, LengthLookup[18], 0));  // 18
               sb.Append(AsString(m_RepairerAbleToAuthorise, LengthLookup[19]));  // 19
               sb.Append(AsString(m_RepairsAuthorised, LengthLookup[20]));  // 20
               sb.Append(AsString(m_VATStatus, LengthLookup[21]));  // 21
               sb.Append(AsString(m_DateOfDecision, LengthLookup[22], '0'));// 22
               // The third argument, 1 for the duration and 0 for the two values, matches the
               // argument given to ReadDoubleND for the same field in GetFromString; the pairs
               // must stay equal so that a written value reads back the same.
               sb.Append(DoubleNDAsString(m_RepairEstDuration, LengthLookup[23], 1, '0'));  // 23
               sb.Append(DoubleNDAsString(m_AVPreAccidentValue, LengthLookup[24], 0, '0')); // 24
               sb.Append(DoubleNDAsString(m_AVSalvageValue, LengthLookup[25], 0, '0'));  // 25

               // The last two characters hold a number from the m_ImpactCodes table, as set by
               // DDX_DirectionOfImpact.
               sb.Append(AsString(m_DirectionOfImpact, LengthLookup[26]));  // 26
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Only parses the line into fields; the copy into entities happens later, when MapDoc runs
        /// with a reading mapper.
        /// </summary>
        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        /// <summary>
        /// Walks the raw line from front to back. Every reader receives the same string by ref,
        /// together with the width taken from LengthLookup. The calls must therefore run in exactly
        /// the table order used by GetStringFromData, or every later field shifts. For example, the
        /// claim reference is read only after 2+4+1+2 = 9 characters have been handed out.
        /// </summary>
        private void GetFromString(string XRecord)
        {
            string xRecData = XRecord;

            try
            {
                m_RecID = XRecordString.ReadString(ref xRecData, LengthLookup[0]);        // 1
                m_Filler = XRecordString.ReadString(ref xRecData, LengthLookup[1]);	    //  2 blank
                m_RecPos = XRecordString.ReadString(ref xRecData, LengthLookup[2]);            // 3
                m_SubType = XRecordString.ReadString(ref xRecData, LengthLookup[3]);      // 4 CE_C2 /CE_C3

                m_ClaimReferenceNumber = XRecordString.ReadString(ref xRecData, LengthLookup[4]);  // 5
                m_DateOfAccident = XRecordDate.ReadDate(ref xRecData, LengthLookup[5]);                 // 6
                m_DateOfInspection = XRecordDate.ReadDate(ref xRecData, LengthLookup[6]);               // 7
                m_InspectionSite = XRecordString.ReadString(ref xRecData, LengthLookup[7]);             // 8
                m_DamageCondition01 = XRecordString.ReadString(ref xRecData, LengthLookup[8]);         // 9
                m_DamageCondition02 = XRecordString.ReadString(ref xRecData, LengthLookup[9]);         // 10
                m_ImpactArea01 = XRecordString.ReadString(ref xRecData, LengthLookup[10]);              // 11
                m_ImpactArea02 = XRecordString.ReadString(ref xRecData, LengthLookup[11]);
                m_ImpactArea03 = XRecordString.ReadString(ref xRecData, LengthLookup[12]);

                m_VehicleVin = XRecordString.ReadString(ref xRecData, LengthLookup[13]);           // M 13
                m_RegNumber = XRecordString.ReadString(ref xRecData, LengthLookup[14]);            // M 14
                // Month, year and mileage are parsed as integers, which lets MapDoc test month and
                // year against 0.
                m_VehicleManufactureMonth = XRecordInt.ReadInt(ref xRecData, LengthLookup[15]);   // M 15
                m_VehicleManufactureYear = XRecordInt.ReadInt(ref xRecData, LengthLookup[16]);  // 16
                m_Mileage = XRecordInt.ReadInt(ref xRecData, LengthLookup[17]);                       // 17

                m_RepairEstCost = XRecordDouble.ReadDouble(ref xRecData, LengthLookup[18]);        // 18
                m_RepairerAbleToAuthorise = XRecordString.ReadString(ref xRecData, LengthLookup[19]);// 19
                m_RepairsAuthorised = XRecordString.ReadString(ref xRecData, LengthLookup[20]);    // 20
                m_VATStatus = XRecordString.ReadString(ref xRecData, LengthLookup[21]);            // 21
                m_DateOfDecision = XRecordDate.ReadDate(ref xRecData, LengthLookup[22]);            // 22
                m_RepairEstDuration = XRecordDouble.ReadDoubleND(ref xRecData, LengthLookup[23], 1);   // 23
                m_AVPreAccidentValue = XRecordDouble.ReadDoubleND(ref xRecData, LengthLookup[24], 0);  // 24
                m_AVSalvageValue = XRecordDouble.ReadDoubleND(ref xRecData, LengthLookup[25], 0);   // 25

                m_DirectionOfImpact = XRecordString.ReadString(ref xRecData, LengthLookup[26]);    // 26
            }
            catch (Exception ex)
            {
				// Any exception from a reader is rethrown as XRecordMapperException with the type
				// name, keeping the original as inner exception.
				throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
            }
        }
       
       /// <summary>
       /// Runs in either direction, chosen by Mapper.IsReading. When reading, the field values
       /// loaded by Load are copied into the mapper's entities. When writing, entity values are
       /// copied into the fields ahead of GetStringFromData. The header fields receive fixed
       /// constants. Fields are handled in record order, and any exception from a DDX call or
       /// helper is wrapped in XRecordMapperException with a fixed message.
       /// </summary>
       public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                // Record ID								
                DDX(m_RecID, "XG");                                                                                          // 1

                // Blank 
                DDX(m_Filler, "");                                                                                           // 2
                // XG (valid for Garvidor exchange format version 2)
                DDX(m_RecPos, "2");                                                                                               // 3
                // A type
                DDX(m_SubType, "A1");                                                                                                // 4

              // Claim attributes (Claim table)
                DDX(m_ClaimReferenceNumber, Mapper.Claim.Attributes["ClaimReferenceNumber"], Mapper.IsReading);              // 5
                // The record's date of accident maps to the claim attribute DateOfIncident, while
                // the inspection date uses DateOfInspection.
                DDX(m_DateOfAccident, Mapper.Claim.Attributes["DateOfIncident"], Mapper.IsReading);								//6
                DDX(m_DateOfInspection, Mapper.Claim.Attributes["DateOfInspection"], Mapper.IsReading);							//7
                // Inspection site, damage conditions, impact areas, repairer authority, repair
                // authorisation, VAT status and direction of impact need code translation through
                // LookupMapWS, so they go through the private helpers below rather than a direct
                // DDX.
                DDX_InspectionSite(Mapper);																						 //8
                DDX_DamageCondition(Mapper, m_DamageCondition01, VehicleCheckEnum.StdDamageCondition01);                       //9
                DDX_DamageCondition(Mapper, m_DamageCondition02, VehicleCheckEnum.StdDamageCondition02);                       //10
                // The slot numbers 1 to 3 matter only when writing, where they select list
                // positions; when reading, each non-blank slot is appended in call order.
                DDX_ImpactArea(Mapper, m_ImpactArea01, 1);																		// 11
                DDX_ImpactArea(Mapper, m_ImpactArea02, 2);																		// 12
                DDX_ImpactArea(Mapper, m_ImpactArea03, 3);																		// 13
              
              // Vehicle (Vehicle)
                DDX(m_VehicleVin, Mapper.Vehicle.Attributes["VIN"], Mapper.IsReading);                                      // 14
                DDX(m_RegNumber, Mapper.Vehicle.Attributes["Registration"], Mapper.IsReading);                              // 15

                //16
				if (Mapper.IsReading)
				{
					// A record with month and year both 0 leaves MonthReg and YearReg untouched,
					// so an absent date does not overwrite the vehicle; one non-zero value is
					// enough to map both.
					if (m_VehicleManufactureMonth.Value != 0 || m_VehicleManufactureYear.Value != 0)
					{
						DDX(m_VehicleManufactureMonth, Mapper.Vehicle.Attributes["MonthReg"], Mapper.IsReading);
						DDX_2DigitXRec4DigitDBYear(Mapper, m_VehicleManufactureYear, Mapper.Vehicle.Attributes["YearReg"]);     //16
					}
				}
				else 
				{
					// Writing always maps both month and year, whatever the vehicle holds.
					DDX(m_VehicleManufactureMonth, Mapper.Vehicle.Attributes["MonthReg"], Mapper.IsReading);
					DDX_2DigitXRec4DigitDBYear(Mapper, m_VehicleManufactureYear, Mapper.Vehicle.Attributes["YearReg"]);     //16
				}

                DDX(m_Mileage, Mapper.Vehicle.Attributes["Odometer"], Mapper.IsReading);                                    //17

              // ClaimSummary (Claim table)
                DDX(m_RepairEstCost, Mapper.Claim.Attributes["RepairEstCost"], Mapper.IsReading);                            // 18

              // POC_Garage
                DDX_RepairerAbleToAuthorise(Mapper);                                                                         // 19
               
              // Authorisation
                DDX_RepairsAuthorised(Mapper);                                                                               // 20
               
              // Policy
                DDX_VATStatus(Mapper);                                                                                       // 21
             
              // ClaimSummary (Claim table)
                DDX(m_DateOfDecision, Mapper.Claim.Attributes["DateOfDecision"], Mapper.IsReading);                          // 22
                DDX(m_RepairEstDuration, Mapper.Claim.Attributes["RepairEstDuration"], Mapper.IsReading);                    // 23
                
              // Salvage
                if (Mapper.IsReading || Mapper.Salvage != null)
                {
                  // Writing skips both salvage values when the mapper has no Salvage entity,
                  // leaving the fields unchanged. Reading dereferences Mapper.Salvage without a
                  // check, so it must be present then; otherwise the exception is wrapped by the
                  // catch below.
                  DDX(m_AVPreAccidentValue, Mapper.Salvage.Attributes["PreAccidentValue"], Mapper.IsReading);                // 24
                  DDX(m_AVSalvageValue, Mapper.Salvage.Attributes["SalvageValue"], Mapper.IsReading);                        // 25
                }

                // Direction of Impact
                DDX_DirectionOfImpact(Mapper);                                                                               // 26
            }
            catch (Exception ex)
            {
				throw new XRecordMapperException("Mapping Document in XRec_XG_A1.cs", ex);
            }
        }

        /// <summary>
        /// Translates the 10-character inspection location through LookupMapWS.InspectionSite. Both
        /// values go by ref: after the call, appInspectionSite is used when reading and
        /// xRec_InspectionSite when writing. A blank field on reading leaves Claim.InspectionSite
        /// unchanged. On writing, the field is set only when the claim exists and its
        /// InspectionSite attribute has a value.
        /// </summary>
        private void DDX_InspectionSite(XRecordMapper Mapper)
        {
            string xRec_InspectionSite = m_InspectionSite.Value;
            string appInspectionSite = "";

            if (Mapper.IsReading)
            {
                if (!m_InspectionSite.IsBlank)
                {
                    LookupMapWS.InspectionSite(ref appInspectionSite, ref xRec_InspectionSite, Mapper.IsReading);
                    Mapper.Claim.InspectionSite = appInspectionSite;                   
                }
            }
            else
            {
                if (Mapper.Claim != null)
                {
                    if (Mapper.Claim.Attributes["InspectionSite"].Value != null)
                    {
                        appInspectionSite = Mapper.Claim.InspectionSite;
                        LookupMapWS.InspectionSite(ref appInspectionSite, ref xRec_InspectionSite, Mapper.IsReading);

                        DDX(m_InspectionSite, xRec_InspectionSite);
                    }
                }
            }
         }

        /// <summary>
        /// Maps one single-character damage condition to the Value attribute of the vehicle check
        /// of the given type. GetOrCreateVehicleType is called up front for both directions, but
        /// only the writing branch checks its result for null. When reading, the character is
        /// parsed with Convert.ToInt32, so a non-digit throws and MapDoc wraps it. The number is
        /// then translated to DamageConditionEnum and stored as the enum's int value.
        /// </summary>
        private void DDX_DamageCondition(XRecordMapper Mapper, XRecordString DamageCondition, VehicleCheckEnum DamageConditionType)
        {
            VehicleCheck damageCondition = Mapper.GetOrCreateVehicleType(DamageConditionType, Mapper.IsReading);
           
           if(Mapper.IsReading)
           {
               if (!DamageCondition.IsBlank)
               {
                    int XRecValue = Convert.ToInt32(DamageCondition.Value);
                    DamageConditionEnum DamageEnumValue = new DamageConditionEnum();

                    LookupMapWS.DamageCondition(ref DamageEnumValue, ref XRecValue, Mapper.IsReading);
                    int intValue = (int)DamageEnumValue;

                    DDX(ref intValue, damageCondition.Attributes["Value"], Mapper.IsReading);
               }     
            }else
			{
                if (damageCondition != null)
                {
                   if(damageCondition.Attributes["Value"].Value != null)
                    {
                        // The stored attribute value is turned back into the enum with
                        // Enum.ToObject, translated by LookupMapWS.DamageCondition to the record's
                        // integer code, and written as its decimal text.
                        DamageConditionEnum  DamageEnumValue = (DamageConditionEnum )System.Enum.ToObject(typeof(DamageConditionEnum), damageCondition.Attributes["Value"].Value);
                        int XRecValue = 0;

                        LookupMapWS.DamageCondition(ref DamageEnumValue, ref XRecValue, Mapper.IsReading);
                        DDX(DamageCondition, XRecValue.ToString());
                    }
               }
            }         
        }

        /// <summary>
        /// Translates one single-character impact area through LookupMapWS.DamageArea. Reading
        /// appends a new ImpactArea to mapper.ImpactArea_List for each non-blank slot, so with slot
        /// 1 blank and slot 2 set, the single entry lands at list index 0. Writing reads list entry
        /// areaNum - 1. With two entries, slots 1 and 2 are written and slot 3 keeps its existing
        /// value.
        /// </summary>
        private void DDX_ImpactArea(XRecordMapper mapper, XRecordString impactArea, int areaNum)
        {
            if (mapper.IsReading)
            {
                if (!impactArea.IsBlank && impactArea.Value.Length > 0)
                {
                    Garvidor.Enterprise.Entities.ImpactArea xImpactArea;
                    // Only the first character is taken, matching the one-character width of each
                    // impact area field.
                    char XRecValue  = impactArea.Value[0];
                    ImpactAreaEnum Value = new ImpactAreaEnum();
                     
                     LookupMapWS.DamageArea(ref Value, ref  XRecValue, mapper.IsReading);
                      xImpactArea = new Garvidor.Enterprise.Entities.ImpactArea();
                      xImpactArea.Area = Value;

                    mapper.ImpactArea_List.Add(xImpactArea);
                }
            }
            else
            {
                // areaNum is 1-based, so this test keeps areaNum - 1 inside the list.
                if (areaNum <= mapper.ImpactArea_List.Count)
                {
                    Garvidor.Enterprise.Entities.ImpactArea xImpactArea =
                        (Garvidor.Enterprise.Entities.ImpactArea)mapper.ImpactArea_List[areaNum - 1];
                    ImpactAreaEnum Value = xImpactArea.Area;
                    char XRecValue = ' ';
                    
                    LookupMapWS.DamageArea(ref Value, ref  XRecValue, mapper.IsReading);
                    DDX(impactArea, XRecValue.ToString());
                }
            }           
        }

        /// <summary>
        /// Maps the repairer contact's AbleToAuthorise flag through
        /// LookupMapWS.RepairerAbleToAuthorise, using only the first character of the field. Both
        /// directions get the contact from GetOrCreatePOCType, cast it to RepairerContact and skip
        /// the work when it is null. When writing, the field is set only if the AbleToAuthorise
        /// attribute exists and has a value.
        /// </summary>
        private void DDX_RepairerAbleToAuthorise(XRecordMapper mapper)
        {
            if(mapper.IsReading)
            {
                if(!m_RepairerAbleToAuthorise.IsBlank)
                {
                    Garvidor.Enterprise.Entities.RepairerContact poc = (Garvidor.Enterprise.Entities.RepairerContact)mapper.GetOrCreatePOCType(ContactTypeEnum.Repairer, mapper.IsReading);
                    if(poc != null)
                    {
                        RepairerAbleToAuthoriseEnum Value = new RepairerAbleToAuthoriseEnum();
                        char XRecValue =  m_RepairerAbleToAuthorise.Value[0];
                        
                        LookupMapWS.RepairerAbleToAuthorise(ref Value, ref XRecValue, mapper.IsReading);
                        poc.AbleToAuthorise = Value;
                    }
                }
            }else
            {
                Garvidor.Enterprise.Entities.RepairerContact poc = (Garvidor.Enterprise.Entities.RepairerContact)mapper.GetOrCreatePOCType(ContactTypeEnum.Repairer, mapper.IsReading);
                if(poc != null)
                {                  
                    if(poc.Attributes["AbleToAuthorise"] != null && poc.Attributes["AbleToAuthorise"].Value != null)
                    {
                        RepairerAbleToAuthoriseEnum Value = poc.AbleToAuthorise;
                        char XRecValue = ' ';

                        LookupMapWS.RepairerAbleToAuthorise(ref Value, ref XRecValue, mapper.IsReading);
                        string XRecordValue = XRecValue.ToString();
                        DDX(m_RepairerAbleToAuthorise, XRecordValue);
                    }
                }
            }
        }

        /// <summary>
        /// Reading assigns to mapper.Authorisation without a null check, so it must exist. Writing
        /// tests for it and for a RepairsAuthorised value before translating the enum into its
        /// one-character code.
        /// </summary>
        private void DDX_RepairsAuthorised(XRecordMapper mapper)
        {
            if(mapper.IsReading)
            {
                if(!m_RepairsAuthorised.IsBlank)
                {
                    char XRecValue = m_RepairsAuthorised.Value[0];
                    RepairsAuthorisedEnum Value = new RepairsAuthorisedEnum();

                    LookupMapWS.RepairsAuthorised(ref Value,ref  XRecValue, mapper.IsReading);
                    mapper.Authorisation.RepairsAuthorised= Value;
                }
            }else
            {
                if(mapper.Authorisation != null && mapper.Authorisation.Attributes["RepairsAuthorised"].Value != null)
                {
                    char XRecValue = ' ';
                    RepairsAuthorisedEnum Value = mapper.Authorisation.RepairsAuthorised;

                    LookupMapWS.RepairsAuthorised(ref Value, ref  XRecValue, mapper.IsReading);
                    DDX(m_RepairsAuthorised, XRecValue.ToString());
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as DDX_RepairsAuthorised for the policy VAT status: reading
        /// writes to mapper.Policy unchecked, while writing needs both a Policy and a VATStatus
        /// value.
        /// </summary>
        private void DDX_VATStatus(XRecordMapper mapper)
        {
            if(mapper.IsReading)
            {
                if(!m_VATStatus.IsBlank)
                {
                    char XRecValue = m_VATStatus.Value[0];
                    VATStatusEnum Value = new VATStatusEnum();
                    
                    LookupMapWS.VATStatus(ref Value,ref  XRecValue, mapper.IsReading);

                    mapper.Policy.VATStatus = Value;
                }
            }else
            {
                if(mapper.Policy != null)
                {
                    if(mapper.Policy.Attributes["VATStatus"].Value != null)
                    {
                        VATStatusEnum Value = mapper.Policy.VATStatus;
                        char XRecValue = ' ';
                        
                        LookupMapWS.VATStatus(ref Value, ref  XRecValue, mapper.IsReading);
                        DDX(m_VATStatus, XRecValue.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// One row of the direction-of-impact code table: a source area letter, a destination area
        /// letter and the number stored in the record.
        /// </summary>
        class ImpactCode
        {
            public char From;
            public char To;
            public int Code;
            public ImpactCode(char from, char to, int code)
            {
                From = from;
                To = to;
                Code = code;
            }
        }
        /// <summary>
        /// Codes 1 to 64 cover every pair of letters A to H in row order, so code = 8 × (from −
        /// 'A') + (to − 'A') + 1; for example, ('C','E') gives 8 × 2 + 4 + 1 = 21. Codes 65 to 80
        /// pair one letter with '\0' on either side, and code 0 pairs '\0' with '\0'.
        /// </summary>
        private static ImpactCode[] m_ImpactCodes = {
            new ImpactCode('\0','\0', 0),
            new ImpactCode('A','A', 1),
            new ImpactCode('A','B', 2),
            new ImpactCode('A','C', 3),
            new ImpactCode('A','D', 4),
            new ImpactCode('A','E', 5),
            new ImpactCode('A','F', 6),
            new ImpactCode('A','G', 7),
            new ImpactCode('A','H', 8),
            new ImpactCode('B','A', 9),
            new ImpactCode('B','B', 10),
            new ImpactCode('B','C', 11),
            new ImpactCode('B','D', 12),
            new ImpactCode('B','E', 13),
            new ImpactCode('B','F', 14),
            new ImpactCode('B','G', 15),
            new ImpactCode('B','H', 16),
            new ImpactCode('C','A', 17),
            new ImpactCode('C','B', 18),
            new ImpactCode('C','C', 19),
            new ImpactCode('C','D', 20),
            new ImpactCode('C','E', 21),
            new ImpactCode('C','F', 22),
            new ImpactCode('C','G', 23),
            new ImpactCode('C','H', 24),
            new ImpactCode('D','A', 25),
            new ImpactCode('D','B', 26),
            new ImpactCode('D','C', 27),
            new ImpactCode('D','D', 28),
            new ImpactCode('D','E', 29),
            new ImpactCode('D','F', 30),
            new ImpactCode('D','G', 31),
            new ImpactCode('D','H', 32),
            new ImpactCode('E','A', 33),
            new ImpactCode('E','B', 34),
            new ImpactCode('E','C', 35),
            new ImpactCode('E','D', 36),
            new ImpactCode('E','E', 37),
            new ImpactCode('E','F', 38),
            new ImpactCode('E','G', 39),
            new ImpactCode('E','H', 40),
            new ImpactCode('F','A', 41),
            new ImpactCode('F','B', 42),
            new ImpactCode('F','C', 43),
            new ImpactCode('F','D', 44),
            new ImpactCode('F','E', 45),
            new ImpactCode('F','F', 46),
            new ImpactCode('F','G', 47),
            new ImpactCode('F','H', 48),
            new ImpactCode('G','A', 49),
            new ImpactCode('G','B', 50),
            new ImpactCode('G','C', 51),
            new ImpactCode('G','D', 52),
            new ImpactCode('G','E', 53),
            new ImpactCode('G','F', 54),
            new ImpactCode('G','G', 55),
            new ImpactCode('G','H', 56),
            new ImpactCode('H','A', 57),
            new ImpactCode('H','B', 58),
            new ImpactCode('H','C', 59),
            new ImpactCode('H','D', 60),
            new ImpactCode('H','E', 61),
            new ImpactCode('H','F', 62),
            new ImpactCode('H','G', 63),
            new ImpactCode('H','H', 64),
            new ImpactCode('A','\0', 65),
            new ImpactCode('\0','A', 66),
            new ImpactCode('B','\0', 67),
            new ImpactCode('\0','B', 68),
            new ImpactCode('C','\0', 69),
            new ImpactCode('\0','C', 70),
            new ImpactCode('D','\0', 71),
            new ImpactCode('\0','D', 72),
            new ImpactCode('E','\0', 73),
            new ImpactCode('\0','E', 74),
            new ImpactCode('F','\0', 75),
            new ImpactCode('\0','F', 76),
            new ImpactCode('G','\0', 77),
            new ImpactCode('\0','G', 78),
            new ImpactCode('H','\0', 79),
            new ImpactCode('\0','H', 80)
            };

        /// <summary>
        /// Linear search by code; returns null when no row matches, which DDX_DirectionOfImpact
        /// turns into an exception.
        /// </summary>
        private static ImpactCode DecodeImpactDirection(int byDirectionImpact)
        {
            foreach (ImpactCode code in m_ImpactCodes)
            {
                if (code.Code == byDirectionImpact)
                    return (code);
            }
            return (null);
        }


        /// <summary>
        /// Linear search by letter pair; returns -1 when no row matches, for example when either
        /// character is still a space.
        /// </summary>
        private static int EncodeImpactDirection(char from, char to)
        {
            foreach (ImpactCode code in m_ImpactCodes)
            {
                if (code.From == from && code.To == to)
                    return (code.Code);
            }
            return (-1);
        }

        /// <summary>
        /// Converts between the two-digit direction-of-impact number and ImpactDirection entities.
        /// Their Source and Destination are ImpactAreaEnum values, and letters are translated by
        /// LookupMapWS.DamageArea. Reading adds at most one entry to mapper.ImpactDirection_List.
        /// Writing encodes at most one entry, the first that has both ends set.
        /// </summary>
        private void DDX_DirectionOfImpact(XRecordMapper mapper)
        {
            if (mapper.IsReading)
            {
                if (!m_DirectionOfImpact.IsBlank)
                {
                    // A non-numeric field makes Convert.ToInt32 throw, which MapDoc wraps.
                    int byDirectionOfImpact = Convert.ToInt32(m_DirectionOfImpact.Value);
                    // Only codes 1 to 64 are decoded; 0 and 65 to 80, whose table rows contain
                    // '\0', are skipped without adding an entry.
                    if (byDirectionOfImpact > 0 && byDirectionOfImpact < 65)
                    {
                        ImpactDirection xImpactDir = new ImpactDirection();
                        ImpactCode code = DecodeImpactDirection(byDirectionOfImpact);
                        if (code != null)
                        {
                            ImpactAreaEnum source = new ImpactAreaEnum();
                            ImpactAreaEnum destination = new ImpactAreaEnum();

                            LookupMapWS.DamageArea(ref source, ref code.From, mapper.IsReading);
                            xImpactDir.Source = source;

                            LookupMapWS.DamageArea(ref destination, ref code.To, mapper.IsReading);
                            xImpactDir.Destination = destination;

                            mapper.ImpactDirection_List.Add(xImpactDir);
                        }
                        else
                            throw new XRecordMapperException("Could not decode impact direction number " + byDirectionOfImpact.ToString());

                    }
                }
            }
            else
            {
                // Each entry missing Source or Destination blanks the field, and the loop goes on;
                // the first complete entry is encoded and ends the loop. With an empty list, the
                // field keeps whatever value it had; if no entry is complete, it ends blank.
                foreach (ImpactDirection xImpactDir in mapper.ImpactDirection_List)
                {
                    if (xImpactDir.Attributes["Source"].Value != null && xImpactDir.Attributes["Destination"].Value != null)
                    {
                        char sourceChar = ' ';
                        char destChar = ' ';
                        ImpactAreaEnum source = xImpactDir.Source;
                                    LookupMapWS.DamageArea(ref source, ref sourceChar, mapper.IsReading);

                        ImpactAreaEnum destination = xImpactDir.Destination;
                                    LookupMapWS.DamageArea(ref destination, ref destChar, mapper.IsReading);

                        // For example, source 'B' and destination 'D' encode as 8 × 1 + 3 + 1 =
                        // 12, while a pair absent from the table gives "-1".
                        m_DirectionOfImpact.Value = EncodeImpactDirection(sourceChar, destChar).ToString();
                        break;
                    }
                    else
                    {
                        m_DirectionOfImpact.Value = null;
                        m_DirectionOfImpact.IsBlank = true;
                    }
                }
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
