/*
 * Moves one policy record between an AssistPolicy entity and a serializable object. The record
 * covers the insured person, the vehicle, the policy's numbers, dates and classification, contact
 * emails, and a company key. The copying constructor always takes OBID and takes each of the other
 * thirty-four values only when the entity's IsNull flag for it is false. CopyBack later assigns
 * all thirty-four values plus the key without checks. The properties in between are plain
 * accessors, so a caller can edit any value before copying back.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
	//
	// generated DataObject for AssistPolicy class
	//
	[Serializable]
	public class AssistPolicyDataObject
	{
		/// <summary>
		/// Starts as Guid.Empty; an object made with the empty constructor has no key until OBID is
		/// set.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// Stays Guid.Empty when the entity's Company_FK is null, and CopyBack then writes
		/// Guid.Empty as the company key.
		/// </summary>
		private Guid m_Company_FK;
		private string m_InsuredFirstname;
		private string m_InsuredLastname;
		private string m_PolicyNumber;
		private string m_VehicleRegistration;
		private string m_PolicyCertNumber;
		private string m_VehicleManufacturerDesc;
		private string m_VehicleManufacturerCode;
		private string m_VehicleModelDesc;
		private string m_VehicleModelCode;
		/// <summary>
		/// The name VehiclelYear is kept as the entity spells it; the constructor and CopyBack both
		/// depend on matching that member. An unset year stays 0 here and is written back as 0.
		/// </summary>
		private int m_VehiclelYear;
		private string m_VehicleEngineNumber;
		private string m_VehicleVIN;
		/// <summary>
		/// When either policy date is flagged null, that field keeps DateTime.MinValue, and
		/// CopyBack writes DateTime.MinValue to the entity. Only the entity's IsNull flag told the
		/// difference between "no date" and a real date.
		/// </summary>
		private DateTime m_PolicyIssuedDate;
		private DateTime m_PolicyExpiryDate;
		private string m_VehicleColor;
		private string m_InsuredIDNumber;
		private string m_Email;
		/// <summary>
		/// Email2 and VehicleVIN2 are copied independently of Email and VehicleVIN; nothing here
		/// falls back from one to the other.
		/// </summary>
		private string m_Email2;
		private string m_PolicyExternalID;
		private string m_PolicyInternalCode;
		/// <summary>
		/// CopyBack writes back whatever value is stored here; no code in this class refreshes it
		/// when other fields change.
		/// </summary>
		private DateTime m_LastUpdatedDate;
		/// <summary>
		/// Defaults to false, so a policy whose IsActive is null on the entity returns from
		/// CopyBack marked inactive.
		/// </summary>
		private bool m_IsActive;
		private string m_VehicleVIN2;
		/// <summary>
		/// An unset PolicyYear stays 0 and is written back as 0, the same as VehiclelYear.
		/// </summary>
		private int m_PolicyYear;
		private string m_InsuredAddress;
		private string m_InsuredPhone;
		private string m_PolicyOwner;
		private string m_PolicyUsedType;
		private string m_PolicyType;
		private string m_VehicleTypeDesc;
		/// <summary>
		/// Kept as text; nothing here parses or checks it as a number.
		/// </summary>
		private string m_VehicleWeight;
		private string m_PolicyCover;
		private string m_PolicyTransferred;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		/// <summary>
		/// A null copyFrom throws NullReferenceException at the first read of OBID. Each of the
		/// following thirty-four lines is independent of the others. A value flagged null is never
		/// read, so, for example, a null PolicyNumber leaves m_PolicyNumber as null.
		/// </summary>
		public AssistPolicyDataObject(AssistPolicy copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.Company_FK) m_Company_FK = copyFrom.Company_FK;
			if(!copyFrom.IsNull.InsuredFirstname) m_InsuredFirstname = copyFrom.InsuredFirstname;
			if(!copyFrom.IsNull.InsuredLastname) m_InsuredLastname = copyFrom.InsuredLastname;
			if(!copyFrom.IsNull.PolicyNumber) m_PolicyNumber = copyFrom.PolicyNumber;
			if(!copyFrom.IsNull.VehicleRegistration) m_VehicleRegistration = copyFrom.VehicleRegistration;
			if(!copyFrom.IsNull.PolicyCertNumber) m_PolicyCertNumber = copyFrom.PolicyCertNumber;
			if(!copyFrom.IsNull.VehicleManufacturerDesc) m_VehicleManufacturerDesc = copyFrom.VehicleManufacturerDesc;
			if(!copyFrom.IsNull.VehicleManufacturerCode) m_VehicleManufacturerCode = copyFrom.VehicleManufacturerCode;
			if(!copyFrom.IsNull.VehicleModelDesc) m_VehicleModelDesc = copyFrom.VehicleModelDesc;
			if(!copyFrom.IsNull.VehicleModelCode) m_VehicleModelCode = copyFrom.VehicleModelCode;
			if(!copyFrom.IsNull.VehiclelYear) m_VehiclelYear = copyFrom.VehiclelYear;
			if(!copyFrom.IsNull.VehicleEngineNumber) m_VehicleEngineNumber = copyFrom.VehicleEngineNumber;
			if(!copyFrom.IsNull.VehicleVIN) m_VehicleVIN = copyFrom.VehicleVIN;
			if(!copyFrom.IsNull.PolicyIssuedDate) m_PolicyIssuedDate = copyFrom.PolicyIssuedDate;
			if(!copyFrom.IsNull.PolicyExpiryDate) m_PolicyExpiryDate = copyFrom.PolicyExpiryDate;
			if(!copyFrom.IsNull.VehicleColor) m_VehicleColor = copyFrom.VehicleColor;
			if(!copyFrom.IsNull.InsuredIDNumber) m_InsuredIDNumber = copyFrom.InsuredIDNumber;
			if(!copyFrom.IsNull.Email) m_Email = copyFrom.Email;
			if(!copyFrom.IsNull.Email2) m_Email2 = copyFrom.Email2;
			if(!copyFrom.IsNull.PolicyExternalID) m_PolicyExternalID = copyFrom.PolicyExternalID;
			if(!copyFrom.IsNull.PolicyInternalCode) m_PolicyInternalCode = copyFrom.PolicyInternalCode;
			if(!copyFrom.IsNull.LastUpdatedDate) m_LastUpdatedDate = copyFrom.LastUpdatedDate;
			if(!copyFrom.IsNull.IsActive) m_IsActive = copyFrom.IsActive;
			if(!copyFrom.IsNull.VehicleVIN2) m_VehicleVIN2 = copyFrom.VehicleVIN2;
			if(!copyFrom.IsNull.PolicyYear) m_PolicyYear = copyFrom.PolicyYear;
			if(!copyFrom.IsNull.InsuredAddress) m_InsuredAddress = copyFrom.InsuredAddress;
			if(!copyFrom.IsNull.InsuredPhone) m_InsuredPhone = copyFrom.InsuredPhone;
			if(!copyFrom.IsNull.PolicyOwner) m_PolicyOwner = copyFrom.PolicyOwner;
			if(!copyFrom.IsNull.PolicyUsedType) m_PolicyUsedType = copyFrom.PolicyUsedType;
			if(!copyFrom.IsNull.PolicyType) m_PolicyType = copyFrom.PolicyType;
			if(!copyFrom.IsNull.VehicleTypeDesc) m_VehicleTypeDesc = copyFrom.VehicleTypeDesc;
			if(!copyFrom.IsNull.VehicleWeight) m_VehicleWeight = copyFrom.VehicleWeight;
			if(!copyFrom.IsNull.PolicyCover) m_PolicyCover = copyFrom.PolicyCover;
			if(!copyFrom.IsNull.PolicyTransferred) m_PolicyTransferred = copyFrom.PolicyTransferred;
		}
		
		/// <summary>
		/// Leaves OBID as Guid.Empty, every string null, both int fields 0, IsActive false and
		/// every date DateTime.MinValue. CopyBack on such an object writes exactly those values.
		/// </summary>
		public AssistPolicyDataObject()
		{	
		}
		
		/// <summary>
		/// Puts the key into copyTo.OID.OBID and then overwrites all thirty-four entity values with
		/// no IsNull test. Values skipped by the copying constructor therefore reach the entity as
		/// null strings, 0, false, Guid.Empty or DateTime.MinValue, rather than being left as they
		/// were.
		/// </summary>
		public void CopyBack(AssistPolicy copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Company_FK = m_Company_FK;
			copyTo.InsuredFirstname = m_InsuredFirstname;
			copyTo.InsuredLastname = m_InsuredLastname;
			copyTo.PolicyNumber = m_PolicyNumber;
			copyTo.VehicleRegistration = m_VehicleRegistration;
			copyTo.PolicyCertNumber = m_PolicyCertNumber;
			copyTo.VehicleManufacturerDesc = m_VehicleManufacturerDesc;
			copyTo.VehicleManufacturerCode = m_VehicleManufacturerCode;
			copyTo.VehicleModelDesc = m_VehicleModelDesc;
			copyTo.VehicleModelCode = m_VehicleModelCode;
			copyTo.VehiclelYear = m_VehiclelYear;
			copyTo.VehicleEngineNumber = m_VehicleEngineNumber;
			copyTo.VehicleVIN = m_VehicleVIN;
			copyTo.PolicyIssuedDate = m_PolicyIssuedDate;
			copyTo.PolicyExpiryDate = m_PolicyExpiryDate;
			copyTo.VehicleColor = m_VehicleColor;
			copyTo.InsuredIDNumber = m_InsuredIDNumber;
			copyTo.Email = m_Email;
			copyTo.Email2 = m_Email2;
			copyTo.PolicyExternalID = m_PolicyExternalID;
			copyTo.PolicyInternalCode = m_PolicyInternalCode;
			copyTo.LastUpdatedDate = m_LastUpdatedDate;
			copyTo.IsActive = m_IsActive;
			copyTo.VehicleVIN2 = m_VehicleVIN2;
			copyTo.PolicyYear = m_PolicyYear;
			copyTo.InsuredAddress = m_InsuredAddress;
			copyTo.InsuredPhone = m_InsuredPhone;
			copyTo.PolicyOwner = m_PolicyOwner;
			copyTo.PolicyUsedType = m_PolicyUsedType;
			copyTo.PolicyType = m_PolicyType;
			copyTo.VehicleTypeDesc = m_VehicleTypeDesc;
			copyTo.VehicleWeight = m_VehicleWeight;
			copyTo.PolicyCover = m_PolicyCover;
			copyTo.PolicyTransferred = m_PolicyTransferred;
		}

		/// <summary>
		/// Plain accessors with no trimming, format checks or date-range checks. For example,
		/// nothing stops PolicyExpiryDate from being set earlier than PolicyIssuedDate.
		/// </summary>
		public Guid Company_FK { get { return m_Company_FK;  }  set { m_Company_FK = value; } }
		public string Email { get { return m_Email;  }  set { m_Email = value; } }
		public string Email2 { get { return m_Email2;  }  set { m_Email2 = value; } }
		public string InsuredAddress { get { return m_InsuredAddress;  }  set { m_InsuredAddress = value; } }
		public string InsuredFirstname { get { return m_InsuredFirstname;  }  set { m_InsuredFirstname = value; } }
		public string InsuredIDNumber { get { return m_InsuredIDNumber;  }  set { m_InsuredIDNumber = value; } }
		public string InsuredLastname { get { return m_InsuredLastname;  }  set { m_InsuredLastname = value; } }
		public string InsuredPhone { get { return m_InsuredPhone;  }  set { m_InsuredPhone = value; } }
		public bool IsActive { get { return m_IsActive;  }  set { m_IsActive = value; } }
		public DateTime LastUpdatedDate { get { return m_LastUpdatedDate;  }  set { m_LastUpdatedDate = value; } }
		public string PolicyCertNumber { get { return m_PolicyCertNumber;  }  set { m_PolicyCertNumber = value; } }
		public string PolicyCover { get { return m_PolicyCover;  }  set { m_PolicyCover = value; } }
		public DateTime PolicyExpiryDate { get { return m_PolicyExpiryDate;  }  set { m_PolicyExpiryDate = value; } }
		public string PolicyExternalID { get { return m_PolicyExternalID;  }  set { m_PolicyExternalID = value; } }
		public string PolicyInternalCode { get { return m_PolicyInternalCode;  }  set { m_PolicyInternalCode = value; } }
		public DateTime PolicyIssuedDate { get { return m_PolicyIssuedDate;  }  set { m_PolicyIssuedDate = value; } }
		public string PolicyNumber { get { return m_PolicyNumber;  }  set { m_PolicyNumber = value; } }
		public string PolicyOwner { get { return m_PolicyOwner;  }  set { m_PolicyOwner = value; } }
		public string PolicyTransferred { get { return m_PolicyTransferred;  }  set { m_PolicyTransferred = value; } }
		public string PolicyType { get { return m_PolicyType;  }  set { m_PolicyType = value; } }
		public string PolicyUsedType { get { return m_PolicyUsedType;  }  set { m_PolicyUsedType = value; } }
		public int PolicyYear { get { return m_PolicyYear;  }  set { m_PolicyYear = value; } }
		public string VehicleColor { get { return m_VehicleColor;  }  set { m_VehicleColor = value; } }
		public string VehicleEngineNumber { get { return m_VehicleEngineNumber;  }  set { m_VehicleEngineNumber = value; } }
		public int VehiclelYear { get { return m_VehiclelYear;  }  set { m_VehiclelYear = value; } }
		public string VehicleManufacturerCode { get { return m_VehicleManufacturerCode;  }  set { m_VehicleManufacturerCode = value; } }
		public string VehicleManufacturerDesc { get { return m_VehicleManufacturerDesc;  }  set { m_VehicleManufacturerDesc = value; } }
		public string VehicleModelCode { get { return m_VehicleModelCode;  }  set { m_VehicleModelCode = value; } }
		public string VehicleModelDesc { get { return m_VehicleModelDesc;  }  set { m_VehicleModelDesc = value; } }
		public string VehicleRegistration { get { return m_VehicleRegistration;  }  set { m_VehicleRegistration = value; } }
		public string VehicleTypeDesc { get { return m_VehicleTypeDesc;  }  set { m_VehicleTypeDesc = value; } }
		public string VehicleVIN { get { return m_VehicleVIN;  }  set { m_VehicleVIN = value; } }
		public string VehicleVIN2 { get { return m_VehicleVIN2;  }  set { m_VehicleVIN2 = value; } }
		public string VehicleWeight { get { return m_VehicleWeight;  }  set { m_VehicleWeight = value; } }
	}
}
