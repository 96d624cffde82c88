/*
 * Decodes VINs for this maker through a fixed pipeline. It first normalises the model years, then
 * fills in engine, vehicle line, body, restraint or drive notes, plant and serial number from
 * fixed character positions. Engine decoding has two stages. GetEngineType picks an engine code
 * string from index 3, using the vehicle-line characters and the year properties to break ties.
 * GetEngineSpecifics then parses that string's characters into displacement, valve train and fuel
 * delivery entries. When a lookup finds no match, the dictionary key stays absent, except Plant
 * and EngineType, which store an empty string.
 */
using System;

namespace CommonTools.Manufacturer
{
    internal class Infiniti : IVINManufacturer
    {
        /// <summary>
        /// Threshold for CheckYear: a Year1 below 1990 is replaced by Year2.
        /// </summary>
        private static readonly int _EARLIEST_Year = 1990;

        /// <summary>
        /// Single shared instance; the class has no instance fields, so it can serve every VIN.
        /// </summary>
        private static readonly Infiniti _instance = new Infiniti();
        public static Infiniti Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Reads index 7. 'A' and 'C' share one label, and 'Y' describes the drive rather than a
        /// restraint. Unlisted codes add no Miscellaneous entry.
        /// </summary>
        private void GetMiscellaneous(VINumber vin)
        {
            String key = "Miscellaneous";
            String misc = String.Empty;
            switch (vin.VIN.Substring(7, 1))
            {
                case "A":
                case "C":
                    misc = "Air Bag System";
                    break;
                case "D":
                    misc = "Driver & Front Passenger Air Bag  + 3 Point Seat Belt";
                    break;
                case "E":
                    misc = "Driver and front passenger SRS air bags, SRS side air bags, SRS curtain air bag & 3 point manual seat belt";
                    break;
                case "P":
                    misc = "Passive Restraint System";
                    break;
                case "Y":
                    misc = "4-Wheel Drive";
                    break;
            }

            if (!string.IsNullOrEmpty(misc))
            {
                vin.ManufacturerSpecifics[key] = misc;
            }

        }

        /// <summary>
        /// Plant needs two inputs: index 10 and the vehicle line at indices 4 to 5. For 'T', lines
        /// P0, P1 and F1 give Oppama and every other line gives Tochigi, while 'M' gives Tochigi
        /// whatever the line. Any other index-10 code sets Plant to an empty string. The local
        /// named key holds the plant name, not a dictionary key.
        /// </summary>
        private void GetPlant(VINumber vin)
        {
            String key = String.Empty;
            String plantChar1 = vin.VIN.Substring(10, 1);
            String vehicleLine = vin.VIN.Substring(4, 2);
            switch (plantChar1)
            {
                case "T":
                    switch (vehicleLine)
                    {
                        case "P0":
                        case "P1":
                        case "F1":
                            key = "Oppama";
                            break;
                        default:
                            key = "Tochigi";
                            break;
                    }
                    break;
                case "M":
                    key = "Tochigi";
                    break;
                case "W":
                    key = "Kyushyu";
                    break;

            }
            vin.Plant = key;
        }

        /// <summary>
        /// Indices 11 to 16, so the VIN needs at least 17 characters.
        /// </summary>
        private void GetSerialNumber(VINumber vin)
        {
            String serialNumber = vin.VIN.Substring(11, 6);
            vin.SerialNumber = serialNumber;
        }

        /// <summary>
        /// Index 6 body code; unlisted codes such as '2', '3' or '7' add no Body Type.
        /// </summary>
        private void GetBodyType(VINumber vin)
        {
            String key = "Body Type";
            String body = String.Empty;
            switch (vin.VIN.Substring(6, 1))
            {
                case "1":
                    body = "4-Door Sedan";
                    break;
                case "4":
                    body = "2-Door Coupe";
                    break;
                case "5":
                    body = "4-Door Wagon";
                    break;
                case "6":
                    body = "2-Door Convertible";
                    break;
                case "8":
                    body = "Wagon";
                    break;
            }

            if (!string.IsNullOrEmpty(body))
            {
                vin.ManufacturerSpecifics[key] = body;
            }
        }

