/*
 * Decodes VINs for this maker. CheckYear first normalises Year1 and Year2, then each step reads
 * one fixed character position and records plant, model and body, serial number, market, engine
 * and gearbox features. Model decoding is two-level: index 3 picks the model, and only then is
 * index 5 looked up in that model's own body table. Unrecognised codes leave dictionary keys
 * absent, while Plant is always assigned and may be empty.
 */
using System;

namespace CommonTools.Manufacturer
{
    internal class Lamborghini : IVINManufacturer
    {
        /// <summary>
        /// Threshold for CheckYear: a Year1 before 2003 is replaced by Year2.
        /// </summary>
        private static readonly int _EARLIEST_Year = 2003;

        private static readonly Lamborghini _instance = new Lamborghini();
        public static Lamborghini Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// When Year1 is below 2003, moves Year2 into Year1 and sets Year2 to 0. For example, Year1
        /// 1973 and Year2 2003 become 2003 and 0.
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
        /// Main method that decodes a VIN
        /// </summary>
        /// <param name="vin">VINumber to decode, it must be a 3 letters world manufacturer VIN</param>
        /// <returns>TRUE if VIN is decoded</returns>
        public bool Decode(VINumber vin)
        {
            // Year normalisation happens first. The remaining steps read only vin.VIN, so their
            // order matters only when one throws part-way, leaving earlier results on vin.
            CheckYear(vin);
            GetPlant(vin);
            GetModel(vin);
            GetSerialNumber(vin);
            GetMarket(vin);
            GetEngine(vin);
            GetFeatures(vin);
            // Always true; a missing match only leaves Plant empty or a key absent.
            return true;
        }

        /// <summary>
        /// Index 7 separates manual and E-Gear gearboxes, each with a standard and a low-ratio
        /// form; unlisted codes add no Features entry.
        /// </summary>
        private void GetFeatures(VINumber vin)
        {
            String key = "Features";
            String msg = String.Empty;

            switch (vin.VIN.Substring(7, 1))
            {
                case "M":
                case "V":
                case "G":
                    msg = "6 Speed";
                    break;
                case "N":
                    msg = "Low Ratio 6 Speed";
                    break;
                case "S":
                case "Z":
                case "H":
                    msg = "E-Gear";
                    break;
                case "T":
                    msg = "Low Ratio E-Gear";
                    break;
            }
            if (!string.IsNullOrEmpty(msg))
            {
                vin.ManufacturerSpecifics[key] = msg;
            }
        }

        /// <summary>
        /// Index 6 gives an engine description stored under the Engine key; this class never sets
        /// vin.EngineType.
        /// </summary>
        private void GetEngine(VINumber vin)
        {
            String key = "Engine";
            String msg = String.Empty;

            switch (vin.VIN.Substring(6, 1))
            {
                case "1":
                    msg = "500HPv10";
                    break;
                case "2":
                    msg = "520HPv10";
                    break;
                case "3":
                    msg = "530HPv10";
                    break;
                case "4":
                    msg = "560HPv10/5.2v10";
                    break;
                case "B":
                    msg = "550HP/5.2v10";
                    break;
                case "6":
                    msg = "6.2v12";
                    break;
                case "7":
                    msg = "6.5v12";
                    break;
            }

            if (!string.IsNullOrEmpty(msg))
            {
                vin.ManufacturerSpecifics[key] = msg;
            }
        }

        private void GetMarket(VINumber vin)
        {
            String key = "Market";
            String msg = String.Empty;
            // The last case is the digit zero, not the letter O, so an 'O' adds no Market entry.
            switch (vin.VIN.Substring(4, 1))
            {
                case "C":
                    msg = "Canada";
                    break;
                case "E":
                    msg = "Europe";
                    break;
                case "U":
                case "A":
                    msg = "USA";
                    break;
                case "0":
                    msg = "Other";
                    break;
            }
            if (!string.IsNullOrEmpty(msg))
            {
                vin.ManufacturerSpecifics[key] = msg;
            }
        }

        private void GetSerialNumber(VINumber vin)
        {
            String serialNumber = vin.VIN.Substring(11, 6);
            vin.SerialNumber = serialNumber;
        }

        /// <summary>
        /// Index 3 selects the model, 'B' or 'G', and only then is a body looked up, because the
        /// same index-5 digit means different bodies per model: '2' is Roadster for B but Spyder
        /// for G. Any other model letter writes neither Model nor Body. A known model with an
        /// unlisted body digit writes Model alone.
        /// </summary>
        private void GetModel(VINumber vin)
        {
            string key = "Model";
            String model = String.Empty;
            string modelChar = vin.VIN.Substring(3, 1);

            string keyBody = "Body";
            String body = string.Empty;
            if (modelChar == "B")
            {
                model = "Murciélago";
                body = GetBodyMurci(vin);
            }
            else if (modelChar == "G")
            {
                model = "Gallardo";
                body = GetBodyGallardo(vin);
            }
            if (!string.IsNullOrEmpty(model))
            {
                vin.ManufacturerSpecifics[key] = model;
            }
            if (!string.IsNullOrEmpty(body))
            {
                vin.ManufacturerSpecifics[keyBody] = body;
            }
        }

        /// <summary>
        /// Returns an empty string for an unlisted index-5 digit such as '3', which GetModel treats
        /// as no body.
        /// </summary>
        private string GetBodyGallardo(VINumber vin)
        {
            String bodyChar = vin.VIN.Substring(5, 1);
            string body = string.Empty;
            switch (bodyChar)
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

        /// <summary>
        /// Body table for model 'B'; unlisted digits such as '5' or '6' return an empty string.
        /// </summary>
        private string GetBodyMurci(VINumber vin)
        {
            String bodyChar = vin.VIN.Substring(5, 1);
            String body = String.Empty;
            switch (bodyChar)
            {
                case "1":
                    body = "Coupe";
                    break;
                case "2":
                    body = "Roadster";
                    break;
                case "3":
                    body = "LP640 Coupe";
                    break;
                case "4":
                    body = "LP640 Roadster";
                    break;
                case "7":
                    body = "Reventon";
                    break;
                case "8":
                    body = "LP670-4 SV";
                    break;
            }
            return body;
        }

        /// <summary>
        /// Only 'L' at index 10 is recognised; any other code sets Plant to an empty string.
        /// </summary>
        private void GetPlant(VINumber vin)
        {
            String plant = string.Empty;
            String world = vin.VIN.Substring(10, 1);

            if (world == "L")
            {
                plant = "Sant'Agata Bolognese - Bologna Italia";
            }
            vin.Plant = plant;
        }

        /// <summary>
        /// Returns Manufacturer name
        /// </summary>
        /// <param name="vin">VIN to get manufacturer from</param>
        /// <returns>Full name of manufacturer</returns>
        public string ManufacturerName(string vin)
        {
            return "Lamborghini";
        }
    }
}
