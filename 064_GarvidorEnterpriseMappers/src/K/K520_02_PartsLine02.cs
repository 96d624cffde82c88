using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers.K
{
    /// <remarks>
    /// Part description of part, 1st line (3/6/6 / 40 chars)
    /// </remarks>
    internal class K520_02_PartsLine02 : BaseOutput90Record, IOutput90Handler
    {
        internal string compositeCode;
        internal string additionalText01;
        internal string additionalText02;
        internal string triggerRepairMethod;
        
        public int SupportedBlockType
        {
            get { return 520; }
        }

        public int SupportedLineType
        {
            get { return 2; }
        }

        public void Read(string data)
        {
            // The offsets are: composite code at 18–19, texts at 25–64 and 65–104, and trigger at
            // 119–120. The record must therefore be at least 121 characters long, which the
            // padding to 128 in ReadFromStream ensures.
            this.compositeCode = data.Substring(18, 2);
            this.additionalText01 = FormatHelper.FixEncoding(data.Substring(25, 40));
            this.additionalText02 = FormatHelper.FixEncoding(data.Substring(65, 40));
            this.triggerRepairMethod = data.Substring(119, 2);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }
}
