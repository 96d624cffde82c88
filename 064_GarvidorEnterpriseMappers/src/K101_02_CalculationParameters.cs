/*
 * Parses a fixed-width record into seventeen string fields by column offset. The fields are
 * neither trimmed nor converted. Read must run before the fields are used. DoMapping writes
 * nothing into the assessment, so the values stay only on this instance's internal fields.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Extensions;
using Garvidor.Enterprise.Common.Entities;
using Garvidor.Enterprise.Common.Strings;

namespace Garvidor.Enterprise.Mappers
{
    class K101_02_CalculationParameters : BaseOutput90Record, IOutput90Handler
    {
        internal string terminalIDHexa;
        internal string iadLogicalTerminalName;
        internal string iadReferenceNumber;
        internal string fraudFileCode;
        internal string vehicleValuationYesNo;
        internal string supplierIdentification;
        internal string calculationStartingTime;
        internal string invoiceStatisticOldNew;
        internal string secondPrintOptionCode;
        internal string xdollarProjectCode;
        internal string xmlVariant;
        internal string xmlDetail;
        internal string hailSystem2Identification;
        internal string hailSystem2;
        internal string timeStamp;
        internal string mainSupplierCode;
        internal string versionNumber;

        /// <summary>
        /// Paired with SupportedLineType, this handler reports the key (101, 2) for the records it
        /// parses.
        /// </summary>
        public int SupportedBlockType
        {
            get { return 101; }
        }

        public int SupportedLineType
        {
            get { return 2; }
        }

        /// <summary>
        /// Every slice is a fixed Substring, so data must be at least 122 characters long, because
        /// versionNumber starts at 112 and takes 10. A shorter line throws
        /// ArgumentOutOfRangeException. Columns 0–17, 47–52 and 111 are not read.
        /// </summary>
        public void Read(string data)
        {
            terminalIDHexa = data.Substring(18, 4);
            iadLogicalTerminalName = data.Substring(22, 8);
            iadReferenceNumber = data.Substring(30, 8);
            fraudFileCode = data.Substring(38, 1);
            vehicleValuationYesNo = data.Substring(39, 1);
            supplierIdentification = data.Substring(40, 1);
            calculationStartingTime = data.Substring(41, 6);
            invoiceStatisticOldNew = data.Substring(53, 1);
            secondPrintOptionCode = data.Substring(54, 2);
            xdollarProjectCode = data.Substring(56, 2);
            xmlVariant = data.Substring(58, 1);
            xmlDetail = data.Substring(59, 1);
            hailSystem2Identification = data.Substring(60, 1);
            // hailSystem2 is the only wide field here: 40 characters from column 61 to 100, kept
            // exactly as sliced, padding included.
            hailSystem2 = data.Substring(61, 40);
            timeStamp = data.Substring(101, 8);
            mainSupplierCode = data.Substring(109, 2);
            versionNumber = data.Substring(112, 10);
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
