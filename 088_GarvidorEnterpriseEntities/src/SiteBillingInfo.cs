using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[ Serializable ]
	[PersistenceInfo( "OBID", "STEINF", "LEGACY_NET" )]
	[Association("SiteBillingInfo", "MasterList_SiteId", 1, AggregationType.None, false)]
	public class SiteBillingInfo : DocumentEntity
	{
		#region Attribute Name and Null definitions

		private SiteBillingInfoIsNull m_IsNull;
		
		public SiteBillingInfoIsNull IsNull
		{
			get { return m_IsNull; }
		}

		public static class Attribute
		{
			public const string ContractType = "ContractType";
			public const string NavisionCode = "NavisionCode";
		}

		#endregion
		
		#region AttributeInfoCreation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("ContractType", 0, typeof(ContractTypeEnum));
			AddAttributeInfo("NavisionCode", 255, typeof(String));
		}

		#endregion
		
		#region Constructor(s)

		public SiteBillingInfo() : base()
		{
			InitialiseAttributes();
			m_IsNull = new SiteBillingInfoIsNull( Attributes );
		}

		#endregion
		
		#region Attribute Properties
		
		public ContractTypeEnum ContractType
		{
			get { return (ContractTypeEnum)Attributes[ "ContractType" ].Value; }
			set	{ Attributes[ "ContractType" ].Value = value; }
		}
		
		public String NavisionCode
		{
			get { return Attributes[ "NavisionCode" ].Value as String; }
			set	{ Attributes[ "NavisionCode" ].Value = value; }
		}

		#endregion

    }
}
