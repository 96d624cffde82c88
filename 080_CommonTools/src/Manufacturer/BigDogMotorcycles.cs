using System;

namespace CommonTools.Manufacturer
{
    internal class BigDogMotorcycles : IVINManufacturer
    {
        private static readonly int _EarliestYear = 1995;

        private static readonly BigDogMotorcycles _instance = new BigDogMotorcycles();
        public static BigDogMotorcycles Instance
        {
            get { return _instance; }
        }

        private void GetSerialNumber(VINumber vin)
        {
            String serialNumber = vin.VIN.Substring(11, 6);
            vin.SerialNumber = serialNumber;
        }

        private void GetModel(VINumber vin)
        {
            String modelCharacter = vin.VIN.Substring(4, 1);
            String key = "Model";
            String model = String.Empty;
            switch (modelCharacter)
            {
                case "A": // ALL except 02 thru 06 KAN
                    model = "Vintage Classic";
                    break;
                case "B": // ALL
                    model = "ProSport (ProGlide)";
                    break;
                case "C": // ALL
                    model = "Coyote";
                    break;
                case "D": // ALL except 02 thru 06 KAN
                    model = "Vintage Light";
                    break;
                case "E": // Not SPA or KAN 97 and 98
                    model = "AeroGlide";
                    break;
                case "F": // Not SPA or KAN 97 and 98
                    model = "AeroSport";
                    break;
                case "G": // ALL
                    model = "Bulldog";
                    break;
                case "H": // Not SPA or KAN 97 and 98
                    model = "Pitbull";
                    break;
                case "J": // Not KAN or SPA
                    model = "Boxer";
                    break;
                case "K": // Not KAN or SPA
                    model = "Vintage Sport";
                    break;
                case "L": // Not SPA or KAN 97 and 98
                    model = "Husky";
                    break;
                case "M": // ALL
                    model = "Mastiff";
                    break;
                case "N": // ALL except KAN 99 or SPA
                    model = "Chopper";
                    break;
                case "P": // ALL except 02 thru 06 KAN
                    model = "Wolf";
                    break;
                case "R": // ALL except 02 thru 06 KAN
                    model = "Ridgeback";
                    break;
                case "T": // Not KAN or SPA
                    model = "Chopper - DT";
                    break;
                case "Z": // Not KAN or SPA
                    model = "Custom";
                    break;
            }
            if (!string.IsNullOrEmpty(model))
            {
                vin.ManufacturerSpecifics[key] = model;
            }
        }

        /// <summary>
        /// Main method that decodes a VIN
        /// </summary>
        /// <param name="vin">VINumber to decode, it must be a 3 letters world manufacturer VIN</param>
        /// <returns>TRUE if VIN is decoded</returns>
        public bool Decode(VINumber vin)
        {
            //Because all NHTSA bulletins only have 1 model year listed if there are two years in the results we shift 
            //the 2nd one to the first one because it's the only one listed in the bulletins.
            if (vin.Year1 < _EarliestYear)
            {
                vin.Year1 = vin.Year2;
                vin.Year2 = 0;
            }
            vin.Plant = "Wichita, Kansas";
            GetModel(vin);
            vin.EngineType = "OHV";
            GetSerialNumber(vin);
            return true;
        }

        /// <summary>
        /// Returns Manufacturer name
        /// </summary>
        /// <param name="vin">VIN to get manufacturer from</param>
        /// <returns>Full name of manufacturer</returns>
        public string ManufacturerName(string vin)
        {
            return "Big Dog Motorcycles";
        }
    }
}
