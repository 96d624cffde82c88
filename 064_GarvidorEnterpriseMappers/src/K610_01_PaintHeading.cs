using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common;
namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// K610_01_PaintHeading implements IOutput90Handler.
    /// </summary>       
    internal class K610_01_PaintHeading : BaseOutput90Record, IOutput90Handler
    {
        internal string paintSystem;      /* A(18) -  20 BYTES    */
        internal string paintType;        /* A(38) -  20 BYTES    */
        #region IOutput90Handler Members
        /// <summary>
        /// SupportedBlockType.
        /// </summary>
        public int SupportedBlockType
        {
            get
            {
                return 610;
            }
        }
        /// <summary>
        /// SupportedLineType.
        /// </summary>
        public int SupportedLineType
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Read.
        /// </summary>
        /// <param name="data"></param>
        public void Read(string data)
        {
            paintSystem = data.Substring(18, 20);
            // Offsets 18 through 57 are read, so data must be at least 58 characters long or
            // Substring throws ArgumentOutOfRangeException; neither field is trimmed or passed
            // through FixEncoding.
            paintType = data.Substring(38, 20);
        }
        /// <summary>
        /// Write.
        /// </summary>
        /// <returns></returns>
        public string[] Write()
        {
            throw (new Exception("The method or operation is not implemented."));
        }

        /// <summary>
        /// DoMapping.
        /// </summary>
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Every bit of Full must be set in MapFlags; if any is missing, the calculation is
            // left untouched.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                // Paint system and paint type
                Calculation calculation = GetOrCreateCalculation(assessment);
                // The two fields are joined with no separator, so any padding at the end of the
                // 20-character system text stays between it and the type text.
                calculation.PaintTypeText = paintSystem + paintType;
            }
        }

        /// <summary>
        /// HandlerInstance.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get
            {
                return this;
            }
        }
        #endregion
    }
}
