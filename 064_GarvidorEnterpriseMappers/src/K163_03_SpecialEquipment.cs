using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.Configuration;
using Garvidor.Common.Extensions;
using Garvidor.Enterprise.Common.Entities;
using Garvidor.Enterprise.Common.Strings;

namespace Garvidor.Enterprise.Mappers
{
    class K163_03_SpecialEquipment : BaseOutput90Record, IOutput90Handler
    {
        internal class ModelOptions
        {
            internal string moSpecialCode;
            internal string moSpecialDescription;
            internal string moSpecialEntered;
            internal string moSpecialPrintCode;
            internal string moSpecialFunctionCode1;
            internal string moSpecialFunctionCode2;
            internal string moSpecialGroupCode;
            internal string moSpecialTextMutation;
            internal string filler;
        }

        /// <summary>
        /// Three slots, matching the three groups in one record line.
        /// </summary>
        private ModelOptions[] modelOptions = new ModelOptions[3];

        #region IBaseOutput90Handler Members

        public int SupportedBlockType
        {
            get { return 163; }
        }

        public int SupportedLineType
        {
            get { return 3; }
        }

        public void Read(string data)
        {
            // Each group is 36 characters wide, so the three slices need data of at least 126
            // characters (90 + 36).
            modelOptions[0] = ReadModelOptions(data.Substring(18, 36));
            modelOptions[1] = ReadModelOptions(data.Substring(54, 36));
            modelOptions[2] = ReadModelOptions(data.Substring(90, 36));
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Flags are tested bitwise, so Full combined with other flags still maps; without Full
            // nothing is added.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);

                foreach (ModelOptions mo in modelOptions)
                {
                    // Example: codes "A1", "  " and "B2" add two entries, for the first and third
                    // groups, in that order.
                    if (!String.IsNullOrEmpty(mo.moSpecialCode.Trim()))
                    {
                        Garvidor.Enterprise.Entities.ModelOption moEnt = (Garvidor.Enterprise.Entities.ModelOption)calculation.AddAssociated("ModelOption");
                        moEnt.Code = mo.moSpecialCode;
                        moEnt.Text = mo.moSpecialDescription;
                        moEnt.Ind = mo.moSpecialTextMutation;
                    }
                }
            }
        }

        /// <summary>
        /// Hands back this instance as its record base type.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Offsets inside subData run from 0 to 35, and the last six characters are filler.
        /// </summary>
        private ModelOptions ReadModelOptions(string subData)
        {
            ModelOptions modelOption = new ModelOptions();
            modelOption.moSpecialCode = subData.Substring(0, 2);
            modelOption.moSpecialDescription = subData.Substring(2, 20);
            modelOption.moSpecialEntered = subData.Substring(22, 1);
            modelOption.moSpecialPrintCode = subData.Substring(23, 1);
            modelOption.moSpecialFunctionCode1 = subData.Substring(24, 1);
            modelOption.moSpecialFunctionCode2 = subData.Substring(25, 1);
            modelOption.moSpecialGroupCode = subData.Substring(26, 3);
            modelOption.moSpecialTextMutation = subData.Substring(29, 1);
            modelOption.filler = subData.Substring(30, 6);
            return modelOption;
        }

        #endregion
    }
}
