/*
 * Parses vehicle identification fields from a fixed-width record, passing every slice through
 * CleanString, and copies the texts into the assessment. Manufacturer, model and engine texts are
 * written only when MapFlags carries the Full bit. The sub-model text is written whenever the
 * damage estimate holds calculations, whatever the flags.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Extensions;
using Garvidor.Enterprise.Common.Entities;
using Garvidor.Enterprise.Common.Strings;

namespace Garvidor.Enterprise.Mappers
{
    class K160_01_VehicleType : BaseOutput90Record, IOutput90Handler
    {
        internal string manufacturerCode;
        internal string modelCode;
        internal string subModelCode;
        internal string manufacturerDescription;
        internal string modelDescription;
        internal string subModelDescription;
        internal string manufacturerCodeMaster;
        internal string engineType;
        internal string performance;
        internal string engineCapacity;

        public int SupportedBlockType
        {
            get { return 160; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        /// <summary>
        /// Slices run contiguously from column 18 to 104, so data must be at least 105 characters
        /// long, or Substring throws before CleanString is reached.
        /// </summary>
        public void Read(string data)
        {
            manufacturerCode = CleanString(data.Substring(18, 2));
            modelCode = CleanString(data.Substring(20, 2));
            subModelCode = CleanString(data.Substring(22, 2));
            manufacturerDescription = CleanString(data.Substring(24, 18));
            modelDescription = CleanString(data.Substring(42, 18));
            subModelDescription = CleanString(data.Substring(60, 18));
            manufacturerCodeMaster = CleanString(data.Substring(78, 2));
            engineType = CleanString(data.Substring(80, 10));
            performance = CleanString(data.Substring(90, 10));
            engineCapacity = CleanString(data.Substring(100, 5));
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessmentDoc)
        {
            // Root is cast directly, so a root of any other type throws InvalidCastException.
            Assessment assessment = (Assessment)assessmentDoc.Root;
            Calculation calculation = GetOrCreateCalculation(assessmentDoc);

            // The Full branch dereferences DamageEstimate and its Model without checks, so both
            // must already be set whenever Full is on.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                assessment.DamageEstimate.Model.ManufacturerName = this.manufacturerDescription;
                assessment.DamageEstimate.Model.ModelName = this.modelDescription;

                calculation.ManufacturerText = this.manufacturerDescription;
                calculation.ModelText = this.modelDescription;
                calculation.EngineTypeText = this.engineType;
            }

            //always map SubModelText after hidden data.
            if (assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation.Count > 0)
            {
                // The record's sub-model text is the default; the block below can replace it.
                calculation.SubModelText = this.subModelDescription;

                //set the SubModelText to the sub model name when that name starts with "*"
                if (assessment.DamageEstimate != null)
                {
                    Model model = assessment.DamageEstimate.Model;
                    if (model != null)
                    {
                        // Example: a SubModelName of "*Sport" replaces the record text with
                        // "*Sport", while "Sport" or an empty name keeps subModelDescription.
                        if (!string.IsNullOrEmpty(model.SubModelName))
                            if (model.SubModelName.StartsWith("*")) calculation.SubModelText = model.SubModelName;
                    }
                }


            }

        }

        /// <summary>
        /// Returns this same instance, so callers holding the handler interface reach the parsed
        /// record.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

    }
}
