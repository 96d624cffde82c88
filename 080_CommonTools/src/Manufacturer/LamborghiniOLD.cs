/*
 * Decodes older Lamborghini VINs by reading single characters at fixed positions and writing
 * readable results onto the VINumber passed in. Decode runs a fixed sequence of private steps on
 * that one object. It first adjusts Year2, then sets Plant and SerialNumber directly and adds
 * Model, Body, Market, Engine and Features entries to ManufacturerSpecifics. Each step reads only
 * vin.VIN, and the class keeps no per-call state, so Instance can hand out one shared object. A
 * character the tables don't know leaves its specifics entry unwritten rather than storing an
 * empty value.
 */
using System;

namespace CommonTools.Manufacturer
{
    class LamborghiniOLD : IVINManufacturer
    {
        public static LamborghiniOLD Instance
        {
            get { return _instance; }
        }
        /// <summary>
        /// Created once when the type initialises; Instance returns this same object to every
        /// caller.
        /// </summary>
        static readonly private LamborghiniOLD _instance = new LamborghiniOLD();
        /// <summary>
        /// Latest year CheckYear keeps in Year2; anything later is cleared.
        /// </summary>
        static readonly private int _LAST_YEAR = 2003;

        /// <summary>
        /// A Year2 above 2003, such as 2005, is replaced with 0; 2003 and earlier values are left
        /// as they are.
        /// </summary>
        private void CheckYear(VINumber vin)
        {
            if (vin.Year2 > _LAST_YEAR)
            {
                vin.Year2 = 0;
            }
        }
        #region IVINManufacturer Members

        /// <summary>
        /// Reads characters 3 to 7, 10 and 14 to 16 of vin.VIN, so the VIN needs at least 17
        /// characters or Substring throws ArgumentOutOfRangeException. Always returns true. A VIN
        /// with no known codes still succeeds, with Plant set to empty and only SerialNumber
        /// filled.
        /// </summary>
        public bool Decode(VINumber vin)
        {
            CheckYear(vin);
            GetPlant(vin);
            GetModel(vin);
            GetBody(vin);
            GetSerialNumber(vin);
            GetMarket(vin);
            GetEngine(vin);
            GetFeatures(vin);


            return true;
        }

        private void GetFeatures(VINumber vin)
        {
            string key = "Features";
            string value = String.Empty;
            // Character 7 holds the restraint code. The match is case-sensitive, so a lowercase
            // letter falls through and Features is not written.
            switch (vin.VIN.Substring(7, 1))
            {
                case "B":
                    value = "Passenger Airbag";
                    break;
                case "P":
                    value = "Passive Restraints";
                    break;
                case "A":
                    value = "Active Restraints";
                    break;
            }
            if (!String.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[key] = value;
            }
            
        }

        private void GetEngine(VINumber vin)
        {
            string key = "Engine";
            string value = String.Empty;
            // Character 6 is the engine code. Code '0' stands for two possible engines, so the
            // stored text names both.
            switch (vin.VIN.Substring(6, 1))
            {
                case "0":
                    value = "3.5v8 or 6.2v12";
                    break;
                case "5":
                    value = "5.2v12";
                    break;
                case "7":
                    value = "5.7v12";
                    break;
                case "2":
                    value = "5.7v12VVT";
                    break;
                case "1":
                    value = "v12VVT";
                    break;
                
            }
            if (!String.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[key] = value;
            }
        }

        private void GetMarket(VINumber vin)
        {
            string key = "Market";
            string value = string.Empty;

            // Character 4 gives the sales market; both 'U' and 'A' resolve to USA.
            switch (vin.VIN.Substring(4, 1))
            {
                case "C":
                    value = "Canada";
                    break;
                case "E":
                    value = "Europe" ;
                    break;
                case "U":
                case "A":
                    value = "USA";
                    break;
                case "0":
                    value = "Other";
                    break;
            }
            if (!String.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[key] = value;
            }
        }

        private void GetSerialNumber(VINumber vin)
        {
            // Characters 14 to 16, the last three of a 17-character VIN, become SerialNumber as
            // text, so leading zeros are kept.
            string serialNumber = vin.VIN.Substring(14, 3);
            vin.SerialNumber = serialNumber;
        }

        private void GetModel(VINumber vin)
        {
            string key = "Model";
            string value = string.Empty;

            // Character 3 selects the model name; letters not listed leave Model unset.
            switch (vin.VIN.Substring(3, 1))
            {
                case "C":
                    value = "Countach";
                    break;
                case "D":
                    value = "Diablo";
                    break;
                case "J":
                    value = "Jalpa";
                    break;
                case "L":
                    value = "LM002";
                    break;
                case "R":
                    value = "Diablo Roadster";
                    break;
                case "B":
                    value = "Murciélago";
                    break;
            }
            if (!String.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[key] = value;
            }
        }

        private string GetBodyGallardo(VINumber vin)
        {
            string body = string.Empty;

            switch (vin.VIN.Substring(5, 1))
            {
                case "1":
                    body = "Coupe";
                    break;
                case "2":
                    body = "Spyder";
                    break;
                case "4":
                    body = "Superleggera";
                    break;
                case "5":
                    body = "LP5x0 Coupe";
                    break;
                case "6":
                    body = "LP560 Spyder";
                    break;
            }
            return body;

        }

        private void GetBody(VINumber vin)
        {
            string key = "Body";
            string value = string.Empty;

            // Character 5 is the body code; digits outside 0 to 4 leave Body unset.
            switch (vin.VIN.Substring(5, 1))
            {
                case "0":
                    value = "Coupe";
                    break;
                case "1":
                    value = "VT Coupe";
                    break;
                case "2":
                    value = "2wd Coupe";
                    break;
                case "3":
                    value = "Roadster";
                    break;
                case "4":
                    value = "SUV";
                    break;
                
            }
            if (!String.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[key] = value;
            }
        }

        private void GetPlant(VINumber vin)
        {
            string aPlant = string.Empty;

            // Only 'L' at position 10 is recognised. Any other character sets Plant to an empty
            // string, replacing whatever was there.
            string plantCode = vin.VIN.Substring(10,1);
            if (plantCode == "L")
            {
                aPlant = "Sant'Agata Bolognese - Bologna Italia";
            }
            vin.Plant = aPlant;
        }

        #endregion

        #region IVINManufacturer Members


        /// <summary>
        /// Ignores its argument and returns the same fixed name for every VIN.
        /// </summary>
        public string ManufacturerName(string vin)
        {
            return "Automobili Lamborghini";
        }

        #endregion
    }
}
