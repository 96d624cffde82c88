/*
 * Reads vehicle collision details from fixed character positions of a record line into raw,
 * uncleaned string fields. Of these, DoMapping uses only the inspection date: when the inherited
 * MapFlags include Full and the assessment has a Claim, it parses that text and stores it as the
 * claim's inspection date. The mapping direction is not consulted.
 */
using System;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using System.Globalization;

namespace Garvidor.Enterprise.Mappers
{
    internal class K170_01_VehicleCollisionData : BaseOutput90Record, IOutput90Handler
    {

		internal string inspectionDate;
        internal string accidentDate;
		internal string vehicleConditionText1;
        internal string vehicleConditionCode1;
        internal string vehicleConditionCode2;
        internal string repairCompanyName;
        internal string repairCompanyAddress;
        internal string repairTime;
        internal string repairAuthorisation;
        internal string impactAreaCode1;
        internal string impactAreaCode2;

        #region IOutput90Handler Members

        public int SupportedBlockType
        {
            get { return 170; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        /// <summary>
        /// Slices are taken without trimming, so surrounding blanks stay in each field; the last
        /// slice ends at offset 126.
        /// </summary>
        public void Read(string data)
        {
            inspectionDate = data.Substring(19, 10);
            accidentDate = data.Substring(29, 10);
            vehicleConditionText1 = data.Substring(39, 11);
            vehicleConditionCode1 = data.Substring(50, 1);
            vehicleConditionCode2 = data.Substring(51, 2);
            repairCompanyName = data.Substring(59, 21);
            repairCompanyAddress = data.Substring(80, 21);
            repairTime = data.Substring(101, 10);
            repairAuthorisation = data.Substring(111, 10);
            impactAreaCode1 = data.Substring(121, 3);
            impactAreaCode2 = data.Substring(124, 2);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Performs mapping or other actions
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="assessment"></param>
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // A bitwise test, so any flag combination that contains Full enables the mapping.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                DateTime tmpDate;
                // "dd.MM.yyyy" fills all ten characters of the slice. With DateTimeStyles.None,
                // surrounding blanks are not allowed, so the text must match one format exactly.
                string[] strDateFormat = { "ddMMyy", "dd.MM.yyyy" };
                Assessment assessmentEnt = assessment.Root;

                if (assessmentEnt.Claim != null)
                {
                    // The null provider means the current culture; a failed parse leaves
                    // DateOfInspection unchanged.
                    if (DateTime.TryParseExact(inspectionDate, strDateFormat, null,DateTimeStyles.None, out tmpDate))
                        assessmentEnt.Claim.DateOfInspection = tmpDate;
                }
            }
        }

        /// <summary>
        /// Returns Output90 reader handler instance. Use this to define all SupportedCommands by inheriting from BaseOutput90Record.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion
    }
}
