/*
 * Decodes Nissan VINs, turning fixed character positions into vehicle line, engine, body,
 * restraint, plant and serial details on the VINumber passed in. Decode runs six steps on the same
 * object. The largest, DecodeLine, maps characters 4 and 5 to a model line and uses character 3,
 * character 6 and the model year to pick an engine code. DecodeEngine then splits that code into
 * block layout, displacement and feature text through DecodeEngineFamily, DecodeEngineFeature and
 * DecodeFeature. ManufacturerName works from the leading manufacturer prefix alone. One shared
 * instance is exposed through Instance.
 */
using System;
using System.Text;

namespace CommonTools.Manufacturer
{
    class Nissan : IVINManufacturer
    {
        /// <summary>
        /// Built once at type initialisation and returned by Instance to every caller.
        /// </summary>
        static readonly private Nissan _instance = new Nissan();

        readonly private int CurrentYear = DateTime.Now.Year + 1;

        /// <summary> 
        /// Returns if Year is between Year1 and Year2.
        /// </summary>
        /// <param name="year"></param>
        ///         <param name="year2">
        /// Second year
        /// </param>
        /// <param name="year1">
        /// First year
        /// </param> 
        /// <returns>Boolean</returns>
        static private bool IsYearBetween(int year, int year1, int year2)
        {
            // Both bounds are inclusive: 2000 lies between 1996 and 2000, and 2001 does not.
            return (year >= year1) && (year <= year2);

        }
        public static Nissan Instance
        {
            get { return _instance; }
        }

        #region IVINManufacturer Members

        /// <summary>
        /// Reads characters 3 to 7 and 10 onward of vin.VIN, so a VIN shorter than 11 characters
        /// makes the indexers throw. Always returns true. Every step stores something even when
        /// nothing matches, except that Plant becomes empty for an unknown plant code.
        /// </summary>
        public bool Decode(VINumber vin)
        {
                DecodeLine(vin);
                GetModelChange(vin);
                GetBodyType(vin);
                GetMisc(vin);
                GetPlant(vin);
                GetSerial(vin);
            
            return true;
        }

        /// <summary>
        /// Tries the full three-character prefix first, so "1N6" gives USA Nissan Truck. Only when
        /// that finds nothing does it fall back to the first two characters, so "1N9" gives USA
        /// Nissan and "5N3" also gives USA Nissan. Unknown prefixes return an empty string, and a
        /// string shorter than three characters makes Substring throw.
        /// </summary>
        public string ManufacturerName(string vin)
        {
            string country = string.Empty;
            switch (vin.Substring(0, 3))
            {
                case "1N4":
                    country = "USA Nissan Vehicle";
                    break;
                case "1N6":
                    country = "USA Nissan Truck";
                    break;
                case "5N1":
                    country = "USA Nissan Wagon";
                    break;
                case "3N1":
                    country = "Mexico (Assembly Point) Nissan Vehicle";
                    break;
                case "4N2":
                    country = "Not certain, possibly Nissan vehicle";
                    break;
                case "JN1":
                    country = "Japan Nissan Vehicle";
                    break;
                case "JN3":
                    country = "Japan Nissan Convertable";
                    break;
                case "JN6":
                    country = "Japan Nissan Vehicle Van";
                    break;
                case "JN8":
                    country = "Japan Nissan Multi-purpose Vehicle";
                    break;
                    

            }
            // An empty result here means no three-character prefix matched, and that starts the
            // broader two-character lookup.
            if (country.Equals(String.Empty))
            {
                switch (vin.Substring(0, 2))
                {

                    case "1N":
                    case "5N":
                        country = "USA Nissan";
                        break;
                    case "JN":
                        country = "Japan Nissan";
                        break;
                    case "3N":
                        country = "Mexico (Assembly Point) Nissan";
                        break;
                    
                }
            }
            return country;
        }

