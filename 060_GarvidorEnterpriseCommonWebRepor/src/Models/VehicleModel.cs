using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class VehicleModel
    {
        public string AirbagsFitted { get; set; }

        public double AccessoriesValueAmt { get; set; }

        public double ICEValueAmt { get; set; }

        public DateTime? DateOfCarTax { get; set; }

        public DateTime? DateOfMOT { get; set; }

        public DateTime? DateOfSale { get; set; }

        public DateTime? VehicleRegistrationDate { get; set; }

        public DateTime? WarrantyDate { get; set; }

        public string EngineOutputUnit { get; set; }

        public string FuelType { get; set; }

        public string OdometerStatus { get; set; }

        public string UnderWarranty { get; set; }

        public string GearBox { get; set; }

        public bool AirBagDeployedDriver { get; set; }

        public bool AirBagDeployedNearside { get; set; }

        public bool AirBagDeployedOffside { get; set; }

        public bool AirBagDeployedPassenger { get; set; }

        public bool AirBagFittedDriver { get; set; }

        public bool AirBagFittedNearside { get; set; }

        public bool AirBagFittedOffside { get; set; }

        public bool AirBagFittedPassenger { get; set; }

        public bool AirConFitted { get; set; }

        public bool AirConOperational { get; set; }

        public bool CDPlayerPresent { get; set; }

        public bool CherishedPlateIndicator { get; set; }

        public bool FullServiceHistoryAvail { get; set; }

        public bool KeysAvailable { get; set; }

        public bool OdometerTBA { get; set; }

        public bool RadioPresent { get; set; }

        public bool SpareWheelPresent { get; set; }

        public bool TaxDiscPresent { get; set; }

        public bool VINSearchDone { get; set; }

        public bool VINTBA { get; set; }

        public bool isMiles { get; set; }

        public int EngineCC { get; set; }

        public int EngineOutput { get; set; }

        public int MonthManufacture { get; set; }

        public int MonthReg { get; set; }

        public int NumAxles { get; set; }

        public string Odometer { get; set; }

        public int TmisBillingGroup { get; set; }

        public int TmisReference { get; set; }

        public int YearManufacture { get; set; }

        public int YearReg { get; set; }

        public string BodyColour { get; set; }

        public string BodyStyle { get; set; }

        public string EngineDesc { get; set; }

        public string EngineNumber { get; set; }

        public string PaintNumber { get; set; }

        public string RegCode { get; set; }

        public string Registration { get; set; }

        public string TmisDerivativeCode { get; set; }

        public string TmisSerialNumber { get; set; }

        public string TmisSubscriberTerminalId { get; set; }

        public string VIN { get; set; }

        public string VIN2 { get; set; }

        public string VinSearchType { get; set; }

        public string MarkedOptionCodes { get; set; }

        public string NonMarkedOptionCodes1 { get; set; }

        public string NonMarkedOptionCodes2 { get; set; }

        public string NonMarkedOptionCodes3 { get; set; }
    }
}