        /// <summary>
        /// Indices 4 to 5 form the two-character vehicle line, the same value GetPlant and the 'A'
        /// and 'C' engine branches test.
        /// </summary>
        private void GetVehicleLine(VINumber vin)
        {
            String key = "Vehicle Line";
            String vehicleLine = String.Empty;
            switch (vin.VIN.Substring(4, 2))
            {
                case "G0":
                    vehicleLine = "Q45 (G50)";
                    break;
                case "Y3":
                    vehicleLine = "Q45 (Y33)";
                    break;
                case "F0":
                    vehicleLine = "Q45 (F50)";
                    break;
                case "Y2":
                    vehicleLine = "J30 (Y32)";
                    break;
                case "S1":
                    vehicleLine = "FX35, FX50 (S51)";
                    break;
                case "S0":
                    vehicleLine = "FX35, FX45 (S50)";
                    break;
                case "R0":
                    vehicleLine = "QX4 (R50)";
                    break;
                case "V6":
                    vehicleLine = "G37";
                    break;
                case "V5":
                    vehicleLine = "G35";
                    break;
                case "A3":
                    vehicleLine = "I30, I35 (A33)";
                    break;
                case "A2":
                    vehicleLine = "I30 (A33)";
                    break;
                case "F1":
                    vehicleLine = "M30 (F31)";
                    break;
                case "Y4":
                    vehicleLine = "M45 (Y34)";
                    break;
                case "P0":
                    vehicleLine = "G20 (P10)";
                    break;
                case "P1":
                    vehicleLine = "G20 (P11)";
                    break;

            }
            if (!string.IsNullOrEmpty(vehicleLine))
            {
                vin.ManufacturerSpecifics[key] = vehicleLine;
            }
        }

        /// <summary>
        /// Index 3 is the primary selector; some codes then check the vehicle line or a year to
        /// choose between engine strings. Example: 'C' with line 'P1' yields SR20DE, while 'C' with
        /// 'V5' or any other line yields VQ35DE. An unmatched code leaves engine empty, which
        /// GetEngineSpecifics then skips.
        /// </summary>
        private void GetEngineType(VINumber vin)
        {
            String engine = String.Empty;
            switch (vin.VIN.Substring(3, 1))
            {
                case "A":
                    {
                        if (vin.VIN.Substring(4, 2) == "Y2")  // J30
                        {
                            engine = "VG30D";
                        }
                        else // '95 Q45, '96-'97 J30
                        {
                            engine = "VK45DE";
                        }
                    }
                    break;

                case "B":
                    {
                        // Years before 1998 take the first string and 1998 onward the second; case
                        // 'M' uses the same split.
                        if (vin.Year < 1998) // '91-'93 J30
                        {
                            engine = "KA24DE";
                        }
                        else // '96-'97 J30
                        {
                            engine = "SR20DE";
                        }
                    }
                    break;
                case "C":
                    {
                        if (vin.VIN.Substring(4, 2) == "V5") // '03-'06 G35
                        {
                            engine = "VQ35DE";
                        }
                        else if (vin.VIN.Substring(4, 2) == "P0" || vin.VIN.Substring(4, 2) == "P1") // '98-'00 G20
                        {
                            engine = "SR20DE";
                        }
                        else // '02 Q45
                        {
                            engine = "VQ35DE";
                        }
                    }
                    break;
                case "D":
                    {

                        // Three ranges: 2002 and later, before 1998, and 1998 to 2001 inclusive,
                        // which reaches the last branch.
                        if (vin.Year >= 2002) // '02-'07 I35, '06-'07 G35, '03-'07 FX35, '03-'04 M35
                        {
                            engine = "VQ35DE";
                        }
                        else if (vin.Year < 1998) // '91-'93 J30
                        {
                            engine = "KA24DE";
                        }
                        else // '95-97 G20
                        {
                            engine = "QG18DE"; // QG18DE
                        }
                    }
                    break;

                case "E": // '95-'99 G20
                    engine = "GA16DE";
                    break;

                case "F": // '94-'96 Q45
                    engine = "KA24E";
                    break;

                case "H": // '94-'95 Q45
                    engine = "VG30E";
                    break;
                case "M":
                    if (vin.Year < 1998)
                    {
                        engine = "KA24DE";
                    }
                    else
                    {
                        engine = "VG33ER";
                    }
                    break;
                case "N": // '90-'96
                    // The upper bound tests Year1 and the lower bound tests Year. If either test
                    // fails, engine stays empty and no engine specifics are written.
                    if (vin.Year1 <= 1996 && vin.Year >= 1990)
                    {
                        engine = "VH45DE";
                    }
                    break;
                case "R": // '90-'96
                    engine = "VG30DE";
                    break;
                case "S": // '93-'01 QX4
                    engine = "KA24E";
                    break;
                case "T": // '95-'98 QX4
                    engine = "VG33E";
                    break;
            }

            vin.EngineType = engine;
            // Must follow the EngineType assignment, since the specifics are parsed from that
            // string.
            GetEngineSpecifics(vin);
        }

