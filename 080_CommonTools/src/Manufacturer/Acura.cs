/*
 * Decodes a VINumber by reading fixed, zero-based character positions of vin.VIN and mapping each
 * code through a switch table. Decode runs a fixed series of private steps on the same VINumber.
 * Each step either sets a property (Plant, SerialNumber, EngineType) or adds an entry to
 * ManufacturerSpecifics, and adds it only when its code is recognised. ManufacturerName works on a
 * raw string and maps its first three characters to a label without needing a decoded VINumber.
 * The class keeps no per-VIN state, so one shared instance serves every call.
 */
using System;

namespace CommonTools.Manufacturer
{
    internal class Acura : IVINManufacturer
    {
        /// <summary>
        /// Created once when the type is initialised; with no instance fields, the same object can
        /// decode any number of VINs.
        /// </summary>
        private static readonly Acura _instance = new Acura();
        public static Acura Instance
        {
            get { return _instance; }
        }



        /// <summary>
        /// Main method that decodes a VIN
        /// </summary>
        /// <param name="vin">VINumber to decode, it must be a 3 letters world manufacturer VIN</param>
        /// <returns>TRUE if VIN is decoded</returns>
        public bool Decode(VINumber vin)
        {
            // The steps run in this order against one object. If a step throws, for example
            // GetSerialNumber on a VIN shorter than 17 characters, the results of earlier steps
            // stay on vin and Decode does not return.
            GetPlant(vin);
            GetSerialNumber(vin);
            GetEngine(vin);
            GetModel(vin);
            GetBody(vin);
            GetTransmissionType(vin);
            GetTrimLevel(vin);
            // Returns true unconditionally; an unrecognised code only leaves a property empty or a
            // dictionary key absent.
            return true;
        }

        /// <summary>
        /// Reads index 7 and writes up to three trim keys. The levels are nested: level 2 is
        /// written only when level 1 is, and level 3 only when level 2 is. Example: '3' writes Trim
        /// Level 1 and Trim Level 2 but no level 3. '1' or '4' matches no case and writes nothing.
        /// </summary>
        private void GetTrimLevel(VINumber vin)
        {
            String key1 = "Trim Level 1";
            String key2 = "Trim Level 2";
            String key3 = "Trim Level 3";
            String trimLevel1 = String.Empty;
            String trimLevel2 = String.Empty;
            String trimLevel3 = String.Empty;
            switch (vin.VIN.Substring(7, 1))
            {
                case "0":
                    trimLevel1 = "Type S - RSX";
                    break;
                case "2":
                    trimLevel1 = "A/T - TL";
                    trimLevel2 = "(Alaska) - RL";
                    trimLevel3 = "MDX";
                    break;
                case "3":
                    trimLevel1 = "w/o XM radio";
                    trimLevel2 = "(Hawaii) - RL";
                    break;
                case "5":
                    trimLevel1 = "M/T - TL";
                    trimLevel2 = "w/Navi & XM radio";
                    trimLevel3 = "(48 States) - RL";
                    break;
                case "6":
                    trimLevel1 = "M/T & hi-perf. summer tires - TL";
                    trimLevel2 = "Touring Package - MDX";
                    trimLevel3 = "NSX";
                    break;
                case "7":
                    trimLevel1 = "Touring Package w/RES - MDX";
                    break;
                case "8":
                    trimLevel1 = "RSX";
                    trimLevel2 = "w/o Navi - TSX";
                    trimLevel3 = "Touring Package w/Navi - MDX";
                    break;
                case "9":
                    trimLevel1 = "w/Navi - TSX";
                    trimLevel2 = "Touring Package";
                    trimLevel3 = "w/Navi & RES - MDX";
                    break;
            }

            if (!string.IsNullOrEmpty(trimLevel1))
            {
                vin.ManufacturerSpecifics[key1] = trimLevel1;
                if (!string.IsNullOrEmpty(trimLevel2))
                {
                    vin.ManufacturerSpecifics[key2] = trimLevel2;
                    if (!string.IsNullOrEmpty(trimLevel3))
                    {
                        vin.ManufacturerSpecifics[key3] = trimLevel3;
                    }
                }
            }
        }

        /// <summary>
        /// Reads index 6, the same character GetTransmissionType uses, so one code yields both
        /// entries. For example, '6' gives Body '4-Door Sedan' and Transmission Type 'A/T'. '0',
        /// '7' and '9' match neither table, so both keys stay absent.
        /// </summary>
        private void GetBody(VINumber vin)
        {
            String key = "Body";
            String body = String.Empty;
            switch (vin.VIN.Substring(6, 1))
            {
                case "1":
                case "2":
                    body = "Open Top";
                    break;
                case "3":
                case "4":
                    body = "3-Door";
                    break;
                case "5":
                case "6":
                    body = "4-Door Sedan";
                    break;
                case "8":
                    body = "5-Door SUV";
                    break;
            }

            if (!string.IsNullOrEmpty(body))
            {
                vin.ManufacturerSpecifics[key] = body;
            }

        }

