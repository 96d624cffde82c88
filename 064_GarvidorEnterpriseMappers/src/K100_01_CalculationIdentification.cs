/*
 * Parses the 100/01 identification record of an Output 90 stream from fixed character positions.
 * When full mapping is requested, it copies the release number and the mutation count into the
 * document's calculation. Read must run before DoMapping, because DoMapping uses only the fields
 * that Read fills. The handler answers to block type 100 and line type 1, and returns itself as
 * its handler instance.
 */
using System;

using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common.ParameterServices;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    internal class K100_01_CalculationIdentification : BaseOutput90Record, IOutput90Handler
    {
        internal string terminalName;
        internal string calculationNumber;
        internal string customerNumber;
        internal string classRelease;
        internal string systemDate;
        internal int numberInputPositions;
        internal int numberPrintedPositions;
        internal string printOptions;
        internal string standardPrintOptions;
        internal string calculationTitleCode;
        internal int numberPositionAndMutation;
        internal int numberMutation;
        internal string fileNumber;
        internal string evaluationAllocationNumber;
        internal string prodMasterVersion;
        internal string currencyRun;
        internal string natureDuRapport;
        internal string releaseIdentificationOld;

        #region IOutput90Handler members
        public int SupportedBlockType
        {
            get { return 100; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public void Read(string data)
        {
            // Every field sits at a fixed offset, and the last one ends at character 128. A
            // shorter line makes Substring throw ArgumentOutOfRangeException before the later
            // fields are set. Characters 120, 122 and 123 are skipped.
            terminalName = data.Substring(18, 8);
            calculationNumber = data.Substring(26, 10);
            customerNumber = data.Substring(36, 6);
            classRelease = data.Substring(42, 4);
            systemDate = data.Substring(46, 8);
            numberInputPositions = ParseInteger(data.Substring(54, 4));
            numberPrintedPositions = ParseInteger(data.Substring(58, 4));
            printOptions = data.Substring(62, 20);
            standardPrintOptions = data.Substring(82, 2);
            calculationTitleCode = data.Substring(84, 1);
            numberPositionAndMutation = ParseInteger(data.Substring(85, 4));
            numberMutation = ParseInteger(data.Substring(89, 4));
            fileNumber = data.Substring(93, 20);
            evaluationAllocationNumber = data.Substring(113, 6);
            prodMasterVersion = data.Substring(119, 1);
            currencyRun = data.Substring(121, 1);
            natureDuRapport = data.Substring(124, 1);
            releaseIdentificationOld = data.Substring(125, 3);
        }

        public string[] Write()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument document)
        {
            // Mapping happens only when every bit of the Full flag is set in MapFlags; otherwise
            // the calculation is left untouched.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                // The four-character release field is parsed as an integer and divided by 100.0,
                // so a field that parses to 520 becomes release 5.2. ErrorCode is then reset to 0,
                // and a 100/99 error record mapped afterwards can set it again.
                Calculation calculation = BaseOutput90Record.GetOrCreateCalculation(document);

                // Release number
                calculation.ClassRelease = ParseInteger(classRelease) / 100.0;

                // Error Text
                calculation.ErrorCode = 0;
                // The paint time basis comes from the mutation count read at offset 89.
                calculation.PaintTimeBasis = numberMutation;
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion
    }
}
