/*
 * Reads the 100/99 error record, a four-character code at offset 50 followed by 70 characters of
 * text, and stores both on the first calculation of the assessment's damage estimate.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    internal class K100_99_ErrorRecord : BaseOutput90Record, IOutput90Handler
    {
        string errorCode;
        string errorText;

        #region IOutput90Handler members
        public int SupportedBlockType
        {
            get { return 100; }
        }

        public int SupportedLineType
        {
            get { return 99; }
        }

        public void Read(string data)
        {
            errorCode = data.Substring(50, 4);
            errorText = data.Substring(54, 70);
        }

        public string[] Write()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument document)
        {
            // Unlike most handlers here, this mapping ignores MapFlags and creates nothing: it
            // writes only when a damage estimate with at least one calculation already exists.
            // Int32.Parse throws FormatException if the code field is blank or not numeric.
            Assessment assessment = (Assessment)((EntityDocument)document).Root;
            if (assessment.DamageEstimate != null)
            {
                if (assessment.DamageEstimate.Calculation.Count > 0)
                {
                    Calculation calculation = assessment.DamageEstimate.Calculation[0];
                    calculation.ErrorCode = Int32.Parse(errorCode);
                    calculation.ErrorOptionCode = errorText;
                }
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion
    }
}