        #endregion
        /// <summary>
        /// Splits an engine code into family, displacement and feature suffix. Example: "VQ35DE"
        /// has a letter at index 1, so the family is "VQ" (V-6), "35" becomes "3.5L", and the
        /// remaining "DE" yields "DOHC,Electronic Fuel Injection,". The full result is "V-6, 3.5L,
        /// DOHC,Electronic Fuel Injection,". Codes shorter than two characters return empty.
        /// </summary>
        private string DecodeEngine(string engine)
        {
            if (engine.Length < 2)
                return string.Empty;

            int feeturePos = 0;
            string engineFamilyCode = string.Empty;
            string displacement = string.Empty;
            string displacementName = string.Empty;
            string feature = string.Empty;

            // A letter in second place means a two-letter family prefix. A digit there means the
            // family is the first character alone, so the displacement starts at index 1.
            if (!char.IsNumber(engine[1]))
            {
                //Bunch of 2 character VG engine
                engineFamilyCode = engine.Substring(0, 2);
                feeturePos = 2;
            }  
            else
            {
                engineFamilyCode = engine[0].ToString();
                feeturePos = 1;
            }
            // Unknown families such as "MR" give an empty name, so the result then begins with ",
            // ".
            displacementName = this.DecodeEngineFamily(engineFamilyCode);

            // Expects two displacement digits right after the prefix. Inserting a dot after the
            // first digit turns "20" into "2.0L". A code too short for those two digits makes
            // Substring throw.
            displacement = engine.Substring(feeturePos, 2).Insert(1, ".") + "L";
            feeturePos += 2;
            // Everything after the displacement, possibly nothing, is the feature suffix.
            feature = this.DecodeEngineFeature(engine.Substring(feeturePos));

            return displacementName + ", " + displacement + ", " + feature;
        }

        /// <summary>
        /// Maps a family prefix to its cylinder layout; codes not listed return an empty string.
        /// </summary>
        private string DecodeEngineFamily(string code)
        {
            string block = string.Empty;
            switch (code)
            {
                case "CA":
                case "QR":
                case "SR":
                case "KA":
                    block = "Straight-4";
                    break;
                case "VG":
                case "VE":
                case "VQ":
                case "VR":
                    block = "V-6";
                    break;
                case "VH":
                case "VK":
                    block = "V-8";
                    break;
            }

            return block;
        }

        /// <summary>
        /// Looks up one- or two-character feature codes. Matching is case-sensitive, so "i" and "I"
        /// differ, and unknown codes return empty.
        /// </summary>
        private string DecodeFeature(string code)
        {
            string feature = string.Empty;

            switch (code)
            {
                case "D":
                    feature = "DOHC";
                    break;
                case "DD":
                    feature = "Direct Injection";
                    break;
                case "E":
                    feature = "Electronic Fuel Injection";
                    break;
                case "HR":
                    feature = "High Response & High Revolution";
                    break;
                case "N":
                    feature = "Natural Gas fuelled";
                    break;
                case "i":
                    feature = "Throttle Body Fuel Injection";
                    break;
                case "P":
                    feature = "LPG fuelled";
                    break;
                case "R":
                    feature = "Supercharged";
                    break;
                case "S":
                    feature = "Carburettor";
                    break;
                case "T":
                    feature = "Turbocharged";
                    break;
                case "Ti":
                    feature = "Turbocharged and intercooled";
                    break;
                case "TT":
                    feature = "Twin Turbocharged";
                    break;
                case "V":
                    feature = "Variable Valve Timing with Lift";
                    break;
            }

            return feature;

        }

