/*
 * Maps the leading characters of a 17-character vehicle identification number to a
 * manufacturer-specific decoder. A lazily built, lock-guarded dictionary holds the prefix table.
 * Decode resets a VINumber's plant, engine type, serial number and specifics before handing it to
 * the matched decoder, while ManufacturerName only asks that decoder for a name.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;
using CommonTools.Manufacturer;

namespace CommonTools
{
    internal static class ManufacturerDecode
    {
        /// <summary>
        /// Null until first read through Manufacturers; after that it is only read.
        /// </summary>
        private static Dictionary<string, IVINManufacturer> _manufacturers;
        private static readonly object _manufacturersLock = new object();

        private static Dictionary<string, IVINManufacturer> Manufacturers
        {
            get
            {
                // The lock lets only one thread build the table; the reference is returned after
                // the lock is released, once it has been set.
                lock (_manufacturersLock)
                {
                    if (_manufacturers == null) GenerateManufacturersList();
                }
                return _manufacturers;
            }
        }

        /// <summary>
        /// Several prefixes share one singleton decoder instance; assigning by indexer means a
        /// repeated key would overwrite rather than throw.
        /// </summary>
        private static void GenerateManufacturersList()
        {
            _manufacturers = new Dictionary<string, IVINManufacturer>();
            _manufacturers["5J1"] = BigDogMotorcycles.Instance;
            _manufacturers["SCC"] = Lotus.Instance;
            _manufacturers["JNK"] = Infiniti.Instance;
            _manufacturers["JNR"] = Infiniti.Instance;
            _manufacturers["ZHW"] = Lamborghini.Instance;
            _manufacturers["ZA9"] = SmallManufacturer.Instance;
            _manufacturers["19U"] = Acura.Instance;
            _manufacturers["JH4"] = Acura.Instance;
            _manufacturers["2HN"] = Acura.Instance;
            _manufacturers["1N4"] = Nissan.Instance;
            _manufacturers["1N6"] = Nissan.Instance;
            _manufacturers["5N1"] = Nissan.Instance;
            _manufacturers["3N1"] = Nissan.Instance;
            _manufacturers["4N2"] = Nissan.Instance;
            _manufacturers["JN1"] = Nissan.Instance;
            _manufacturers["JN3"] = Nissan.Instance;
            _manufacturers["JN6"] = Nissan.Instance;
            _manufacturers["JN8"] = Nissan.Instance;
        }

        internal static bool Decode(VINumber vin)
        {
            // A null VINumber, or a VIN that is not exactly 17 characters, is rejected before any
            // field is cleared, so such input leaves vin untouched.
            if ((vin == null) ||(string.IsNullOrEmpty(vin.VIN)) || (vin.VIN.Length != 17))
            {
                return false;
            }
            // Exception case for 3 and 2 digit decoding...
            string firstTwoDigit = vin.VIN.Substring(0, 2);
            string firstThreeDigits = vin.VIN.Substring(0, 3);
            IVINManufacturer manufacturer = null;
            // The three-character prefix is tried first, and the two-character one only when the
            // first has no entry.
            if (!Manufacturers.TryGetValue(firstThreeDigits, out manufacturer)) 
            {
                Manufacturers.TryGetValue(firstTwoDigit, out manufacturer);
            }
            // Clear data set previously in VIN structure...
            ClearManufacturerSpecifics(vin);
            // The fields were cleared above even when no decoder matches, so an unknown prefix
            // returns false with the VIN's specifics emptied.
            if (manufacturer != null)
            {
                // Gives the decoder a fresh, empty dictionary to fill.
                vin.ManufacturerSpecifics = new Dictionary<string, string>();
                manufacturer.Decode(vin);
                return true;
            }
            return false;
        }

        internal static void ClearManufacturerSpecifics(VINumber vin)
        {
            vin.Plant = string.Empty;
            vin.EngineType = string.Empty;
            vin.SerialNumber = string.Empty;
            vin.ManufacturerSpecifics = new Dictionary<string, string>();
        }

        internal static string ManufacturerName(string vin)
        {
            if ((string.IsNullOrEmpty(vin)) || (vin.Length != 17))
            {
                return string.Empty;
            }
            // Exception case for 3 and 2 digit decoding...
            string firsTwoDigit = vin.Substring(0, 2);
            string firstThreeDigits = vin.Substring(0, 3);
            IVINManufacturer manufacturer = null;
            // Uses the same prefix order as Decode, but the VIN is a plain string and nothing is
            // cleared or changed.
            if (Manufacturers.ContainsKey(firstThreeDigits))
            {
                manufacturer = Manufacturers[firstThreeDigits];
            }
            else if (Manufacturers.ContainsKey(firsTwoDigit))
            {
                manufacturer = Manufacturers[firsTwoDigit];
            }
            if (manufacturer != null)
            {
                return manufacturer.ManufacturerName(vin);
            }
            return string.Empty;
        }
    }
}
