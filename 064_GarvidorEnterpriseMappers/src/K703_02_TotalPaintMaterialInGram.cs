using System;

namespace Garvidor.Enterprise.Mappers
{
    class K703_02_TotalPaintMaterialInGram : BaseOutput90Record, IOutput90Handler
    {
        public int SupportedBlockType
        {
            get { return 703; }
        }

        public int SupportedLineType
        {
            get { return 2; }
        }

        internal decimal primerFiller;
        internal decimal colourBasic;
        internal decimal clearCoat;
        internal decimal colourCoat;
        internal string filler;

        public void Read(string data)
        {
            // Quantities use a fixed single decimal place, not the configured price setting. Each
            // sits in an 8-character slice starting at offset 18.
            int decimalPlaces = 1;

            primerFiller = ParseSignedNumber(data.Substring(18, 8), decimalPlaces);
            colourBasic = ParseSignedNumber(data.Substring(26, 8), decimalPlaces);
            clearCoat = ParseSignedNumber(data.Substring(34, 8), decimalPlaces);
            colourCoat = ParseSignedNumber(data.Substring(42, 8), decimalPlaces);
            // The rest of the line from offset 50 is kept verbatim.
            filler = data.Substring(50, 78);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, Entities.AssessmentDocument assessment)
        {
            if ((this.MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
               
            }
        }

        #region IOutput90Handler Members


        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion
    }
}
