/*
 * Turns one record holding up to 19 repair locations, each a zone, line and side, into text and
 * back, and binds those locations to consecutive entries of the mapper's repair list. Load builds
 * m_Sections from the text. MapDoc then either copies each section into the next repair when
 * reading, or, when writing, fills m_Sections from repairs before GetStringFromData prints them.
 * mapper.Repair_List_Index is the state shared across records: each section consumes one repair
 * and advances it, so several records in a row split a long repair list between them.
 */
using System;
using System.Diagnostics;
using System.Collections;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Summary description for XRecord_XG_O8.
	/// </summary>
	class XRecordXG_O8 : XRecordBase
	{
		#region Private Variables
		/// <summary>
		/// Header widths: 2+4+1+2 = 9 characters before the first section.
		/// </summary>
		private int[] LengthLookup = new int [] {2, 4, 
												1, 2};		

		private int[] SectionLengthLookup = new int []      {2, 3,
															1};

		const int MAX_XG_O8_SECTIONS = 19;
		private ArrayList m_Sections = new ArrayList();

		XRecordInt m_Zone = new XRecordInt();				//  2	
		XRecordInt m_Line = new XRecordInt();				//  3	
		XRecordInt m_Side = new XRecordInt();				//  1

		XRecordString m_RecID = new XRecordString();		//  2	XG
		XRecordString m_Filler = new XRecordString();		//  4	(blank)		
		XRecordString m_SubType = new XRecordString();		//  2	O8
		#endregion Private Variables

		#region Sections

		/// <summary>
		/// One zone/line/side triple. The properties hand out the XRecordInt objects themselves, so
		/// callers change values in place through Zone.Value and the like.
		/// </summary>
		public class XRecordXG_08Section
		{
			#region Private Variables
			XRecordInt m_Zone = new XRecordInt();				//  2	
			XRecordInt m_Line = new XRecordInt();				//  3	
			XRecordInt m_Side = new XRecordInt();				//  1
			#endregion Private Variables

			#region Constructors
			public XRecordXG_08Section()
			{
			}
			#endregion Constructors

			#region Public Properties
			public XRecordInt Zone
			{
				get
				{
					return m_Zone;
				}
				set
				{
					m_Zone = value;
				}
			}

			public XRecordInt Line
			{
				get
				{
					return m_Line;
				}
				set
				{
					m_Line = value;
				}
			}

			public XRecordInt Side
			{
				get
				{
					return m_Side;
				}
				set
				{
					m_Side = value;
				}
			}
		#endregion Public Properties
		}
		#endregion Sections

		public XRecordXG_O8()
		{
		}

		#region Public Methods / Functions
		public override string GetStringFromData()
		{
			Debug.Assert(LengthLookup.Length > 3,"LengthLookup 2XG-O8");
			Debug.Assert(SectionLengthLookup.Length > 2,"SectionLengthLookup 2XG-O8");

			System.Text.StringBuilder xrecord = new System.Text.StringBuilder();
			try
			{
				xrecord.Append(AsString(m_RecID, LengthLookup[0]));
				xrecord.Append(AsString(m_Filler, LengthLookup[1]));
				xrecord.Append(AsString(base.SequenceNumber, LengthLookup[2]));
				xrecord.Append(AsString(m_SubType, LengthLookup[3]));

				// PRINT 19 SECTIONS

				foreach (XRecordXG_08Section section in m_Sections)
				{
					// Sections pass '0' as the fill character. Only the sections actually held are
					// printed, so a record built from 7 repairs carries 7 sections.
					xrecord.Append(AsString(section.Zone, SectionLengthLookup[0], '0'));
					xrecord.Append(AsString(section.Line, SectionLengthLookup[1], '0'));
					xrecord.Append(AsString(section.Side, SectionLengthLookup[2], '0'));
				}
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
			}

			return xrecord.ToString();
		}

		public override void Load(string xRecDataString)
		{
			GetFromString(xRecDataString);
		}

		private void GetFromString(string data)
		{
			Debug.Assert(LengthLookup.Length > 3,"LengthLookup 2XG-O8");
			Debug.Assert(SectionLengthLookup.Length > 2,"SectionLengthLookup 2XG-O8");

			try
			{

				m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				base.SequenceNumber = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);

				// Trimming removes the blank padding around the sections, so a line with nothing
				// left after the header yields no sections.
				data = data.Trim();

				// 19 Sections
				for (int section=0;section<MAX_XG_O8_SECTIONS;section++)
				{
					// A section is added only while some data remains, and the count is capped at
					// MAX_XG_O8_SECTIONS.
					if (data.Length > 0)
					{
						XRecordXG_08Section s = new XRecordXG_08Section();
						s.Zone = XRecordInt.ReadInt(ref data, SectionLengthLookup[0]);  
						s.Line = XRecordInt.ReadInt(ref data, SectionLengthLookup[1]);  
						s.Side = XRecordInt.ReadInt(ref data, SectionLengthLookup[2]);  
						m_Sections.Add(s);
					}
				}
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
			}
		}

		public override void MapDoc(XRecordMapper mapper)
		{
			try
			{
				DDX(m_RecID, "XG");
				DDX(m_Filler,  "");
				DDX(base.SequenceNumber, "2");										// 2	Constant "2"
				DDX(m_SubType, "O8");												// 2	Constant "O8"

				if (mapper.IsReading)
				{
					foreach (XRecordXG_08Section section in m_Sections)
					{
						// Reading starts at the mapper's current repair index and needs a repair
						// for every section. Zone 0 is turned into 99 before it is copied to the
						// repair.
						Repair repair = (Repair)mapper.Repair_List[mapper.Repair_List_Index];
						if (section.Zone.Value==0) section.Zone.Value = 99;
						DDX(section.Zone, repair.Attributes["Zone"], mapper.IsReading);
						DDX(section.Line, repair.Attributes["Line"], mapper.IsReading);
						DDX(section.Side, repair.Attributes["Side"], mapper.IsReading);
						mapper.Repair_List_Index ++ ;
					}

				}
				else
				{
					// Writing always takes at least one repair, so Repair_List_Index must be below
					// Repair_List.Count on entry. Example: 45 repairs from index 0 give records of
					// 19, 19 and 7 sections and leave the index at 45.
					int RepairsOnLine=0;
					bool endOfRepairs = false;
					do
					{
						// mapper.Repair ends up pointing at the last repair this record used.
						mapper.Repair = (Repair)mapper.Repair_List[mapper.Repair_List_Index];

						XRecordXG_08Section section = new XRecordXG_08Section();

						DDX(section.Zone, mapper.Repair.Attributes["Zone"], mapper.IsReading);
						// Zone 0 is written as 99, the same substitution the read path makes.
						if (section.Zone.Value==0) section.Zone.Value = 99;		// If zone = 0 then 99
						DDX(section.Line, mapper.Repair.Attributes["Line"], mapper.IsReading);
						DDX(section.Side, mapper.Repair.Attributes["Side"], mapper.IsReading);

						m_Sections.Add(section);

						RepairsOnLine++;
						mapper.Repair_List_Index ++ ;
						// Stop at the end of the list or after the 19th section, whichever comes
						// first.
						if (mapper.Repair_List_Index >= mapper.Repair_List.Count || RepairsOnLine==MAX_XG_O8_SECTIONS)
							endOfRepairs = true;
					}
					while (endOfRepairs == false);
				}
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_O8.cs", ex);
			}
		}

		public override System.Collections.Generic.List<string> GetListStringFromData()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion Public Methods / Functions

	}

}
