/*
 * Wraps a vehicle identification number and fills in its decoded details. Assigning VIN stores the
 * value in upper case and, when AutoDecode is on, calls Decode at once. Decode asks VINCheck for
 * validity, manufacturer, country, years and region, then hands this object to ManufacturerDecode,
 * or clears those fields and calls ClearManufacturerSpecifics when the number is invalid and
 * decoding invalid input is not requested. ToString prints the result, and the equality members
 * and conversions treat the object as its VIN string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CommonTools
{
    public class VINumber
    {
        public VINumber()
        {
            AutoDecode = DEFAULT_AutoDecode;
        }

        public VINumber(string vin)
        {
            AutoDecode = DEFAULT_AutoDecode;
            VIN = vin;
        }

        /// <summary>
        /// VIN is never assigned here, so it stays null rather than empty until set.
        /// </summary>
        public VINumber(bool autoDecode)
        {
            AutoDecode = autoDecode;
        }

        /// <summary>
        /// AutoDecode is set before VIN so that the VIN setter sees the caller's choice when it
        /// decides whether to decode.
        /// </summary>
        public VINumber(string vin, bool autoDecode)
        {
            AutoDecode = autoDecode;
            VIN = vin;
        }

        // determines if information is automatically decoded from the VIN no.
        public bool AutoDecode { get; set; }
        /// <summary>
        /// Shared by all instances and read only by the constructors, so changing it affects
        /// objects created afterwards, not existing ones.
        /// </summary>
        private static bool _DEFAULT_AutoDecode = true;
        public static bool DEFAULT_AutoDecode { get { return _DEFAULT_AutoDecode; } set { _DEFAULT_AutoDecode = value; } }

        private string _vin;
        private bool _isDecoded;

        public bool IsDecoded { get { return _isDecoded; } }
        public bool Valid { get; internal set; }
        public bool DecodeIfInvalid { get; set; }

        public string Country { get; internal set; }                        // the country of origin for the vehicle
        public string Manufacturer { get; internal set; }                   // the manufacturer ie Ford, Holden, Mercedes, BMW...
        public string Region { get; internal set; }                         // the region of origin for the vehicle

        public int Year1 { get; internal set; }                             // the vehicle's first possible year
        public int Year2 { get; internal set; }                             // the vehicle's second possible year

        public string VIN { 
            get { return _vin; } 
            set
            {
                // The raw value is compared with the stored upper-case one, so setting "abc" over
                // "ABC" decodes again. Setting null on a fresh object, whose _vin is still null,
                // is skipped and leaves VIN null.
                if (_vin != value)
                {
                    _vin = (value ?? string.Empty).ToUpper();
                    // With AutoDecode off, IsDecoded stays false until Decode is called
                    // explicitly.
                    _isDecoded = false;
                    if (AutoDecode) Decode();
                }
            }
        }

        /// <summary>
        /// For Year1 1990 and Year2 2020 this gives 2020. When both are 0, which happens after an
        /// undecoded invalid VIN, it gives 0.
        /// </summary>
        public int Year { get { return (Year2 > Year1 ? Year2 : Year1); } }  // the vehicle's year, the later of the two possible years

        /// <summary>
        /// Plant, EngineType, SerialNumber and ManufacturerSpecifics are never assigned in this
        /// class. Their internal setters limit writes to code in the same assembly.
        /// </summary>
        public string Plant { get; internal set; }                          // The manufacturing plant for the vehicle
        public string EngineType { get; internal set; }                  // Basically indicates the engine type
        public string SerialNumber { get; internal set; }                   // The number of the vehicle in the order of production.
        public Dictionary<string,string> ManufacturerSpecifics { get; internal set; }

        public void Decode()
        {
            Valid = VINCheck.IsValid(VIN);
            Manufacturer = (Valid || DecodeIfInvalid) ? VINCheck.Manufacturer(VIN) : string.Empty;
            Country = (Valid || DecodeIfInvalid) ? VINCheck.CountryOfOrigin(VIN) : string.Empty;
            Year1 = (Valid || DecodeIfInvalid) ? VINCheck.Year1(VIN) : 0;
            Year2 = (Valid || DecodeIfInvalid) ? VINCheck.Year2(VIN) : 0;
            Region = (Valid || DecodeIfInvalid) ? VINCheck.Region(VIN) : string.Empty;
            // The same condition guards every step, so the fields are either all filled or all
            // reset together.
            if(Valid || DecodeIfInvalid) ManufacturerDecode.Decode(this);
            else ManufacturerDecode.ClearManufacturerSpecifics(this);
            _isDecoded = true;
        }

        /// <summary>
        /// Uses the argument in place of the DecodeIfInvalid property and leaves that property
        /// unchanged.
        /// </summary>
        public void Decode(bool decodeIfInvalid)
        {
            Valid = VINCheck.IsValid(VIN);
            Manufacturer = (Valid || decodeIfInvalid) ? VINCheck.Manufacturer(VIN) : string.Empty;
            Country = (Valid || decodeIfInvalid) ? VINCheck.CountryOfOrigin(VIN) : string.Empty;
            Year1 = (Valid || decodeIfInvalid) ? VINCheck.Year1(VIN) : 0;
            Year2 = (Valid || decodeIfInvalid) ? VINCheck.Year2(VIN) : 0;
            Region = (Valid || decodeIfInvalid) ? VINCheck.Region(VIN) : string.Empty;
            if(Valid || decodeIfInvalid) ManufacturerDecode.Decode(this);
            else ManufacturerDecode.ClearManufacturerSpecifics(this);
            _isDecoded = true;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            
            sb.Append(VIN ?? string.Empty);
            sb.AppendLine();
            sb.Append("Valid: ");
            sb.Append(Valid ? "Yes" : "No");
            // Details are printed only for a valid VIN, even if DecodeIfInvalid filled them for an
            // invalid one.
            if (Valid)
            {
                if(!string.IsNullOrEmpty(Region))
                {
                    sb.AppendLine();
                    sb.Append("Region: ");
                    sb.Append(Region);
                }
                if(!string.IsNullOrEmpty(Country))
                {
                    sb.AppendLine();
                    sb.Append("Country: ");
                    sb.Append(Country);
                }
                if(!string.IsNullOrEmpty(Manufacturer))
                {
                    sb.AppendLine();
                    sb.Append("Manufacturer: ");
                    sb.Append(Manufacturer);
                }
                if (Year > 0)
                {
                    sb.AppendLine();
                    // Year differs from Year2 only when Year1 is larger. For Year1 1990 and Year2
                    // 0 this prints "Year: 1990". For 1990 and 2020 it prints "Year: 1990 Or
                    // 2020", and equal years print "X Or X".
                    if (Year != Year2)
                    {
                        sb.Append("Year: ");
                        sb.Append(Year.ToString());
                    }
                    else
                    {
                        sb.Append("Year: ");
                        sb.Append(Year1.ToString());
                        sb.Append(" Or ");
                        sb.Append(Year2.ToString());
                    }
                }
                if(!string.IsNullOrEmpty(Plant))
                {
                    sb.AppendLine();
                    sb.Append("Plant: ");
                    sb.Append(Plant);
                }
                if (!string.IsNullOrEmpty(EngineType))
                {
                    sb.AppendLine();
                    sb.Append("Engine Type: ");
                    sb.Append(EngineType);
                }
                foreach(string key in ManufacturerSpecifics.Keys)
                {
                    sb.AppendLine();
                    sb.Append(key + ": ");
                    sb.Append(ManufacturerSpecifics[key]);
                }
                if(!string.IsNullOrEmpty(SerialNumber))
                {
                    sb.AppendLine();
                    sb.Append("Serial Number: ");
                    sb.Append(SerialNumber);
                }
            }

            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            if (obj == null) return false;
            // An object whose VIN is null or empty never equals another object, only itself by
            // reference.
            if (string.IsNullOrEmpty(VIN)) return false;
            if(!(obj is VINumber)) return false;
            VINumber vin = obj as VINumber;
            if (vin == null) return false;
            // The comparison is case-sensitive, but both sides were upper-cased by the setter, so
            // mixed-case input still matches.
            return VIN.Equals(vin.VIN);
        }

        /// <summary>
        /// The argument is not upper-cased, so "abc" does not equal a stored "ABC". Passing a
        /// string through the object overload always returns false.
        /// </summary>
        public bool Equals(string str)
        {
            if (string.IsNullOrEmpty(VIN)) return false;
            return VIN.Equals(str);
        }

        public override int GetHashCode()
        {
            return VIN == null ? 0 : VIN.GetHashCode();
        }

        public static implicit operator string(VINumber vin)
        {
            return vin.VIN;
        }

        public static implicit operator VINumber(string str)
        {
            // Uses the current DEFAULT_AutoDecode, so a conversion from a string may decode at
            // once.
            return new VINumber(str);
        }

    }
}
