using System;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Common.Configuration;
using Garvidor.Common;


namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// holds the key for an output 90 line
    /// </summary>
    public class Output90Key
    {
        public Output90Key(string inputBuffer)
        {
            FromString(inputBuffer);
        }

        public enum ApplicationTypeEnum
        {
            Calculation, Caravans, SAVVE
        }
        public enum CalculationTypeEnum
        {
            Error, Normal, Glass
        }
        public enum OptimisationTypeEnum
        {
            NoOptimisation, PreOptimised, Optimised
        }
        public enum RecordPositionEnum
        {
            Error, FirstRecord, MiddleRecord, LastRecord
        }


        #region Fields (8)

        // applicationType can be K,S,W
        ApplicationTypeEnum applicationType;

        // optimisationType can be 0(none),1(pre optimized),2(optimized)
        OptimisationTypeEnum optimisationType;

        // calculation type can be 0(error),1(normal),2(glass)
        CalculationTypeEnum calculationType;


        // record position can be 0(error),1(first record),2(middle record),3(last record)
        RecordPositionEnum recordPosition;

        string calculationNumber;

        int blockType;
        int blockNumber;
        int lineType;

        #endregion Fields

        #region Properties (7)

        public ApplicationTypeEnum ApplicationType
        {
            get { return applicationType; }
            set { applicationType = value; }
        }

        public OptimisationTypeEnum OptimisationType
        {
            get { return optimisationType; }
            set { optimisationType = value; }
        }

        public Output90Key.CalculationTypeEnum CalculationType
        {
            get { return calculationType; }
            set { calculationType = value; }
        }

        public RecordPositionEnum RecordPosition
        {
            get { return recordPosition; }
            set { recordPosition = value; }
        }

        public int BlockType
        {
            get { return blockType; }
            set { blockType = value; }
        }

        public int BlockNumber
        {
            get { return blockNumber; }
            set { blockNumber = value; }
        }

        public int LineType
        {
            get { return lineType; }
            set { lineType = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// This method parses a 16 char key string into the values of this object.
        /// </summary>
        /// <param name="input">A string containing this order. (FORMAT K1234010 or W1234010 or S1234010)</param>
        public void FromString(string input)
        {

            try
            {
                if (input[0] != 'H')
                {
                    applicationTypeString = input.Substring(0, 1); // K/W/S
                    calculationNumber = input.Substring(1, 4); // 1234
                    recordPositionString = input.Substring(5, 1); // 0/1/2/3
                    optimisationTypeString = input.Substring(6, 1); //0/1/2
                    calculationTypeString = input.Substring(7, 1); // 0/1/2
                    blockType = Int32.Parse(input.Substring(8, 3));
                    blockNumber = Int32.Parse(input.Substring(11, 3));
                    lineType = Int32.Parse(input.Substring(14, 2));
                    // skip the 2 trailing spaces
                }

            }
            catch (Exception ex)
            {
                throw new Output90Exception(
                    String.Format("Invalid output 90 key data for line [{0}]", input),
                    ex);
            }
        }

        /// <summary>
        /// converts this object into a string value.
        /// </summary>
        /// <returns>A string built from the values inside this object. </returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(applicationTypeString);
            sb.Append(calculationNumber.PadLeft(4, ' '));
            sb.Append(recordPositionString);
            sb.Append(optimisationTypeString);
            sb.Append(calculationTypeString);
            sb.Append(FormatHelper.PadInt(blockType, 3));
            sb.Append(FormatHelper.PadInt(blockNumber, 3));
            sb.Append(FormatHelper.PadInt(lineType, 2));
            sb.Append("  ");

            return sb.ToString();
        }

        #endregion Methods

        #region string conversion

        /// <summary>
        /// Property to hide changing between the enum and the data string
        /// </summary>
        private string applicationTypeString
        {
            get
            {
                switch (applicationType)
                {
                    case ApplicationTypeEnum.Calculation: return "K";
                    case ApplicationTypeEnum.Caravans: return "W";
                    case ApplicationTypeEnum.SAVVE: return "S";
                    default: throw new Exception("Invalid application type " + ApplicationType.ToString());
                }
            }
            set
            {
                switch (value)
                {
                    case "K": applicationType = ApplicationTypeEnum.Calculation; break;
                    case "W": applicationType = ApplicationTypeEnum.Caravans; break;
                    case "S": applicationType = ApplicationTypeEnum.SAVVE; break;
                    default: throw new Exception("Invalid applicationtype " + value.ToString());
                }
            }

        }

        /// <summary>
        /// Property to hide changing between the enum and the data string
        /// </summary>
        private string calculationTypeString
        {
            get { return ((int)calculationType).ToString(); }
            set { calculationType = (CalculationTypeEnum)Enum.ToObject(typeof(CalculationTypeEnum), Int32.Parse(value)); }
        }

        /// <summary>
        /// Property to hide changing between the enum and the data string
        /// </summary>
        private string optimisationTypeString
        {
            get { return ((int)optimisationType).ToString(); }
            set { optimisationType = (OptimisationTypeEnum)Enum.ToObject(typeof(OptimisationTypeEnum), Int32.Parse(value)); }
        }

        /// <summary>
        /// Property to hide changing between the enum and the data string
        /// </summary>
        private string recordPositionString
        {
            get { return ((int)recordPosition).ToString(); }
            set { recordPosition = (RecordPositionEnum)Enum.ToObject(typeof(RecordPositionEnum), Int32.Parse(value)); }
        }

        #endregion
    }
}
