/*
 * Converts a 128-character fixed-width X7 record to and from its fields, and moves those fields to
 * or from the model's attributes. Load reads the fields from the front of the string in the order
 * and widths set by LengthLookup. GetStringFromData rebuilds the string from its own copy of those
 * widths, padding each field with spaces. MapDoc reads when Mapper.IsReading is true and writes
 * otherwise. Model option codes can span several X7 records, and the one-character field at the
 * end of each record decides whether they start a new value or are appended to the old one.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using System.Text;
using System.Collections.Generic;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Full model selection record (X7).
    /// </summary>
    internal class XRecord_FullModelSelectionX7 : XRecordBase
    {
        /// <summary>
        /// The fields appear in the record in this order, with the inherited m_RecPos after filler,
        /// so the widths sum to 2+4+1+76+2+20+2+20+1 = 128 characters.
        /// </summary>
        public XRecordString recID;				// X7

        public XRecordString filler;			// FILLER spaces (4 byte)

        public XRecordString modelOptionCodes;	// 76 byte
        public XRecordString vehicleAddModOpsCode01;   // 2 byte   
        public XRecordString vehicleAddModOpsDesc01;   // 20 byte 
        public XRecordString vehicleAddModOpsCode02;   // 2 byte   
        public XRecordString vehicleAddModOpsDesc02;   // 20 byte 
        public XRecordString fixedChar2;		// 1 byte

        public string xRecord;

        public const int USECODEVALUE = -1;

        /// <summary>
        /// The length of the items within the record
        /// </summary>
        int[] LengthLookup = 
			{
				2,	
				4,	
				1,	
				76,
                2, 
                20, 
                2, 
                20, 
				1 
			};

        /// <summary>
        /// Default Constructor
        /// </summary>
        public XRecord_FullModelSelectionX7()
        {
            // Every field starts as an empty XRecordString, so MapDoc and GetStringFromData can
            // run on a record that was never loaded.
            recID = new XRecordString();

            filler = new XRecordString();
            m_RecPos = new XRecordString();

            modelOptionCodes = new XRecordString();
            vehicleAddModOpsCode01 = new XRecordString();
            vehicleAddModOpsDesc01 = new XRecordString();
            vehicleAddModOpsCode02 = new XRecordString();
            vehicleAddModOpsDesc02 = new XRecordString();
            fixedChar2 = new XRecordString();

            xRecord = "";
        }

        /// <summary>
        /// Loads this record from the given XRecord string
        /// </summary>
        public override void Load(string X7Record)
        {
            GetFromString(X7Record);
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
                // Each call reads from work, which is passed by ref, so these calls must stay in
                // the same order as the LengthLookup entries they index.
                recID = XRecordString.ReadString(ref work, LengthLookup[0]);
                
         
                filler = XRecordString.ReadString(ref work, LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref work, LengthLookup[2]);

                modelOptionCodes = XRecordString.ReadString(ref work, LengthLookup[3]);
                vehicleAddModOpsCode01 = XRecordString.ReadString(ref work, LengthLookup[4]);
                vehicleAddModOpsDesc01 = XRecordString.ReadString(ref work, LengthLookup[5]);
                vehicleAddModOpsCode02 = XRecordString.ReadString(ref work, LengthLookup[6]);
                vehicleAddModOpsDesc02 = XRecordString.ReadString(ref work, LengthLookup[7]);
                fixedChar2 = XRecordString.ReadString(ref work, LengthLookup[8]);
            }
            catch( Exception e )
            {
                // Any exception raised while reading fields is wrapped with the class name, so the
                // caller sees one exception type whichever field failed.
                throw new XRecordMapperException( "Mapping " + this.GetType().Name, e );
            }
        }

        /// <summary>
        /// This function will return a string
        /// based on the data in this class
        /// </summary>
        public override string GetStringFromData()
        {
            // These widths repeat LengthLookup, so a layout change must be made in both arrays or
            // the written record will no longer match what Load reads.
            int[] Lengths = 
				{
					2,	
					4,	
					1,	
					76,
                    2,
                    20, 
                    2,
                    20, 
					1
				};

            StringBuilder XRecord = new StringBuilder();

            try
            {
                XRecord.Append(StringAsString(recID,       Lengths[0], ' '));

                XRecord.Append(StringAsString(filler,  Lengths[1], ' '));
                XRecord.Append(StringAsString(m_RecPos,          Lengths[2], ' '));

                XRecord.Append(StringAsString(modelOptionCodes,     Lengths[3], ' '));
                XRecord.Append(StringAsString(vehicleAddModOpsCode01,  Lengths[4], ' '));
                XRecord.Append(StringAsString(vehicleAddModOpsDesc01,  Lengths[5], ' '));
                XRecord.Append(StringAsString(vehicleAddModOpsCode02,  Lengths[6], ' '));
                XRecord.Append(StringAsString(vehicleAddModOpsDesc02,  Lengths[7], ' '));
                XRecord.Append(StringAsString(fixedChar2,   Lengths[8], ' '));
            }
            catch (Exception exc)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, exc);
            }

            return XRecord.ToString();
        }

        /// <summary>
        /// Maps the record data to or from the model.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                // The record ID and position are bound to the fixed values "X7" and "2" in both
                // directions.
                DDX(recID, "X7");
                DDX(m_RecPos, "2");

                EntityAttribute modelAttribute = Mapper.Model.Attributes["ModelOptions"];
                if (Mapper.IsReading)
                {
                    // On reading, blank option codes set the attribute to null, which drops any
                    // codes that earlier X7 records had added.
                    if (!modelOptionCodes.IsBlank)
                    {
                        // For example, if one record has codes "AB" and final character "1", the
                        // value is cleared and becomes "AB". If the next record has codes "CD" and
                        // "2", "CD" is appended, giving "ABCD".
                        if (fixedChar2.Value == "1")
                            modelAttribute.Value = "";                        

                        modelAttribute.Value = modelAttribute.Value + modelOptionCodes.Value;
                    }
                    else
                        modelAttribute.Value = null;                        
                }
                else
                {                    
                    // On writing, the whole attribute string goes into the 76-character field. A
                    // missing attribute or a null value leaves the field as it was.
                    if (modelAttribute != null && modelAttribute.Value != null)
                    {
                        modelOptionCodes.Value = modelAttribute.Value.ToString();
                    }
                }
                        // The two code and description pairs are copied in whichever direction
                        // Mapper.IsReading selects.
                        DDX(vehicleAddModOpsCode01, Mapper.Model.Attributes["VehicleAddModOpsCode01"], Mapper.IsReading);
                DDX(vehicleAddModOpsDesc01, Mapper.Model.Attributes["VehicleAddModOpsDesc01"], Mapper.IsReading);

                DDX(vehicleAddModOpsCode02, Mapper.Model.Attributes["VehicleAddModOpsCode02"], Mapper.IsReading);
                DDX(vehicleAddModOpsDesc02, Mapper.Model.Attributes["VehicleAddModOpsDesc02"], Mapper.IsReading);


                // When writing, the last X7 is marked "2" and every earlier one is marked "1". The
                // reading path in this method treats only "1" as a signal to clear before
                // appending.
                if (Mapper.IsLastX7)
                    DDX(fixedChar2, "2");
                else
                    DDX(fixedChar2, "1");
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_X7.cs", ex);
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
