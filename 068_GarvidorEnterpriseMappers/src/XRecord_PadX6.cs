/*
 * Converts X6 records, fixed-width text lines with a 7-character header and up to two repair
 * sections, to and from repair entities. Load parses the text into recID, filler, m_RecPos and a
 * list of section objects. MapDoc then either turns each parsed section into a Repair added to
 * Mapper.Repair_List (reading), or fills sections from that list starting at
 * Mapper.Repair_List_Index (writing). GetStringFromData serialises the header and sections back to
 * text. The mapper's current Repair, list index and mutation-ready flag carry state from one
 * section to the next and across successive X6 records.
 */
namespace Garvidor.Enterprise.Mappers
{
	using System;
	using Garvidor.Common.Configuration;

	/// <summary>
	/// Description	 : This class represents an X6 record.
	///					This class can convert itself from/to string representation.
	/// </summary>
	class XRecord_PadX6 : XRecordBase
	{
		//X & 6
		public XRecord_PadX6()
		{
			recID = new XRecordString();
			filler = new XRecordString();
			m_RecPos = new XRecordString();
			sections = new System.Collections.ArrayList(MAX_X6_SECTIONS);
			xRecord = "";
			// Field initializers run before the constructor body, so 2 is the default passed here
			// when the configuration has no value.
			m_NumberOfRateDecimalPlaces = ConfigManager.Get("NumberOfPriceDecimalPlaces", m_NumberOfRateDecimalPlaces);
		}
		public XRecordString recID;
		public XRecordString filler;
		public System.Collections.ArrayList sections;
		public string xRecord;

		public class XRecord_PadX6Section
		{
			public XRecordString repairType;
			public XRecordInt guideNumber;
			public XRecordString assemblyCode;
			public XRecordString unusedFiller1;
			public XRecordString description;
			public XRecordString workText;
			public XRecordDouble priceAmt;
			public XRecordInt workUnits;
			public XRecordInt labourClass;
			public XRecordInt bettermentPcnt;
			public XRecordString mutationCode;
			public XRecordString mutGuideNumber;
			public XRecordString mutValueChar;

			public XRecord_PadX6Section()
			{
				repairType = new XRecordString();
				guideNumber = new XRecordInt();
				assemblyCode = new XRecordString();
				unusedFiller1 = new XRecordString();
				description = new XRecordString();
				workText = new XRecordString();
				priceAmt = new XRecordDouble();
				workUnits = new XRecordInt();
				labourClass = new XRecordInt();
				bettermentPcnt = new XRecordInt();
				mutationCode = new XRecordString();
				mutGuideNumber = new XRecordString();
				mutValueChar = new XRecordString();
			}
		}

		/// <summary>
		/// Header widths in text order: recID 2, filler 4, m_RecPos 1, giving 7 characters.
		/// </summary>
		private int[] LengthLookup = {2,4,1};
		/// <summary>
		/// Section field widths, in the same order as the fields of XRecord_PadX6Section. They
		/// total 68 characters when parsing.
		/// </summary>
		private int[] SectionLookup = {3,4,1,1,20,15,8,4,1,3,3,4,1};
		/// <summary>
		/// Also used as the initial capacity of sections and as the section limit for both parsing
		/// and MapDoc writing.
		/// </summary>
		public const int MAX_X6_SECTIONS = 2;
		private int m_NumberOfRateDecimalPlaces = 2;

		public override void Load(string X6Record)
		{
			GetFromString(X6Record);
		}

