/*
 * Carries a TmisTicketingInformation record in one serializable object: its identity, assessment,
 * customer and site numbers, the vehicle's registration, manufacturer, model, codes and
 * derivative, and the Tmis billing group, reference and serial number. The constructor copies each
 * of the seventeen values only when the entity does not mark it null, and CopyBack writes all of
 * them and the OBID onto a target entity. Fifteen values are strings that stay null when skipped,
 * and the two ints stay 0. The object keeps no link to its source, so edits here reach a record
 * only through CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of TmisTicketingInformationDataObject.
	/// </summary>
	[Serializable]
	public class TmisTicketingInformationDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		public System.Guid OBID
		{
			get
			{
				return this.m_OBID;
			}
			set
			{
				this.m_OBID = value;
			}
		}


		/// <summary>
		/// Numbers such as AssessmentNumber and CustomerNumber are held as strings, so leading
		/// zeros and letters pass through unchanged.
		/// </summary>
		private string m_AssessmentNumber;
		private string m_CreatorSiteId;
		private string m_CustomerNumber;
		private string m_DateCode;
		private string m_DoorsCode;
		private string m_EngineCode;
		private string m_Manufacturer;
		private string m_ManufacturerCode;
		private string m_Model;
		private string m_Originator;
		private string m_SubmodelCode;
		/// <summary>
		/// TmisBillingGroup and TmisReference are the only int values, and a null on the entity
		/// reads as 0, the same as a stored 0.
		/// </summary>
		private int m_TmisBillingGroup;
		private string m_TmisDerivativeCode;
		private int m_TmisReference;
		/// <summary>
		/// TmisSerialNumber is a string while TmisReference is an int, so a reference above
		/// int.MaxValue, 2147483647, cannot be held here.
		/// </summary>
		private string m_TmisSerialNumber;
		private string m_VehicleRegistration;
		private string m_WorkProvider;

		/// <summary>
		/// Reads the values in declaration order, and each line tests its own IsNull flag, so one
		/// null value never stops the others from being copied. A null copyFrom throws
		/// NullReferenceException at the OBID read.
		/// </summary>
		public TmisTicketingInformationDataObject (TmisTicketingInformation copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.AssessmentNumber) this.m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.CreatorSiteId) this.m_CreatorSiteId = copyFrom.CreatorSiteId;
			if (!copyFrom.IsNull.CustomerNumber) this.m_CustomerNumber = copyFrom.CustomerNumber;
			if (!copyFrom.IsNull.DateCode) this.m_DateCode = copyFrom.DateCode;
			if (!copyFrom.IsNull.DoorsCode) this.m_DoorsCode = copyFrom.DoorsCode;
			if (!copyFrom.IsNull.EngineCode) this.m_EngineCode = copyFrom.EngineCode;
			if (!copyFrom.IsNull.Manufacturer) this.m_Manufacturer = copyFrom.Manufacturer;
			if (!copyFrom.IsNull.ManufacturerCode) this.m_ManufacturerCode = copyFrom.ManufacturerCode;
			if (!copyFrom.IsNull.Model) this.m_Model = copyFrom.Model;
			if (!copyFrom.IsNull.Originator) this.m_Originator = copyFrom.Originator;
			if (!copyFrom.IsNull.SubmodelCode) this.m_SubmodelCode = copyFrom.SubmodelCode;
			if (!copyFrom.IsNull.TmisBillingGroup) this.m_TmisBillingGroup = copyFrom.TmisBillingGroup;
			if (!copyFrom.IsNull.TmisDerivativeCode) this.m_TmisDerivativeCode = copyFrom.TmisDerivativeCode;
			if (!copyFrom.IsNull.TmisReference) this.m_TmisReference = copyFrom.TmisReference;
			if (!copyFrom.IsNull.TmisSerialNumber) this.m_TmisSerialNumber = copyFrom.TmisSerialNumber;
			if (!copyFrom.IsNull.VehicleRegistration) this.m_VehicleRegistration = copyFrom.VehicleRegistration;
			if (!copyFrom.IsNull.WorkProvider) this.m_WorkProvider = copyFrom.WorkProvider;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty, every string null and both ints 0. CopyBack from such an
		/// object writes those values onto every field of the target.
		/// </summary>
		public TmisTicketingInformationDataObject ()
		{
		}

		/// <summary>
		/// Writes in the same order the constructor reads. Adding a value means adding a field, a
		/// property, a constructor line and a line here, or the value is lost on one side of the
		/// round trip.
		/// </summary>
		public void CopyBack(TmisTicketingInformation copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.AssessmentNumber = this.m_AssessmentNumber;
			copyTo.CreatorSiteId = this.m_CreatorSiteId;
			copyTo.CustomerNumber = this.m_CustomerNumber;
			copyTo.DateCode = this.m_DateCode;
			copyTo.DoorsCode = this.m_DoorsCode;
			copyTo.EngineCode = this.m_EngineCode;
			copyTo.Manufacturer = this.m_Manufacturer;
			copyTo.ManufacturerCode = this.m_ManufacturerCode;
			copyTo.Model = this.m_Model;
			copyTo.Originator = this.m_Originator;
			copyTo.SubmodelCode = this.m_SubmodelCode;
			copyTo.TmisBillingGroup = this.m_TmisBillingGroup;
			copyTo.TmisDerivativeCode = this.m_TmisDerivativeCode;
			copyTo.TmisReference = this.m_TmisReference;
			copyTo.TmisSerialNumber = this.m_TmisSerialNumber;
			copyTo.VehicleRegistration = this.m_VehicleRegistration;
			copyTo.WorkProvider = this.m_WorkProvider;
		}


		public string AssessmentNumber
		{
			get
			{
				return this.m_AssessmentNumber;
			}
			set
			{
				this.m_AssessmentNumber = value;
			}
		}

		public string CreatorSiteId
		{
			get
			{
				return this.m_CreatorSiteId;
			}
			set
			{
				this.m_CreatorSiteId = value;
			}
		}

		public string CustomerNumber
		{
			get
			{
				return this.m_CustomerNumber;
			}
			set
			{
				this.m_CustomerNumber = value;
			}
		}

		public string DateCode
		{
			get
			{
				return this.m_DateCode;
			}
			set
			{
				this.m_DateCode = value;
			}
		}

		public string DoorsCode
		{
			get
			{
				return this.m_DoorsCode;
			}
			set
			{
				this.m_DoorsCode = value;
			}
		}

		public string EngineCode
		{
			get
			{
				return this.m_EngineCode;
			}
			set
			{
				this.m_EngineCode = value;
			}
		}

		public string Manufacturer
		{
			get
			{
				return this.m_Manufacturer;
			}
			set
			{
				this.m_Manufacturer = value;
			}
		}

		public string ManufacturerCode
		{
			get
			{
				return this.m_ManufacturerCode;
			}
			set
			{
				this.m_ManufacturerCode = value;
			}
		}

		public string Model
		{
			get
			{
				return this.m_Model;
			}
			set
			{
				this.m_Model = value;
			}
		}

		public string Originator
		{
			get
			{
				return this.m_Originator;
			}
			set
			{
				this.m_Originator = value;
			}
		}

		public string SubmodelCode
		{
			get
			{
				return this.m_SubmodelCode;
			}
			set
			{
				this.m_SubmodelCode = value;
			}
		}

		/// <summary>
		/// Setting this property affects only this object until CopyBack writes it to an entity.
		/// </summary>
		public int TmisBillingGroup
		{
			get
			{
				return this.m_TmisBillingGroup;
			}
			set
			{
				this.m_TmisBillingGroup = value;
			}
		}

		public string TmisDerivativeCode
		{
			get
			{
				return this.m_TmisDerivativeCode;
			}
			set
			{
				this.m_TmisDerivativeCode = value;
			}
		}

		public int TmisReference
		{
			get
			{
				return this.m_TmisReference;
			}
			set
			{
				this.m_TmisReference = value;
			}
		}

		public string TmisSerialNumber
		{
			get
			{
				return this.m_TmisSerialNumber;
			}
			set
			{
				this.m_TmisSerialNumber = value;
			}
		}

		/// <summary>
		/// VehicleRegistration is stored as given, with no change of case or spacing.
		/// </summary>
		public string VehicleRegistration
		{
			get
			{
				return this.m_VehicleRegistration;
			}
			set
			{
				this.m_VehicleRegistration = value;
			}
		}

		public string WorkProvider
		{
			get
			{
				return this.m_WorkProvider;
			}
			set
			{
				this.m_WorkProvider = value;
			}
		}


	}
}
