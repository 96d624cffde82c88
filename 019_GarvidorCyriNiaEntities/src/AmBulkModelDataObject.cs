/*
 * Transfers an AmBulkModel record, its identifier plus twelve fields, into a serializable object
 * and back. The copy constructor gates each field on the record's IsNull flag, so only set values
 * overwrite the field defaults. CopyBack then assigns every field, and the identifier through
 * copyTo.OID. Dates are mixed: DateCreated and DateUpdated are DateTime, while StartDate and
 * EndDate are plain strings passed through without parsing. AmVehicleType is carried as the
 * AmVehicleTypeEnum value itself.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class AmBulkModelDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private System.Guid m_OBID = System.Guid.Empty;
        
		/// <summary>
		/// Example: a source with Description set and HasSMR and StartDate null yields Description
		/// copied, HasSMR false and StartDate null. Those defaults are what CopyBack later writes.
		/// </summary>
		public AmBulkModelDataObject(AmBulkModel copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.ModelCode) m_ModelCode = copyFrom.ModelCode;
			if (!copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (!copyFrom.IsNull.ModelOptions) m_ModelOptions = copyFrom.ModelOptions;
			if (!copyFrom.IsNull.BodyType) m_BodyType = copyFrom.BodyType;
			if (!copyFrom.IsNull.StartDate) m_StartDate = copyFrom.StartDate;
			if (!copyFrom.IsNull.EndDate) m_EndDate = copyFrom.EndDate;
			if (!copyFrom.IsNull.AmVehicleType) m_AmVehicleType = copyFrom.AmVehicleType;
			if (!copyFrom.IsNull.HasSMR) m_HasSMR = copyFrom.HasSMR;
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
			if (!copyFrom.IsNull.HasTMO) m_HasTMO = copyFrom.HasTMO;
		}

		public AmBulkModelDataObject()
		{
		}

		/// <summary>
		/// Writes are unconditional. HasSMR, HasTMO and Status go back as false, and AmVehicleType
		/// as the enum's zero value, whenever the source had them null.
		/// </summary>
		public void CopyBack(AmBulkModel copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Country = m_Country;
			copyTo.DateCreated = m_DateCreated;
			copyTo.Description = m_Description;
			copyTo.ModelCode = m_ModelCode;
			copyTo.DateUpdated = m_DateUpdated;
			copyTo.ModelOptions = m_ModelOptions;
			copyTo.BodyType = m_BodyType;
			copyTo.StartDate = m_StartDate;
			copyTo.EndDate = m_EndDate;
			copyTo.AmVehicleType = m_AmVehicleType;
			copyTo.HasSMR = m_HasSMR;
			copyTo.Status = m_Status;
			copyTo.HasTMO = m_HasTMO;
		}

		//Define Attributes 
		private AmVehicleTypeEnum m_AmVehicleType;
		/// <summary>
		/// Defaults to the enum's zero value, which a null AmVehicleType in the source leaves
		/// unchanged.
		/// </summary>
		public AmVehicleTypeEnum AmVehicleType
		{
			get
			{
				return m_AmVehicleType;
			}
			set
			{
				m_AmVehicleType = value;
			}
		}
		private string m_BodyType;
		public string BodyType
		{
			get
			{
				return m_BodyType;
			}
			set
			{
				m_BodyType = value;
			}
		}
		private string m_Country;
		public string Country
		{
			get
			{
				return m_Country;
			}
			set
			{
				m_Country = value;
			}
		}
		private System.DateTime m_DateCreated;
		public System.DateTime DateCreated
		{
			get
			{
				return m_DateCreated;
			}
			set
			{
				m_DateCreated = value;
			}
		}
		private System.DateTime m_DateUpdated;
		public System.DateTime DateUpdated
		{
			get
			{
				return m_DateUpdated;
			}
			set
			{
				m_DateUpdated = value;
			}
		}
		private string m_Description;
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}
		/// <summary>
		/// EndDate, like StartDate, is a string here, so no format check is made in this class.
		/// </summary>
		private string m_EndDate;
		public string EndDate
		{
			get
			{
				return m_EndDate;
			}
			set
			{
				m_EndDate = value;
			}
		}
		/// <summary>
		/// HasSMR and HasTMO cannot show null on this object: a null in the source reads as false.
		/// </summary>
		private bool m_HasSMR;
		public bool HasSMR
		{
			get
			{
				return m_HasSMR;
			}
			set
			{
				m_HasSMR = value;
			}
		}
		private bool m_HasTMO;
		public bool HasTMO
		{
			get
			{
				return m_HasTMO;
			}
			set
			{
				m_HasTMO = value;
			}
		}
		private string m_ModelCode;
		public string ModelCode
		{
			get
			{
				return m_ModelCode;
			}
			set
			{
				m_ModelCode = value;
			}
		}
		private string m_ModelOptions;
		public string ModelOptions
		{
			get
			{
				return m_ModelOptions;
			}
			set
			{
				m_ModelOptions = value;
			}
		}
		private string m_StartDate;
		public string StartDate
		{
			get
			{
				return m_StartDate;
			}
			set
			{
				m_StartDate = value;
			}
		}
		private bool m_Status;
		public bool Status
		{
			get
			{
				return m_Status;
			}
			set
			{
				m_Status = value;
			}
		}
	}
}
