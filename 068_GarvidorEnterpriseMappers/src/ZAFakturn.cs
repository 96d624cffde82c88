/*
 * Maps an AssessmentDocument onto a fixed-width ZAFakturn record that extends Fakturn with
 * vehicle, claim, owner and repairer fields laid out back to back from offset 1468 to 2042. Each
 * property reads or writes its slot by name through the inherited ReadFieldEntry and
 * WriteFieldEntry. MapDocument runs the base mapping first and then fills claim, vehicle, owner
 * and repairer data from the Assessment root in that order. Each mapper writes only the fields
 * whose source values are present, so any field without a source keeps whatever it held before.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Contracts;
using Garvidor.Enterprise.Entities;
using RecordFramework;
using RecordFramework.Attributes;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// The Field attributes below carry a running number from 161 to 199, a width and a start
    /// offset, and every offset plus its width equals the next offset (1468 + 6 = 1474, 1474 + 10 =
    /// 1484), so the layout has no gaps or overlaps. Changing one width means shifting every later
    /// offset.
    /// </summary>
    [Record(2048)]
    public class ZAFakturn : Fakturn
    {
        public ZAFakturn() { }
        public ZAFakturn(Stream backingStream) : base(backingStream) { }

        /// <summary>
        /// The "ddMMyy" pattern yields exactly six characters, matching the width of 6. None of the
        /// mapping methods in this class assign this field.
        /// </summary>
        [Field(161, 6, 1468, '0', PaddingType.Left, ' ')]
        [FieldFormat("ddMMyy")]
        public DateField CalculationDate
        {
            // Every accessor in this class passes a key string identical to its property name;
            // keep the two in step when adding or renaming a field.
            get { return (DateField)ReadFieldEntry("CalculationDate"); }
            set { WriteFieldEntry(value, "CalculationDate"); }
        }

        /// <summary>
        /// The "dd.MM.yyyy" pattern yields exactly ten characters, matching the width of 10; the
        /// same holds for AccidentDate. MapClaim assigns it only when the claim's inspection date
        /// is neither null nor DateTime.MinValue.
        /// </summary>
        [Field(162, 10, 1474, '0', PaddingType.Left, ' ')]
        [FieldFormat("dd.MM.yyyy")]
        public DateField InspectionDate
        {
            get { return (DateField)ReadFieldEntry("InspectionDate"); }
            set { WriteFieldEntry(value, "InspectionDate"); }
        }

        [Field(163, 10, 1484, '0', PaddingType.Left, ' ')]
        [FieldFormat("dd.MM.yyyy")]
        public DateField AccidentDate
        {
            get { return (DateField)ReadFieldEntry("AccidentDate"); }
            set { WriteFieldEntry(value, "AccidentDate"); }
        }

        /// <summary>
        /// Filled from the claim reference number, in 20 positions starting at 1494 (1494 + 20 =
        /// 1514).
        /// </summary>
        [Field(164, 20, 1494)]
        public StringField CalcFileReference
        {
            get { return (StringField)ReadFieldEntry("CalcFileReference"); }
            set { WriteFieldEntry(value, "CalcFileReference"); }
        }

        /// <summary>
        /// MapVehicle may prefix the registration with "WR.", which takes three of these 12
        /// positions.
        /// </summary>
        [Field(165, 12, 1514)]
        public StringField VehicleRegistrationNumber
        {
            get { return (StringField)ReadFieldEntry("VehicleRegistrationNumber"); }
            set { WriteFieldEntry(value, "VehicleRegistrationNumber"); }
        }

        /// <summary>
        /// Written by MapVehicle as month and year joined by a slash, for example MonthReg 3 and
        /// YearReg 2015 give "3/2015", six of the seven positions.
        /// </summary>
        [Field(166, 7, 1526)]
        public StringField DateOfFirstRegistration
        {
            get { return (StringField)ReadFieldEntry("DateOfFirstRegistration"); }
            set { WriteFieldEntry(value, "DateOfFirstRegistration"); }
        }

        /// <summary>
        /// Unlike most fields here, this one passes a pad character and PaddingType.Left with no
        /// further character argument.
        /// </summary>
        [Field(167, 6, 1533, ' ', PaddingType.Left)]
        public StringField TotalMileage
        {
            get { return (StringField)ReadFieldEntry("TotalMileage"); }
            set { WriteFieldEntry(value, "TotalMileage"); }
        }

        [Field(168, 7, 1539)]
        public StringField MileageText
        {
            get { return (StringField)ReadFieldEntry("MileageText"); }
            set { WriteFieldEntry(value, "MileageText"); }
        }

        [Field(169, 1, 1546)]
        public StringField VehicleCondition
        {
            get { return (StringField)ReadFieldEntry("VehicleCondition"); }
            set { WriteFieldEntry(value, "VehicleCondition"); }
        }

        [Field(170, 3, 1547)]
        public StringField RepairAuthorization
        {
            get { return (StringField)ReadFieldEntry("RepairAuthorization"); }
            set { WriteFieldEntry(value, "RepairAuthorization"); }
        }

        [Field(171, 10, 1550)]
        public StringField RepairDuration
        {
            get { return (StringField)ReadFieldEntry("RepairDuration"); }
            set { WriteFieldEntry(value, "RepairDuration"); }
        }

        [Field(172, 3, 1560)]
        public StringField ImpactArea
        {
            get { return (StringField)ReadFieldEntry("ImpactArea"); }
            set { WriteFieldEntry(value, "ImpactArea"); }
        }

        /// <summary>
        /// The five owner lines (1563 to 1687) take the contact's Name, Line01, Line02, Line03 and
        /// PostCode in that order; the repairer lines below follow the same pattern.
        /// </summary>
        [Field(173, 25, 1563)]
        public StringField VehicleOwnerAddressLines1
        {
            get { return (StringField)ReadFieldEntry("VehicleOwnerAddressLines1"); }
            set { WriteFieldEntry(value, "VehicleOwnerAddressLines1"); }
        }

        [Field(174, 25, 1588)]
        public StringField VehicleOwnerAddressLines2
        {
            get { return (StringField)ReadFieldEntry("VehicleOwnerAddressLines2"); }
            set { WriteFieldEntry(value, "VehicleOwnerAddressLines2"); }
        }

        [Field(175, 25, 1613)]
        public StringField VehicleOwnerAddressLines3
        {
            get { return (StringField)ReadFieldEntry("VehicleOwnerAddressLines3"); }
            set { WriteFieldEntry(value, "VehicleOwnerAddressLines3"); }
        }

        [Field(176, 25, 1638)]
        public StringField VehicleOwnerAddressLines4
        {
            get { return (StringField)ReadFieldEntry("VehicleOwnerAddressLines4"); }
            set { WriteFieldEntry(value, "VehicleOwnerAddressLines4"); }
        }

        [Field(177, 25, 1663)]
        public StringField VehicleOwnerAddressLines5
        {
            get { return (StringField)ReadFieldEntry("VehicleOwnerAddressLines5"); }
            set { WriteFieldEntry(value, "VehicleOwnerAddressLines5"); }
        }

        [Field(178, 25, 1688)]
        public StringField RepairerNameAddressLines1
        {
            get { return (StringField)ReadFieldEntry("RepairerNameAddressLines1"); }
            set { WriteFieldEntry(value, "RepairerNameAddressLines1"); }
        }

        [Field(179, 25, 1713)]
        public StringField RepairerNameAddressLines2
        {
            get { return (StringField)ReadFieldEntry("RepairerNameAddressLines2"); }
            set { WriteFieldEntry(value, "RepairerNameAddressLines2"); }
        }

        [Field(180, 25, 1738)]
        public StringField RepairerNameAddressLines3
        {
            get { return (StringField)ReadFieldEntry("RepairerNameAddressLines3"); }
            set { WriteFieldEntry(value, "RepairerNameAddressLines3"); }
        }

        [Field(181, 25, 1763)]
        public StringField RepairerNameAddressLines4
        {
            get { return (StringField)ReadFieldEntry("RepairerNameAddressLines4"); }
            set { WriteFieldEntry(value, "RepairerNameAddressLines4"); }
        }

        [Field(182, 25, 1788)]
        public StringField RepairerNameAddressLines5
        {
            get { return (StringField)ReadFieldEntry("RepairerNameAddressLines5"); }
            set { WriteFieldEntry(value, "RepairerNameAddressLines5"); }
        }

        [Field(183, 20, 1813)]
        public StringField GeneralConditionLine1
        {
            get { return (StringField)ReadFieldEntry("GeneralConditionLine1"); }
            set { WriteFieldEntry(value, "GeneralConditionLine1"); }
        }

        [Field(184, 20, 1833)]
        public StringField GeneralConditionLine2
        {
            get { return (StringField)ReadFieldEntry("GeneralConditionLine2"); }
            set { WriteFieldEntry(value, "GeneralConditionLine2"); }
        }

        /// <summary>
        /// None of the mapping methods in this class assign Depreciation, TotalLoss,
        /// ReplacementValue or the Remarks and PreviousDamage lines.
        /// </summary>
        [Field(185, 20, 1853)]
        public StringField PreviousDamageLine1
        {
            // The five tread-depth slots are filled from VC_Tyre checks keyed by axle and tyre
            // index in MapVehicle.
            get { return (StringField)ReadFieldEntry("PreviousDamageLine1"); }
            set { WriteFieldEntry(value, "PreviousDamageLine1"); }
        }

        [Field(186, 20, 1873)]
        public StringField PreviousDamageLine2
        {
            get { return (StringField)ReadFieldEntry("PreviousDamageLine2"); }
            set { WriteFieldEntry(value, "PreviousDamageLine2"); }
        }

        [Field(187, 20, 1893)]
        public StringField Remarks1
        {
            get { return (StringField)ReadFieldEntry("Remarks1"); }
            set { WriteFieldEntry(value, "Remarks1"); }
        }

        [Field(188, 20, 1913)]
        public StringField Remarks2
        {
            get { return (StringField)ReadFieldEntry("Remarks2"); }
            set { WriteFieldEntry(value, "Remarks2"); }
        }

        [Field(189, 20, 1933)]
        public StringField Remarks3
        {
            get { return (StringField)ReadFieldEntry("Remarks3"); }
            set { WriteFieldEntry(value, "Remarks3"); }
        }

        [Field(190, 20, 1953)]
        public StringField Remarks4
        {
            get { return (StringField)ReadFieldEntry("Remarks4"); }
            set { WriteFieldEntry(value, "Remarks4"); }
        }

        [Field(191, 8, 1973)]
        public StringField Depreciation
        {
            get { return (StringField)ReadFieldEntry("Depreciation"); }
            set { WriteFieldEntry(value, "Depreciation"); }
        }

        [Field(192, 8, 1981)]
        public StringField TotalLoss
        {
            get { return (StringField)ReadFieldEntry("TotalLoss"); }
            set { WriteFieldEntry(value, "TotalLoss"); }
        }

        [Field(193, 8, 1989)]
        public StringField ReplacementValue
        {
            get { return (StringField)ReadFieldEntry("ReplacementValue"); }
            set { WriteFieldEntry(value, "ReplacementValue"); }
        }

        [Field(194, 3, 1997)]
        public StringField TreadDepthFrontLeft
        {
            get { return (StringField)ReadFieldEntry("TreadDepthFrontLeft"); }
            set { WriteFieldEntry(value, "TreadDepthFrontLeft"); }
        }

        [Field(195, 3, 2000)]
        public StringField TreadDepthFrontRight
        {
            get { return (StringField)ReadFieldEntry("TreadDepthFrontRight"); }
            set { WriteFieldEntry(value, "TreadDepthFrontRight"); }
        }

        [Field(196, 3, 2003)]
        public StringField TreadDepthRearLeft
        {
            get { return (StringField)ReadFieldEntry("TreadDepthRearLeft"); }
            set { WriteFieldEntry(value, "TreadDepthRearLeft"); }
        }

        [Field(197, 3, 2006)]
        public StringField TreadDepthRearRight
        {
            get { return (StringField)ReadFieldEntry("TreadDepthRearRight"); }
            set { WriteFieldEntry(value, "TreadDepthRearRight"); }
        }

        [Field(198, 3, 2009)]
        public StringField TreadDepthSpare
        {
            get { return (StringField)ReadFieldEntry("TreadDepthSpare"); }
            set { WriteFieldEntry(value, "TreadDepthSpare"); }
        }

        /// <summary>
        /// Last field of the layout, ending at 2042 (2012 + 30). MapVehicle writes the vehicle's
        /// EngineNumber into it.
        /// </summary>
        [Field(199, 30, 2012)]
        public StringField TireDimensions
        {
            get { return (StringField)ReadFieldEntry("TireDimensions"); }
            set { WriteFieldEntry(value, "TireDimensions"); }
        }

        protected override void MapDocument(AssessmentDocument assessmentDoc)
        {
            // The base mapping runs first, so any overlapping field it writes can be overwritten
            // by the mappers that follow.
            base.MapDocument(assessmentDoc);
            // Root is cast with "as", so a root that is not an Assessment reaches each mapper as
            // null. MapClaim and MapVehicle skip a null, while MapVehicleOwner and MapRepairer
            // only check it with Debug.Assert before reading POC.
            MapClaim(assessmentDoc.Root as Assessment);
            MapVehicle(assessmentDoc.Root as Assessment);
            MapVehicleOwner(assessmentDoc.Root as Assessment);
            MapRepairer(assessmentDoc.Root as Assessment);
        }

        private void MapVehicleOwner(Assessment assessment)
        {
            Debug.Assert(assessment != null);
            // repairerContact here holds the UserDriver contact, not a repairer.
            POC repairerContact = null, vehicleOwnerContact = null;

            // The loop does not stop at the first match, so when several Owner or UserDriver
            // contacts exist, the last one of each type is kept.
            foreach (POC item in assessment.POC)
            {
                if (item.ContactType == ContactTypeEnum.Owner)
                    vehicleOwnerContact = item;
                else if (item.ContactType == ContactTypeEnum.UserDriver)
                    repairerContact = item;
            }

            // Falls back to the UserDriver contact only when no Owner contact was found.
            if (vehicleOwnerContact == null && repairerContact != null)
                vehicleOwnerContact = repairerContact;

            // Without contact details, the owner lines are left untouched rather than cleared.
            if (vehicleOwnerContact != null && vehicleOwnerContact.ContactDetail != null)
            {
                VehicleOwnerAddressLines1 = vehicleOwnerContact.ContactDetail.Name;
                VehicleOwnerAddressLines2 = vehicleOwnerContact.ContactDetail.Line01;
                VehicleOwnerAddressLines3 = vehicleOwnerContact.ContactDetail.Line02;
                VehicleOwnerAddressLines4 = vehicleOwnerContact.ContactDetail.Line03;
                VehicleOwnerAddressLines5 = vehicleOwnerContact.ContactDetail.PostCode;
            }
        }

        private void MapClaim(Assessment assessment)
        {
            if (assessment != null && assessment.Claim != null)
            {
                Claim claim = assessment.Claim;
                CalcFileReference = claim.ClaimReferenceNumber;
                // DateTime.MinValue is treated like a null date, so a default-constructed date
                // never reaches the record.
                if (!claim.IsNull.DateOfInspection && claim.DateOfInspection != DateTime.MinValue)
                    InspectionDate = claim.DateOfInspection;
                if (!claim.IsNull.DateOfIncident && claim.DateOfIncident != DateTime.MinValue)
                    AccidentDate = claim.DateOfIncident;

                // The estimated duration is cast to int before ToString, so the text is a whole
                // number.
                if (!claim.IsNull.RepairEstDuration)
                    RepairDuration = ((int)claim.RepairEstDuration).ToString();
            }
        }

        private void MapVehicle(Assessment assessment)
        {
            if (assessment != null && assessment.Vehicle != null)
            {
                Vehicle vehicle = assessment.Vehicle;
                VehicleRegistrationNumber = vehicle.Registration;
                // The prefix is added only for a vehicle with a set salvage category. "Length > 2"
                // is checked first so Substring(0, 3) has three characters to read, and the "WR."
                // comparison stops a second prefix. For example, "AB12CD" becomes "WR.AB12CD",
                // while a two-character registration is left as is.
                if (vehicle.Salvage != null && !vehicle.Salvage.IsNull.SalvageCategory &&
                    vehicle.Salvage.SalvageCategory != SalvageCategoryEnum.Uninitialised &&
                    vehicle.Registration.Length > 2 && vehicle.Registration.Substring(0, 3) != "WR.")
                {
                    VehicleRegistrationNumber = "WR." + vehicle.Registration;
                }
                // VehicleIdentificationNumber is not declared in this class; it is inherited from
                // Fakturn.
                VehicleIdentificationNumber = vehicle.VIN;
                TireDimensions = vehicle.EngineNumber;
                if (!vehicle.IsNull.Odometer)
                    TotalMileage = vehicle.Odometer.ToString();
                // Writes "m" when the odometer is in miles, otherwise "km".
                if (!vehicle.IsNull.isMiles)
                    MileageText = vehicle.isMiles ? "m" : "km";
                if (!vehicle.IsNull.MonthReg && !vehicle.IsNull.YearReg)
                    DateOfFirstRegistration = string.Format("{0}/{1}", vehicle.MonthReg, vehicle.YearReg);

                // Each initialised impact area is translated by LookupMapWS.DamageArea into one
                // character. The output char starts as a space, so a space is appended if the
                // lookup leaves it unchanged.
                List<char> impacts = new List<char>();
                foreach (ImpactArea impactArea in vehicle.ImpactArea)
                {
                    ImpactAreaEnum ia = impactArea.Area;
                    if (ia != ImpactAreaEnum.Uninitialised)
                    {
                        char outImpactArea = ' ';
                        LookupMapWS.DamageArea(ref ia, ref outImpactArea, false);
                        impacts.Add(outImpactArea);
                    }
                }
                // The field is reset to an empty value before the characters are appended, so
                // areas left over from an earlier mapping do not carry over. Two areas that map to
                // 'a' and 'b' give "ab". The "this." qualifier picks the property rather than the
                // ImpactArea type used in the loop above.
                this.ImpactArea.Value = "";
                foreach (char c in impacts)
                    this.ImpactArea.Value += c.ToString();

                // The checks are processed in list order, so when several checks target the same
                // slot, the last one wins.
                foreach (VehicleCheck vcheck in vehicle.VehicleCheck)
                {
                    if (vcheck is VC_StringDesc)
                    {
                        VC_StringDesc vcDesc = (VC_StringDesc)vcheck;
                        if (vcheck.VCType == VehicleCheckEnum.GeneralCondition)
                        {
                            GeneralConditionLine1 = ((VC_StringDesc)vcheck).Description;
                        }
                        if (vcheck.VCType == VehicleCheckEnum.GeneralRepairs)
                        {
                            GeneralConditionLine2 = ((VC_StringDesc)vcheck).Description;
                        }
                    }
                    else if (vcheck is VC_Lookup)
                    {
                        VC_Lookup vcLookup = (VC_Lookup)vcheck;
                        if (vcheck.VCType == VehicleCheckEnum.GeneralCondition)
                        {
                            // A lookup value of zero is treated as unset and leaves
                            // VehicleCondition untouched. A non-zero value is formatted with one
                            // decimal using the current culture.
                            if (vcLookup.Value != 0)
                                VehicleCondition = vcLookup.Value.ToString("N1");
                        }
                    }
                    else if (vcheck is VC_Tyre)
                    {
                        VC_Tyre vcTyre = (VC_Tyre)vcheck;
                        // Axle 1 is the front, axle 2 the rear, and tyre index 1 is left and 2 is
                        // right. The spare is recognised only as axle 0 with index 4. Any other
                        // combination is ignored. Depths are formatted with two decimals in the
                        // current culture.
                        if (vcTyre.Axle == 1)
                        {
                            if (vcTyre.TyreIndex == 1)
                                TreadDepthFrontLeft = vcTyre.TreadDepth.ToString("N2");
                            if (vcTyre.TyreIndex == 2)
                                TreadDepthFrontRight = vcTyre.TreadDepth.ToString("N2");
                        }
                        else if (vcTyre.Axle == 2)
                        {
                            if (vcTyre.TyreIndex == 1)
                                TreadDepthRearLeft = vcTyre.TreadDepth.ToString("N2");
                            if (vcTyre.TyreIndex == 2)
                                TreadDepthRearRight = vcTyre.TreadDepth.ToString("N2");
                        }
                        else if (vcTyre.Axle == 0)
                            if (vcTyre.TyreIndex == 4)
                                TreadDepthSpare = vcTyre.TreadDepth.ToString("N2");
                    }
                }
            }
        }

        /// <summary>
        /// Adds nothing of its own; it only delegates to the Fakturn implementation.
        /// </summary>
        protected override void MapOutput90(string output90)
        {
            base.MapOutput90(output90);
        }

        private void MapRepairer(Assessment assessment)
        {
            // Expects a non-null Assessment, checked only in debug builds.
            Debug.Assert(assessment != null);
            RepairerContact repairerContact = null;
            // Stops at the first Repairer contact. If that contact is not a RepairerContact, the
            // "as" cast yields null and no repairer lines are written, even if a later Repairer
            // entry would qualify.
            foreach (POC item in assessment.POC)
            {
                if (item.ContactType == ContactTypeEnum.Repairer)
                {
                    repairerContact = item as RepairerContact;
                    break;
                }
            }

            // Without a matching contact or its details, the repairer lines keep their previous
            // values.
            if (repairerContact != null && repairerContact.ContactDetail != null)
            {
                RepairerNameAddressLines1 = repairerContact.ContactDetail.Name;
                RepairerNameAddressLines2 = repairerContact.ContactDetail.Line01;
                RepairerNameAddressLines3 = repairerContact.ContactDetail.Line02;
                RepairerNameAddressLines4 = repairerContact.ContactDetail.Line03;
                RepairerNameAddressLines5 = repairerContact.ContactDetail.PostCode;
            }
        }

    }
}
