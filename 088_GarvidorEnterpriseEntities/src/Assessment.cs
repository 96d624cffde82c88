/*
 * The Assessment entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "ASSESS", "LEGACY_NET")]
	[Association("AssessmentFields", "AssessmentFields", 0, AggregationType.None, true)]
	[Association("Authorisation", "Authorisation", 1, AggregationType.None, true)]
	[Association("WorkProvider", "WorkProvider", 1, AggregationType.None, true)]
	[Association("Text", "Text", 0, AggregationType.None, true)]
	[Association("TTSCLCContent", "TTSCLCContent", 0, AggregationType.None, true)]
	[Association("AssessmentTag", "AssessmentTag", 1, AggregationType.None, true)]
	[Association("Injured", "Injured", 0, AggregationType.None, true)]
	[Association("ZendarexImageHeader", "ZendarexImageHeader", 0, AggregationType.None, true)]
	[Association("IndiaClaim", "IndiaClaim", 0, AggregationType.None, true)]
	[Association("PriceList", "PartSupplier", 1, AggregationType.None, true)]
	[Association("Vehicle", "Vehicle", 1, AggregationType.None, true)]
	[Association("AttachmentHeader", "AttachmentHeader", 0, AggregationType.None, true)]
	[Association("Policy", "Policy", 1, AggregationType.None, true)]
	[Association("MailHeader", "MailHeader", 1, AggregationType.None, true)]
	[Association("POC", "POC", 0, AggregationType.None, true)]
	[Association("LocalNote", "LocalNote", 0, AggregationType.None, true)]
	[Association("WFDefinition", "WFDefinition", 1, AggregationType.None, true)]
	[Association("Claim", "Claim", 1, AggregationType.None, true)]
	[Association("DamageEstimate", "DamageEstimate", 1, AggregationType.None, true)]
	[Association("Events", "Events", 1, AggregationType.None, true)]
	[Association("NetworkOrigin", "NetworkOrigin", 1, AggregationType.None, true)]
	[Association("NetworkDestination", "NetworkDestination", 0, AggregationType.None, true)]
	[Association("CurrencyDefinition", "CurrencyDefinition", 1, AggregationType.Composition, true)]
	[Association("Owner", "AeeBusRole", 1, AggregationType.Composition, true)]
	[Association("ThirdEnvolved", "AeeBusRole", 1, AggregationType.Composition, true)]
	public partial class Assessment : DocumentEntity
	{
		private AssessmentIsNull m_IsNull;
		public AssessmentIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AssessmentNumber", 0, typeof(string));
			AddAttributeInfo("AssessmentType", 0, typeof(AssessmentTypeEnum));
			AddAttributeInfo("BackupCar", 0, typeof(bool));
			AddAttributeInfo("CreatedBy", 0, typeof(string));
			AddAttributeInfo("CreationDate", 0, typeof(DateTime));
			AddAttributeInfo("CreatorSiteId", 0, typeof(string));
			AddAttributeInfo("CurrentWorkerSiteId", 0, typeof(string));
			AddAttributeInfo("CurrentWorkerTI", 0, typeof(string));
			AddAttributeInfo("CustomerNumber", 0, typeof(string));
			AddAttributeInfo("InsurerSiteId", 0, typeof(string));
			AddAttributeInfo("InsurerTI", 0, typeof(string));
			AddAttributeInfo("LastUpdatedBy", 0, typeof(string));
			AddAttributeInfo("LastUpdatedDate", 0, typeof(DateTime));
			AddAttributeInfo("Originator", 0, typeof(string));
			AddAttributeInfo("State", 0, typeof(AssessmentStateEnum));
			AddAttributeInfo("StatusDescription", 0, typeof(string));
			AddAttributeInfo("TransmissionFlag", 0, typeof(int));
			AddAttributeInfo("UnRead", 0, typeof(bool));
			AddAttributeInfo("UserStatus", 0, typeof(string));
			AddAttributeInfo("VersionAssessment", 0, typeof(int));
			AddAttributeInfo("VinSearchType", 0, typeof(VinSearchTypeEnum));
			AddAttributeInfo("VoucherGenerated", 0, typeof(bool));
			AddAttributeInfo("WAN", 0, typeof(string));
			AddAttributeInfo("WorkstationVersion", 0, typeof(string));
		}

		public Assessment()
		{
			InitialiseAttributes();
			m_IsNull = new AssessmentIsNull(Attributes);
		}

		public static class Association
		{
			public const string AssessmentFields = "AssessmentFields";
			public const string Authorisation = "Authorisation";
			public const string WorkProvider = "WorkProvider";
			public const string Text = "Text";
			public const string TTSCLCContent = "TTSCLCContent";
			public const string AssessmentTag = "AssessmentTag";
			public const string Injured = "Injured";
			public const string ZendarexImageHeader = "ZendarexImageHeader";
			public const string IndiaClaim = "IndiaClaim";
			public const string PriceList = "PriceList";
			public const string Vehicle = "Vehicle";
			public const string AttachmentHeader = "AttachmentHeader";
			public const string Policy = "Policy";
			public const string MailHeader = "MailHeader";
			public const string POC = "POC";
			public const string LocalNote = "LocalNote";
			public const string WFDefinition = "WFDefinition";
			public const string Claim = "Claim";
			public const string DamageEstimate = "DamageEstimate";
			public const string Events = "Events";
			public const string NetworkOrigin = "NetworkOrigin";
			public const string NetworkDestination = "NetworkDestination";
			public const string CurrencyDefinition = "CurrencyDefinition";
			public const string Owner = "Owner";
			public const string ThirdEnvolved = "ThirdEnvolved";
		}

		public static class Attribute
		{
			public const string FirstCalc = "FirstCalc";
			public const string AssessmentNumber = "AssessmentNumber";
			public const string AssessmentType = "AssessmentType";
			public const string BackupCar = "BackupCar";
			public const string CreatedBy = "CreatedBy";
			public const string CreationDate = "CreationDate";
			public const string CreatorSiteId = "CreatorSiteId";
			public const string CurrentWorkerSiteId = "CurrentWorkerSiteId";
			public const string CurrentWorkerTI = "CurrentWorkerTI";
			public const string CustomerNumber = "CustomerNumber";
			public const string InsurerSiteId = "InsurerSiteId";
			public const string InsurerTI = "InsurerTI";
			public const string LastUpdatedBy = "LastUpdatedBy";
			public const string LastUpdatedDate = "LastUpdatedDate";
			public const string Originator = "Originator";
			public const string State = "State";
			public const string StatusDescription = "StatusDescription";
			public const string TransmissionFlag = "TransmissionFlag";
			public const string UnRead = "UnRead";
			public const string UserStatus = "UserStatus";
			public const string VersionAssessment = "VersionAssessment";
			public const string VinSearchType = "VinSearchType";
			public const string VoucherGenerated = "VoucherGenerated";
			public const string WAN = "WAN";
			public const string WorkstationVersion = "WorkstationVersion";
		}

		public string AssessmentNumber
		{
			get { return Attributes["AssessmentNumber"].Value as string; }
			set { Attributes["AssessmentNumber"].Value = value; }
		}

		public AssessmentTypeEnum AssessmentType
		{
			get { return (AssessmentTypeEnum)Attributes["AssessmentType"].Value; }
			set { Attributes["AssessmentType"].Value = value; }
		}

		public bool BackupCar
		{
			get { return (bool)Attributes["BackupCar"].Value; }
			set { Attributes["BackupCar"].Value = value; }
		}

		public string CreatedBy
		{
			get { return Attributes["CreatedBy"].Value as string; }
			set { Attributes["CreatedBy"].Value = value; }
		}

		public DateTime CreationDate
		{
			get { return (DateTime)Attributes["CreationDate"].Value; }
			set { Attributes["CreationDate"].Value = value; }
		}

		public string CreatorSiteId
		{
			get { return Attributes["CreatorSiteId"].Value as string; }
			set { Attributes["CreatorSiteId"].Value = value; }
		}

		public string CurrentWorkerSiteId
		{
			get { return Attributes["CurrentWorkerSiteId"].Value as string; }
			set { Attributes["CurrentWorkerSiteId"].Value = value; }
		}

		public string CurrentWorkerTI
		{
			get { return Attributes["CurrentWorkerTI"].Value as string; }
			set { Attributes["CurrentWorkerTI"].Value = value; }
		}

		public string CustomerNumber
		{
			get { return Attributes["CustomerNumber"].Value as string; }
			set { Attributes["CustomerNumber"].Value = value; }
		}

		public string InsurerSiteId
		{
			get { return Attributes["InsurerSiteId"].Value as string; }
			set { Attributes["InsurerSiteId"].Value = value; }
		}

		public string InsurerTI
		{
			get { return Attributes["InsurerTI"].Value as string; }
			set { Attributes["InsurerTI"].Value = value; }
		}

		public string LastUpdatedBy
		{
			get { return Attributes["LastUpdatedBy"].Value as string; }
			set { Attributes["LastUpdatedBy"].Value = value; }
		}

		public DateTime LastUpdatedDate
		{
			get { return (DateTime)Attributes["LastUpdatedDate"].Value; }
			set { Attributes["LastUpdatedDate"].Value = value; }
		}

		public string Originator
		{
			get { return Attributes["Originator"].Value as string; }
			set { Attributes["Originator"].Value = value; }
		}

		public AssessmentStateEnum State
		{
			// a state never set reads as Uninitialised, as the DataObject keeps the enum's zero value
			get { return Attributes["State"].Value == null ? AssessmentStateEnum.Uninitialised : (AssessmentStateEnum)Attributes["State"].Value; }
			set { Attributes["State"].Value = value; }
		}

		public string StatusDescription
		{
			get { return Attributes["StatusDescription"].Value as string; }
			set { Attributes["StatusDescription"].Value = value; }
		}

		public int TransmissionFlag
		{
			get { return (int)Attributes["TransmissionFlag"].Value; }
			set { Attributes["TransmissionFlag"].Value = value; }
		}

		public bool UnRead
		{
			get { return (bool)Attributes["UnRead"].Value; }
			set { Attributes["UnRead"].Value = value; }
		}

		public string UserStatus
		{
			get { return Attributes["UserStatus"].Value as string; }
			set { Attributes["UserStatus"].Value = value; }
		}

		public int VersionAssessment
		{
			get { return (int)Attributes["VersionAssessment"].Value; }
			set { Attributes["VersionAssessment"].Value = value; }
		}

		public VinSearchTypeEnum VinSearchType
		{
			get { return (VinSearchTypeEnum)Attributes["VinSearchType"].Value; }
			set { Attributes["VinSearchType"].Value = value; }
		}

		public bool VoucherGenerated
		{
			get { return (bool)Attributes["VoucherGenerated"].Value; }
			set { Attributes["VoucherGenerated"].Value = value; }
		}

		public string WAN
		{
			get { return Attributes["WAN"].Value as string; }
			set { Attributes["WAN"].Value = value; }
		}

		public string WorkstationVersion
		{
			get { return Attributes["WorkstationVersion"].Value as string; }
			set { Attributes["WorkstationVersion"].Value = value; }
		}

		public EntityList<AssessmentFields> AssessmentFields
		{
			get { return (EntityList<AssessmentFields>)Associated["AssessmentFields"].AsList; }
		}

		public Authorisation Authorisation
		{
			get { return (Authorisation)Associated["Authorisation"].AsObject; }
			set { Associated["Authorisation"].AsList.Replace(value); }
		}

		public WorkProvider WorkProvider
		{
			get { return (WorkProvider)Associated["WorkProvider"].AsObject; }
			set { Associated["WorkProvider"].AsList.Replace(value); }
		}

		public EntityList<Text> Text
		{
			get { return (EntityList<Text>)Associated["Text"].AsList; }
		}

		public EntityList<TTSCLCContent> TTSCLCContent
		{
			get { return (EntityList<TTSCLCContent>)Associated["TTSCLCContent"].AsList; }
		}

		public AssessmentTag AssessmentTag
		{
			get { return (AssessmentTag)Associated["AssessmentTag"].AsObject; }
			set { Associated["AssessmentTag"].AsList.Replace(value); }
		}

		public EntityList<Injured> Injured
		{
			get { return (EntityList<Injured>)Associated["Injured"].AsList; }
		}

		public EntityList<ZendarexImageHeader> ZendarexImageHeader
		{
			get { return (EntityList<ZendarexImageHeader>)Associated["ZendarexImageHeader"].AsList; }
		}

		public EntityList<IndiaClaim> IndiaClaim
		{
			get { return (EntityList<IndiaClaim>)Associated["IndiaClaim"].AsList; }
		}

		public PartSupplier PriceList
		{
			get { return (PartSupplier)Associated["PriceList"].AsObject; }
			set { Associated["PriceList"].AsList.Replace(value); }
		}

		public Vehicle Vehicle
		{
			get { return (Vehicle)Associated["Vehicle"].AsObject; }
			set { Associated["Vehicle"].AsList.Replace(value); }
		}

		public EntityList<AttachmentHeader> AttachmentHeader
		{
			get { return (EntityList<AttachmentHeader>)Associated["AttachmentHeader"].AsList; }
		}

		public Policy Policy
		{
			get { return (Policy)Associated["Policy"].AsObject; }
			set { Associated["Policy"].AsList.Replace(value); }
		}

		public MailHeader MailHeader
		{
			get { return (MailHeader)Associated["MailHeader"].AsObject; }
			set { Associated["MailHeader"].AsList.Replace(value); }
		}

		public EntityList<POC> POC
		{
			get { return (EntityList<POC>)Associated["POC"].AsList; }
		}

		public EntityList<LocalNote> LocalNote
		{
			get { return (EntityList<LocalNote>)Associated["LocalNote"].AsList; }
		}

		public WFDefinition WFDefinition
		{
			get { return (WFDefinition)Associated["WFDefinition"].AsObject; }
			set { Associated["WFDefinition"].AsList.Replace(value); }
		}

		public Claim Claim
		{
			get { return (Claim)Associated["Claim"].AsObject; }
			set { Associated["Claim"].AsList.Replace(value); }
		}

		public DamageEstimate DamageEstimate
		{
			get { return (DamageEstimate)Associated["DamageEstimate"].AsObject; }
			set { Associated["DamageEstimate"].AsList.Replace(value); }
		}

		public Events Events
		{
			get { return (Events)Associated["Events"].AsObject; }
			set { Associated["Events"].AsList.Replace(value); }
		}

		public NetworkOrigin NetworkOrigin
		{
			get { return (NetworkOrigin)Associated["NetworkOrigin"].AsObject; }
			set { Associated["NetworkOrigin"].AsList.Replace(value); }
		}

		public EntityList<NetworkDestination> NetworkDestination
		{
			get { return (EntityList<NetworkDestination>)Associated["NetworkDestination"].AsList; }
		}

		public CurrencyDefinition CurrencyDefinition
		{
			get { return (CurrencyDefinition)Associated["CurrencyDefinition"].AsObject; }
			set { Associated["CurrencyDefinition"].AsList.Replace(value); }
		}

		public AeeBusRole Owner
		{
			get { return (AeeBusRole)Associated["Owner"].AsObject; }
			set { Associated["Owner"].AsList.Replace(value); }
		}

		public AeeBusRole ThirdEnvolved
		{
			get { return (AeeBusRole)Associated["ThirdEnvolved"].AsObject; }
			set { Associated["ThirdEnvolved"].AsList.Replace(value); }
		}

		/// <summary>The salvage parts ordered on the estimate's repairs (072's ticket logging counts them).</summary>
		public EntityList<SalvagePart> SalvageParts
		{
			get
			{
				EntityList<SalvagePart> parts = new EntityList<SalvagePart>(0);
				if (DamageEstimate != null)
					foreach (Repair repair in DamageEstimate.Repair)
						if (repair.SalvagePart != null)
							foreach (SalvagePart part in repair.SalvagePart)
								parts.Add(part);
				return parts;
			}
		}

		/// <summary>The salvage parts whose supplier has confirmed the reservation.</summary>
		public EntityList<SalvagePart> ConfirmedSalvageParts
		{
			get
			{
				EntityList<SalvagePart> parts = new EntityList<SalvagePart>(0);
				foreach (SalvagePart part in SalvageParts)
					if (!part.IsNull.SalvPartProcStatusEnum && part.SalvPartProcStatusEnum == SalvagePartProcessStatusEnum.Reserved)
						parts.Add(part);
				return parts;
			}
		}

		/// <summary>The amount of the salvage parts, or of the confirmed ones only.</summary>
		public double CalculateSalvagePartsAmount(bool confirmedOnly)
		{
			double amount = 0;
			foreach (SalvagePart part in confirmedOnly ? ConfirmedSalvageParts : SalvageParts)
				if (!part.IsNull.Amount)
					amount += part.Amount;
			return amount;
		}
	}
}
