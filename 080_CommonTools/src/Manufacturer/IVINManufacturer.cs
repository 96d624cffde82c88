/*
 * Contract for maker-specific decoders: fill a VINumber and name its maker.
 */
namespace CommonTools.Manufacturer
{
    interface IVINManufacturer
    {
        bool Decode(VINumber vin);
        string ManufacturerName(string vin);
    }
}
