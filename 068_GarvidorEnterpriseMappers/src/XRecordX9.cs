/*
 * Parses and rebuilds the X9 fixed-width record. The record is a 10-character header, a variable
 * run of 11-character sections, and a 2-character page-number field at the end. Each section holds
 * a 3-character text number and an 8-character amount with two decimals. Parsed sections are kept
 * as XRecordX9Section objects in an ArrayList.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;


namespace Garvidor.Enterprise.Mappers
{
	#region XRecordMapper.X9 code.

	/// <summary>
	/// XRecordMapper.X9 mapps the 'X9' record and its data elements to the data model.
	/// </summary>
	internal class XRecordX9 : XRecordBase
	{
		#region Constructors

		/// <summary>Instantiates an XRecordX9 object, a VIN Basic Data X-Record, </summary>
		public XRecordX9() : base()
		{
			this.m_RecID					= new XRecordString();
			this.m_CurrencyCodeISOOutput	= new XRecordString();
			this.m_RecPos							= new XRecordString();
			this.sections					= new ArrayList();
			this.m_Filler					= new XRecordString();
			this.m_PageNumberSpecification	= new XRecordString();
			this.m_Filler1					= new XRecordString();
		}
		#endregion
		#region Public Methods

		/// <summary>
		/// One repeated entry of the record: a text number and its amount.
		/// </summary>
		public class XRecordX9Section
		{
			public XRecordString textNumber;
			public XRecordDouble amount;

			public XRecordX9Section() : base()
			{
					textNumber	= new XRecordString();
					amount		= new XRecordDouble();
			}
		}
		#endregion

		#region Public Data elements

		/// <summary>
		/// Header widths 2, 4, 1 and 3 (10 characters), then 2 for the trailing page-number field.
		/// </summary>
		private int[]	LengthLookup	= new int[]{2,4,1,3,2};
		/// <summary>
		/// Each section is 3 + 8 = 11 characters.
		/// </summary>
		private int[]	SectionLookup	= new int[]{3,8};
		public XRecordString m_RecID;
		public XRecordString m_CurrencyCodeISOOutput;
		public ArrayList sections;
		public XRecordString m_Filler;
		public XRecordString m_Filler1;
		public XRecordString m_PageNumberSpecification;

		/// <summary>
		/// Upper bound on how many sections GetFromString reads.
		/// </summary>
		public const int MAX_X9_SECTIONS = 10;

		#endregion

		#region Public Methods

		public override void MapDoc(XRecordMapper Mapper)
		{
		}

		/// <summary>
		/// Reads the header from the front and the page number from the end, and treats the text in
		/// between as sections.
		/// </summary>
		private void GetFromString(string XRecord)
		{
			string tempStr = XRecord;
				
			try
			{
				m_RecID						= XRecordString.ReadString(ref tempStr, LengthLookup[0] );
				m_Filler					= XRecordString.ReadString(ref tempStr, LengthLookup[1] );
				m_RecPos							= XRecordString.ReadString(ref tempStr, LengthLookup[2] );
				m_Filler1					= XRecordString.ReadString(ref tempStr, LengthLookup[3] );
				// Clearing first means a repeated Load replaces sections rather than appending to
				// them.
				sections.Clear();

				// Everything except the last 2 characters becomes the section text. If 2 or fewer
				// characters remain, there are no sections and tempStr is unchanged.
				string checkString = tempStr.Length > LengthLookup[4] ? tempStr.Substring(0, tempStr.Length - LengthLookup[4]) : string.Empty;
				tempStr = tempStr.Substring(checkString.Length);
				// Trimming drops blank padding, so an all-space section area gives zero sections.
				// Example: 22 non-blank characters give two sections.
				checkString = checkString.Trim();
				for(int i=1;i <= MAX_X9_SECTIONS;i++)
				{
					if ( checkString.Length > 0 )
					{
						XRecordX9Section thisSection = new XRecordX9Section();
						thisSection.textNumber		= XRecordString.ReadString(ref checkString, SectionLookup[0] );
						// Amounts are read as 8 characters with 2 decimal places.
						thisSection.amount			= XRecordDouble.ReadDoubleND(ref checkString, SectionLookup[1] , 2 );
						sections.Add(thisSection);
					}
				}

				// tempStr now holds only the final 2 characters.
				m_PageNumberSpecification	= XRecordString.ReadString(ref tempStr, LengthLookup[4] );
			}
			catch (System.Exception e) {			//log massage errors for debugging.					
				throw new XRecordMapperException("Mapping "+this.GetType().Name ,e);
            }
        }

        public override void Load(string XRecordX9)
        {
            GetFromString(XRecordX9);
        }

        public override string GetStringFromData()
        {
            StringBuilder retString = new StringBuilder();

            try
            {
                retString.Append(StringAsString(m_RecID, LengthLookup[0], ' '));
                retString.Append(StringAsString(m_Filler, LengthLookup[1], ' '));
                retString.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));
                retString.Append(StringAsString(m_Filler1, LengthLookup[3], ' '));
                XRecordX9Section section = new XRecordX9Section();
                // Every stored section is written, with no cap at MAX_X9_SECTIONS, so the output
                // length is 10 + 11 × count + 2.
                for (int i = 1; i <= sections.Count; i++)
                {
                    section = (XRecordX9Section)sections[i - 1];
                    retString.Append(StringAsString(section.textNumber, SectionLookup[0], ' '));
                    // Amounts are written back with the same width and decimals, padded with '0'.
                    retString.Append(DoubleNDAsString(section.amount, SectionLookup[1], 2, '0'));
                }
                retString.Append(StringAsString(m_PageNumberSpecification, LengthLookup[4], ' '));
            }
            catch (System.Exception e)
            {			//log massage errors for debugging.					
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, e);
            }
            return retString.ToString();
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
		#endregion
	}

	#endregion
}