		private void GetFromString(string XRecord)
		{
			string s = XRecord;

			try 
			{
				// Each read consumes its field from the front of s, so the LengthLookup indexes
				// must follow the text order.
				recID = XRecordString.ReadString(ref s, LengthLookup[0]);
				filler = XRecordString.ReadString(ref s, LengthLookup[1]);
				m_RecPos = XRecordString.ReadString(ref s, LengthLookup[2]);
				sections.Clear();

				// Trim removes leading and trailing blanks from the section text, so an all-blank
				// remainder yields no sections.
				string temp = s.Trim();
				// The loop always runs twice, but a section is built only while text remains, so
				// zero, one or two sections are produced.
				for (int i = 1; i <= MAX_X6_SECTIONS; i++)
				{
					string strTempId = DateTime.Now.ToString("yyMMddHHmmssfff");

					if (temp.Length > 0)
					{
						XRecord_PadX6Section section = new XRecord_PadX6Section();
						section.repairType = XRecordString.ReadString(ref temp, SectionLookup[0]);
						section.guideNumber = XRecordInt.ReadInt(ref temp, SectionLookup[1]);
						section.assemblyCode = XRecordString.ReadString(ref temp, SectionLookup[2]);
						section.unusedFiller1 = XRecordString.ReadString(ref temp, SectionLookup[3]);
						section.description = XRecordString.ReadString(ref temp, SectionLookup[4]);
						section.workText = XRecordString.ReadString(ref temp, SectionLookup[5]);


						// The setting is read again for every section; when it is true, the
						// timestamp substitution below never happens.
						var isSplitCalculation = ConfigManager.GetBoolean("SplitCalculation.Execute", false);
						if (isSplitCalculation == false)
						{
							//TFS:50177-Incorrect parsing of description 
							if ((string.IsNullOrEmpty(section.workText.Value) && (section.repairType.Value.ToString().Trim() == "E"
							  || (section.repairType.Value.ToString().Trim() == "ET") || (section.repairType.Value.ToString().Trim() == "TE"))) && (IsDate(section.workText.Value) == false))
							{
								// The timestamp format is 15 characters, the same as the workText
								// width (SectionLookup[5]). Re-reading workText therefore takes
								// exactly the prepended timestamp. The empty-workText test binds
								// only to "E": for "ET" or "TE" this happens whenever workText
								// does not already parse as a timestamp.
								temp = strTempId + temp;
								section.workText = XRecordString.ReadString(ref temp, SectionLookup[5]);
							}

						}


						// Price is read with the configured decimal-place count, 2 by default.
						section.priceAmt = XRecordDouble.ReadDoubleND(ref temp, SectionLookup[6], m_NumberOfRateDecimalPlaces);
						section.workUnits = XRecordInt.ReadInt(ref temp, SectionLookup[7]);
						section.labourClass = XRecordInt.ReadInt(ref temp, SectionLookup[8]);
						section.bettermentPcnt = XRecordInt.ReadInt(ref temp, SectionLookup[9]);
						section.mutationCode = XRecordString.ReadStringNoRemove(ref temp, SectionLookup[10]);
						section.mutGuideNumber = XRecordString.ReadStringNoRemove(ref temp, SectionLookup[11]);
						section.mutValueChar = XRecordString.ReadStringNoRemove(ref temp, SectionLookup[12]);
						sections.Add(section);
						
					}
					System.Threading.Thread.Sleep(8);
				}
			}
			catch (Exception e)
			{
				// Any parse failure, such as text too short for a field, is wrapped with the
				// concrete class name.
				throw new XRecordMapperException("Mapping " + GetType().Name, e);
			}
		}
		
		/// <summary>
		/// Returns true only when the whole string matches yyMMddHHmmssfff, the same 15-character
		/// pattern as strTempId. Null or empty input makes ParseExact throw, so the result is
		/// false.
		/// </summary>
		public static bool IsDate(string inputDate)
		{
			bool isDate = true;
			try
			{
				DateTime dt = DateTime.ParseExact(inputDate, "yyMMddHHmmssfff", null);
			}
			catch
			{
				isDate = false;
			}
			return isDate;
		}


		public override string GetStringFromData()
		{
			System.Text.StringBuilder sbStr = new System.Text.StringBuilder();

			try 
			{
				// The header is written as recID zero-padded to 2, then filler and m_RecPos
				// space-padded to 4 and 1.
				sbStr.Append(StringAsString(recID, LengthLookup[0], '0'));
				sbStr.Append(StringAsString(filler, LengthLookup[1], ' '));
				sbStr.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));

				XRecord_PadX6Section section = null;

