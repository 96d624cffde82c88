/*
 * Carries a SiteBillingInfo's contract type and NavisionCode string, together with its identifier,
 * in a serializable object. The constructor copies only the values the source does not flag null,
 * and CopyBack writes both values and the identifier back to a target.
 */
using System;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data object class of <see cref="SiteBillingInfo" />.
	/// </summary>
	[Serializable]
	public class SiteBillingInfoDataObject
	{
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Reads as the enum's zero value when the source's ContractType is null, and CopyBack
		/// assigns that zero value.
		/// </summary>
		private ContractTypeEnum m_ContractType;
		private string m_NavisionCode;

		/// <summary>
		/// Gets or sets the <see cref="SiteBillingInfo" />'s <b>OBID</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initializes new instance of <see cref="SiteBillingInfoDataObject" />.
		/// </summary>
		/// <param name="copyFrom">The <see cref="SiteBillingInfo" />'s data to copy from.</param>
		public SiteBillingInfoDataObject(SiteBillingInfo copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// A null NavisionCode leaves m_NavisionCode null. The string is copied as it is, with
			// no trimming or validation.
			if (!copyFrom.IsNull.ContractType)
				m_ContractType = copyFrom.ContractType;
			if (!copyFrom.IsNull.NavisionCode)
				m_NavisionCode = copyFrom.NavisionCode;
		}

		/// <summary>
		/// Initializes new instance of <see cref="SiteBillingInfoDataObject" />.
		/// </summary>
		public SiteBillingInfoDataObject()
		{ }

		/// <summary>
		/// Copies data object values back to the specified <see cref="SiteBillingInfo" />.
		/// </summary>
		/// <param name="copyTo">The <see cref="SiteBillingInfo" /> to copy the values to.</param>
		public void CopyBack(SiteBillingInfo copyTo)
		{
			// Requires a non-null copyTo with a non-null OID; both values are then written
			// unconditionally.
			copyTo.OID.OBID = m_OBID;

			copyTo.ContractType = m_ContractType;
			copyTo.NavisionCode = m_NavisionCode;
		}

		/// <summary>
		/// Gets or sets the <see cref="SiteBillingInfo" />'s <b>ContractType</b>.
		/// </summary>
		/// <value><see cref="ContractTypeEnum" /></value>
		public ContractTypeEnum ContractType
		{
			get { return m_ContractType; }
			set { m_ContractType = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SiteBillingInfo" />'s <b>NavisionCode</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string NavisionCode
		{
			get { return m_NavisionCode; }
			set { m_NavisionCode = value; }
		}
	}
}
