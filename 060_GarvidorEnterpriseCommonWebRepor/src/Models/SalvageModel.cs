using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    /// <summary>
    /// Defines the members of a salvage captured from a vehicle damaged.
    /// </summary>
    public class SalvageModel
    {
        /// <summary>
        /// Bids Obtained.
        /// </summary>
        public string BidsObtained { get; set; }

        public string ChargesWaived { get; set; }

        public double CashInLieu { get; set; }

        public double DailyStorageCharge { get; set; }

        public double HldGrgOffer { get; set; }

        public double OwnerRetainsSalvage { get; set; }

        public double PreAccidentValue { get; set; }

        public double RecoveryCharge { get; set; }

        public double SalvageValue { get; set; }

        public double TotalStorageCharge { get; set; }

        public double ValueAgreed { get; set; }

        public string CauseOfDamage { get; set; }

        public DateTime? DateValueAgreed { get; set; }

        public DateTime? StorageStartDate { get; set; }

        /// <summary>
        /// Identifies a record of salvage AY_Salvage.
        /// </summary>
        public Guid ZendarexSalvageId { get; set; }

        public string KeyHolder { get; set; }

        public string LiabilityCode { get; set; }

        public string NewForOld { get; set; }

        public string SalvageAction { get; set; }

        public string SalvageCategory { get; set; }

        public string SellingVehicle { get; set; }

        public string TotalLossDetails { get; set; }

        public string SelectedValuation { get; set; }

        public string VehicleDriveable { get; set; }

        public bool CashInLieuFlag { get; set; }

        public bool ClearedForDisposal { get; set; }

        public bool DailyStorageTBA { get; set; }

        public bool HldGrgInterested { get; set; }

        public bool MayMoveSalvage { get; set; }

        public bool NetworkToSalvageAgent { get; set; }

        public bool OwnerRetainsSalvageFlag { get; set; }

        public bool PersonalEffectsPresent { get; set; }

        public bool RecoveryTBA { get; set; }

        public bool TotalStorageTBA { get; set; }

        public bool ValueAgreedFlag { get; set; }

        public bool VehicleAtInsured { get; set; }

        public string SalvageReference { get; set; }
    }
}
