/*
 * Maps one fixed-width record of version and image-count details between text and assessment data.
 * Load splits the text into twelve fields by LengthLookup, and GetStringFromData joins them in the
 * same order. MapDoc binds each field to a constant, a model or assessment attribute, or the
 * mapper's exported image count. Failures are rethrown as XRecordMapperException.
 */
using System;
using System.Text;
using Garvidor.Enterprise.Common.Mappers;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;


namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Summary description for XRecordXG_O2.
    /// </summary>
    internal class XRecordXG_O2 : XRecordBase
    {
        private XRecordString m_RecID = new XRecordString();
        private XRecordString m_Filler = new XRecordString();
        private XRecordString m_SubType = new XRecordString();
        private XRecordString m_VersionStandard = new XRecordString();
        private XRecordString m_WorkstationVersion = new XRecordString();
        private XRecordString m_VersionModelSheet = new XRecordString();
        private XRecordInt m_VersionAssessment = new XRecordInt();
        private XRecordString m_SendInputOnly = new XRecordString();
        private XRecordInt m_NoImagesSent = new XRecordInt();
        private XRecordInt m_TotalNoImages = new XRecordInt();
        private XRecordString m_VersionNumber = new XRecordString();

        /// <summary>
        /// Widths of the twelve fields in read/write order: 9 for the header, then
        /// 6+6+6+5+1+2+2+12, making 49 characters in all.
        /// </summary>
        private int[] LengthLookup = { 2, 4, 1, 2, 6, 6, 6, 5, 1, 2, 2, 12 };


        public XRecordXG_O2()
        {
        }

        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        /// <summary>
        /// Sets the class properties based on the supplied garvidor string
        /// </summary>
        /// <param name="data">Garvidor format string to retrieve the values from</param>
        private void GetFromString(string data)
        {
            m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);

            try
            {
                // Each Read call consumes its width from the front of data, so this order must
                // match LengthLookup and GetStringFromData.
                m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
                this.m_RecPos = XRecordString.ReadString(ref data, LengthLookup[2]);
                m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);

                m_VersionStandard = XRecordString.ReadString(ref data, LengthLookup[4]);
                m_WorkstationVersion = XRecordString.ReadString(ref data, LengthLookup[5]);
                m_VersionModelSheet = XRecordString.ReadString(ref data, LengthLookup[6]);
                // VersionAssessment, NoImagesSent and TotalNoImages are read as integers, at
                // widths 5, 2 and 2.
                m_VersionAssessment = XRecordInt.ReadInt(ref data, LengthLookup[7]);
                m_SendInputOnly = XRecordString.ReadString(ref data, LengthLookup[8]);
                m_NoImagesSent = XRecordInt.ReadInt(ref data, LengthLookup[9]);
                m_TotalNoImages = XRecordInt.ReadInt(ref data, LengthLookup[10]);
                m_VersionNumber = XRecordString.ReadString(ref data, LengthLookup[11]);
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
            }
        }

        public override string GetStringFromData()
        {
            System.Text.StringBuilder xRecordXG_O2 = new System.Text.StringBuilder();

            try
            {
                xRecordXG_O2.Append(this.AsString(this.m_RecID, LengthLookup[0]));
                xRecordXG_O2.Append(this.AsString(this.m_Filler, LengthLookup[1]));
                xRecordXG_O2.Append(this.AsString(this.m_RecPos, LengthLookup[2]));
                xRecordXG_O2.Append(this.AsString(this.m_SubType, LengthLookup[3]));

                xRecordXG_O2.Append(this.AsString(this.m_VersionStandard, LengthLookup[4]));
                xRecordXG_O2.Append(this.AsString(this.m_WorkstationVersion, LengthLookup[5]));
                xRecordXG_O2.Append(this.AsString(this.m_VersionModelSheet, LengthLookup[6]));
                // Integer fields pass '0' as the fill character; the string fields call AsString
                // without one.
                xRecordXG_O2.Append(this.AsString(this.m_VersionAssessment, LengthLookup[7], '0'));
                xRecordXG_O2.Append(this.AsString(this.m_SendInputOnly, LengthLookup[8]));
                xRecordXG_O2.Append(this.AsString(this.m_NoImagesSent, LengthLookup[9], '0'));
                xRecordXG_O2.Append(this.AsString(this.m_TotalNoImages, LengthLookup[10], '0'));
                xRecordXG_O2.Append(this.AsString(this.m_VersionNumber, LengthLookup[11]));
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
            }

            return xRecordXG_O2.ToString();

           
        }

        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                DDX(this.m_RecID, "XG");
                DDX(this.m_Filler, "");
                DDX(this.m_RecPos, "2");
                DDX(this.m_SubType, "O2");
                DDX(this.m_VersionStandard, "");
                // The workstation version field gets a fixed literal, while the assessment's
                // WorkstationVersion attribute goes to m_VersionNumber below.
                DDX(this.m_WorkstationVersion, "E 2.00");

                // The model sheet version is bound only for a full vehicle; otherwise the field
                // keeps whatever it already holds.
                if (Mapper.IsFullVehicle)
                {
                    DDX(this.m_VersionModelSheet, Mapper.Model.Attributes["VersionModelSheet"], Mapper.IsReading);
                }

                // Bound through the assessment attribute in the direction given by
                // Mapper.IsReading.
                DDX(this.m_VersionAssessment, Mapper.Assessment.Attributes["VersionAssessment"], Mapper.IsReading);
                DDX(this.m_SendInputOnly, "T");

                // Clamps the image count to the 0..99 range that the 2-character field can hold;
                // e.g. 150 becomes 99, -3 becomes 0 and 42 stays 42.
                if (Mapper.ExportedImageCount > 99)
                    DDX(this.m_NoImagesSent, 99);
                else if (Mapper.ExportedImageCount < 0)
                    DDX(this.m_NoImagesSent, 0);
                else
                    DDX(this.m_NoImagesSent, Mapper.ExportedImageCount);

                // The total image count is always bound to zero, whatever the count above.
                DDX(this.m_TotalNoImages, 0);
                DDX(this.m_VersionNumber, Mapper.Assessment.Attributes["WorkstationVersion"], Mapper.IsReading);

            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_XG_O2.cs", ex);
            }
        }

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
