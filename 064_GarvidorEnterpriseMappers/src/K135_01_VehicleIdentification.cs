/*
 * Maps vehicle identification fields between a fixed-width record line and the assessment's
 * Vehicle. Read slices fixed character ranges into string fields through CleanString, and Write
 * formats those same fields back into one padded line. DoMapping fills the fields from the Vehicle
 * only when writing toward the record; when reading toward the document it just makes sure a
 * Vehicle exists. Fields that DoMapping does not set keep whatever Read or an earlier call left in
 * them.
 */
using System;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K135_01_VehicleIdentification : BaseOutput90Record, IOutput90Handler
    {
        internal string VINNumber;
		internal string KBAKey;
		internal string licensePlate;
		internal string mileageCode;
		internal string mileageDescription;
		internal string numberPreviousOwners;
		internal string statisticCode;
        internal string audaclickIdentification;
        internal string inputOrigin;
        internal DateTime firstRegistrationDate;
		internal DateTime nextInspectionDate;
		internal string totalMileage;
		internal string mileageText;		
        internal DateTime nextExhaustInspectionDate;

        #region IOutput90Handler Members

        public int SupportedBlockType
        {
            get { return 135; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        /// <summary>
        /// The longest slice ends at offset 118, so shorter input makes Substring throw.
        /// </summary>
        public void Read(string data)
        {
            VINNumber = CleanString(data.Substring(18, 21));
			KBAKey = CleanString(data.Substring(41, 2));
            licensePlate = CleanString(data.Substring(48, 12));
            mileageCode = CleanString(data.Substring(62, 1));
            mileageDescription = CleanString(data.Substring(63, 3));
            numberPreviousOwners = CleanString(data.Substring(66, 2));
            statisticCode = CleanString(data.Substring(72, 3));
            audaclickIdentification = CleanString(data.Substring(75, 1));
            inputOrigin = CleanString(data.Substring(76, 1));
            totalMileage = CleanString(data.Substring(97, 6));
            mileageText = CleanString(data.Substring(103, 15));            
        }

        public string[] Write()
        {
            // Alignment specifiers pad values but never cut them, so a value longer than its width
            // shifts every later column; that is why DoMapping trims the plate, mileage code and
            // description. Null arguments format as empty padded fields.
            string outdata = String.Format("K    20113599901  {0,-21}  {1,-2}     {2,-12}  {3,1}{4,-3}{5,-2}    {6,-3}{7,1}{8,1}                    {9,-6}{10,-15}          ",
                VINNumber, KBAKey, licensePlate, mileageCode, mileageDescription, numberPreviousOwners, statisticCode,
                audaclickIdentification, inputOrigin,totalMileage,mileageText);

            return new string[] { outdata };
        }

        /// <summary>
        /// Performs mapping or other actions
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="assessment"></param>
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessmentDoc)
        {
            Assessment assessment = assessmentDoc.Root;
			Vehicle vehicle = null;
            if (assessment.Vehicle!=null)
                vehicle=assessment.Vehicle;
            
            // A Vehicle is created only in the document direction; in the record direction a
            // missing Vehicle leaves all fields untouched.
            if((vehicle==null)&&(direction==Output90Mapper.MapDirection.ToDocumentFromOutput90))
                vehicle = assessment.AddAssociated("Vehicle") as Vehicle;

            if(direction==Output90Mapper.MapDirection.ToOutput90FromDocument)
            {
                if(vehicle!=null)
                {
                    VINNumber=vehicle.VIN;
                    licensePlate=vehicle.Registration;
                    // Max 12 Char
                    if (!string.IsNullOrEmpty(vehicle.Registration) && vehicle.Registration.Length > 12)
                    licensePlate= licensePlate.Substring(0, 12);
                    
                    // With the default "Miles, m", index 0 is "Miles" and index 1 is " m"; a
                    // configured value without a comma makes the index-1 access throw.
                    string[] distanceUnit = ConfigManager.Get<string>("DistanceUnit","Miles, m").Split(',');
					mileageCode = distanceUnit[1]; 
					// The length test runs before trimming: " m" has length 2, so it is trimmed to
					// "m" and its first character is kept.
					if (!string.IsNullOrEmpty(mileageCode) && mileageCode.Length > 1)
                         mileageCode = mileageCode.Trim().Substring(0, 1); 
                    mileageDescription = distanceUnit[0];
					// "Miles" is longer than 3, so it becomes "Mil" to fit the three-character
					// column.
					if (!string.IsNullOrEmpty(mileageDescription) && mileageDescription.Length > 3)
                        mileageDescription = mileageDescription.Trim().Substring(0, 3);
                    audaclickIdentification = " ";
                    inputOrigin = " ";

					// The odometer is written only when both it and its TBA flag are set and TBA
					// is false; otherwise the column is left blank.
					if ((!vehicle.IsNull.Odometer && !vehicle.IsNull.OdometerTBA) && !vehicle.OdometerTBA)
                        totalMileage = vehicle.Odometer.ToString();
					else totalMileage = "";
					// When the status is null, mileageText keeps its previous value rather than
					// being cleared.
					if (!vehicle.IsNull.OdometerStatus)
                        mileageText = vehicle.OdometerStatus.ToString();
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