        /// <summary>
        /// Parses an engine code by position. Indices 2 and 3 are the displacement digits, index 4
        /// is the cam letter, and index 5, if present, is the fuel letter. Example: 'VQ35DE' gives
        /// '3.5 Liters', DOHC and Multiport Fuel Injection. 'KA24E' gives only '2.4 Liters',
        /// because index 4 is 'E' and there is no index 5.
        /// </summary>
        private void GetEngineSpecifics(VINumber vin)
        {
            // The length check guards the fixed Substring calls; an empty code or one shorter than
            // five characters writes nothing.
            if (!String.IsNullOrEmpty(vin.EngineType) && vin.EngineType.Length >= 5)
            {
                // Displacement
                string displacement = vin.EngineType.Substring(2,1) + "." + vin.EngineType.Substring(3,1) + " Liters";
                vin.ManufacturerSpecifics["Displacement"] = displacement;

                // Cam configuration 
                string config = vin.EngineType.Substring(4, 1);
                if (config == "D")
                {
                    vin.ManufacturerSpecifics["Valve Train"] = "DOHC";

                }
                else if (config == "V")
                {
                    vin.ManufacturerSpecifics["Valve Train"] =  "Variable Valve Lift (VVL) plus DOHC";
                }

                // method
                if (vin.EngineType.Length > 5)
                {
                    string method = vin.EngineType.Substring(5, 1);
                    if (method == "E")
                    {
                        vin.ManufacturerSpecifics["Fuel Delivery"] = "Multiport Fuel Injection";

                    }
                    else if (method == "I")
                    {
                        vin.ManufacturerSpecifics["Fuel Delivery"] = "Throttle Body Fuel Injection";

                    }
                    else if (method == "D")
                    {
                        vin.ManufacturerSpecifics["Fuel Delivery"] = "Direct Injection";

                    }
                }
            } 
        }

        /// <summary>
        /// Main method that decodes a VIN
        /// </summary>
        /// <param name="vin">VINumber to decode, it must be a 3 letters world manufacturer VIN</param>
        /// <returns>TRUE if VIN is decoded</returns>
        public bool Decode(VINumber vin)
        {
            // CheckYear runs first, so the year tests inside engine decoding see the shifted
            // Year1.
            CheckYear(vin);
            GetEngineType(vin);
            GetVehicleLine(vin);
            GetBodyType(vin);
            GetMiscellaneous(vin);
            GetPlant(vin);
            GetSerialNumber(vin);
            return true;
        }

        /// <summary>
        /// If Year1 is below 1990, Year2 moves into Year1 and Year2 becomes 0. Example: Year1 1981
        /// and Year2 2011 become Year1 2011 and Year2 0. A Year1 of 1990 or later is left alone.
        /// </summary>
        private void CheckYear(VINumber vin)
        {
            // Because all NHTSA bulletins only have 1 model year listed if there are two years in the results we shift 
            // the 2nd one to the first one because it's the only one listed in the bulletins.
            if (vin.Year1 < _EARLIEST_Year)
            {
                vin.Year1 = vin.Year2;
                vin.Year2 = 0;
            }
         

        }

        /// <summary>
        /// Returns Manufacturer name
        /// </summary>
        /// <param name="vin">VIN to get manufacturer from</param>
        /// <returns>Full name of manufacturer</returns>
        public string ManufacturerName(string vin)
        {
            // Only the JNR prefix gets a distinct label. Every other prefix returns Infiniti, so
            // the result is never empty. Input shorter than three characters throws.
            string world = vin.Substring(0, 3);
            if (world == "JNR")
            {
                return "Japan Multi-Purpose";
            }
            return "Infiniti";
        }
    }
}