        /// <summary>
        /// Scans the suffix greedily, preferring a known two-character code over its first letter
        /// alone. Example "DETT": "DE" is unknown, so "D" gives DOHC; "ET" is unknown, so "E" gives
        /// Electronic Fuel Injection; "TT" matches Twin Turbocharged and uses up both letters. Each
        /// decoded feature is followed by a comma, the last one included, and unknown characters
        /// are skipped without output.
        /// </summary>
        private string DecodeEngineFeature(string feature)
        {
            StringBuilder featureDecod = new StringBuilder();
            string temp = string.Empty;
            for (int i = 0; i < feature.Length; i++)
            {
                // A pair is tried only while a next character exists; the last character of the
                // suffix is always decoded alone.
                if (i + 1 < feature.Length)
                {
                    string bFeatureCode = feature[i].ToString() + feature[i + 1].ToString();
                    temp = this.DecodeFeature(bFeatureCode);
                    if (temp != string.Empty)
                    {
                        featureDecod.Append(temp);
                        featureDecod.Append(",");
                        // Moves past the pair's second character so it is not decoded again alone;
                        // with "VHR", "V" is decoded alone and then "HR" is taken as one pair.
                        i++;
                        continue;
                    }
                }

                string featureCode = feature[i].ToString();
                temp = this.DecodeFeature(featureCode);
                if (temp != string.Empty)
                {
                    featureDecod.Append(temp);
                    featureDecod.Append(",");
                }
            }
            return featureDecod.ToString();
        }
        /// <summary>
        /// Builds the "Vehicle Line" text from characters 3 to 6. Characters 4 and 5 form the line
        /// code, character 3 picks the engine variant, and character 6 separates lines that share a
        /// code. The model year from vin.Year decides a few engines.
        /// </summary>
        private void DecodeLine(VINumber vin)
        {
            string engneType = vin.VIN[3].ToString();
            string char1 = vin.VIN[4].ToString();
            string char2 = vin.VIN[5].ToString();
            string char3 = vin.VIN[6].ToString();
            // Example: characters 3 to 6 of "AB61" give lineCode "B6" and engneType "A", which the
            // switch below decodes as Sentra, MR20DE, model B16.
            string lineCode = char1 + char2;
            // Read once and used only by the year-ranged engine choices below.
            int year = vin.Year;
            string line = string.Empty;
            string model = string.Empty;
            string engine = string.Empty;
            StringBuilder builder = new StringBuilder();

                switch (lineCode)
                {
                    #region R
                    case "R5":
                        line = "GT-R";
                        engine = "VR38DETT";
                        break;
                    #endregion

                    #region Z
                    case "Z4":
                        line = "370z";
                        engine = "VQ37VHR";
                        break;
                    case "Z3":
                        line = "350z";
                        // For the 350z, character 3 alone picks the engine. Other letters leave
                        // engine empty, and the Engine line is then left out of the output.
                        switch (engneType)
                        {
                            case "A":
                                engine = "VQ35DE";
                                break;
                            case "B":
                                engine = "VQ35HR";
                                break;
                        }
                        break;
                    case "Z2":
                        // Z2 is shared by two lines, so character 6 chooses between them. Any
                        // other value leaves line empty, and so does the engine.
                        switch (char3)
                        {
                            case "K":
                            case "8":
                                line = "Cube";
                                engine = "MR18DE";
                                break;
                            case "4":
                            case "6":
                                line = "300zx";
                                switch (engneType)
                                {
                                    case "C":
                                        engine = "VG30DETT";
                                        break;
                                    case "R":
                                        engine = "VG30DE";
                                        break;
                                }

                                break;
                        }
                        break;
                    case "Z1":
                        switch (char3)
                        {
                            case "4":
                            case "6":
                                line = "300zx";
                                switch (engneType)
                                {
                                    case "C":
                                        engine = "VG30ET";
                                        break;
                                    case "H":
                                        engine = "VG30E";
                                        break;

                                }
                                break;
                            case "8":
                                line = "Murano";
                                engine = "VQ35DE";
                                break;
                        }
                        break;
                    case "Z0":
                        line = "Murano";
                        model = "Z50";
                        engine = "VQ35DE";
                        break;
                    #endregion

                    #region S
                    case "S4":
                        line = "240sx";
                        engine = "KA24DE";
                        break;
                    case "S3":
                        line = "240sx";
                        switch (engneType)
                        {
                            case "M":
                                engine = "KA24DE";
                                break;
                            case "H":
                                engine = "KA24E";
                                break;
                        }
                        break;
                    case "S2":
                        line = "200sx";
                        switch (engneType)
                        {
                            case "C":
                                engine = "CA18ET";
                                break;
                            case "P":
                                engine = "CA20E";
                                break;
                            case "V":
                                engine = "VG30E";
                                break;
                        }
                        break;
                    #endregion

                    #region B
                    case "B4":
                        switch (char3)
                        {
                            case "2":
                                line = "200sx";
                                break;
                            case "1":
                                line = "Sentra";
                                break;
                        }
                        // For B4, character 6 chooses the line while character 3 independently
                        // chooses the engine, so each can match without the other.
                        switch (engneType)
                        {
                            case "A":
                                engine = "GA16DE";
                                break;
                            case "B":
                                engine = "SR20DE";
                                break;
                        }
                        // Joins character 3 with character 6, so "B" and "2" give "B2" and the
                        // SE-R trim. Combinations not listed leave model empty.
                        switch (engneType + char3)
                        {
                            case "B2":
                                model = "SE-R";
                                break;
                            case "B1":
                                model = "B14, SE";
                                break;
                            case "A1":
                                model = "B14, XE or GXE";
                                break;
                        }
                        break;
                    case "B6":
                        line = "Sentra";
                        switch (engneType)
                        {
                            // Each engine letter here sets both engine and model, so the model
                            // text always accompanies a decoded engine.
                            case "A":
                                 engine = "MR20DE";
                            model = "B16";
                                break;
                            case "B":
                                engine = "QR25DE";
                                model = "B16, SE-R";
                                break;
                            case "C":
                                engine = "QR25DE";
                                model = "B16, SE-R Spec-V";
                                break;
                        }
                        break;
                    case "B5":
                        line = "Sentra";
                        // B5 pairs each engine letter with a B15 trim description.
                        switch (engneType)
                        {
                            case "A":
                                engine = "QR25DE";
                                model = "B15, SE-R, maybe Spec-V, hard to tell";
                                break;
                            case "B":
                                engine = "SR20DE";
                                model = "B15, SE";
                                break;
                            case "C":
                                engine = "QG18DE";
                                model = "B15, XE or GXE";
                                break;
                        }
                        break;
                    #endregion

                    #region A
                    // A4 and A5 decode identically, with no engine-letter check.
                    case "A5":
                    case "A4":
                        line = "Maxima";
                        engine = "VQ35DE";
                        break;
                    case "A3":
                        line = "Maxima";
                        switch (engneType)
                        {
                            case "D":
                                engine = "VQ35DE";
                                break;
                            case "C":
                                engine = "VQ30DE";
                                model = "A33";
                                break;
                        }
                        break;
                    case "A2":
                        line = "Maxima";
                        model = "A32";
                        engine = "VQ30DE";
                        break;
                    case "J0":
                        line = "Maxima";
                        engine = "VE30DE";
                        break;
                    #endregion

                    #region L
                    case "L2":
                        line = "Altima";
                        // Letters A and C both give QR25DE; C also adds the model text Hybrid.
                        switch (engneType)
                        {
                            case "A":
                                engine = "QR25DE";
                                break;
                            case "B":
                                engine = "VQ35DE";
                                break;
                            case "C":
                                engine = "QR25DE";
                                model = "Hybrid";
                                break;

                        }
                        break;
                    case "L1":
                        line = "Altima";
                        switch (engneType)
                        {
                            case "A":
                                engine = "QR25DE";
                                break;
                            case "B":
                                engine = "VQ35DE";
                                model = "maybe SE-R";
                                break;
                        }
                        break;
                    // L0 and U3 share one result: Altima with KA24DE.
                    case "L0":
                    case "U3":
                        line = "Altima";
                        engine = "KA24DE";
                        break;
                    #endregion

                    #region C
                    case "C1":
                        line = "Versa";
                        switch (engneType)
                        {
                            case "B":
                                engine = "MR18DE";
                                break;
                            case "C":
                                engine = "HR16DE";
                                break;
                        }
                        break;
                    #endregion

                    #region R
                    case "R1":
                        line = "Pathfinder";
                        switch (engneType)
                        {
                            case "A":
                                engine = "VQ40DE";
                                break;
                            case "B":
                                engine = "VK56DE";
                                break;
                        }
                        break;
                    case "R0":
                        line = "Pathfinder";
                        switch (engneType)
                        {
                            case "A":
                                // The same engine letter means different engines by year: 1998
                                // gives VG33E, 2003 gives VQ35DE, and any year outside 1996 to
                                // 2004 leaves engine empty.
                                if (IsYearBetween(year, 1996, 2000))
                                {
                                    engine = "VG33E";
                                }
                                else if (IsYearBetween(year, 2001, 2004))
                                {
                                    engine = "VQ35DE";
                                }
                                break;
                            case "D":
                                engine = "VQ35DE";
                                break;
                        }
                        break;
                    case "D1":
                        line = "Pathfinder";
                        switch (engneType)
                        {
                            case "H":
                                // With letter H, 1988 gives VG30i and 1992 gives VG30E. Years
                                // outside 1986 to 1995 leave engine empty.
                                if (IsYearBetween(year, 1986, 1989))
                                {
                                    engine = "VG30i";
                                }
                                else if (IsYearBetween(year, 1990, 1995))
                                {
                                    engine = "VG30E";
                                }
                                break;
                        }
                        break;
                    #endregion

                    #region N
                    case "N0":
                        line = "Xterra";
                        model = "N50";
                        engine = "VQ40DE";
                        break;
                    case "D2":
                        // D2 covers Xterra and Frontier. Character 6 chooses the line and model,
                        // while character 3 still picks the engine for both.
                        switch (char3)
                        {
                            case "8":
                                line = "Xterra";
                                model = "WD22";
                                break;
                            case "1":
                            case "6":
                            case "7":
                                line = "Frontier";
                                model = "D22";
                                break;
                        }
                        // Decoded even when character 6 matched neither line, so an engine can
                        // appear with an empty line name.
                        switch (engneType)
                        {
                            case "M":
                                engine = "VG33ER";
                                break;
                            case "D":
                                engine = "KA24DE";
                                break;
                            case "E":
                                engine = "VG33E";
                                break;
                        }
                        break;
                    case "D0":
                        line = "Frontier";
                        model = "D40";
                        switch (engneType)
                        {
                            case "A":
                                engine = "VQ40DE";
                                break;
                            case "B":
                                engine = "QR25DE";
                                break;
                        }
                        break;
                    case "A0":
                        // A0 is shared by two lines that use the same engine; character 6 chooses
                        // which line name is shown.
                        switch (char3)
                        {
                            case "N":
                            case "8":
                                line = "Armanda";
                                engine = "VK56DE";
                                break;
                            case "C":
                            case "E":
                            case "6":
                            case "7":
                                line = "Titan";
                                engine = "VK56DE";
                                break;
                        }
                        break;
                    #endregion

                    #region V
                    case "V2":
                        line = "Quest";
                        engine = "VQ35DE";
                        break;
                    #endregion

                    #region N
                    case "N1":
                        line = "Quest";
                        switch (engneType)
                        {
                            case "X":
                                engine = "VG33E";
                                break;
                            case "D":
                                engine = "VG30E";
                                break;
                            case "Z":
                                // Letter Z gives VG30E in 1995 and VG33E in 2000; years outside
                                // 1993 to 2002 leave engine empty.
                                if (IsYearBetween(year, 1993, 1998))
                                {
                                    engine = "VG30E";
                                }
                                else if (IsYearBetween(year, 1999, 2002))
                                {
                                    engine = "VG33E";
                                }
                                break;
                        }
                        break;
                    #endregion

                    case "S5":
                        line = "Rogue";
                        engine = "QR25DE";
                        break;

                    
                }
                // The model, when there is one, is wrapped in parentheses. Without one the line
                // text still ends with a space after the line name.
                string temp_model = String.Empty;
                if (!String.IsNullOrEmpty(model))
                {
                    temp_model = "(" + model + ")";
                }
                // The stored text starts with a line break and ends each part with one. Example: a
                // line break, then "Line#:Sentra (B16)", another line break, then "Engine:
                // [MR20DE] , 2.0L, DOHC,Electronic Fuel Injection," and a final line break.
                builder.AppendLine();
                builder.AppendLine("Line#:" + line + " " + temp_model);
                // An unmatched line code leaves line and engine empty, so only "Line#: " is stored
                // and the engine part is skipped.
                if (engine != string.Empty)
                {
                    builder.AppendFormat("Engine: [{0}] {1}", engine, this.DecodeEngine(engine));
                    builder.AppendLine();
                }
                // Stored even when nothing matched, so Vehicle Line is set after every Decode.
                vin.ManufacturerSpecifics["Vehicle Line"] = builder.ToString();
        }

