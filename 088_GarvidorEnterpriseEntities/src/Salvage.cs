using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "SALVGE")]
	[Versioned()]
	[Association(Salvage.Association.SalvageTypeOfDamage, "SalvageTypeOfDamage", 0, AggregationType.Whole, true)]
	[Association(Salvage.Association.Recovery, "Recovery", 1, AggregationType.Whole, true)]
	[Association("Salvage", "Vehicle", 1, AggregationType.Whole, false)]
	[Serializable()]
	public class Salvage : DocumentEntity
	{
		#region Variables and Properties
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.ZendarexSalvageId, 0, typeof( Guid ));
			AddAttributeInfo(Attribute.BidsObtained, 0, typeof( BidsObtainedEnum ));
			AddAttributeInfo(Attribute.CashInLieu, 0, typeof( Currency ));
			AddAttributeInfo(Attribute.CashInLieuFlag, 0, typeof( bool ));
			AddAttributeInfo(Attribute.CauseOfDamage, 0, typeof( DamageCauseEnum ));
			AddAttributeInfo(Attribute.ChargesWaived, 0, typeof( ChargesWaivedEnum ));
			AddAttributeInfo(Attribute.ClearedForDisposal, 0, typeof( bool ));
			AddAttributeInfo(Attribute.DailyStorageCharge, 0, typeof( Currency ));
			AddAttributeInfo(Attribute.DailyStorageTBA, 0, typeof( bool ));
			AddAttributeInfo(Attribute.DateValueAgreed, 0, typeof( DateTime ));
			AddAttributeInfo(Attribute.HldGrgInterested, 0, typeof( bool ));
			AddAttributeInfo(Attribute.HldGrgOffer, 0, typeof( Currency ));
			AddAttributeInfo(Attribute.KeyHolder, 0, typeof( KeyHolderEnum ));
			AddAttributeInfo(Attribute.LiabilityCode, 0, typeof( LiabilityCodeEnum ));
			AddAttributeInfo(Attribute.MayMoveSalvage, 0, typeof( bool ));
			AddAttributeInfo(Attribute.NetworkToSalvageAgent, 0, typeof( bool ));
			AddAttributeInfo(Attribute.NewForOld, 0, typeof( NewForOldEnum ));
			AddAttributeInfo(Attribute.OwnerRetainsSalvage, 0, typeof( Currency ));
			AddAttributeInfo(Attribute.OwnerRetainsSalvageFlag, 0, typeof( bool ));
			AddAttributeInfo(Attribute.PersonalEffectsPresent, 0, typeof( bool ));
			AddAttributeInfo(Attribute.PreAccidentValue, 0, typeof( Currency ));
			AddAttributeInfo(Attribute.RecoveryCharge, 0, typeof( Currency ));
			AddAttributeInfo(Attribute.RecoveryTBA, 0, typeof( bool ));
			AddAttributeInfo(Attribute.SalvageAction, 0, typeof( SalvageActionEnum ));
			AddAttributeInfo(Attribute.SalvageCategory, 0, typeof( SalvageCategoryEnum ));
			AddAttributeInfo(Attribute.SalvageProcessStatusEnum, 0, typeof( SalvageProcessStatusEnum ));
			AddAttributeInfo(Attribute.SalvageReference, 15, typeof( string ));
			AddAttributeInfo(Attribute.SalvageValue, 0, typeof( Currency ));
			AddAttributeInfo(Attribute.SelectedValuation, 0, typeof( ValuationGuideEnum ));
			AddAttributeInfo(Attribute.SellingVehicle, 0, typeof( SellingVehicleEnum ));
			AddAttributeInfo(Attribute.StorageStartDate, 0, typeof( DateTime ));
			AddAttributeInfo(Attribute.TotalLossDetails, 0, typeof( TotalLossEnum ));
			AddAttributeInfo(Attribute.TotalStorageCharge, 0, typeof( Currency ));
			AddAttributeInfo(Attribute.TotalStorageTBA, 0, typeof( bool ));
			AddAttributeInfo(Attribute.ValueAgreed, 0, typeof( Currency ));
			AddAttributeInfo(Attribute.ValueAgreedFlag, 0, typeof( bool ));
			AddAttributeInfo(Attribute.VehicleAtInsured, 0, typeof( bool ));
			AddAttributeInfo(Attribute.VehicleDriveable, 0, typeof( VehicleDriveableEnum ));
		}

		public Salvage()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new SalvageIsNull(Attributes);
		}
		private SalvageIsNull m_IsNull;
		public SalvageIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'ZendarexSalvageId'.
		/// </summary>
		#endregion
		public System.Guid ZendarexSalvageId
		{
			get { return (System.Guid)Attributes["ZendarexSalvageId"].Value; }
			set { Attributes["ZendarexSalvageId"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'BidsObtained'.
		/// </summary>
		#endregion
		public BidsObtainedEnum BidsObtained
		{
			get { return (BidsObtainedEnum)Attributes["BidsObtained"].Value; }
			set { Attributes["BidsObtained"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'CashInLieu'.
		/// </summary>
		#endregion
		public Garvidor.Common.BaseEntities.Currency CashInLieu
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["CashInLieu"].Value; }
			set { Attributes["CashInLieu"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'CashInLieuFlag'.
		/// </summary>
		#endregion
		public bool CashInLieuFlag
		{
			get { return (bool)Attributes["CashInLieuFlag"].Value; }
			set { Attributes["CashInLieuFlag"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'CauseOfDamage'.
		/// </summary>
		#endregion
		public DamageCauseEnum CauseOfDamage
		{
			get { return (DamageCauseEnum)Attributes["CauseOfDamage"].Value; }
			set { Attributes["CauseOfDamage"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'ChargesWaived'.
		/// </summary>
		#endregion
		public ChargesWaivedEnum ChargesWaived
		{
			get { return (ChargesWaivedEnum)Attributes["ChargesWaived"].Value; }
			set { Attributes["ChargesWaived"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'ClearedForDisposal'.
		/// </summary>
		#endregion
		public bool ClearedForDisposal
		{
			get { return (bool)Attributes["ClearedForDisposal"].Value; }
			set { Attributes["ClearedForDisposal"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'DailyStorageCharge'.
		/// </summary>
		#endregion
		public Garvidor.Common.BaseEntities.Currency DailyStorageCharge
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["DailyStorageCharge"].Value; }
			set { Attributes["DailyStorageCharge"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'DailyStorageTBA'.
		/// </summary>
		#endregion
		public bool DailyStorageTBA
		{
			get { return (bool)Attributes["DailyStorageTBA"].Value; }
			set { Attributes["DailyStorageTBA"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'DateValueAgreed'.
		/// </summary>
		#endregion
		public System.DateTime DateValueAgreed
		{
			get { return (DateTime)Attributes["DateValueAgreed"].Value; }
			set { Attributes["DateValueAgreed"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'HldGrgInterested'.
		/// </summary>
		#endregion
		public bool HldGrgInterested
		{
			get { return (bool)Attributes["HldGrgInterested"].Value; }
			set { Attributes["HldGrgInterested"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'HldGrgOffer'.
		/// </summary>
		#endregion
		public Garvidor.Common.BaseEntities.Currency HldGrgOffer
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["HldGrgOffer"].Value; }
			set { Attributes["HldGrgOffer"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'KeyHolder'.
		/// </summary>
		#endregion
		public KeyHolderEnum KeyHolder
		{
			get { return (KeyHolderEnum)Attributes["KeyHolder"].Value; }
			set { Attributes["KeyHolder"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'LiabilityCode'.
		/// </summary>
		#endregion
		public LiabilityCodeEnum LiabilityCode
		{
			get { return (LiabilityCodeEnum)Attributes["LiabilityCode"].Value; }
			set { Attributes["LiabilityCode"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'MayMoveSalvage'.
		/// </summary>
		#endregion
		public bool MayMoveSalvage
		{
			get { return (bool)Attributes["MayMoveSalvage"].Value; }
			set { Attributes["MayMoveSalvage"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'NetworkToSalvageAgent'.
		/// </summary>
		#endregion
		public bool NetworkToSalvageAgent
		{
			get { return (bool)Attributes["NetworkToSalvageAgent"].Value; }
			set { Attributes["NetworkToSalvageAgent"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'NewForOld'.
		/// </summary>
		#endregion
		public NewForOldEnum NewForOld
		{
			get { return (NewForOldEnum)Attributes["NewForOld"].Value; }
			set { Attributes["NewForOld"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'OwnerRetainsSalvage'.
		/// </summary>
		#endregion
		public Garvidor.Common.BaseEntities.Currency OwnerRetainsSalvage
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["OwnerRetainsSalvage"].Value; }
			set { Attributes["OwnerRetainsSalvage"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'OwnerRetainsSalvageFlag'.
		/// </summary>
		#endregion
		public bool OwnerRetainsSalvageFlag
		{
			get { return (bool)Attributes["OwnerRetainsSalvageFlag"].Value; }
			set { Attributes["OwnerRetainsSalvageFlag"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'PersonalEffectsPresent'.
		/// </summary>
		#endregion
		public bool PersonalEffectsPresent
		{
			get { return (bool)Attributes["PersonalEffectsPresent"].Value; }
			set { Attributes["PersonalEffectsPresent"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'PreAccidentValue'.
		/// </summary>
		#endregion
		public Garvidor.Common.BaseEntities.Currency PreAccidentValue
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["PreAccidentValue"].Value; }
			set { Attributes["PreAccidentValue"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'RecoveryCharge'.
		/// </summary>
		#endregion
		public Garvidor.Common.BaseEntities.Currency RecoveryCharge
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["RecoveryCharge"].Value; }
			set { Attributes["RecoveryCharge"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'RecoveryTBA'.
		/// </summary>
		#endregion
		public bool RecoveryTBA
		{
			get { return (bool)Attributes["RecoveryTBA"].Value; }
			set { Attributes["RecoveryTBA"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'SalvageAction'.
		/// </summary>
		#endregion
		public SalvageActionEnum SalvageAction
		{
			get { return (SalvageActionEnum)Attributes["SalvageAction"].Value; }
			set { Attributes["SalvageAction"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'SalvageCategory'.
		/// </summary>
		#endregion
		public SalvageCategoryEnum SalvageCategory
		{
			get { return (SalvageCategoryEnum)Attributes["SalvageCategory"].Value; }
			set { Attributes["SalvageCategory"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'SalvageProcessStatusEnum'.
		/// </summary>
		#endregion
		public SalvageProcessStatusEnum SalvageProcessStatusEnum
		{
			get { return (SalvageProcessStatusEnum)Attributes["SalvageProcessStatusEnum"].Value; }
			set { Attributes["SalvageProcessStatusEnum"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'SalvageReference'.
		/// </summary>
		#endregion
		public string SalvageReference
		{
			get { return Attributes["SalvageReference"].Value as string; }
			set { Attributes["SalvageReference"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'SalvageValue'.
		/// </summary>
		#endregion
		public Garvidor.Common.BaseEntities.Currency SalvageValue
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["SalvageValue"].Value; }
			set { Attributes["SalvageValue"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'SelectedValuation'.
		/// </summary>
		#endregion
		public ValuationGuideEnum SelectedValuation
		{
			get { return (ValuationGuideEnum)Attributes["SelectedValuation"].Value; }
			set { Attributes["SelectedValuation"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'SellingVehicle'.
		/// </summary>
		#endregion
		public SellingVehicleEnum SellingVehicle
		{
			get { return (SellingVehicleEnum)Attributes["SellingVehicle"].Value; }
			set { Attributes["SellingVehicle"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'StorageStartDate'.
		/// </summary>
		#endregion
		public System.DateTime StorageStartDate
		{
			get { return (DateTime)Attributes["StorageStartDate"].Value; }
			set { Attributes["StorageStartDate"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'TotalLossDetails'.
		/// </summary>
		#endregion
		public TotalLossEnum TotalLossDetails
		{
			get { return (TotalLossEnum)Attributes["TotalLossDetails"].Value; }
			set { Attributes["TotalLossDetails"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'TotalStorageCharge'.
		/// </summary>
		#endregion
		public Garvidor.Common.BaseEntities.Currency TotalStorageCharge
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalStorageCharge"].Value; }
			set { Attributes["TotalStorageCharge"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'TotalStorageTBA'.
		/// </summary>
		#endregion
		public bool TotalStorageTBA
		{
			get { return (bool)Attributes["TotalStorageTBA"].Value; }
			set { Attributes["TotalStorageTBA"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'ValueAgreed'.
		/// </summary>
		#endregion
		public Garvidor.Common.BaseEntities.Currency ValueAgreed
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["ValueAgreed"].Value; }
			set { Attributes["ValueAgreed"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'ValueAgreedFlag'.
		/// </summary>
		#endregion
		public bool ValueAgreedFlag
		{
			get { return (bool)Attributes["ValueAgreedFlag"].Value; }
			set { Attributes["ValueAgreedFlag"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'VehicleAtInsured'.
		/// </summary>
		#endregion
		public bool VehicleAtInsured
		{
			get { return (bool)Attributes["VehicleAtInsured"].Value; }
			set { Attributes["VehicleAtInsured"].Value = value; }
		}
		#region comment
		/// <summary>
		/// Gets or sets for the attribute 'VehicleDriveable'.
		/// </summary>
		#endregion
		public VehicleDriveableEnum VehicleDriveable
		{
			get { return (VehicleDriveableEnum)Attributes["VehicleDriveable"].Value; }
			set { Attributes["VehicleDriveable"].Value = value; }
		}
		public static class Attribute
		{
			public const string ZendarexSalvageId = "ZendarexSalvageId";
			public const string BidsObtained = "BidsObtained";
			public const string CashInLieu = "CashInLieu";
			public const string CashInLieuFlag = "CashInLieuFlag";
			public const string CauseOfDamage = "CauseOfDamage";
			public const string ChargesWaived = "ChargesWaived";
			public const string ClearedForDisposal = "ClearedForDisposal";
			public const string DailyStorageCharge = "DailyStorageCharge";
			public const string DailyStorageTBA = "DailyStorageTBA";
			public const string DateValueAgreed = "DateValueAgreed";
			public const string HldGrgInterested = "HldGrgInterested";
			public const string HldGrgOffer = "HldGrgOffer";
			public const string KeyHolder = "KeyHolder";
			public const string LiabilityCode = "LiabilityCode";
			public const string MayMoveSalvage = "MayMoveSalvage";
			public const string NetworkToSalvageAgent = "NetworkToSalvageAgent";
			public const string NewForOld = "NewForOld";
			public const string OwnerRetainsSalvage = "OwnerRetainsSalvage";
			public const string OwnerRetainsSalvageFlag = "OwnerRetainsSalvageFlag";
			public const string PersonalEffectsPresent = "PersonalEffectsPresent";
			public const string PreAccidentValue = "PreAccidentValue";
			public const string RecoveryCharge = "RecoveryCharge";
			public const string RecoveryTBA = "RecoveryTBA";
			public const string SalvageAction = "SalvageAction";
			public const string SalvageCategory = "SalvageCategory";
			public const string SalvageProcessStatusEnum = "SalvageProcessStatusEnum";
			public const string SalvageReference = "SalvageReference";
			public const string SalvageValue = "SalvageValue";
			public const string SelectedValuation = "SelectedValuation";
			public const string SellingVehicle = "SellingVehicle";
			public const string StorageStartDate = "StorageStartDate";
			public const string TotalLossDetails = "TotalLossDetails";
			public const string TotalStorageCharge = "TotalStorageCharge";
			public const string TotalStorageTBA = "TotalStorageTBA";
			public const string ValueAgreed = "ValueAgreed";
			public const string ValueAgreedFlag = "ValueAgreedFlag";
			public const string VehicleAtInsured = "VehicleAtInsured";
			public const string VehicleDriveable = "VehicleDriveable";
		}
		#endregion
		#region Association Variables
		public Garvidor.Common.BaseEntities.EntityList<SalvageTypeOfDamage> SalvageTypeOfDamage
		{
			get { return (Garvidor.Common.BaseEntities.EntityList<SalvageTypeOfDamage>)Associated[Association.SalvageTypeOfDamage].AsList; }
		}
		public Recovery Recovery
		{
			get { return (Recovery)Associated[Association.Recovery].AsObject; }
		}
		public static class Association
		{
			public const string SalvageTypeOfDamage = "SalvageTypeOfDamage";
			public const string Recovery = "Recovery";
		}
		#endregion
	}
}
