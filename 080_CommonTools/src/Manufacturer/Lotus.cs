/*
 * Decodes Lotus VINs by mapping characters at fixed positions to descriptive text and storing them
 * on the VINumber passed in. Decode calls each private step in turn on the same object. Plant and
 * engine type are set as properties; restraint, vehicle type, model and body go into
 * ManufacturerSpecifics; the serial number is copied out last. Each step writes only when its code
 * is recognised, so an unknown character leaves the earlier value in place. One shared instance is
 * reached through Instance.
 */
using System;
namespace CommonTools.Manufacturer
{
    class Lotus : IVINManufacturer
    {
        public static Lotus Instance
        {
            get { return _instance; }
        }
        static readonly private Lotus _instance = new Lotus();

        

        private void GetSerialNumber(VINumber vin)
        {
            // Characters 13 to 16 become SerialNumber; the VIN needs at least 17 characters or
            // Substring throws.
            string serialNumber = vin.VIN.Substring(13,4);
            vin.SerialNumber = serialNumber;
        }

        private void GetBody(VINumber vin)
        {
            string key = "Body";
            string value = string.Empty;

            // Character 11 encodes steering side and market, and the a.c. variants have their own
            // letters. Letters not listed leave Body unset.
            switch (vin.VIN.Substring(11,1))
            {
                
                case "A":
                    value = "LHD USA";
                    break;
                case "B":
                    value = "LHD Canadian";
                    break;
                case "C":
                    value = "RHD Other";
                    break;
                case "D":
                    value = "LHD Other";
                    break;
                case "F":
                    value = "Approved UK SVA RHD";
                    break;
                case "G":
                    value = "Approved UK SVA LHD";
                    break;
                case "H":
                    value = "LHD MotorSport";
                    break;
                case "J":
                    value = "RHD MotorSport";
                    break;
                case "K":
                    value = "Central MotorSport";
                    break;
                case "L":
                    value = "LHD USA a.c.";
                    break;
                case "M":
                    value = "LHD Canadian a.c.";
                    break;
                case "P":
                    value = "LHD Other a.c.";
                    break;
                case "R":
                    value = "UK SVA RHD a.c.";
                    break;
                case "S":
                    value = "UK SVA LHD a.c.";
                    break;
            }
            if (!String.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[key] = value;
            }
        }

        private void GetModel(VINumber vin)
        {
            string key = "Model";
            string value = string.Empty;

            // Character 12 gives the model; only '3' and '8' are known.
            switch (vin.VIN.Substring(12, 1))
            {
                case "3":
                    value = "Elise";
                    break;
                case "8":
                    value = "Exige";
                    break;
            }
            if (!String.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[key] = value;
            }
        }

        private void GetVehicleType(VINumber vin)
        {
            string key = "Vehicle Type";
            string value = string.Empty;

            // Compares the three characters at positions 5 to 7 as one exact string, such as
            // "111". This can yield Elise apart from the Model entry that character 12 produces.
            switch (vin.VIN.Substring(5, 3))
            {
                case "111":
                    value = "Elise";
                    break;
                case "123":
                    value = "Europa";
                    break;
            }
            if (!String.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[key] = value;
            }
        }

        private void GetRestraint(VINumber vin)
        {
            string key = "Restraint";
            string value = string.Empty;

            // Character 4 is the restraint code; letters other than A, B, C and P leave Restraint
            // unset.
            switch (vin.VIN.Substring(4, 1))
            {
                case "A":
                    value = "Active Belts";
                    break;
                case "B":
                    value = "SIR Driver and Active Belts";
                    break;
                case "C":
                    value = "SIR Driver/Passenger and Active Belts";
                    break;
                case "P":
                    value = "Passive Belts";
                    break;
            }
            if (!String.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[key] = value;
            }
        }

        private void GetEngineType(VINumber vin)
        {
            // The text collected in key is written to vin.EngineType, not used as a
            // ManufacturerSpecifics key.
            string key = string.Empty;

            // Character 3 picks the engine. An unknown letter leaves EngineType unchanged.
            switch (vin.VIN.Substring(3, 1))
            {
                case "P":
                    key = "2ZZ";
                    break;
                case "S":
                    key = "Europa";
                    break;
                case "V":
                    key = "2ZZ S/C 220";
                    break;
                case "W":
                    key = "2ZZ S/C 240";
                    break;
                case "Y":
                    key = "1ZZ";
                    break;
                case "Z":
                    key = "S/C non C/C";
                    break;
                case "L":
                    key = "Motorsport";
                    break;
            }
            if (!String.IsNullOrEmpty(key))
            {
                vin.EngineType = key;
            }
        }

        private void GetPlant(VINumber vin)
        {
            // Character 10 selects the plant. Anything other than 'H' or 'B' leaves Plant
            // untouched rather than clearing it.
            string plant = vin.VIN.Substring(10,1);
            if (plant == "H")
            {
                vin.Plant = "Hethel";
            }
            else if (plant == "B")
            {
                vin.Plant = "Shah Alam";
            }
        }

        #region IVINManufacturer Members

        /// <summary>
        /// Always returns true. No step reads another step's output, since each reads vin.VIN and
        /// writes its own field.
        /// </summary>
        public bool Decode(VINumber vin)
        {
            GetPlant(vin);
            GetEngineType(vin);
            GetRestraint(vin);
            GetVehicleType(vin);
            GetModel(vin);
            GetBody(vin);
            GetSerialNumber(vin);
            return true;
        }

        /// <summary>
        /// Returns the same fixed name whatever VIN is passed in.
        /// </summary>
        public string ManufacturerName(string vin)
        {
            return "Lotus Cars";
        }


        #endregion
    }
}
