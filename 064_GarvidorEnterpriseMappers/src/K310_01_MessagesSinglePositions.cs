/*
 * Parses a message line of block 310, line type 1, which holds a run of 10-character
 * parts-information blocks after an 18-character header. Each block that has a guide number
 * becomes an invalid part on the calculation. Read fills the fixed 11-slot array in order and
 * leaves the later slots null. DoMapping walks every slot and skips the null ones, so Read must
 * run first. ReadPartsInformationBlocks is static and can also read a 20-character form that adds
 * a price mutation percentage and its status code.
 */
using System;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Mappers
{
    internal class K310_01_MessagesSinglePositions : BaseOutput90Record, IOutput90Handler
    {
        #region Fields (part of BlockType 310)

        /// <summary>
        /// Read only overwrites the slots it reaches, so entries from an earlier, longer record on
        /// the same instance stay in place. A record with more than 11 blocks throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal PartsInformation[] partsInformation = new PartsInformation[11];

        #endregion Fields (part of BlockType 310)

        #region Internal Types (part of BlockType 310)

        internal class PartsInformation
        {
            #region Fields (part of BlockType 310)

            internal string repairMutationMethod;
            internal string guideNumber;
            internal string methodIdentification;
            internal string statusCode;
            internal decimal priceMutationPercentage;
            internal string statusCodeForMutationCodes;

            #endregion Fields (part of BlockType 310)
        }

        #endregion Internal Types (part of BlockType 310)

        #region Read (part of BlockType 310)

        #region Implementation of IOutput90Handler  (part of BlockType 310)

        public int SupportedBlockType
        {
            get { return 310; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public void Read(string data)
        {
            // Trim also removes leading whitespace, which would shift every offset, so the record
            // must not start with blanks.
            data = data.Trim();
            int nextBlockOffset = 26; // end of header
            int partsInformationLength = 0;
            int pos = 18; //start of block 1

            int dataLength = data.Length;
            // Trimming can cut trailing blanks off the last block's status code, and padding with
            // one space restores one character. Trace: a trimmed length of 27 passes the check 26
            // < 27, and Substring(18, 10) needs 28 characters, which the pad supplies; the next
            // check, 36 < 27, ends the loop.
            data = data.PadRight(dataLength + 1, ' ');

            // Read until End of parts Information block
            while (nextBlockOffset < dataLength)
            {
                // nextBlockOffset always stays 8 ahead of pos, so a block is read whenever at
                // least 9 of its characters survived the trim. A trimmed length of 26 or less
                // reads no blocks.
                partsInformation[partsInformationLength] = ReadPartsInformationBlocks(data.Substring(pos, 10), false);
                nextBlockOffset = nextBlockOffset + 10;
                pos = pos + 10;
                partsInformationLength++;
            }
        }

        public static PartsInformation ReadPartsInformationBlocks(string subdata, bool readMutation)
        {
            var partsInformation = new PartsInformation
                                       {
                                           repairMutationMethod = subdata.Substring(0, 3),
                                           guideNumber = subdata.Substring(3, 4),
                                           methodIdentification = subdata.Substring(7, 1),
                                           statusCode = subdata.Substring(8, 2)
                                       };
            // Read always passes false, so priceMutationPercentage and statusCodeForMutationCodes
            // keep their defaults for blocks from this record. With true, subdata must be at least
            // 20 characters long.
            if (readMutation)
            {
                partsInformation.priceMutationPercentage = ParseUnsignedNumber(subdata.Substring(10, 8), 2);
                partsInformation.statusCodeForMutationCodes = subdata.Substring(18, 2);
            }
            return partsInformation;
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                var calc = GetOrCreateCalculation(assessment);

                foreach (PartsInformation currPartsInformation in partsInformation)
                {
                    // guideNumber comes from Substring and is never null, so the Trim only serves
                    // the blank test. int.TryParse accepts leading and trailing spaces, so "  12"
                    // gives 12. A non-numeric guide number leaves GuideNumber unset, but the part
                    // is still added with its status code.
                    if ((currPartsInformation != null) && (!String.IsNullOrEmpty(currPartsInformation.guideNumber.Trim())))
                    {
                        var newPart = new InvalidPart();
                        int tmpInt = 0;
                        if (int.TryParse(currPartsInformation.guideNumber, out tmpInt))
                            newPart.GuideNumber = tmpInt;
                        newPart.ErrorCode = currPartsInformation.statusCode;
                        calc.Part.Add(newPart);
                    }
                }
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion Implementation of IOutput90Handler (part of BlockType 310)

        #endregion Read (part of BlockType 310)
    }
}