				// Each section writes only its first ten fields, 3+4+1+1+20+15+8+4+1+3 = 60
				// characters. The three mutation fields that parsing reads are not written.
				for (int i = 1; i <= sections.Count; i++)
				{
					section = (XRecord_PadX6Section)sections[i-1];
					sbStr.Append(StringAsString(section.repairType, SectionLookup[0], ' '));
					sbStr.Append(IntegerAsString(section.guideNumber, SectionLookup[1], ' '));
					// This overwrites assemblyCode on the stored section object itself, so any
					// parsed or mapped value is replaced by "9".
					section.assemblyCode.Value = "9";
					sbStr.Append(StringAsString(section.assemblyCode, SectionLookup[2], ' '));
					sbStr.Append(StringAsString(section.unusedFiller1, SectionLookup[3], ' '));
					sbStr.Append(StringAsString(section.description, SectionLookup[4], ' '));
					sbStr.Append(StringAsString(section.workText, SectionLookup[5], ' '));
					// A blank or zero price is written as 8 spaces rather than zeros.
					if (section.priceAmt.IsBlank || section.priceAmt.Value == 0.0)
					{
						sbStr.Append(StringAsString(new XRecordString(), SectionLookup[6], ' '));
					}
					else
					{
						sbStr.Append(DoubleNDAsString_BlankUsesFillerChar(section.priceAmt, SectionLookup[6], m_NumberOfRateDecimalPlaces, '0'));
					}
					sbStr.Append(IntegerAsString(section.workUnits, SectionLookup[7], ' '));
					sbStr.Append(IntegerAsString(section.labourClass, SectionLookup[8], ' '));
					sbStr.Append(IntegerAsString_BlankUsesFillerChar(section.bettermentPcnt, SectionLookup[9], ' '));
				}
			}
			catch (Exception e)
			{
				throw new XRecordMapperException("Exception mapping " + GetType().Name, e);
			}
			return sbStr.ToString();
		}

		public override System.Collections.Generic.List<string> GetListStringFromData()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Both strings are 64 characters, and a character is replaced by the one at the same
		/// index. For example, 'é' at index 6 becomes 'e', and '-' at index 50 becomes a space, so
		/// "Café-Bar" becomes "Cafe Bar".
		/// </summary>
		const string InvalidCharacters = "áàâãªäéèêëíìîïóòôõºöúùûüÁÀÂÃÄÉÈÊËÍÌÎÏÓÒÔÕÖÚÙÛÜçÇñÑ-'´<>,“”«»„½¼?";
		const string ValidCharacters   = "aaaaaaeeeeiiiioooooouuuuAAAAAEEEEIIIIOOOOOUUUUcCnN              ";

		public override void MapDoc(XRecordMapper Mapper)
		{
			string ValidText = string.Empty;
			string InputWorkText = string.Empty;
			// Read once per MapDoc call and applies to every section.
			bool UseConfigMutations = ConfigManager.GetBoolean("UseConfigMutations", false);

			try
			{
				DDX(recID, "X6");

				DDX(m_RecPos, "2");

				if  (Mapper.IsReading)
				{
					foreach (XRecord_PadX6Section Sec in sections)
					{
						// Sections with an empty repairType are skipped entirely.
						if (Sec.repairType.Value != "")
						{
							//Interogate the 2nd digit of the array.
							string sec1Repairtype = Sec.repairType.Value;
							// If we found an "M" or "TI" in the second position, assume the mutation
							// columns will contain mutation data.
							if (((sec1Repairtype.Length >= 2)&&(sec1Repairtype[1] == 'M')) || sec1Repairtype.Trim() == "TI")
							{
								// A second character 'M' or a trimmed "TI" marks a mutation
								// section. It creates no repair of its own. Instead it writes into
								// Mapper.Repair as last set, which is the repair built from the
								// most recent non-mutation section.
								DDX(Sec.repairType, Mapper.Repair.Attributes["MutationCode"], Mapper.IsReading);
								Mapper.Repair.ADBReference = Sec.assemblyCode.Value;
							}
							else						
							{
								// Every non-mutation section starts a fresh Repair; it is added to
								// Repair_List only once all fields are mapped.
								Mapper.Repair = new Entities.Repair();

								// set the REPAIRMETHOD type this will be changed later as we look at the repairType 
								Mapper.Repair.Attributes["OperationType"].Value = (int)Entities.RepairOperationTypeEnum.RepairLine;
								//Map the RepairMethod

								DDX_Enum(Mapper, Sec.repairType,
									Mapper.Repair.Attributes["RepairMethod"],
									typeof(Entities.RepairMethodEnum));
								
								DDX(Sec.guideNumber, Mapper.Repair.Attributes["GuideNumber"], Mapper.IsReading);
								//map description
								if (Sec.description != null)
								{
									if (Sec.description.Value != null)
									{
										// A copy keeps IsBlank but carries the cleaned text, so
										// the parsed section itself is left unchanged.
										XRecordString descr = new XRecordString();//create new XrecordString to replace non valid characters
										InputWorkText = Sec.description.Value.ToString();
										descr.IsBlank = Sec.description.IsBlank;
										descr.Value = RemoveInvalidCharacters(InputWorkText);
										DDX(descr, Mapper.Repair.Attributes["Description"], Mapper.IsReading);
									}
								}
								else
								{
									DDX(Sec.description, Mapper.Repair.Attributes["Description"], Mapper.IsReading);
								} 


								if (Sec.workText != null)
								{
									if (Sec.workText.Value != null)
									{
										XRecordString work = new XRecordString(); //create new XrecordString to replace non valid characters
										InputWorkText = Sec.workText.Value.ToString();
										work.IsBlank = Sec.workText.IsBlank;
										work.Value = RemoveInvalidCharacters(InputWorkText);
										DDX(work, Mapper.Repair.Attributes["WorkText"], Mapper.IsReading);
									}
								}
								else
								{
									DDX(Sec.workText, Mapper.Repair.Attributes["WorkText"], Mapper.IsReading);
								}                                
                                
								//map price
								//We shouldn't map acquisition here, because when message type is 'Internal request for estimate' for example user data for repair will be overwritten
								DDX(Sec.priceAmt, Mapper.Repair.Attributes["PriceAmt"], Mapper.IsReading);


								//map labour class
								DDX(Sec.labourClass, Mapper.Repair.Attributes["LabourClass"], Mapper.IsReading);
								// For the two corrosion protection methods, the section price is
								// also stored on the mapper's Rate.
								if ((Mapper.Repair.RepairMethod == Entities.RepairMethodEnum.CorrosionProtection_U) ||
									(Mapper.Repair.RepairMethod == Entities.RepairMethodEnum.CorrosionProtection_H))
									DDX(Sec.priceAmt, Mapper.Rate.Attributes["CorrosionProtection"], Mapper.IsReading);

								//map work units
								XRecordInt WorkUnits = Sec.workUnits;

								DDX(WorkUnits, Mapper.Repair.Attributes["WorkUnits"], Mapper.IsReading);

								//map betterment
								DDX(Sec.bettermentPcnt, Mapper.Repair.Attributes["BettermentPcnt"], Mapper.IsReading);
								//Reset workUnitsAdditional; setting it to true causes problems in Web UI side
								XRecordBool str = new XRecordBool();
								str.Value = false;
								// WorkUnitsAdditional is forced to false for every repair read
								// here.
								DDX(str, Mapper.Repair.Attributes["WorkUnitsAdditional"], Mapper.IsReading);

								if ( UseConfigMutations)
								{
									// The mutation configuration is loaded again for each section.
									// The mutation code is mapped only when the mapper recognises
									// it as supported.
									Mapper.LoadMutationsFromConfigFile();
									MutationTypeEnum my = Mapper.MutationType(Sec.mutationCode.Value);

									if (my != MutationTypeEnum.Unsupported)
									{
										DDX(Sec.mutationCode, Mapper.Repair.Attributes["MutationCode"], Mapper.IsReading);
									}
								}
								// The repair is appended even when some fields were blank.
								Mapper.Repair_List.Add(Mapper.Repair);
							}
						}
					}			
				}
				else
				{
					// Map for a single rist store the references to the two risks in one record
					// X601500900000kyl(/BD866Z55BJ985F55BGHC2D2A7LBK987ES5VZ32A04V000870U/BE4Z???//C // The mutations were converted in the first pass
					// X601000900000(/BE4Z////
					int SectionCount = 0; // There are only two sections per line
					// Writing consumes repairs from Repair_List_Index onward and stops after two
					// sections or at the end of the list. Repair_List_Index must be below
					// Repair_List.Count on entry, or the indexing below throws and is wrapped.
					bool eof = false;
					while(!eof)
					{
                                             
						// Only repair lines with a non-empty Description produce a section; other
						// repairs are skipped but still advance the index.
						Mapper.Repair = Mapper.Repair_List[Mapper.Repair_List_Index] as Entities.Repair;
						if ((int)Mapper.Repair.Attributes["OperationType"].Value == (int)Entities.RepairOperationTypeEnum.RepairLine && 
														!string.IsNullOrEmpty((string)Mapper.Repair.Attributes["Description"].Value)	)
						{
							XRecord_PadX6.XRecord_PadX6Section Sec = new XRecord_PadX6Section();
							// A repair with a MutationCode emits two sections. First comes its
							// normal line, which sets the ready flag; then the same repair, still
							// at the same index, emits a mutation section from MutationCode,
							// ADBReference and GuideNumber. For example, one such repair at index
							// 0 fills both sections of the record and leaves the index at 1.
							if (Mapper.Repair_List_Mutation_Ready)
							{
								Sec.repairType.Value = Mapper.Repair.MutationCode;
								Sec.assemblyCode.Value = Mapper.Repair.ADBReference;
								Sec.guideNumber.Value = Mapper.Repair.GuideNumber;
								Mapper.Repair_List_Mutation_Ready = false;
							}
							else
							{
								// Normal section: the repair's method, guide number and cleaned
								// texts are copied into the new section.
								DDX_Enum(Mapper, Sec.repairType, Mapper.Repair.Attributes["RepairMethod"], typeof(Entities.RepairMethodEnum));
								DDX(Sec.guideNumber, (int)Mapper.Repair.Attributes["GuideNumber"].Value);
								//map description    

								InputWorkText = string.IsNullOrEmpty((string)Mapper.Repair.Attributes["Description"].Value) ? string.Empty : (string)Mapper.Repair.Attributes["Description"].Value;
								ValidText = RemoveInvalidCharacters(InputWorkText);
								DDX(Sec.description, ValidText);  
						   
								//map work text
								InputWorkText = string.IsNullOrEmpty((string)Mapper.Repair.Attributes["WorkText"].Value) ? string.Empty : (string)Mapper.Repair.Attributes["WorkText"].Value;
								ValidText = RemoveInvalidCharacters(InputWorkText);
								// For the price, method U takes Rate.CorrosionProtection and other
								// methods take the repair's PriceAmt. Without a value the price is
								// marked blank, which GetStringFromData writes as spaces.
								DDX(Sec.workText, ValidText);
							    
								//map the prices only if it's default operation (not brought forward)
								if (Mapper.Repair.RepairMethod != Entities.RepairMethodEnum.CorrosionProtection_U && Mapper.Repair.Attributes["PriceAmt"].Value != null)
									DDX(Sec.priceAmt, (double)(Garvidor.Common.BaseEntities.Currency)Mapper.Repair.Attributes["PriceAmt"].Value);
								else if(Mapper.Repair.RepairMethod == Entities.RepairMethodEnum.CorrosionProtection_U && Mapper.Rate.Attributes["CorrosionProtection"].Value != null)
									DDX(Sec.priceAmt, (double)Mapper.Rate.CorrosionProtection);
								else
									Sec.priceAmt.IsBlank = true;

								//map work units
								if (Mapper.Repair.Attributes["WorkUnits"].Value != null)
									DDX(Sec.workUnits, (int)Mapper.Repair.Attributes["WorkUnits"].Value);

								//map labour class
								DDX(Sec.labourClass, Mapper.Repair.Attributes["LabourClass"], Mapper.IsReading);

								//map betterment
								if (Mapper.Repair.Attributes["BettermentPcnt"].Value != null)
									DDX(Sec.bettermentPcnt, (int)Mapper.Repair.Attributes["BettermentPcnt"].Value);

								//we don't need to do any conversion to mutation codes IF they are from interface code, TFS157490
								if (Mapper.Repair.Attributes["MutationCode"].Value != null)
									Mapper.Repair_List_Mutation_Ready = true;
							}
                            
							// The section is added only for qualifying repairs, so SectionCount
							// counts sections emitted, not repairs visited.
							sections.Add(Sec);
							SectionCount++;
						}

						// The index is held back while a mutation section is still owed for the
						// current repair.
						if (Mapper.Repair_List_Mutation_Ready == false)
							Mapper.Repair_List_Index++;
						
						if (Mapper.Repair_List_Index >= Mapper.Repair_List.Count)
							eof = true;
						// When the limit is reached, the remaining repairs, including any pending
						// mutation section, are left for the next X6 record through the mapper's
						// index and flag.
						if (SectionCount == MAX_X6_SECTIONS)
							eof = true;
					}
				}
			}
			catch (Exception e)
			{
				throw new XRecordMapperException("Mapping Document in XRec_X6.cs", e);
			}
		}

		/// <summary>
		/// Returns aWU unchanged unless the mapper requires conversion and repairType is not blank.
		/// A first character 'L' selects the paint lookup; anything else selects the panel lookup.
		/// Conversion happens only when that lookup exceeds 10. For example, reading "L" with
		/// LKP_PaintUnits 12 returns convertFrom12WU(aWU), while writing it returns
		/// convertTo12WU(aWU).
		/// </summary>
		protected int ConvertWorkUnits(int aWU, XRecordMapper Mapper,XRecord_PadX6Section section)
		{


			int WorkUnits = aWU;

			if (Mapper.WUConversionRequired)
			{
				if (Mapper.IsReading)
				{
					if (!section.repairType.IsBlank)
					{
						if (section.repairType.Value[0] == 'L')
						{
							if (Mapper.LKP_PaintUnits > 10)
								WorkUnits = convertFrom12WU(aWU);
						}
						else
						{
							if (Mapper.LKP_PanelUnits > 10)
								WorkUnits = convertFrom12WU(aWU);
						}
					}
				}
				else
				{
					if (!section.repairType.IsBlank)
					{
						if (section.repairType.Value[0] == 'L')
						{
							if (Mapper.LKP_PaintUnits > 10)
								WorkUnits = convertTo12WU(aWU);
						}
						else
						{
							if (Mapper.LKP_PanelUnits > 10)
								WorkUnits = convertTo12WU(aWU);
						}
					}
				}
			}	 
			return WorkUnits;
		}

		//TES00050988
		private string RemoveInvalidCharacters(string inputText)
		{
			string result = string.Empty;

			string str = inputText;

			// Characters in InvalidCharacters are replaced positionally. All others go through
			// RemoveInvalidSymbols, so the result has the same length as the input.
			for (int i = 0; i < str.Length; i++)
			{
				char myChar = str[i];
				int charPos = InvalidCharacters.IndexOf(myChar);

				if (charPos > -1)
					result += ValidCharacters.Substring(charPos, 1);
				else
					result += RemoveInvalidSymbols(myChar);
			}
			return result;
		}

		private string RemoveInvalidSymbols(char inputSymbol)
		{
			string result = string.Empty;
			try
			{
					
				 // Four specific code points are mapped to single letters; any other character, or
				 // any exception, returns the input character unchanged.
				 switch (Convert.ToUInt32(inputSymbol))
				{
					case (9569):
						result = "A";
						break;
					case (9555):
						result = "I";
						break;
					case (945):
						result = "O";
						break;
					case (920):
						result = "U";
						break;
					default:
						result = inputSymbol.ToString();
						break;
				}
			}
			catch (FormatException)
			{
                //TFSFINAL2015#1223876
                //"FormatException" is caught before the general catch to avoid ambiguous catches
                result = inputSymbol.ToString();
            }
			catch
			{
				result = inputSymbol.ToString();
			}

				
			return result;
		}

	     //TES00050988 --end 
    }
}
