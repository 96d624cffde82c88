/*
 * Converts a "GI" fixed-width record to and from its fields and exchanges its content with the
 * mapper's IRECalcInfo list. Load reads a 7-character header (ID, filler, type) and then at most
 * one 120-character section from the trimmed remainder; GetStringFromData writes the header and
 * every held section back in the same order. When the mapper is reading, MapDoc turns each
 * non-blank section into a new IRECalcInfo appended to Mapper.IREInfo_List. When it is writing,
 * MapDoc walks that list from Mapper.IreCalcInfo_List_Index and advances that shared index, so the
 * next record carries on from where this one stopped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	internal class XRecordGI: XRecordBase
	{
		/// <summary>
		/// Widths of the record ID, filler and type in read order: 2 + 4 + 1 = 7 header characters
		/// before any section.
		/// </summary>
		private int[] LengthLookup = new int[]{2, 4, 1};

		public class XRecordGISection
		{
			public XRecordString IREPointsValue;

			public XRecordGISection()
			{
				IREPointsValue = new XRecordString();
			}
		}

		public XRecordString recID;
		public XRecordString filler;
		/// <summary>
		/// Holds XRecordGISection items. It is filled by GetFromString and by MapDoc when writing,
		/// and neither clears it first, so a second call appends to what is already there.
		/// </summary>
		public System.Collections.ArrayList sections;
		public string xRecord;

		/// <summary>
		/// Limits both the number of sections parsed in GetFromString and the number built in
		/// MapDoc when writing.
		/// </summary>
		public const int MAX_GI_SECTIONS = 1;
		/// <summary>
		/// Width of each section's text; GetStringFromData writes each section at this width too.
		/// </summary>
		private int[] SectionLookup = new int[]{120};

		public XRecordGI()
		{
			this.recID = new XRecordString();
			this.filler = new XRecordString();
			_sType = new XRecordString();
			this.sections = new System.Collections.ArrayList();
			this.xRecord = "";
		}//constructor

		public override void Load(string XG_GIRecord)
		{
			GetFromString(XG_GIRecord);
		}//Load

		private void GetFromString(string XRecord)
		{
			// ReadString takes its source by ref and advances it, so this local copy is what gets
			// consumed field by field.
			string data = XRecord;
			try
			{
				recID = XRecordString.ReadString(ref data, LengthLookup[0]);
				filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				_sType = XRecordString.ReadString(ref data, LengthLookup[2]);

				// Trimming drops leading and trailing spaces. A header followed only by spaces
				// therefore yields no section, and a section's leading spaces are lost before the
				// 120 characters are read.
				string remainderData = data.Trim();
				for (int i = 0; i < XRecordGI.MAX_GI_SECTIONS; i++)
				{
					// Example: "GI" + 4 filler + "2" + 120 spaces trims to "", so sections stays
					// empty.
					if(remainderData.Length > 0)
					{
						XRecordGI.XRecordGISection XRec_GI_Section = new XRecordGI.XRecordGISection();
						XRec_GI_Section.IREPointsValue = XRecordString.ReadString(ref remainderData, SectionLookup[0]);
						sections.Add(XRec_GI_Section);
					}
				}
			}
			catch(Exception ex)
			{
				throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
			}

		}//GetFromString

		public override string GetStringFromData()
		{
			StringBuilder data = new StringBuilder();
            try
            {

                // The record ID is written with '0' as the fill character and every other field
                // with a space, and the fields are appended in the same order GetFromString reads
                // them.
                data.Append(StringAsString(recID, LengthLookup[0], '0'));
                data.Append(StringAsString(filler, LengthLookup[1], ' '));
                data.Append(StringAsString(_sType, LengthLookup[2], ' '));
                foreach (XRecordGISection section in sections)
                {
                    data.Append(StringAsString(section.IREPointsValue, SectionLookup[0], ' '));
                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, e);
            }
			return data.ToString();
		}

		public override void MapDoc(XRecordMapper Mapper)
		{
			try
			{
				//NOTE: The mapper "Inverts" the logic of the tranaction mapping if you do
				//a DIFFERENT thing when reading and wrting. Also note that DDX does no
				//initialisition of the object, you need to make sure that the object has been
				//correctly initialised before DDXing it.

				DDX(recID, "GI");
				DDX(filler, "");
				DDX(_sType, "2");

				if(Mapper.IsReading)
				{	
					for (int i = 0; i < sections.Count; i++)
					{
						if((sections[i] as XRecordGISection).IREPointsValue.IsBlank != true)
						{	
							// Each non-blank section gets its own fresh IRECalcInfo, which also
							// becomes the mapper's current one.
							Mapper.IreCalcInfo = new IRECalcInfo();
							if (Mapper.IsReading)
							{
								string xRec = (sections[i] as XRecordGISection).IREPointsValue.Value;
								DDX(this.recID, Mapper.IreCalcInfo.Attributes["XRecordType"], Mapper.IsReading);
								DDX(ref xRec, Mapper.IreCalcInfo.Attributes["XRecString"], Mapper.IsReading);
								Mapper.IREInfo_List.Add(Mapper.IreCalcInfo);
							}
						}
					}
				} 
				else  //Writing
				{
					int numIre = 0;
					bool finished = false;
					while (!finished)
					{
						// The mapper's list must hold an entry at the current index; otherwise
						// this index and cast throw and the failure is wrapped below.
						Mapper.IreCalcInfo = (IRECalcInfo) Mapper.IREInfo_List[Mapper.IreCalcInfo_List_Index];
						if (Mapper.IreCalcInfo.Attributes["XRecString"].Value != null)
						{
							XRecordGI.XRecordGISection XRec_GI_Section = new XRecordGI.XRecordGISection();
							DDX(XRec_GI_Section.IREPointsValue, Mapper.IreCalcInfo.Attributes["XRecString"], Mapper.IsReading);
							sections.Add(XRec_GI_Section);
							numIre++;
						}
						// The index moves past every entry visited, including skipped ones.
						// Example: index 0, three entries, entry 0 has a null XRecString and entry
						// 1 does not; after entry 1 numIre is 1, so the loop stops with the index
						// at 2.
						Mapper.IreCalcInfo_List_Index++;
						if (Mapper.IreCalcInfo_List_Index >= Mapper.IREInfo_List.Count) finished = true;
						if (numIre == XRecordGI.MAX_GI_SECTIONS) finished = true;
					}
				}
			}
			catch(Exception ex)
			{
				throw new XRecordMapperException("Mapping Document in " + "XRec_GI.cs", ex);
			}

		}
        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
	}
}
