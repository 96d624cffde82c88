/*
 * Parses a reusable-parts line of block 480, line type 1, into the repair method, guide number,
 * encoding-fixed description, spare part number and mutation code. DoMapping makes no change to
 * the assessment document, so the parsed values remain only on this handler instance, which
 * HandlerInstance returns.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Mappers
{
    internal class K480_01_ReusableParts : BaseOutput90Record, IOutput90Handler
    {
        #region Fields (part of BlockType 480)

        internal string repairMethod;
        internal string guideNumber;
        internal string partsDescription;
        internal string sparePartNumber;
        internal string sparePartMutationCode;

        #endregion Fields (part of BlockType 480)

        public int SupportedBlockType
        {
            get { return 480; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        #region Implementation of IOutput90Handler  (part of BlockType 480)

        public void Read(string data)
        {
            // Read parses no amounts, so it reads no decimal-places setting. It reads up to column
            // 81, so a line shorter than 82 characters makes Substring throw.
            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            partsDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
            sparePartNumber = data.Substring(45, 18);
            sparePartMutationCode = data.Substring(81, 1);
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

        #endregion Implementation of IOutput90Handler (part of BlockType 480)
    }
}
