using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[ Serializable ]
	[PersistenceInfo( "OBID", "SBIULG", "LEGACY_NET" )]
	[Association("SiteBillingInfoUpdateLog", "MasterList_SiteId", 1, AggregationType.None, false)]
	public class SiteBillingInfoUpdateLog : DocumentEntity
	{
		#region Attribute Name and Null definitions

		private SiteBillingInfoUpdateLogIsNull m_IsNull;
		
		public SiteBillingInfoUpdateLogIsNull IsNull
		{
			get { return m_IsNull; }
		}

		public static class Attribute
		{
			public const string NewContractType = "NewContractType";
			public const string NewNavisionCode = "NewNavisionCode";
			public const string OldContractType = "OldContractType";
			public const string OldNavisionCode = "OldNavisionCode";
			public const string UpdateTime = "UpdateTime";
		}

		#endregion
		
		#region AttributeInfoCreation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("NewContractType", 0, typeof(ContractTypeEnum));
			AddAttributeInfo("NewNavisionCode", 255, typeof(String));
			AddAttributeInfo("OldContractType", 0, typeof(ContractTypeEnum));
			AddAttributeInfo("OldNavisionCode", 255, typeof(String));
			AddAttributeInfo("UpdateTime", 0, typeof(DateTime));
		}

		#endregion
		
		#region Constructor(s)

		public SiteBillingInfoUpdateLog() : base()
		{
			InitialiseAttributes();
			m_IsNull = new SiteBillingInfoUpdateLogIsNull( Attributes );
		}

		#endregion
		
		#region Attribute Properties
		
		public ContractTypeEnum NewContractType
		{
			get { return (ContractTypeEnum)Attributes[ "NewContractType" ].Value; }
			set	{ Attributes[ "NewContractType" ].Value = value; }
		}
		
		public String NewNavisionCode
		{
			get { return Attributes[ "NewNavisionCode" ].Value as String; }
			set	{ Attributes[ "NewNavisionCode" ].Value = value; }
		}
		
		public ContractTypeEnum OldContractType
		{
			get { return (ContractTypeEnum)Attributes[ "OldContractType" ].Value; }
			set	{ Attributes[ "OldContractType" ].Value = value; }
		}
		
		public String OldNavisionCode
		{
			get { return Attributes[ "OldNavisionCode" ].Value as String; }
			set	{ Attributes[ "OldNavisionCode" ].Value = value; }
		}
		
		public DateTime UpdateTime
		{
			get { return (DateTime)Attributes[ "UpdateTime" ].Value; }
			set	{ Attributes[ "UpdateTime" ].Value = value; }
		}

		#endregion

    }
}
