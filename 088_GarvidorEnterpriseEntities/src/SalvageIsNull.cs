/*
 * Reports, for each of thirty-eight salvage fields, whether its entry in the attribute table
 * passed to the constructor is null. The constructor only forwards that table to IsNullHelper, and
 * the getters read it back through the inherited m_Attributes, each with a key literal equal to
 * its own name. No result is stored, so each read repeats the lookup and reflects the entry as it
 * is at that moment.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SalvageIsNull : IsNullHelper
	{
		#region Constructor
		public SalvageIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// The compiler does not check the key literal. Renaming it changes which entry is read,
		/// while renaming the property alone leaves the lookup unchanged.
		/// </summary>
		public bool ZendarexSalvageId { get { return (m_Attributes["ZendarexSalvageId"].Value == null); }}
		public bool BidsObtained { get { return (m_Attributes["BidsObtained"].Value == null); }}
		/// <summary>
		/// CashInLieu and CashInLieuFlag are two keys checked separately, as are
		/// OwnerRetainsSalvage with OwnerRetainsSalvageFlag and ValueAgreed with ValueAgreedFlag. A
		/// non-null flag says nothing about its partner.
		/// </summary>
		public bool CashInLieu { get { return (m_Attributes["CashInLieu"].Value == null); }}
		public bool CashInLieuFlag { get { return (m_Attributes["CashInLieuFlag"].Value == null); }}
		public bool CauseOfDamage { get { return (m_Attributes["CauseOfDamage"].Value == null); }}
		public bool ChargesWaived { get { return (m_Attributes["ChargesWaived"].Value == null); }}
		public bool ClearedForDisposal { get { return (m_Attributes["ClearedForDisposal"].Value == null); }}
		/// <summary>
		/// Each charge has its own TBA key: DailyStorageCharge with DailyStorageTBA, RecoveryCharge
		/// with RecoveryTBA, and TotalStorageCharge with TotalStorageTBA. A null check on one never
		/// looks at the other.
		/// </summary>
		public bool DailyStorageCharge { get { return (m_Attributes["DailyStorageCharge"].Value == null); }}
		public bool DailyStorageTBA { get { return (m_Attributes["DailyStorageTBA"].Value == null); }}
		public bool DateValueAgreed { get { return (m_Attributes["DateValueAgreed"].Value == null); }}
		public bool HldGrgInterested { get { return (m_Attributes["HldGrgInterested"].Value == null); }}
		public bool HldGrgOffer { get { return (m_Attributes["HldGrgOffer"].Value == null); }}
		public bool KeyHolder { get { return (m_Attributes["KeyHolder"].Value == null); }}
		public bool LiabilityCode { get { return (m_Attributes["LiabilityCode"].Value == null); }}
		public bool MayMoveSalvage { get { return (m_Attributes["MayMoveSalvage"].Value == null); }}
		public bool NetworkToSalvageAgent { get { return (m_Attributes["NetworkToSalvageAgent"].Value == null); }}
		public bool NewForOld { get { return (m_Attributes["NewForOld"].Value == null); }}
		public bool OwnerRetainsSalvage { get { return (m_Attributes["OwnerRetainsSalvage"].Value == null); }}
		public bool OwnerRetainsSalvageFlag { get { return (m_Attributes["OwnerRetainsSalvageFlag"].Value == null); }}
		public bool PersonalEffectsPresent { get { return (m_Attributes["PersonalEffectsPresent"].Value == null); }}
		/// <summary>
		/// A PreAccidentValue of 0 is stored data, so this returns false. True means only that the
		/// entry's Value is null.
		/// </summary>
		public bool PreAccidentValue { get { return (m_Attributes["PreAccidentValue"].Value == null); }}
		public bool RecoveryCharge { get { return (m_Attributes["RecoveryCharge"].Value == null); }}
		public bool RecoveryTBA { get { return (m_Attributes["RecoveryTBA"].Value == null); }}
		public bool SalvageAction { get { return (m_Attributes["SalvageAction"].Value == null); }}
		public bool SalvageCategory { get { return (m_Attributes["SalvageCategory"].Value == null); }}
		public bool SalvageProcessStatusEnum { get { return (m_Attributes["SalvageProcessStatusEnum"].Value == null); }}
		public bool SalvageReference { get { return (m_Attributes["SalvageReference"].Value == null); }}
		public bool SalvageValue { get { return (m_Attributes["SalvageValue"].Value == null); }}
		public bool SelectedValuation { get { return (m_Attributes["SelectedValuation"].Value == null); }}
		public bool SellingVehicle { get { return (m_Attributes["SellingVehicle"].Value == null); }}
		public bool StorageStartDate { get { return (m_Attributes["StorageStartDate"].Value == null); }}
		public bool TotalLossDetails { get { return (m_Attributes["TotalLossDetails"].Value == null); }}
		public bool TotalStorageCharge { get { return (m_Attributes["TotalStorageCharge"].Value == null); }}
		public bool TotalStorageTBA { get { return (m_Attributes["TotalStorageTBA"].Value == null); }}
		public bool ValueAgreed { get { return (m_Attributes["ValueAgreed"].Value == null); }}
		public bool ValueAgreedFlag { get { return (m_Attributes["ValueAgreedFlag"].Value == null); }}
		public bool VehicleAtInsured { get { return (m_Attributes["VehicleAtInsured"].Value == null); }}
		/// <summary>
		/// This check separates an entry with a null Value from one holding false, which reports
		/// false. The stored true or false itself must be read from the table.
		/// </summary>
		public bool VehicleDriveable { get { return (m_Attributes["VehicleDriveable"].Value == null); }}
#endregion
	}
	#endregion
}
