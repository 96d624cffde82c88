/*
 * Carries an assessor response's rates, amounts, salvage figures and dates in a serializable
 * object built from a live MailAssessorResponse and written back to one later. The copying
 * constructor always takes the identity, but takes every other value only when the entity's IsNull
 * flag for it is false, leaving the field's default otherwise. CopyBack then writes every field
 * back, whether or not it was filled.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Serializable lets the runtime formatters carry the private m_ fields directly, so a new
	/// value needs a field here as well as lines in the constructor and CopyBack.
	/// </summary>
	[Serializable]
	public class MailAssessorResponseDataObject
	{
		//duplicate AgreedRates
		private string m_AgreedRates;

		//duplicate Amount
		private Currency m_Amount;

		//duplicate DateOfNextVisit
		private System.DateTime m_DateOfNextVisit;


		/// <summary>
		/// Stays Guid.Empty until the copying constructor or the setter assigns it, so an object
		/// from the parameterless constructor carries no identity.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		//duplicate PreAccidentValue
		private Currency m_PreAccidentValue;


		//duplicate ResponseDate
		private System.DateTime m_ResponseDate;


		//duplicate SalvageOffer
		private Currency m_SalvageOffer;


		//duplicate SalvageValue
		private Currency m_SalvageValue;


		//live entities constructor - create a MailAssessorResponseDataObject from a MailAssessorResponse
		public MailAssessorResponseDataObject(MailAssessorResponse copyFrom)
		{
			// Read before any IsNull check, so a null copyFrom throws NullReferenceException on
			// this line.
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.AgreedRates) m_AgreedRates = copyFrom.AgreedRates;
			if (!copyFrom.IsNull.Amount) m_Amount = copyFrom.Amount;
			if (!copyFrom.IsNull.DateOfNextVisit) m_DateOfNextVisit = copyFrom.DateOfNextVisit;
			if (!copyFrom.IsNull.PreAccidentValue) m_PreAccidentValue = copyFrom.PreAccidentValue;
			if (!copyFrom.IsNull.ResponseDate) m_ResponseDate = copyFrom.ResponseDate;
			if (!copyFrom.IsNull.SalvageOffer) m_SalvageOffer = copyFrom.SalvageOffer;
			if (!copyFrom.IsNull.SalvageValue) m_SalvageValue = copyFrom.SalvageValue;

		}
		//default constructir for serialization
		public MailAssessorResponseDataObject(){}

		//copy back to MailAssessorResponse
		public void CopyBack(MailAssessorResponse copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AgreedRates = m_AgreedRates;
			copyTo.Amount = m_Amount;
			// A DateOfNextVisit skipped as null on the way in is written here as
			// DateTime.MinValue.
			copyTo.DateOfNextVisit = m_DateOfNextVisit;
			copyTo.PreAccidentValue = m_PreAccidentValue;
			copyTo.ResponseDate = m_ResponseDate;
			copyTo.SalvageOffer = m_SalvageOffer;
			copyTo.SalvageValue = m_SalvageValue;
		}




		public string AgreedRates
		{
			get { return m_AgreedRates; }
			set { m_AgreedRates = value; }
		}
		public Currency Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}
		public System.DateTime DateOfNextVisit
		{
			get { return m_DateOfNextVisit; }
			set { m_DateOfNextVisit = value; }
		}
		public Currency PreAccidentValue
		{
			get { return m_PreAccidentValue; }
			set { m_PreAccidentValue = value; }
		}
		public System.DateTime ResponseDate
		{
			get { return m_ResponseDate; }
			set { m_ResponseDate = value; }
		}
		public Currency SalvageOffer
		{
			get { return m_SalvageOffer; }
			set { m_SalvageOffer = value; }
		}
		public Currency SalvageValue
		{
			get { return m_SalvageValue; }
			set { m_SalvageValue = value; }
		}
	}
}
