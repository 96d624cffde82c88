/*
 * Maps an X6 record, a seven-character header followed by up to two 60-character repair sections,
 * between fixed-width text and the mapper's Repair list. GetFromString parses the header, then as
 * many sections as the trimmed remainder holds, into the sections list. When reading, MapDoc turns
 * each section into a new Repair. When writing, it walks Mapper.Repair_List from
 * Mapper.Repair_List_Index and builds sections for repair lines until two are made or the list
 * ends. GetStringFromData writes the header and every section back at their fixed widths. A
 * configuration switch can force each guide number to NSPDefaultNumber.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.DbAccess.Databases.IntegratedDB.OwnerDataSet;
using Garvidor.Common.DbAccess.Framework;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Entities.Enums;
using Garvidor.Enterprise.Common;
using Garvidor.Common;
using Garvidor.Common.Exceptions;
using Garvidor.Common.EnumFiltering;

using Garvidor.Enterprise.Mappers.Internal;

namespace Garvidor.Enterprise.Mappers
{
	//Sub class for XRecord type X6.
	internal class XRecordX6 : XRecordBase
	{
		//------------------------------------------------------------------------------------
		// INSTANCE VARIABLES
		//------------------------------------------------------------------------------------
		public XRecordString  recID;
		public XRecordString  filler;
		/// <summary>
		/// Holds XRecordX6Section objects. GetFromString fills it when reading, and MapDoc appends
		/// to it when writing, at most two per call.
		/// </summary>
		public ArrayList      sections;

		/// <summary>
		/// Header widths for record id, filler and position, 7 characters in all.
		/// </summary>
		private   int[]		  LengthLookup = new int[] { 2, 4, 1 };
		/// <summary>
		/// Widths of one repair section in the order it is read and written, 60 characters per
		/// section.
		/// </summary>
		private   int[]		  SectionLookup = new int[] { 3, 4, 1, 1, 20, 15, 8, 4, 1, 3 };
		public	  string	  xRecord;			// Public housed XRecord for testing purposes

		public const int MAX_X6_SECTIONS = 2;	// Every X6 XRecord may have a maximum of two repairs

		/// <summary>
		/// Implied decimal count for priceAmt, used both by parsing and by formatting.
		/// </summary>
		private int m_NumberOfRateDecimalPlaces = 2;
		/// <summary>
		/// When true, each guide number is replaced by NSPDefaultNumber on parsing, mapping and
		/// writing, so the record never carries the repair's own number.
		/// </summary>
		private bool ResetNSPtoDefaultInX6 = false;
		private int NSPDefaultNumber = 0;

		//------------------------------------------------------------------------------------
		// FUNCTION: XRecordX6
		// Constructor.
		//------------------------------------------------------------------------------------
		public XRecordX6()
		{
			recID				        = new XRecordString() ;
			filler		                = new XRecordString() ;
			m_RecPos		                    = new XRecordString() ;
			sections		            = new ArrayList() ;
			xRecord		                = "" ;

			// Get is passed the current value of 2 as its default, while the two switches below
			// use TryGet.
			m_NumberOfRateDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", m_NumberOfRateDecimalPlaces);
			ConfigManager.TryGet<bool>("ResetNSPtoDefaultInX6", out ResetNSPtoDefaultInX6);
			ConfigManager.TryGet<int>("NSPDefaultNumber", out NSPDefaultNumber);
		}
        
		//------------------------------------------------------------------------------------
		// FUNCTION: Load
		//
		// Load the XRecord based on the XRecord input string.
		//------------------------------------------------------------------------------------
		public override void Load( string X6Record )
		{
			GetFromString(X6Record);
		}

		//------------------------------------------------------------------------------------
		// FUNCTION: GetFromString
		//
		// Load the XRecord based on the XRecord input string.
		//------------------------------------------------------------------------------------
		private void GetFromString(string XRecord)
		{
			String	s = XRecord;

			try
			{
				// The header reads consume the first seven characters of s. The rest is then
				// trimmed before sections are sliced, so blanks at either end of the section text
				// are dropped.
				recID	= XRecordString.ReadString(ref s, LengthLookup[0]);
				filler	= XRecordString.ReadString(ref s, LengthLookup[1]);
				m_RecPos		= XRecordString.ReadString(ref s,  LengthLookup[2]);

				// Clearing first means a second Load replaces the sections rather than appending
				// to them.
				sections.Clear();
				String repeatingXRecordPairs = s.Trim();
				for (int i = 1; i <= MAX_X6_SECTIONS; i++)
				{
					// A section is read only while text remains: a blank tail yields no sections
					// and text for one section yields one. Text beyond MAX_X6_SECTIONS sections is
					// never read.
					if (repeatingXRecordPairs.Length > 0)
					{
						XRecordX6Section data = new XRecordX6Section();
						data.repairType		  = XRecordString.ReadString(ref repeatingXRecordPairs, SectionLookup[0]);
						data.guideNumber	  = XRecordInt.ReadInt(ref repeatingXRecordPairs, SectionLookup[1]);
						// The guide number is overwritten right after parsing whenever the reset
						// option is on.
						if (ResetNSPtoDefaultInX6)
							data.guideNumber.Value = NSPDefaultNumber;
						data.assemblyCode	  = XRecordString.ReadString(ref repeatingXRecordPairs, SectionLookup[2]);
						data.unusedFiller1	  = XRecordString.ReadString(ref repeatingXRecordPairs, SectionLookup[3]);
						data.description	  = XRecordString.ReadString(ref repeatingXRecordPairs, SectionLookup[4]);
					    data.workText		  = XRecordString.ReadString(ref repeatingXRecordPairs, SectionLookup[5]);
					    // 01/09/2004 #3213. Added the following line.
					    data.priceAmt		    = XRecordDouble.ReadDoubleND(ref repeatingXRecordPairs, SectionLookup[6], m_NumberOfRateDecimalPlaces);
						data.workUnits		  = XRecordInt.ReadInt(ref repeatingXRecordPairs, SectionLookup[7]);
						data.labourClass	  = XRecordInt.ReadInt(ref repeatingXRecordPairs, SectionLookup[8]);
						data.bettermentPcnt   = XRecordInt.ReadInt(ref repeatingXRecordPairs, SectionLookup[9]);
						sections.Add(data);
					}
				}
			}
			catch (Exception e)
			{
				throw new XRecordMapperException("Mapping " + GetType().Name, e);
			}
		}

		//------------------------------------------------------------------------------------
		// FUNCTION: GetStringFromData
		//
		// Returns the string of the record with the type and format.
		//------------------------------------------------------------------------------------
		public override string GetStringFromData()
		{
			StringBuilder	xRecordString = new StringBuilder() ;

			try
			{
				// The record id is padded with '0', while the other header fields use spaces.
				// Every section in the list is written, so the text is 7 characters plus 60 per
				// section.
				xRecordString.Append(StringAsString(recID, LengthLookup[0], '0'));
				xRecordString.Append(StringAsString(filler, LengthLookup[1], ' '));
				xRecordString.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));

				XRecordX6Section subsection = null;

				for (int i = 1; i <= sections.Count; i++)
				{
					subsection = (XRecordX6Section) sections[ i - 1 ];
					if (ResetNSPtoDefaultInX6)
						subsection.guideNumber.Value = NSPDefaultNumber;

					xRecordString.Append(StringAsString(subsection.repairType, SectionLookup[0], ' '));
					xRecordString.Append(IntegerAsString(subsection.guideNumber, SectionLookup[1], '0'));
					xRecordString.Append(StringAsString(subsection.assemblyCode, SectionLookup[2], ' '));
					xRecordString.Append(StringAsString(subsection.unusedFiller1, SectionLookup[3], ' '));
					xRecordString.Append(StringAsString(subsection.description, SectionLookup[4], ' '));
					xRecordString.Append(StringAsString(subsection.workText, SectionLookup[5], ' '));

					// 01/09/2004 #3213. Added the following lines related to
					//                  PriceEngineRateFilter change.
					xRecordString.Append(DoubleNDAsString_BlankUsesFillerChar(subsection.priceAmt, SectionLookup[6], m_NumberOfRateDecimalPlaces, '0'));

					// Price and betterment use the BlankUsesFillerChar variants with '0', while
					// work units and labour class are padded with spaces.
					xRecordString.Append(IntegerAsString(subsection.workUnits, SectionLookup[7], ' '));
					xRecordString.Append(IntegerAsString(subsection.labourClass, SectionLookup[8], ' '));
					xRecordString.Append(IntegerAsString_BlankUsesFillerChar(subsection.bettermentPcnt, SectionLookup[9], '0'));					
				}
			}
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }

			return xRecordString.ToString();
		}

		//------------------------------------------------------------------------------------
		// FUNCTION: MapDoc
		//
		// Perform two-way mapping of an entity.
		//------------------------------------------------------------------------------------
		public override void MapDoc(XRecordMapper Mapper)
		{
			try
			{
				// Map to a Database
				DDX(recID		, "X6");
				DDX(m_RecPos			, "2");

			   	if (Mapper.IsReading == true)
			   	{
				  // Each parsed section becomes a new Repair marked as a repair line and appended
				  // to Mapper.Repair_List; Mapper.Repair is left pointing at the last one added.
				  for (int i = 0; i <= (sections.Count - 1); i++)
				  {				
					//Create new and add to list
					Mapper.Repair = new Repair();					
	                Mapper.Repair.Attributes["OperationType"].Value = (int)RepairOperationTypeEnum.RepairLine;

	                // The three-character repair type is mapped onto the RepairMethod attribute
	                // through RepairMethodEnum.
	                DDX_Enum(Mapper, (sections[i] as XRecordX6Section).repairType, Mapper.Repair.Attributes["RepairMethod"], typeof(RepairMethodEnum));

	                if (ResetNSPtoDefaultInX6)
						((XRecordX6Section) sections[i]).guideNumber.Value = NSPDefaultNumber;

					DDX(((XRecordX6Section) sections[i]).guideNumber     , Mapper.Repair.Attributes["GuideNumber"], Mapper.IsReading);
					DDX(((XRecordX6Section) sections[i]).description     , Mapper.Repair.Attributes["Description"], Mapper.IsReading);
					DDX(((XRecordX6Section) sections[i]).workText        , Mapper.Repair.Attributes["WorkText"], Mapper.IsReading);
					DDX(((XRecordX6Section) sections[i]).priceAmt        , Mapper.Repair.Attributes["PriceAmt"], Mapper.IsReading);
					DDX(((XRecordX6Section) sections[i]).labourClass     , Mapper.Repair.Attributes["LabourClass"], Mapper.IsReading);
					// Work units are converted before DDX, so the Repair receives the converted
					// value. Blank units pass through unchanged.
					XRecordInt workUnits = ((XRecordX6Section) sections[i]).workUnits;
					if (!workUnits.IsBlank) {
						if (Mapper.WUConversionRequired)
							workUnits.Value = ConvertWorkUnits(workUnits.Value, Mapper, (sections[i]) as XRecordX6Section);
					}
					DDX(workUnits     , Mapper.Repair.Attributes["WorkUnits"], Mapper.IsReading);
					DDX(((XRecordX6Section) sections[i]).bettermentPcnt  , Mapper.Repair.Attributes["BettermentPcnt"], Mapper.IsReading);
					// WorkUnitsAdditional is mapped from a flag that is always false for repairs
					// coming from X6.
					XRecordBool tmpParam = new XRecordBool();
					tmpParam.Value = false;
					DDX(tmpParam   , Mapper.Repair.Attributes["WorkUnitsAdditional"], Mapper.IsReading);
					Mapper.Repair_List.Add(Mapper.Repair);
				  }
			   	}
			   	else
			   	{
				  // Writing consumes repairs through the shared Mapper.Repair_List_Index, so
				  // consecutive X6 records continue where the previous one stopped. j counts the
				  // sections built for this record.
				  int j = 0;
				  bool loopExit = false;

				  while (!loopExit)
				  {
					Mapper.Repair = Mapper.Repair_List[Mapper.Repair_List_Index] as Repair;
	                // Entries that are not repair lines produce no section, but the index still
	                // advances past them.
	                if ((int)Mapper.Repair.Attributes["OperationType"].Value == (int)RepairOperationTypeEnum.RepairLine)
	                {
					  XRecordX6Section data = new XRecordX6Section();
					  // A repair with a MutationCode yields two sections. The first pass maps its
					  // normal fields and sets Repair_List_Mutation_Ready, which stops the index
					  // from advancing. The next pass reuses the same repair for the mutation
					  // code, ADB reference and guide number, then clears the flag. If j reaches 2
					  // in between, the flag carries over and the next X6 record starts with the
					  // mutation section.
					  if (Mapper.Repair_List_Mutation_Ready)
			          {
	                    data.repairType.Value = Mapper.Repair.MutationCode;
	                    data.assemblyCode.Value = Mapper.Repair.ADBReference;
	                    data.guideNumber.Value = ResetNSPtoDefaultInX6 ? NSPDefaultNumber : Mapper.Repair.GuideNumber;
	                    Mapper.Repair_List_Mutation_Ready = false;
	                  }
	                  else
			          {
	                    DDX_Enum(Mapper, data.repairType, Mapper.Repair.Attributes["RepairMethod"], typeof(RepairMethodEnum));
	                    DDX(data.guideNumber, ResetNSPtoDefaultInX6 ? NSPDefaultNumber : (int)Mapper.Repair.Attributes["GuideNumber"].Value);
	                    DDX(data.description, (string)Mapper.Repair.Attributes["Description"].Value);
	                    DDX(data.workText, (string)Mapper.Repair.Attributes["WorkText"].Value);

	                    if (!Mapper.Repair.IsNull.LabourClass)
	                      DDX(data.labourClass, (int)Mapper.Repair.Attributes["LabourClass"].Value);

	                    // Research lines and repairs without a price get a price of 0; for the
	                    // others the Currency value is cast to double.
	                    if ((Mapper.Repair.RepairMethod != RepairMethodEnum.ResearchLine) &&
	                        (Mapper.Repair.Attributes["PriceAmt"].Value != null))                      {
	                        DDX(data.priceAmt, (double)(Currency)Mapper.Repair.Attributes["PriceAmt"].Value);                        }
	                        else
	                        {
	                            data.priceAmt.Value = 0;
	                        }

	                    // Work units are copied only when present, then converted the same way as
	                    // when reading.
	                    if (Mapper.Repair.Attributes["WorkUnits"].Value != null)
	                        DDX(data.workUnits, (int)Mapper.Repair.Attributes["WorkUnits"].Value);                    if (!data.workUnits.IsBlank)
	                    {
	                      if (Mapper.WUConversionRequired)
	                        data.workUnits.Value = ConvertWorkUnits(data.workUnits.Value, Mapper, data);
	                    }

	                    if (Mapper.Repair.Attributes["BettermentPcnt"].Value != null)
	                        DDX(data.bettermentPcnt, (int)Mapper.Repair.Attributes["BettermentPcnt"].Value);

						  if (Mapper.Repair.Attributes["MutationCode"].Value != null) 
						  	Mapper.Repair_List_Mutation_Ready = true;
					  }
					  sections.Add(data);
					  j++;
	                }

					if (!Mapper.Repair_List_Mutation_Ready)
						Mapper.Repair_List_Index++;

					// The loop ends at the end of the list or after two sections. If
					// Repair_List_Index already points past the list on entry, the first lookup
					// throws and the exception is wrapped below.
					if ((Mapper.Repair_List_Index >= Mapper.Repair_List.Count))
						loopExit = true;

					if (j == 2)
						loopExit = true;
				  }
				}
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping Document in XRec_X6.cs", ex);
			}
		}

		/// <summary>
		/// Converts only when the mapper requires it and the section has a repair type. Types
		/// starting with 'L' are checked against LKP_PaintUnits and all others against
		/// LKP_PanelUnits, and only a setting above 10 triggers a change: convertFrom12WU when
		/// reading, convertTo12WU when writing. In every other case aWU is returned unchanged; for
		/// example, a panel setting of 10 leaves it as is.
		/// </summary>
		protected int ConvertWorkUnits(int aWU, XRecordMapper Mapper, XRecordX6Section section)
		{
			int returnValue = aWU;

			if (Mapper.WUConversionRequired)
			{
				if (Mapper.IsReading)
				{
					if (!section.repairType.IsBlank)
					{
						if (section.repairType.Value[0] == 'L')
						{
							if (Mapper.LKP_PaintUnits > 10)
								returnValue = convertFrom12WU(aWU);
						}
						else
						{
							if (Mapper.LKP_PanelUnits > 10)
								returnValue = convertFrom12WU(aWU);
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
								returnValue = convertTo12WU(aWU);
						}
						else
						{
							if (Mapper.LKP_PanelUnits > 10)
								returnValue = convertTo12WU(aWU);
						}
					}
				}
			}

			return returnValue;
		}

        /// <summary>
        /// One repair section, with its fields in SectionLookup order. The constructor creates
        /// every field, so a new section can be filled by DDX or written out blank.
        /// </summary>
        public class XRecordX6Section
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

            public XRecordX6Section()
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
            }
        }

        public override List<String> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
	}
}
