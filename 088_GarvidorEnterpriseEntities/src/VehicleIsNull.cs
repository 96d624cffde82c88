/*
 * Provides a null check for each of sixty-six attributes in an attribute table. The constructor
 * hands the table to IsNullHelper, and every property indexes m_Attributes with a key string
 * identical to its own name. A property returns true only when that entry's Value is null. Flags
 * never depend on each other, so a caller that needs to know whether a group such as the airbag or
 * Tmis keys is complete must test each flag.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Serializable here only works if the base and the table it keeps can be serialized too.
    /// </summary>
    [Serializable()]
    public class VehicleIsNull : IsNullHelper
    {
        /// <summary>
        /// No key is looked up while constructing, so an instance can be built for any table, and
        /// trouble with a key appears only when that property is read.
        /// </summary>
        public VehicleIsNull(AttributeHashtable attributes)
            : base(attributes){}
        public bool AccessoriesValueAmt { get { return m_Attributes["AccessoriesValueAmt"].Value == null; } }
        /// <summary>
        /// Deployed and Fitted flags use separate keys for Driver, Nearside, Offside and Passenger.
        /// A null deployed entry next to a set fitted entry gives true here and false for the
        /// matching AirBagFitted property.
        /// </summary>
        public bool AirBagDeployedDriver { get { return m_Attributes["AirBagDeployedDriver"].Value == null; } }
        public bool AirBagDeployedNearside { get { return m_Attributes["AirBagDeployedNearside"].Value == null; } }
        public bool AirBagDeployedOffside { get { return m_Attributes["AirBagDeployedOffside"].Value == null; } }
        public bool AirBagDeployedPassenger { get { return m_Attributes["AirBagDeployedPassenger"].Value == null; } }
        public bool AirBagFittedDriver { get { return m_Attributes["AirBagFittedDriver"].Value == null; } }
        public bool AirBagFittedNearside { get { return m_Attributes["AirBagFittedNearside"].Value == null; } }
        public bool AirBagFittedOffside { get { return m_Attributes["AirBagFittedOffside"].Value == null; } }
        public bool AirBagFittedPassenger { get { return m_Attributes["AirBagFittedPassenger"].Value == null; } }
        /// <summary>
        /// AirbagsFitted is its own key and is not worked out from the four per-position fitted
        /// flags above.
        /// </summary>
        public bool AirbagsFitted { get { return m_Attributes["AirbagsFitted"].Value == null; } }
        public bool AirConFitted { get { return m_Attributes["AirConFitted"].Value == null; } }
        public bool AirConOperational { get { return m_Attributes["AirConOperational"].Value == null; } }
        public bool BodyColour { get { return m_Attributes["BodyColour"].Value == null; } }
        public bool BodyStyle { get { return m_Attributes["BodyStyle"].Value == null; } }
        public bool CDPlayerPresent { get { return m_Attributes["CDPlayerPresent"].Value == null; } }
        public bool CherishedPlateIndicator { get { return m_Attributes["CherishedPlateIndicator"].Value == null; } }
        /// <summary>
        /// The Cvp_ keys keep the underscore and mixed casing shown, and each property's string
        /// must match the table's key exactly.
        /// </summary>
        public bool Cvp_Bdresult { get { return m_Attributes["Cvp_Bdresult"].Value == null; } }
        public bool Cvp_Commvalue { get { return m_Attributes["Cvp_Commvalue"].Value == null; } }
        public bool Cvp_Dbversion { get { return m_Attributes["Cvp_Dbversion"].Value == null; } }
        public bool Cvp_Manufyear { get { return m_Attributes["Cvp_Manufyear"].Value == null; } }
        public bool Cvp_PurchasePrice { get { return m_Attributes["Cvp_PurchasePrice"].Value == null; } }
        public bool Cvp_SalePrice { get { return m_Attributes["Cvp_SalePrice"].Value == null; } }
        public bool Cvp_Segment { get { return m_Attributes["Cvp_Segment"].Value == null; } }
        public bool Cvp_Uniquekey { get { return m_Attributes["Cvp_Uniquekey"].Value == null; } }
        public bool Cvp_Vehtype { get { return m_Attributes["Cvp_Vehtype"].Value == null; } }
        /// <summary>
        /// Date attributes are tested only for null, and no date is parsed or range-checked, so any
        /// stored non-null value gives false.
        /// </summary>
        public bool DateOfCarTax { get { return m_Attributes["DateOfCarTax"].Value == null; } }
        public bool DateOfMOT { get { return m_Attributes["DateOfMOT"].Value == null; } }
        public bool DateOfSale { get { return m_Attributes["DateOfSale"].Value == null; } }
        /// <summary>
        /// The Engine flags cover five keys checked one by one, so EngineOutput and
        /// EngineOutputUnit can be null independently.
        /// </summary>
        public bool EngineCC { get { return m_Attributes["EngineCC"].Value == null; } }
        public bool EngineDesc { get { return m_Attributes["EngineDesc"].Value == null; } }
        public bool EngineNumber { get { return m_Attributes["EngineNumber"].Value == null; } }
        public bool EngineOutput { get { return m_Attributes["EngineOutput"].Value == null; } }
        public bool EngineOutputUnit { get { return m_Attributes["EngineOutputUnit"].Value == null; } }
        public bool FuelType { get { return m_Attributes["FuelType"].Value == null; } }
        public bool FullServiceHistoryAvail { get { return m_Attributes["FullServiceHistoryAvail"].Value == null; } }
        public bool GearBox { get { return m_Attributes["GearBox"].Value == null; } }
        public bool ICEValueAmt { get { return m_Attributes["ICEValueAmt"].Value == null; } }
        /// <summary>
        /// isMiles keeps its lowercase first letter in both the property and the key, and like the
        /// rest reports whether the entry is null rather than its value.
        /// </summary>
        public bool isMiles { get { return m_Attributes["isMiles"].Value == null; } }
        public bool KeysAvailable { get { return m_Attributes["KeysAvailable"].Value == null; } }
        public bool MonthManufacture { get { return m_Attributes["MonthManufacture"].Value == null; } }
        public bool MonthReg { get { return m_Attributes["MonthReg"].Value == null; } }
        public bool NumAxles { get { return m_Attributes["NumAxles"].Value == null; } }
        /// <summary>
        /// An Odometer entry holding 0 is non-null, so Odometer returns false, while OdometerStatus
        /// and OdometerTBA are read from their own entries.
        /// </summary>
        public bool Odometer { get { return m_Attributes["Odometer"].Value == null; } }
        public bool OdometerStatus { get { return m_Attributes["OdometerStatus"].Value == null; } }
        public bool OdometerTBA { get { return m_Attributes["OdometerTBA"].Value == null; } }
        public bool PaintNumber { get { return m_Attributes["PaintNumber"].Value == null; } }
        public bool RadioPresent { get { return m_Attributes["RadioPresent"].Value == null; } }
        /// <summary>
        /// RegCode, Registration and VehicleRegistrationDate are distinct keys, so one being null
        /// leaves the others unaffected.
        /// </summary>
        public bool RegCode { get { return m_Attributes["RegCode"].Value == null; } }
        public bool Registration { get { return m_Attributes["Registration"].Value == null; } }
        public bool SpareWheelPresent { get { return m_Attributes["SpareWheelPresent"].Value == null; } }
        public bool TaxDiscPresent { get { return m_Attributes["TaxDiscPresent"].Value == null; } }
        /// <summary>
        /// The five Tmis flags each read one key, with no check that the group is filled in
        /// together.
        /// </summary>
        public bool TmisBillingGroup { get { return m_Attributes["TmisBillingGroup"].Value == null; } }
        public bool TmisDerivativeCode { get { return m_Attributes["TmisDerivativeCode"].Value == null; } }
        public bool TmisReference { get { return m_Attributes["TmisReference"].Value == null; } }
        public bool TmisSerialNumber { get { return m_Attributes["TmisSerialNumber"].Value == null; } }
        public bool TmisSubscriberTerminalId { get { return m_Attributes["TmisSubscriberTerminalId"].Value == null; } }
        public bool TowRequested { get { return m_Attributes["TowRequested"].Value == null; } }
        public bool UnderWarranty { get { return m_Attributes["UnderWarranty"].Value == null; } }
        public bool VehicleRegistrationDate { get { return m_Attributes["VehicleRegistrationDate"].Value == null; } }
        /// <summary>
        /// VIN, VIN2, VINSearchDone and VINTBA are four separate lookups, so VIN2 being set does
        /// not make VIN false.
        /// </summary>
        public bool VIN { get { return m_Attributes["VIN"].Value == null; } }
        public bool VIN2 { get { return m_Attributes["VIN2"].Value == null; } }
        public bool VINSearchDone { get { return m_Attributes["VINSearchDone"].Value == null; } }
        public bool VINTBA { get { return m_Attributes["VINTBA"].Value == null; } }
        public bool WarrantyDate { get { return m_Attributes["WarrantyDate"].Value == null; } }
        /// <summary>
        /// YearManufacture and MonthManufacture, like YearReg and MonthReg, are separate keys, so a
        /// year can be present with a null month.
        /// </summary>
        public bool YearManufacture { get { return m_Attributes["YearManufacture"].Value == null; } }
        /// <summary>
        /// A new attribute needs its own property with a key string that matches the table's entry
        /// in the same way.
        /// </summary>
        public bool YearReg { get { return m_Attributes["YearReg"].Value == null; } }
    }
}
