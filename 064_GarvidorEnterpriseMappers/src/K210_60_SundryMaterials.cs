/*
 * Reads the 210/60 sundry-materials record, a signed material amount at offset 18 and a four-digit
 * labour figure at offset 28. It maps the material amount onto block code 64 only when that code
 * already exists.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K210_60_SundryMaterials : BaseOutput90Record, IOutput90Handler
    {
        internal Currency sundryPartsMaterial;
        internal decimal sundryPartsMaterialLabour;

        #region IOutput90Handler members
        public int SupportedBlockType
        {
            get { return 210; }
        }

        public int SupportedLineType
        {
            get { return 60; }
        }

        public void Read(string data)
        {
            int currenyDecimalPlaces = 2;
            currenyDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            sundryPartsMaterial = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(18, 10), currenyDecimalPlaces);
            sundryPartsMaterialLabour = BaseOutput90Record.ParseUnsignedNumber(data.Substring(28, 4), 1);
        }

        public string[] Write()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // This mapping runs whatever MapFlags holds, and GetOrCreateCalculation is called
            // before the block-code check. Nothing is written unless the block-code list is
            // non-null and contains code 64.
            Calculation calculation = BaseOutput90Record.GetOrCreateCalculation(assessment);

            // If Blockcode 64, add sundries to that blockcode
            if (calculation.IDBlockCode != null)
                if (calculation.IDBlockCode.Exists(p => p.BlockCode == 64))
                    if (calculation.IDBlockCode.Exists(p => p.BlockCode == 64))
                        calculation.IDBlockCode.FindEntity("BlockCode", 64).Amount = sundryPartsMaterial;
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion
    }
}
