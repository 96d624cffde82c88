/*
 * Captures one change to a site's billing data as a serializable record: the contract type and
 * NavisionCode before and after the change, and when the change happened. Data comes in through
 * the copying constructor, which skips any property the source flags null. It goes out through
 * CopyBack, which writes all five values and the identifier to a target entity. Nothing here
 * compares the old and new values or sets UpdateTime; the object only carries what the source
 * holds.
 */
using System;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data object class of <see cref="SiteBillingInfoUpdateLog" />.
	/// </summary>
	[Serializable]
	public class SiteBillingInfoUpdateLogDataObject
	{
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// The New and Old pairs are separate fields, so a null on one side leaves only that field
		/// at its default. For example, OldNavisionCode null with NewNavisionCode set yields a null
		/// old code and the new string.
		/// </summary>
		private ContractTypeEnum m_NewContractType;
		private string m_NewNavisionCode;
		private ContractTypeEnum m_OldContractType;
		private string m_OldNavisionCode;
		/// <summary>
		/// Stays DateTime.MinValue when the source's UpdateTime is null.
		/// </summary>
		private DateTime m_UpdateTime;

		/// <summary>
		/// Gets or sets the <see cref="SiteBillingInfoUpdateLog" />'s <b>OBID</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initializes new instance of <see cref="SiteBillingInfoUpdateLogDataObject" />.
		/// </summary>
		/// <param name="copyFrom">The <see cref="SiteBillingInfoUpdateLog" />'s data to copy from.</param>
		public SiteBillingInfoUpdateLogDataObject(SiteBillingInfoUpdateLog copyFrom)
		{
			// A null copyFrom throws here, before any log value is read.
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.NewContractType)
				m_NewContractType = copyFrom.NewContractType;
			if (!copyFrom.IsNull.NewNavisionCode)
				m_NewNavisionCode = copyFrom.NewNavisionCode;
			if (!copyFrom.IsNull.OldContractType)
				m_OldContractType = copyFrom.OldContractType;
			if (!copyFrom.IsNull.OldNavisionCode)
				m_OldNavisionCode = copyFrom.OldNavisionCode;
			if (!copyFrom.IsNull.UpdateTime)
				m_UpdateTime = copyFrom.UpdateTime;
		}

		/// <summary>
		/// Initializes new instance of <see cref="SiteBillingInfoUpdateLogDataObject" />.
		/// </summary>
		public SiteBillingInfoUpdateLogDataObject()
		{ }

		/// <summary>
		/// Copies data object values back to the specified <see cref="SiteBillingInfoUpdateLog" />.
		/// </summary>
		/// <param name="copyTo">The <see cref="SiteBillingInfoUpdateLog" /> to copy the values to.</param>
		public void CopyBack(SiteBillingInfoUpdateLog copyTo)
		{
			// All five values are assigned without IsNull checks. The enum zero value, null
			// strings and DateTime.MinValue left by skipped fields are written to the target as
			// ordinary values.
			copyTo.OID.OBID = m_OBID;

			copyTo.NewContractType = m_NewContractType;
			copyTo.NewNavisionCode = m_NewNavisionCode;
			copyTo.OldContractType = m_OldContractType;
			copyTo.OldNavisionCode = m_OldNavisionCode;
			copyTo.UpdateTime = m_UpdateTime;
		}

		/// <summary>
		/// Gets or sets the <see cref="SiteBillingInfoUpdateLog" />'s <b>NewContractType</b>.
		/// </summary>
		/// <value><see cref="ContractTypeEnum" /></value>
		public ContractTypeEnum NewContractType
		{
			get { return m_NewContractType; }
			set { m_NewContractType = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SiteBillingInfoUpdateLog" />'s <b>NewNavisionCode</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string NewNavisionCode
		{
			get { return m_NewNavisionCode; }
			set { m_NewNavisionCode = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SiteBillingInfoUpdateLog" />'s <b>OldContractType</b>.
		/// </summary>
		/// <value><see cref="ContractTypeEnum" /></value>
		public ContractTypeEnum OldContractType
		{
			get { return m_OldContractType; }
			set { m_OldContractType = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SiteBillingInfoUpdateLog" />'s <b>OldNavisionCode</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string OldNavisionCode
		{
			get { return m_OldNavisionCode; }
			set { m_OldNavisionCode = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SiteBillingInfoUpdateLog" />'s <b>UpdateTime</b>.
		/// </summary>
		/// <value><see cref="DateTime"></see></value>
		public DateTime UpdateTime
		{
			get { return m_UpdateTime; }
			set { m_UpdateTime = value; }
		}
	}
}