        private void GetModelChange(VINumber vin)
        {
            // Stores character 5 as it is, with no lookup. Unlike the other steps, which assign
            // through the indexer, it uses Add.
            vin.ManufacturerSpecifics.Add("Model Number", vin.VIN[5].ToString());
        }
        private void GetBodyType(VINumber vin)
        {
            string key = "Body Type";
            string value = string.Empty;

            // Character 6 is the body code. One code can cover both a car and a truck body, so the
            // text lists both.
            switch (vin.VIN[6].ToString())
            {
                case "1":
                    value = "4-Door Sedan, Standard Body Truck";
                    break;
                case "2":
                    value = "2-Door Coupe, Long Bed Truck";
                    break;
                case "4":
                    value = "2-Door Coupe";
                    break;
                case "5":
                    value = "4-Door Wagon";
                    break;
                case "6":
                    value = "2-Door Convertible, Fastback, King Cab Truck";
                    break;
                case "7":
                    value = "Crew Cab Truck";
                    break;
                case "8":
                    value = "8- Door Wagon";
                    break;
            }
            // Written even when the code is unknown, so Body Type can hold an empty string. The
            // Lotus and Lamborghini decoders skip empty values instead.
            vin.ManufacturerSpecifics[key] = value;
        }
        private void GetMisc(VINumber vin)
        {
            string key = "Miscellaneous";
            string value = string.Empty;

            // Character 7 carries either restraint details or drive and ABS details, depending on
            // the vehicle.
            switch (vin.VIN[7].ToString())
            {
                case "A":
                    value = "Convertible; 3-Point Passive Belts; Driver / Pass. SR & Air Bags, Side Air Bags";
                    break;
                case "C":
                    value = "Air Bags";
                    break;
                case "D":
                    value = "Air Bags w/3-Point Belts";
                    break;
                case "E":
                    value = "Driver / Pass / Side SRS Air Bags, 3-Point Belts";
                    break;
                case "F":
                    value = "Passive Belt & Air Bag";
                    break;
                case "P":
                    value = "Auto / Passive Seat Belts";
                    break;
                case "S":
                    value = "No Designation; 2-Wheel Drive; Non-Passive Belt";
                    break;
                case "T":
                    value = "2-Wheel Drive, 4-Wheel ABS";
                    break;
                case "Y":
                    value = "4-Wheel Drive, 4-Wheel ABS";
                    break;
            }
            // Like Body Type, stored even when empty.
            vin.ManufacturerSpecifics[key] = value;
        }

        private void GetPlant(VINumber vin)
        {
            // Here key holds the plant character from position 10, not a ManufacturerSpecifics
            // key.
            string key = vin.VIN[10].ToString();
            string value = string.Empty;

            switch (key)
            {
                case "C":
                    value = "Smyrna, Tennessee, USA";
                    break;
                case "T":
                    value = "Tochigi, Japan | Oppama, Japan";
                    break;
                case "M":
                    value = "Tochigi, Japan";
                    break;
                case "N":
                    value = "Canton, Mississippi, USA";
                    break;
                case "W":
                    value = "Kyushyu, Japan";
                    break;
            }
            // Unknown plant codes set Plant to an empty string, replacing any earlier value.
            vin.Plant = value;
        }

        private void GetSerial(VINumber vin)
        {
            // Everything from index 11 onward becomes the serial: six characters for a
            // 17-character VIN, and an empty string for an 11-character one.
            vin.SerialNumber = vin.VIN.Substring(11);
        }
    }
}
