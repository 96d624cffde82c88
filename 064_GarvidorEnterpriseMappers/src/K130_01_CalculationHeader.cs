/*
 * Reads one fixed-width record and keeps a single 79-character slice, starting at column 18, as
 * addressLine. DoMapping writes nothing into the assessment.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Extensions;
using Garvidor.Enterprise.Common.Entities;
using Garvidor.Enterprise.Common.Strings;

namespace Garvidor.Enterprise.Mappers
{
    class K130_01_CalculationHeader : BaseOutput90Record, IOutput90Handler
    {
        internal string addressLine;

        #region IBaseOutput90Handler Members

        public int SupportedBlockType
        {
            get { return 130; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        /// <summary>
        /// data needs at least 97 characters (18 + 79), or Substring throws
        /// ArgumentOutOfRangeException. The slice is stored untrimmed.
        /// </summary>
        public void Read(string data)
        {
            addressLine = data.Substring(18, 79);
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
        #endregion
    }
}
