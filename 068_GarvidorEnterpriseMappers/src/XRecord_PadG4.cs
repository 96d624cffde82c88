using System;
using Garvidor.Enterprise.Entities;

using Garvidor.Enterprise.Common;

using System.Collections;
using System.Text;
using System.Collections.Generic;

namespace Garvidor.Enterprise.Mappers
{

    /// <summary>
    /// Graphic coordinates record (G4).
    /// </summary>
    internal class XRecord_PadG4 : XRecordBase
    {
        public XRecordString recID;				// G4

        public XRecordString filler;			// FILLER spaces (4 byte)

        public ArrayList sections;				// 12 byte each

        public string xRecord; //Not used?

        public const int MAX_G4_SECTIONS = 10;

        /// <summary>
        /// The length of the items within the record
        /// </summary>
        /// 
        int[] LengthLookup = 
			{
				2,	
				4,	
				1,	// m_RecPos
			};

        int[] SectionLookup = 
			{
				12,
			};

        /// <summary>
        /// Default Constructor
        /// </summary>
        public XRecord_PadG4()
        {
            recID = new XRecordString();

            filler = new XRecordString();
            m_RecPos = new XRecordString();

            sections = new ArrayList();
            xRecord = "";
        }

        /// <summary>
        /// Loads this record from the given XRecord string
        /// </summary>
        public override void Load(string XG_G4Record)
        {
            GetFromString(XG_G4Record);
        }

        /// <summary>
        /// This function will set this classes data based on 
        /// the string passed in
        /// </summary>
        private void GetFromString(string XRecord)
        {
            string work = XRecord; // Some methods have side effects, don't change their inputs.

            try
            {
                recID = XRecordString.ReadString(ref work, LengthLookup[0]);

                filler = XRecordString.ReadString(ref work, LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref work, LengthLookup[2]);
                string temp = work.Trim();

                for (int i = 0; i < MAX_G4_SECTIONS; ++i)
                {
                    if (temp.Length > 0)
                    {
                        XRecord_PadG4Section section = new XRecord_PadG4Section();
                        section.gxCoordinates = XRecordString.ReadString(ref temp, (SectionLookup[0]));
                        sections.Add(section);
                    }
                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping " + this.GetType().Name, e);
            }

        }


        /// <summary>
        /// This function will return a string based on the
        /// data in this class
        /// </summary>
        public override string GetStringFromData()
        {
            StringBuilder XRecord = new StringBuilder();

            try
            {
                XRecord.Append(StringAsString(recID, LengthLookup[0], '0'));

                XRecord.Append(StringAsString(filler, LengthLookup[1], ' '));

                XRecord.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));

                foreach (XRecord_PadG4Section section in sections)
                    XRecord.Append(StringAsString(section.gxCoordinates, SectionLookup[0], ' '));
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, e);
            }

            return XRecord.ToString();
        }


        /// <summary>
        /// Maps the record data to or from the repairs.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                DDX(recID, "G4");
                DDX(filler, "");

                DDX(m_RecPos, "2");


                #region Reading
                if (Mapper.IsReading)
                {
                    // reading from the X-Files into the Garvidor data structure
                    for (int i = 0; i < sections.Count; ++i)
                    {
                        if (!(sections[i] as XRecord_PadG4Section).gxCoordinates.IsBlank)
                        {
                            string sequencenumber = (sections[i] as XRecord_PadG4Section).gxCoordinates.Value.Substring(0, 4);

                            int oper_seq_no = System.Convert.ToInt32(sequencenumber);

                            for (int itemx = 0; itemx < Mapper.Repair_List.Count; ++itemx)
                            {
                                Repair repair = (Mapper.Repair_List[itemx]) as Repair;

                                if (repair.OperationType == (int)RepairOperationTypeEnum.ORIGINAL_REPAIR && repair.GuideNumber == oper_seq_no)
                                    repair.GXCoordinates = (sections[i] as XRecord_PadG4Section).gxCoordinates.Value;

                            }

                        }
                    }
                }
                #endregion

                #region Writing
                else
                {
                    // writing from the Garvidor data structure into the X-Files

                    // Each X-Record determines how many sections to write.
                    // If we are at the end of Repair_List then exit.
                    int iSect = 0;
                    bool bExit = false;

                    while (!bExit)
                    {
                        Mapper.Repair = (Repair)Mapper.Repair_List[Mapper.Repair_List_Index];

                        if (Mapper.Repair.Attributes["GXCoordinates"].Value != null)
                        {
                            XRecord_PadG4Section section = new XRecord_PadG4Section();
                            DDX(section.gxCoordinates, Mapper.Repair.Attributes["GXCoordinates"], Mapper.IsReading);
                            sections.Add(section);
                            iSect++;
                        }
                        Mapper.Repair_List_Index++;
                        if (Mapper.Repair_List_Index >= Mapper.Repair_List.Count)
                            bExit = true;
                        if (iSect == MAX_G4_SECTIONS)
                            bExit = true;
                    }

                }

                #endregion

            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_G4.cs", ex);
            }

        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        } // end of G4

        public class XRecord_PadG4Section
        {
            public XRecordString gxCoordinates;

            public XRecord_PadG4Section()
            {
                gxCoordinates = new XRecordString();
            }

        }

    }

}
