using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers.K
{
    internal class K420_04_EPositionAddition : BaseOutput90Record, IOutput90Handler
    {
        internal string code;
        internal string repairMethod;
        internal string guideNumber;
        internal string repairMethod2;
        internal string WUFlag;
        internal string info;
        internal string infoLocal;
        internal string infoArt;
        internal decimal info1Num;
        internal decimal info2Num;
        internal decimal EIWUComp;
        internal decimal EIcost;
        internal decimal partsPriceDiff;
        internal string partsPosition;
        internal string partsPosition2;
        internal string groupSGN;
        internal string familySGN;
        internal string variantSGN;
        internal string scUS;
        internal string pageUS;
        internal string txtNumberSGN;
        internal string posIdSGN;

        internal string maintPos;
        internal string filler;
        internal Garvidor.Common.EnumFiltering.CountryCodeEnum countryCode;

        public int SupportedBlockType
        {
            get { return 420; }
        }

        public int SupportedLineType
        {
            get { return 4; }
        }

        public void Read(string data)
        {
            int moneyDp = 2;

            moneyDp = Garvidor.Common.Configuration.ConfigManager.Get<int>
                ("NumberOfPriceDecimalPlaces", 2);

            // The fields are contiguous from column 0, and the filler takes 32 characters from 96,
            // so the data must be at least 128 characters long or Substring throws. ReadFromStream
            // pads each line to that length.
            this.code = data.Substring(0, 18);
            this.repairMethod = data.Substring(18, 3);
            // The guide number is kept as the raw four characters, so later matching is an exact
            // string comparison against them.
            this.guideNumber = data.Substring(21, 4);
            this.repairMethod2 = data.Substring(25, 3);
            this.WUFlag = data.Substring(28, 1);
            this.info = data.Substring(29, 1);
            this.infoLocal = data.Substring(30, 1);
            this.infoArt = data.Substring(31, 1);
            // The two info numbers use zero decimal places, EIWUComp uses one, and the cost and
            // price difference use the configured money places.
            this.info1Num = ParseSignedNumber(data.Substring(32, 5), 0);
            this.info2Num = ParseSignedNumber(data.Substring(37, 5), 0);
            this.EIWUComp = ParseSignedNumber(data.Substring(42, 8), 1);
            this.EIcost = ParseSignedNumber(data.Substring(50, 10), moneyDp);
            this.partsPriceDiff = ParseSignedNumber(data.Substring(60, 10), moneyDp);
            this.partsPosition = data.Substring(70, 1);
            this.partsPosition2 = data.Substring(71, 1);
            this.groupSGN = data.Substring(72, 2);
            this.familySGN = data.Substring(74, 2);
            this.variantSGN = data.Substring(76, 3);
            this.scUS = data.Substring(79, 2);
            this.pageUS = data.Substring(81, 2);
            this.txtNumberSGN = data.Substring(83, 10);
            this.posIdSGN = data.Substring(93, 2);
            this.maintPos = data.Substring(95, 1);
            this.filler = data.Substring(96, 32);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation c = GetOrCreateCalculation(assessment);
                // The country code is resolved again on every mapping call and kept in a field; it
                // only decides whether PosIdSGN is copied.
                countryCode = Garvidor.Enterprise.Common.CountryCodeResolver.DefaultResolver.GetCountryCode();
                // Find the valid parts this data belongs to by guide number
                if (c.Part != null && c.Part.Count > 0)
                {
                    // The loop does not stop at the first match, so every valid part sharing the
                    // guide number receives the same values.
                    foreach (Part p in c.Part)
                    {
                        // Parts with a null guide number are skipped before ToString is called on
                        // it.
                        if (!p.IsNull.GuideNumber)
                        {
                            // Pads to four digits with zeros so that, for example, a part guide
                            // number of 42 becomes "0042" and can equal the record's field. A
                            // record field of "  42" with spaces would not match.
                            string guideNumberPart = p.GuideNumber.ToString().PadLeft(4, '0');
                            if (p is ValidPart && guideNumberPart.Equals(this.guideNumber))
                            {
                                ValidPart vp = p as ValidPart;

                                // Populate SGN values
                                vp.GroupSGN = this.groupSGN;
                                vp.FamilySGN = this.familySGN;
                                vp.VariantSGN = this.variantSGN;                            
                                vp.TextNumSGN = this.txtNumberSGN;
                                // Position IDs are copied for every country except GB.
                                if( countryCode != Garvidor.Common.EnumFiltering.CountryCodeEnum.GB)
                                vp.PosIdSGN = this.posIdSGN; 
                                // Only an exact "1" sets maintenance; any other value leaves the
                                // part's existing repair method unchanged.
                                if (this.maintPos.Equals("1"))// Repair Method check
                                    vp.RepairMethod = RepairMethodEnum.Maintenance_M;
                            }
                        }
                    }
                }
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }

}
