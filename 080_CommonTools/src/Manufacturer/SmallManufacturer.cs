/*
 * Routes decoding to a maker-specific decoder chosen by VIN characters 11 to 13. The routing uses
 * a lookup table built on first use, and the one entry it holds maps "A12" to LamborghiniOLD.
 */
using System.Collections.Generic;

namespace CommonTools.Manufacturer
{
    class SmallManufacturer : IVINManufacturer
    {
        static readonly private SmallManufacturer _instance = new SmallManufacturer();

        static private Dictionary<string, IVINManufacturer> _manufacturers;
        static readonly private object _manufacturersLock = new object();
        private Dictionary<string, IVINManufacturer> Manufacturers
        {
            get 
            {
                lock (_manufacturersLock)
                {
                    // The lock lets only one thread build the table; every later read gets the
                    // dictionary that already exists.
                    if (_manufacturers == null) GenerateManufacturers();
                }
                return _manufacturers; 
            }
        }

        private void GenerateManufacturers()
        {
            _manufacturers = new Dictionary<string, IVINManufacturer>();
			// Adding a maker means adding its three-character code here.
			_manufacturers["A12"] = LamborghiniOLD.Instance;
        }

        public static SmallManufacturer Instance
        {
            get { return _instance; }
        }

        #region IVINManufacturer Members
        
        public bool Decode(VINumber vin)
        {

            // Needs at least 14 characters. An unmapped code returns false without touching vin.
            string swc = vin.VIN.Substring(11, 3);
            if (Manufacturers.ContainsKey(swc))
            {
                return Manufacturers[swc].Decode(vin);
            }
            return false;
        }

        public string ManufacturerName(string vin)
        {
            string swc = vin.Substring(11, 3);
            if (Manufacturers.ContainsKey(swc))
            {
                return Manufacturers[swc].ManufacturerName(vin);
            }
            // Unmapped codes give an empty name.
            return string.Empty; 
        }

        #endregion
    }
}
