using System;
using System.Collections;
using Garvidor.Enterprise.Entities;

using Garvidor.Enterprise.Common;
using System.Collections.Generic;

namespace Garvidor.Enterprise.Mappers
{

    /// <summary>
    /// Placeholder record (G5).
    /// </summary>
    internal class XRecord_PadG5 : XRecordBase
    {
        public XRecordString filler; //4bytes 

        public ArrayList sections;

        public string xRecord; //Not Used

        /// <summary>
        /// Default Constructor
        /// </summary>
        public XRecord_PadG5()
        {
            filler = new XRecordString();
            sections = new ArrayList();
            xRecord = "";
        }

        /// <summary>
        /// Loads this record from the given XRecord string
        /// </summary>
        public override void Load(string XG_G5Record)
        {
            GetFromString(XG_G5Record);
        }

        /// <summary>
        /// This function will set this classes data based on 
        /// the string passed in
        /// </summary>
        private void GetFromString(string XRecord)
        {
            string work = XRecord;
        }

        /// <summary>
        /// This function will return a string based on the
        /// data in this class
        /// </summary>
        public override string GetStringFromData()
        {

            return "";
        }


        /// <summary>
        /// Maps the record data to or from the model.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {

            try
            {

                if (Mapper.IsReading)
                {
                }
                else
                {
                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping Document in XRec_G5.cs", e);
            }


        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        } // end of G5

        public class XRecord_PadG5Section
        {
            public XRecordString sectionFiller;

            public XRecord_PadG5Section()
            {
                sectionFiller = new XRecordString();
            }

        }

    }
}
