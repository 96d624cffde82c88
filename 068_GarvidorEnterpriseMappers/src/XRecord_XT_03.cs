/*
 * Lays out a 128-character fixed-width XT record of subtype 03 with vehicle, valuation and VAT
 * fields. GetStringFromData concatenates all 29 positions, the inherited m_Length among them, in
 * lookup order. The four XRecordDouble values are formatted with an extra argument of 2, the
 * string fields without one.
 */
namespace Garvidor.Enterprise.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Garvidor.Common.BaseContracts;

    class XRecord_XT_03 : XRecordBase
    {

        #region Attributes

        /// <summary>
        /// Widths for all 29 positions, summing to 128: a 10-character block ending with the
        /// special-equipment field, 21 for the VIN, 12 for the registration and 8 for each of the
        /// four doubles. Index i feeds the i-th Append, so inserting a field means shifting every
        /// later index.
        /// </summary>
        static int[] LengthLookup = new int[] { 2, 4, 1, 2, 1,
												21, 12, 3, 1, 1,
												4, 10, 5, 1, 8,
                                                1, 1, 3, 3, 2,
                                                6, 8, 8, 8, 8,
                                                1, 1, 1, 1};  

        private XRecordString m_RecID = new XRecordString(); //Attribute 1
        private XRecordString m_Filler = new XRecordString(); //Attribute 2
        /// <summary>
        /// Attribute 3 is the inherited m_Length, written third.
        /// </summary>
        private XRecordString m_SubType = new XRecordString(); //Attribute 4

        private XRecordString m_SpecialEquipment = new XRecordString(); //Attribute 5
        private XRecordString m_VinNumber = new XRecordString(); //Attribute 6
        private XRecordString m_RegNumber = new XRecordString(); //Attribute 7
        private XRecordString m_StatisticCode = new XRecordString(); //Attribute 8
        private XRecordString m_AudaclickIdentification = new XRecordString(); //Attribute 9
        private XRecordString m_InputOrigin = new XRecordString(); //Attribute 10
        private XRecordString m_MDCorrectionAmount = new XRecordString(); //Attribute 11
        private XRecordString m_VehicleValuationCode = new XRecordString(); //Attribute 12
        private XRecordString m_Performance = new XRecordString(); //Attribute 13
        private XRecordString m_Displacement = new XRecordString(); //Attribute 14
        private XRecordString m_VehicleValuationKey = new XRecordString(); //Attribute 15
        private XRecordString m_VehicleValuationYesNo = new XRecordString(); //Attribute 16

        private XRecordString m_CorrectionSign = new XRecordString(); //Attribute 17
        private XRecordString m_VehicleValuationFirstValue = new XRecordString(); //Attribute 18
        private XRecordString m_MarketSituation = new XRecordString(); //Attribute 19
        private XRecordString m_VehicleValuationTextCode = new XRecordString(); //Attribute 20
        private XRecordString m_VehicleValuationDate = new XRecordString(); //Attribute 21
        /// <summary>
        /// The four XRecordDouble fields take lookup indexes 21 to 24, 8 characters each.
        /// </summary>
        private XRecordDouble m_TimeValue = new XRecordDouble(); //Attribute 22
        private XRecordDouble m_ReplacementValue = new XRecordDouble(); //Attribute 23
        private XRecordDouble m_Depreciation = new XRecordDouble(); //Attribute 24
        private XRecordDouble m_TotalLoss = new XRecordDouble(); //Attribute 25

        private XRecordString m_VatTotalLossCode = new XRecordString(); //Attribute 26
        private XRecordString m_VatReplacementCode = new XRecordString(); //Attribute 27
        private XRecordString m_VatValueDepreciationCode = new XRecordString(); //Attribute 28
        private XRecordString m_XT_03_New = new XRecordString(); //Attribute 29


        #endregion

        public override void MapDoc(XRecordMapper Mapper)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Appends each field at its lookup width; any formatting exception is rethrown as
        /// XRecordMapperException with the class name.
        /// </summary>
        public override string GetStringFromData()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(AsString(m_RecID, LengthLookup[0]));
                sb.Append(AsString(m_Filler, LengthLookup[1]));
                sb.Append(AsString(m_Length, LengthLookup[2]));
                sb.Append(AsString(m_SubType, LengthLookup[3])); 

                sb.Append(AsString(m_SpecialEquipment, LengthLookup[4]));
                sb.Append(AsString(m_VinNumber, LengthLookup[5]));
                sb.Append(AsString(m_RegNumber, LengthLookup[6]));
                sb.Append(AsString(m_StatisticCode, LengthLookup[7]));
                sb.Append(AsString(m_AudaclickIdentification, LengthLookup[8]));
                sb.Append(AsString(m_InputOrigin, LengthLookup[9]));
                sb.Append(AsString(m_MDCorrectionAmount, LengthLookup[10]));
                sb.Append(AsString(m_VehicleValuationCode, LengthLookup[11]));
                sb.Append(AsString(m_Performance, LengthLookup[12]));
                sb.Append(AsString(m_Displacement, LengthLookup[13]));
                sb.Append(AsString(m_VehicleValuationKey, LengthLookup[14]));
                sb.Append(AsString(m_VehicleValuationYesNo, LengthLookup[15]));

                sb.Append(AsString(m_CorrectionSign, LengthLookup[16]));
                sb.Append(AsString(m_VehicleValuationFirstValue, LengthLookup[17]));
                sb.Append(AsString(m_MarketSituation, LengthLookup[18]));
                sb.Append(AsString(m_VehicleValuationTextCode, LengthLookup[19]));
                sb.Append(AsString(m_VehicleValuationDate, LengthLookup[20]));
                // Only these four doubles pass 2 as a third argument to AsString.
                sb.Append(AsString(m_TimeValue, LengthLookup[21], 2));
                sb.Append(AsString(m_ReplacementValue, LengthLookup[22], 2));
                sb.Append(AsString(m_Depreciation, LengthLookup[23], 2));
                sb.Append(AsString(m_TotalLoss, LengthLookup[24], 2));
                sb.Append(AsString(m_VatTotalLossCode, LengthLookup[25]));
                sb.Append(AsString(m_VatReplacementCode, LengthLookup[26]));
                sb.Append(AsString(m_VatValueDepreciationCode, LengthLookup[27]));

                // The last position is one character wide and brings the total to 128.
                sb.Append(AsString(m_XT_03_New, LengthLookup[28]));                
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
            }


            return sb.ToString();
        }

        public override void Load(string xRecDataString)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
