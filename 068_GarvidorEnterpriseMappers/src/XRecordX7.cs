/*
 * Converts one fixed-width X7 text record of 128 characters to and from its typed fields, and maps
 * those fields onto a vehicle model's attributes in either direction. Load cuts a string into
 * fields by the widths in LengthLookup, and GetStringFromData pads the fields back out to the same
 * widths. MapDoc takes its direction from the mapper's IsReading flag and its layout from
 * IsFullVehicle, then runs the date, paint and model-option helpers in a set order. A full vehicle
 * splits the option string into paint codes and plain options using the manufacturer's paint list.
 * Other vehicles translate each two-character code through the static MACE code table instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
	#region XREC_X7

	/// <summary>
	/// VIN Model/Option Master Data X-Record ...
	/// </summary>
	internal class XRecordX7: XRecordBase
	{
		#region Public Members
		/// <summary>
		/// Fields are declared in record order, and each one's width sits at the same index in
		/// LengthLookup.
		/// </summary>
		public XRecordString recID;
		public XRecordString filler;
		public XRecordString vehicleDateCode;
		public XRecordString vehicleDoorsCode;
		public XRecordString vehicleEngineCode;
		/// <summary>
		/// The three paint fields are two characters each; together they hold the first six
		/// characters of the PaintCodes attribute.
		/// </summary>
		public XRecordString vehiclePaintsCode1;
		public XRecordString vehiclePaintsCode2;
		public XRecordString vehiclePaintsCode3;
		/// <summary>
		/// Widest field in the record (64 characters), read and written as a run of two-character
		/// codes.
		/// </summary>
		public XRecordString modelOptionCodes;
		public XRecordString vehicleAddModOpsCode01;
		public XRecordString vehicleAddModOpsDesc01;
		public XRecordString vehicleAddModOpsCode02;
		public XRecordString vehicleAddModOpsDesc02;
		public XRecordString fixedChar2;
		public string xRecord;
		/// <summary>
		/// Length of MACECode_LookupArray; both MACE loops in DDX_ModelOptions use it as their
		/// bound, so it must change with the table.
		/// </summary>
		public	 const int MAX_MACE_CODES = 35;
		/// <summary>
		/// Put in eeValue for Direct entries, whose attribute takes the code text itself rather
		/// than a number.
		/// </summary>
		public	 const int USECODEVALUE = -1;

		#endregion
		#region Private Members
		/// <summary>
		/// Width of each field in record order; the widths add up to
		/// 2+4+1+2+2+2+2+2+2+64+2+20+2+20+1 = 128 characters.
		/// </summary>
		private int[] LengthLookup = new int[15] {2,4,1,2,2,2,2,2,2,64,2,20,2,20,1};
		#endregion

		#region Constructor
		/// <summary>
		/// Set up class to hold all the default values for an X7 X-rec.
		/// </summary>
		public XRecordX7()
		{
			recID = new XRecordString();
			filler = new XRecordString();
			// m_RecPos is not declared in this class but is read and written as the third field,
			// one character wide.
			m_RecPos = new XRecordString();
			vehicleDateCode = new XRecordString();
			vehicleDoorsCode = new XRecordString();
			vehicleEngineCode = new XRecordString();
			vehiclePaintsCode1 = new XRecordString();
			vehiclePaintsCode2 = new XRecordString();
			vehiclePaintsCode3 = new XRecordString();
			modelOptionCodes = new XRecordString();
			vehicleAddModOpsCode01 = new XRecordString();
			vehicleAddModOpsDesc01 = new XRecordString();
			vehicleAddModOpsCode02 = new XRecordString();
			vehicleAddModOpsDesc02 = new XRecordString();
			fixedChar2 = new XRecordString();
			xRecord = "";
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Method to take X7 record string and assign it to the data elements
		/// </summary>
		/// <param name="X7Record"></param>
		public override void Load(string X7Record)
		{
			// Load only parses the string; mapping to the model needs a separate MapDoc call.
			GetFromString(X7Record);
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Break the the string using a lookup table to index into the string and build individual data elements for the object..
		/// </summary>
		/// <param name="XRecord">String to parse and store</param>
		private void GetFromString(string XRecord)
		{
			// A working copy is passed by ref to each ReadString call, so the reads must stay in
			// the same order as the LengthLookup entries.
			string tempStr = XRecord;

			try
			{
				// Get data from string input....
				recID = XRecordString.ReadString(ref tempStr,LengthLookup[0]);
				// Any failure while parsing is rethrown as an XRecordMapperException that names
				// this class and wraps the cause.
				filler = XRecordString.ReadString(ref tempStr,LengthLookup[1]);
				m_RecPos = XRecordString.ReadString(ref tempStr,LengthLookup[2]);
				vehicleDateCode = XRecordString.ReadString(ref tempStr,LengthLookup[3]);
				vehicleDoorsCode = XRecordString.ReadString(ref tempStr,LengthLookup[4]);
				vehicleEngineCode = XRecordString.ReadString(ref tempStr,LengthLookup[5]);
				vehiclePaintsCode1 = XRecordString.ReadString(ref tempStr,LengthLookup[6]);
				vehiclePaintsCode2 = XRecordString.ReadString(ref tempStr,LengthLookup[7]);
				vehiclePaintsCode3 = XRecordString.ReadString(ref tempStr,LengthLookup[8]);
				modelOptionCodes = XRecordString.ReadString(ref tempStr,LengthLookup[9]);
				vehicleAddModOpsCode01 = XRecordString.ReadString(ref tempStr,LengthLookup[10]);
				vehicleAddModOpsDesc01 = XRecordString.ReadString(ref tempStr,LengthLookup[11]);
				vehicleAddModOpsCode02 = XRecordString.ReadString(ref tempStr,LengthLookup[12]);
                vehicleAddModOpsDesc02 = XRecordString.ReadString(ref tempStr, LengthLookup[13]);
                fixedChar2 = XRecordString.ReadString(ref tempStr, LengthLookup[14]);                
			}
			catch (System.Exception e) {			//log massage errors for debugging.					
				throw new XRecordMapperException("Mapping "+this.GetType().Name, e);
            }
        }

        public override string GetStringFromData()
		{
			// A local copy of the widths, which shadows the field; both arrays must stay in step
			// or written records will not parse back.
			int[] LengthLookup = new int[15] {2,4,1,2,2,2,2,2,2,64,2,20,2,20,1};
			StringBuilder returnString = new StringBuilder();
			
			try
							{
				// Each field is padded with spaces to its width, so a full record always comes out
				// in the same field order as GetFromString reads it.
				returnString.Append(StringAsString(recID,LengthLookup[0],' '));
				returnString.Append(StringAsString(filler,LengthLookup[1],' '));
				returnString.Append(StringAsString(m_RecPos,LengthLookup[2],' '));
				returnString.Append(StringAsString(vehicleDateCode,LengthLookup[3],' '));
				returnString.Append(StringAsString(vehicleDoorsCode,LengthLookup[4],' '));
				returnString.Append(StringAsString(vehicleEngineCode,LengthLookup[5],' '));
				returnString.Append(StringAsString(vehiclePaintsCode1,LengthLookup[6],' '));
				returnString.Append(StringAsString(vehiclePaintsCode2,LengthLookup[7],' '));
				returnString.Append(StringAsString(vehiclePaintsCode3,LengthLookup[8],' '));
				returnString.Append(StringAsString(modelOptionCodes,LengthLookup[9],' '));
				returnString.Append(StringAsString(vehicleAddModOpsCode01,LengthLookup[10],' '));
				returnString.Append(StringAsString(vehicleAddModOpsDesc01,LengthLookup[11],' '));
				returnString.Append(StringAsString(vehicleAddModOpsCode02,LengthLookup[12],' '));
				returnString.Append(StringAsString(vehicleAddModOpsDesc02,LengthLookup[13],' '));
				returnString.Append(StringAsString(fixedChar2,LengthLookup[14],' '));
			}
			catch (System.Exception e) {			//log massage errors for debugging.					
				throw new XRecordMapperException("Exception mapping "+this.GetType().Name, e);
            }
            // The built record is returned only when every append succeeds; otherwise the wrapped
            // exception propagates.
            return returnString.ToString();
		}


		/// <summary>
		/// Maps the parsed fields to or from Mapper.Model. The direction is set by
		/// Mapper.IsReading, and the vehicle kind by IsFullVehicle, which decides which attributes
		/// are touched.
		/// </summary>
		public override void MapDoc(XRecordMapper Mapper)
		{
            try
            {
                // The two-argument DDX calls pass fixed values for the record ID and position
                // instead of model attributes.
                DDX(recID, "X7");
                DDX(m_RecPos, "2");

                // Doors, engine and the additional model-option code/description pairs are mapped
                // only for a full vehicle.
                DDX_DateCode(ref Mapper);
                if (Mapper.IsFullVehicle)
                {
                    DDX(this.vehicleDoorsCode, Mapper.Model.Attributes["DoorsCode"], Mapper.IsReading);
                    DDX(this.vehicleEngineCode, Mapper.Model.Attributes["EngineCode"], Mapper.IsReading);
                }
                // DDX_PaintCodes must run before DDX_ModelOptions: when reading, the option helper
                // appends extra paint codes onto the PaintCodes value that the paint helper has
                // just set.
                DDX_PaintCodes(ref Mapper);
                DDX_ModelOptions(ref Mapper);
                if (Mapper.IsFullVehicle)
                {
                    DDX(this.vehicleAddModOpsCode01, Mapper.Model.Attributes["VehicleAddModOpsCode01"], Mapper.IsReading);
                    DDX(this.vehicleAddModOpsDesc01, Mapper.Model.Attributes["VehicleAddModOpsDesc01"], Mapper.IsReading);
                    DDX(this.vehicleAddModOpsCode02, Mapper.Model.Attributes["VehicleAddModOpsCode02"], Mapper.IsReading);
                    DDX(this.vehicleAddModOpsDesc02, Mapper.Model.Attributes["VehicleAddModOpsDesc02"], Mapper.IsReading);
                    // fixedChar2 gets its fixed value only for a full vehicle.
                    DDX(fixedChar2, "2");
                }
            }
            catch (System.Exception e)
            {
                throw new XRecordMapperException("Mapping Document in XRec_X7.cs", e);
            }
		}

		/// <summary>
		/// Maps the two-character date code. Reading a blank field still sets DateCode, using a
		/// default. Writing a non-full vehicle blanks the field.
		/// </summary>
		private void DDX_DateCode(ref XRecordMapper Mapper)
		{
			string dateCode = "";
			if (Mapper.IsFullVehicle)
			{
				if (Mapper.IsReading)
				{
					if(vehicleDateCode.IsBlank)
					{
						// A blank date code in the record reads into the model as "D0", not as
						// blanks.
						dateCode = "D0";
                        DDX(ref dateCode,Mapper.Model.Attributes["DateCode"], Mapper.IsReading);
					}
					else			// normal...
						DDX(vehicleDateCode, Mapper.Model.Attributes["DateCode"], Mapper.IsReading);

				}
				else
					DDX(vehicleDateCode,Mapper.Model.Attributes["DateCode"], Mapper.IsReading);
			}
			else
			{
				// When a non-full vehicle is read, the date code is left alone; when one is
				// written, the field becomes two spaces.
				if(!Mapper.IsReading)
					vehicleDateCode.Value  = "  ";
			}
		}

		#region Paint Codes code (in progress)

		/// <summary>
		/// creates an s array of individial Paint codes...
		/// </summary>
		private void DDX_PaintCodes(ref XRecordMapper Mapper)
		{
			// For a full vehicle, joins the three paint fields into the PaintCodes attribute, or
			// splits that attribute back into them. For other vehicles, only the second paint
			// field maps, to the Paint attribute.
			string paintCode = "";
			if (Mapper.IsFullVehicle)
			{
				if (Mapper.IsReading)
				{
					// Example: paint fields "AB", "CD" and "EF" give PaintCodes "ABCDEF".
					paintCode = vehiclePaintsCode1.Value + vehiclePaintsCode2.Value + vehiclePaintsCode3.Value;
					DDX(ref paintCode, Mapper.Model.Attributes["PaintCodes"], Mapper.IsReading);
				}
				else
				{
					// Writing needs a non-null attribute and value. Each two-character slice is
					// written only if the text reaches that far, so a four-character value fills
					// fields 1 and 2.
					if(Mapper.Model.Attributes["PaintCodes"]!=null && Mapper.Model.Attributes["PaintCodes"].Value!=null)
					{
						if( Mapper.Model.Attributes["PaintCodes"].Text.Length > 0)
							DDX(vehiclePaintsCode1,Mapper.Model.Attributes["PaintCodes"].Text.Substring(0,2));
						if( Mapper.Model.Attributes["PaintCodes"].Text.Length > 2)
							DDX(vehiclePaintsCode2,Mapper.Model.Attributes["PaintCodes"].Text.Substring(2,2));
						if( Mapper.Model.Attributes["PaintCodes"].Text.Length > 4)
							DDX(vehiclePaintsCode3,Mapper.Model.Attributes["PaintCodes"].Text.Substring(4,2));
					}
				}
			}
			else		// not full vehicle.
			{
				// For a non-full vehicle, the third paint field is not mapped here;
				// DDX_ModelOptions uses it for the body code.
				DDX(vehiclePaintsCode2, Mapper.Model.Attributes["Paint"], Mapper.IsReading);
			}
		} // end code


		#endregion

		#region Model Option Codes

		/// <summary>
		/// Handles the 64-character option string. For a full vehicle it separates paint codes from
		/// options using a manufacturer lookup. For other vehicles it translates each two-character
		/// code through MACECode_LookupArray.
		/// </summary>
		private void DDX_ModelOptions(ref XRecordMapper Mapper)
		{
			if (Mapper.IsFullVehicle)
			{
				if (Mapper.IsReading)
				{
					string paintCode = "";
					string optionCode = "";
					// This queries the persistence layer once per read, before the scan.
					string[] paints = GetPaintsForManufacturer(Mapper);
					// Steps through the string two characters at a time. Each pair that is in the
					// manufacturer's paint list goes to paintCode; every other pair goes to
					// optionCode.
					for(int i=0;i<modelOptionCodes.Value.Length;i+=2)
					{
						string currentCode = modelOptionCodes.Value.Substring(i,2);
						bool foundPaint = false;
						foreach(string s in paints)
						{
							if(currentCode == s)
							{
								foundPaint = true;
								break;
							}
						}
						if(foundPaint)
							paintCode += currentCode;
						else
							optionCode += currentCode;
					}
					DDX(ref optionCode, Mapper.Model.Attributes["ModelOptions"],   Mapper.IsReading);
					// Found paints are appended to the PaintCodes value that DDX_PaintCodes set
					// from the three paint fields. The record's paint fields hold the first six
					// characters and the option string holds the rest.
					Mapper.Model.Attributes["PaintCodes"].Value += paintCode;
				}
				else					//Writing to X-Rec.
				{
					string paintCodes = "";
					// Written option strings always start with four spaces, followed by
					// ModelOptions and then any PaintCodes beyond the first six characters.
					string options = "    ";
					string opts = "";
					if(Mapper.Model != null)
					{
						if(Mapper.Model.Attributes["ModelOptions"].Value != null)
							options = options + Mapper.Model.Attributes["ModelOptions"].Value;
					}
					if(Mapper.Model.Attributes["PaintCodes"] != null && Mapper.Model.Attributes["PaintCodes"].Value != null)
					{
						paintCodes = (string)Mapper.Model.Attributes["PaintCodes"].Value;
						// Only the part of PaintCodes after the six characters held in the paint
						// fields is written here. Example: a length of 10 gives maxLength 4, so
						// Substring(6,4) is used. A length of 261 or more keeps maxLength at 255.
						if(paintCodes.Length>6)
						{
							int maxLength = 255;			// was modelMaxLengthValue.
							if(paintCodes.Length < (maxLength + 6))
								maxLength = paintCodes.Length-6;
							paintCodes = paintCodes.Substring(6,maxLength);
						}
						else
							paintCodes = "";
					}
					else
						paintCodes = "";
					// Example: ModelOptions "AABB" and PaintCodes "ABCDEFGH" give "    AABBGH".
					opts = options + paintCodes;
					DDX(modelOptionCodes, opts);
				}
			}
			else
			{
                if (Mapper.IsReading)
                {
                    // The body code kept in the third paint field is put in front, so it is
                    // decoded by the same table scan as the option pairs.
                    string lookupString = modelOptionCodes.Value;
                    lookupString = vehiclePaintsCode3.Value + lookupString;

                    for (int k = 0; k < lookupString.Length; k += 2)
					{
                        string currentCode = lookupString.Substring(k, 2);
                        // The scan tests each two-character code against all 35 table entries.
                        // With the current table every code is distinct, so at most one entry
                        // matches.
                        for (int j = 0; j < MAX_MACE_CODES; j++)
                        {
                            if (currentCode == MACECode_LookupArray[j].Code)
                            {
                                switch (MACECode_LookupArray[j].MACECodeType)
								{
                                    case MACECodeRecord.MACECodeTypeEnum.Direct:
                                        // Direct entries store the code text itself; every Direct
                                        // entry in the table targets BodyCode.
                                        Mapper.Model.Attributes[MACECode_LookupArray[j].eeField].Value = MACECode_LookupArray[j].Code;
                                        break;
                                    case MACECodeRecord.MACECodeTypeEnum.Fuel:
                                    case MACECodeRecord.MACECodeTypeEnum.CVWeight:
                                    case MACECodeRecord.MACECodeTypeEnum.Cooling:  
										// Fuel, weight and cooling entries store their integer
										// eeValue. Example: "ZA" sets Fuel to 4.
										Mapper.Model.Attributes[MACECode_LookupArray[j].eeField].Value = MACECode_LookupArray[j].eeValue;
										break;
                                    case MACECodeRecord.MACECodeTypeEnum.Injection:
                                    case MACECodeRecord.MACECodeTypeEnum.Turbo:
                                    case MACECodeRecord.MACECodeTypeEnum.Cat:
                                    case MACECodeRecord.MACECodeTypeEnum.Fairings:
                                    case MACECodeRecord.MACECodeTypeEnum.Trailer:
									case MACECodeRecord.MACECodeTypeEnum.Paniers:
										// Flag-type entries set their attribute to true; an absent
										// code leaves the attribute as it was.
										Mapper.Model.Attributes[MACECode_LookupArray[j].eeField].Value = true;
										break;
                                }
                            }
                        }
                    }
                }
                else		// not reading....(Writing to x-record)
                {
                    // Builds the option string from the model by walking the table in order;
                    // entries whose attribute is null are skipped.
                    string MACECodes = "";
                    for (int i = 0; i < MAX_MACE_CODES; i++)
					{
                        if (Mapper.Model.Attributes[MACECode_LookupArray[i].eeField].Value != null)
						{
                            switch (MACECode_LookupArray[i].MACECodeType)
							{
                                case MACECodeRecord.MACECodeTypeEnum.Direct:		// Body Code
                                    // A Direct entry matches only when the attribute text equals
                                    // its code. A matching BodyCode goes to the third paint field,
                                    // not into MACECodes.
                                    if ((string)Mapper.Model.Attributes[MACECode_LookupArray[i].eeField].Value == MACECode_LookupArray[i].Code)
									{
                                        if(MACECode_LookupArray[i].eeField.ToUpper() == "BODYCODE")		//handle bodycode. needs special treatment.
                                            DDX(vehiclePaintsCode3, Mapper.Model.Attributes["BodyCode"],   Mapper.IsReading);
                                        else
                                            MACECodes += Mapper.Model.Attributes[MACECode_LookupArray[i].eeField].ToString();
									}
									break;
                                case MACECodeRecord.MACECodeTypeEnum.Fuel:
                                case MACECodeRecord.MACECodeTypeEnum.CVWeight:
                                case MACECodeRecord.MACECodeTypeEnum.Cooling:
                                    // The value is cast to int and must equal eeValue. Example:
                                    // Fuel 4 appends "ZA".
                                    if ((int)Mapper.Model.Attributes[MACECode_LookupArray[i].eeField].Value == MACECode_LookupArray[i].eeValue)
										MACECodes += MACECode_LookupArray[i].Code;
									break;
                                case MACECodeRecord.MACECodeTypeEnum.Injection:
                                case MACECodeRecord.MACECodeTypeEnum.Turbo:
                                case MACECodeRecord.MACECodeTypeEnum.Cat:
                                case MACECodeRecord.MACECodeTypeEnum.Fairings:
                                case MACECodeRecord.MACECodeTypeEnum.Trailer:
                                case MACECodeRecord.MACECodeTypeEnum.Paniers:
									// The value is cast to bool; only true flags append their
									// code.
									if ((bool)Mapper.Model.Attributes[MACECode_LookupArray[i].eeField].Value == true)
										MACECodes += MACECode_LookupArray[i].Code;
									break;
							}
						}
                    } // end for all mace codes...
                    // When no codes are collected, the option field is not assigned by this call.
                    if(MACECodes != "")
                        DDX(modelOptionCodes, MACECodes);
				}
			}
		}

		// LookupArrays for the MACEcodes
        private static MACECodeRecord[] MACECode_LookupArray = new MACECodeRecord[MAX_MACE_CODES]
					{
						new MACECodeRecord("TA","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("TD","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("TE","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("TH","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("TJ","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("UA","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("UB","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("UC","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("UD","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("UE","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("UF","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("UG","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("VA","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("VB","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("VC","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("VD","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("VE","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("VF","BodyCode",MACECodeRecord.MACECodeTypeEnum.Direct,USECODEVALUE),
						new MACECodeRecord("TT","Fuel",MACECodeRecord.MACECodeTypeEnum.Fuel,1),
						new MACECodeRecord("TU","Fuel",MACECodeRecord.MACECodeTypeEnum.Fuel,2),
						new MACECodeRecord("ZA","Fuel",MACECodeRecord.MACECodeTypeEnum.Fuel,4),
						new MACECodeRecord("ZB","Fuel",MACECodeRecord.MACECodeTypeEnum.Fuel,3),
						new MACECodeRecord("ZC","Fuel",MACECodeRecord.MACECodeTypeEnum.Fuel,6),
						new MACECodeRecord("ZD","Fuel",MACECodeRecord.MACECodeTypeEnum.Fuel,7),
						new MACECodeRecord("UT","Weight",MACECodeRecord.MACECodeTypeEnum.CVWeight,1),
						new MACECodeRecord("UV","Weight",MACECodeRecord.MACECodeTypeEnum.CVWeight,3),
						new MACECodeRecord("UU","Weight",MACECodeRecord.MACECodeTypeEnum.CVWeight,2),
						new MACECodeRecord("WZ","Cooling",MACECodeRecord.MACECodeTypeEnum.Cooling,2),
						new MACECodeRecord("WY","Cooling",MACECodeRecord.MACECodeTypeEnum.Cooling,1),
						new MACECodeRecord("TV","Injection",MACECodeRecord.MACECodeTypeEnum.Injection,1),
						new MACECodeRecord("TW","Turbo",MACECodeRecord.MACECodeTypeEnum.Turbo,1),
						new MACECodeRecord("TX","Cat",MACECodeRecord.MACECodeTypeEnum.Cat,1),
						new MACECodeRecord("VT","Fairings",MACECodeRecord.MACECodeTypeEnum.Fairings,1),
						new MACECodeRecord("VU","Trailer",MACECodeRecord.MACECodeTypeEnum.Trailer,1),
						new MACECodeRecord("VV","Paniers",MACECodeRecord.MACECodeTypeEnum.Paniers,1)
					};

		
		// Mace Code box definition.
        public class MACECodeRecord
        {
            private string m_code;
            private string m_eeField;

            /// <summary>
            /// Chooses how DDX_ModelOptions maps an entry: Direct uses the code text, Fuel,
            /// CVWeight and Cooling use the integer eeValue, and the remaining kinds map to a
            /// boolean flag.
            /// </summary>
            public enum MACECodeTypeEnum
            {
                Direct,			// Body Code
                Fuel,
                CVWeight,
                Cooling,
                Injection,
                Turbo,
                Cat,
                Fairings,
                Trailer,
                Paniers
            } ;
            private MACECodeTypeEnum m_MACECodeType;
            /// <summary>
            /// Integer stored in or compared with the attribute for Fuel, CVWeight and Cooling
            /// entries. It is 1 for flag entries and USECODEVALUE for Direct entries.
            /// </summary>
            private int m_eeValue;
            public string Code
            {
                get { return this.m_code; }
                set { this.m_code = value; }
            }
            public string eeField
            {
                get { return this.m_eeField; }
                set { this.m_eeField = value; }
            }
            public MACECodeTypeEnum MACECodeType
            {
                get { return this.m_MACECodeType; }
                set { this.m_MACECodeType = value; }
            }
            public int eeValue
            {
                get { return this.m_eeValue; }
                set { this.m_eeValue = value; }
            }


            /// <summary>
            /// Holds one table row: the two-character code, the model attribute name, the mapping
            /// kind and the integer value.
            /// </summary>
            public MACECodeRecord(string code, string eeField, MACECodeTypeEnum MACECodeType, int eeValue)
            {
                this.m_code = code;
                this.m_eeField = eeField;
                this.m_MACECodeType = MACECodeType;
                this.m_eeValue = eeValue;
            }

        }
        #endregion

        /// <summary>
        /// Fetches every Paints_Lkp row whose DATFILE equals the model's ManufDatCode and returns
        /// their PaintCode values as a string array, used to tell paint codes from options.
        /// </summary>
        private string[] GetPaintsForManufacturer(XRecordMapper mapper)
        {
            string db_mdu = mapper.Model.ManufDatCode;
            EntityList htPaints = null;
            try
            {
                // The DATFILE value is passed as a named parameter, prefixed with the mapper's
                // QueryParameterChar, not written into the query text.
                htPaints = mapper.LookupPersistence.Search("DATFILE=" + mapper.QueryParameterChar + "datfile", null, typeof(Paints_Lkp), new string[] { "datfile" }, new object[] { db_mdu }, 0);
            }
            catch (Exception e)
            {
                // Lookup failures are wrapped together with the datfile value that was searched.
                throw new XRecordMapperException("Trying to lookup paint types where datfile is " + db_mdu, e);
            }

            // Copy out the # info into a local list for faster lookup/handling
            ArrayList paintArray = new ArrayList();
            foreach (Paints_Lkp pintLkp in htPaints)
                paintArray.Add(pintLkp.PaintCode);

            // An empty search result gives an empty array, so every option pair is then treated as
            // a non-paint option.
            return (string[])paintArray.ToArray(typeof(string));
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion Private Methods
	}
	#endregion

}