        /// <summary>
        /// Splits index-6 codes into manual ('1' to '5') and automatic ('6', '8'); any other code
        /// writes no Transmission Type.
        /// </summary>
        private void GetTransmissionType(VINumber vin)
        {
            String key = "Transmission Type";
            String transmissionType = String.Empty;
            switch (vin.VIN.Substring(6, 1))
            {
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                    transmissionType = "M/T";
                    break;
                case "6":
                case "8":
                    transmissionType = "A/T";
                    break;
            }

            if (!string.IsNullOrEmpty(transmissionType))
            {
                vin.ManufacturerSpecifics[key] = transmissionType;
            }

        }

        /// <summary>
        /// Treats indices 3 to 5 as one three-character code, the same code GetEngine switches on.
        /// NA1 and NA2 share a model name but get different engines.
        /// </summary>
        private void GetModel(VINumber vin)
        {
            String key = "Model";
            String model = String.Empty;
            switch (vin.VIN.Substring(3, 3))
            {
                case "CLS":
                    model = "TSX 4-Door";
                    break;
                case "DC5":
                    model = "RSX 3-Door";
                    break;
                case "KB1":
                    model = "RL 4-Door";
                    break;
                case "NA1":
                case "NA2":
                    model = "NSX 2-Door Convertible";
                    break;
                case "UAS":
                    model = "TL 4-Door";
                    break;
                case "YD1":
                    model = "MDX 5-Door";
                    break;
            }

            if (!string.IsNullOrEmpty(model))
            {
                vin.ManufacturerSpecifics[key] = model;
            }
        }

        /// <summary>
        /// Unlike the dictionary steps, this always assigns EngineType, so an unknown model code
        /// sets it to an empty string rather than leaving any earlier value.
        /// </summary>
        private void GetEngine(VINumber vin)
        {
            string engine = String.Empty;
            switch (vin.VIN.Substring(3, 3))
            {
                case "CLS":
                    engine = "K24A2";
                    break;
                case "DC5":
                    // Only DC5 depends on the year: a Year2 of 2005 or 2006 selects K20Z1, and any
                    // other Year2, including 0, selects K20A3.
                    if (vin.Year2 <= 2006 && vin.Year2 >= 2005)
                    {
                        engine = "K20Z1";
                    }
                    else
                    {
                        engine = "K20A3";
                    }
                    break;
                case "KB1":
                    engine = "J35A5";
                    break;
                case "NA1":
                    engine = "C30A1";
                    break;
                case "NA2":
                    engine = "C32B1";
                    break;
                case "UAS":
                    engine = "J32A3";
                    break;
                case "YD1":
                    engine = "J35A5";
                    break;

            }
            vin.EngineType = engine;
        }

        /// <summary>
        /// Takes indices 11 to 16, the last six characters of a 17-character VIN.
        /// </summary>
        private void GetSerialNumber(VINumber vin)
        {
            String serialNumber = vin.VIN.Substring(11, 6);
            vin.SerialNumber = serialNumber;
        }

        /// <summary>
        /// Maps index 10 to a plant location; an unknown code sets Plant to an empty string.
        /// </summary>
        private void GetPlant(VINumber vin)
        {
            String plant = vin.VIN.Substring(10, 1);
            string _PlantLocation = string.Empty;
            switch (plant)
            {
                case "A":
                    _PlantLocation = "Marysville, Ohio";
                    break;
                case "C":
                    _PlantLocation = "Sayama, Saitama";
                    break;
                case "H":
                    _PlantLocation = "Alliston, Ontario";
                    break;
                case "S":
                    _PlantLocation = "Suzuka, Mie";
                    break;
                case "T":
                    _PlantLocation = "Takanezawa, Tochigi";
                    break;
            }

            vin.Plant = _PlantLocation;
        }

        /// <summary>
        /// Returns Manufacturer name
        /// </summary>
        /// <param name="vin">VIN to get manufacturer from</param>
        /// <returns>Full name of manufacturer</returns>
        public string ManufacturerName(string vin)
        {
            // Throws for input shorter than three characters. A prefix other than the three listed
            // returns an empty string, not null.
            String world = vin.Substring(0, 3);

            string ManufacturerName = String.Empty;

            switch (world)
            {
                case "19U":
                    ManufacturerName = "Honda of America (Acura)";
                    break;
                case "JH4":
                    ManufacturerName = "Honda Motor Co. Passenger Vehicle";
                    break;
                case "2HN":
                    ManufacturerName = "Honda of Canada (Acura)";
                    break;
            }

            return ManufacturerName;
        }
    }
}
