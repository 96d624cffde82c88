/*
 * Holds one imported claim row in a serializable object: claim and policy references, the
 * insured's name and phone, vehicle registration, VIN and year, an incident date, an error text
 * and a processed date. The constructor copies the identifier always and every other value only
 * when the entity's IsNull flag for it is false. CopyBack writes them all back unconditionally.
 * Apart from ProcessedDate every value is a string, so dates and years travel as unparsed text.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BatchRecord
 	/// </summary>
    [Serializable]
    public class BatchRecordDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BatchRecordDataObject( BatchRecord copyFrom)
        {
            // Read before any null check, so a null copyFrom throws NullReferenceException here.
            this.m_OBID = copyFrom.OBID;
		            if ( copyFrom.IsNull.AssessmentNumber == false )
                this.m_AssessmentNumber = copyFrom.AssessmentNumber;
            if ( copyFrom.IsNull.ClaimReferenceNumber == false )
                this.m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
            // DateOfIncident is a string, copied verbatim with no parsing or format check. Text
            // such as a date in any layout passes through unchanged.
            if ( copyFrom.IsNull.DateOfIncident == false )
                this.m_DateOfIncident = copyFrom.DateOfIncident;
            // Errors is stored as one string, exactly as the entity holds it. A null source leaves
            // it null.
            if ( copyFrom.IsNull.Errors == false )
                this.m_Errors = copyFrom.Errors;
            if ( copyFrom.IsNull.InsuredName == false )
                this.m_InsuredName = copyFrom.InsuredName;
            if ( copyFrom.IsNull.InsuredSurname == false )
                this.m_InsuredSurname = copyFrom.InsuredSurname;
            if ( copyFrom.IsNull.PolicyNumber == false )
                this.m_PolicyNumber = copyFrom.PolicyNumber;
            // ProcessedDate is the only DateTime member here. If the source flags it as null it
            // stays DateTime.MinValue, and CopyBack writes that value back.
            if ( copyFrom.IsNull.ProcessedDate == false )
                this.m_ProcessedDate = copyFrom.ProcessedDate;
            if ( copyFrom.IsNull.Registration == false )
                this.m_Registration = copyFrom.Registration;
            if ( copyFrom.IsNull.TelContact == false )
                this.m_TelContact = copyFrom.TelContact;
            // VIN and Registration are copied as given, with no length or character checks.
            if ( copyFrom.IsNull.VIN == false )
                this.m_VIN = copyFrom.VIN;
            // YearManufacture is kept as a string, not a number, so any text the entity holds
            // passes through.
            if ( copyFrom.IsNull.YearManufacture == false )
                this.m_YearManufacture = copyFrom.YearManufacture;		}

		public BatchRecordDataObject()
		{
		}

		/// <summary>
		/// Writes all twelve fields without null checks. Every string skipped on the way in reaches
		/// copyTo as a null reference, and a skipped ProcessedDate arrives as DateTime.MinValue.
		/// </summary>
		public void CopyBack( BatchRecord copyTo)
		{
            // The identifier is written to copyTo.OID.OBID, whereas the constructor read it from
            // copyFrom.OBID.
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.AssessmentNumber = this.m_AssessmentNumber;
            copyTo.ClaimReferenceNumber = this.m_ClaimReferenceNumber;
            copyTo.DateOfIncident = this.m_DateOfIncident;
            copyTo.Errors = this.m_Errors;
            copyTo.InsuredName = this.m_InsuredName;
            copyTo.InsuredSurname = this.m_InsuredSurname;
            copyTo.PolicyNumber = this.m_PolicyNumber;
            copyTo.ProcessedDate = this.m_ProcessedDate;
            copyTo.Registration = this.m_Registration;
            copyTo.TelContact = this.m_TelContact;
            copyTo.VIN = this.m_VIN;
            copyTo.YearManufacture = this.m_YearManufacture;
		}
        /// <summary>
        /// AssessmentNumber

        /// </summary>
		private String m_AssessmentNumber;
        public String	     AssessmentNumber       { get { return m_AssessmentNumber;  }
                                                    set { m_AssessmentNumber  = value; }}							
        /// <summary>
        /// ClaimReferenceNumber

        /// </summary>
		private String m_ClaimReferenceNumber;
        public String	     ClaimReferenceNumber       { get { return m_ClaimReferenceNumber;  }
                                                    set { m_ClaimReferenceNumber  = value; }}							
        /// <summary>
        /// DateOfIncident

        /// </summary>
		private String m_DateOfIncident;
        public String	     DateOfIncident       { get { return m_DateOfIncident;  }
                                                    set { m_DateOfIncident  = value; }}							
        /// <summary>
        /// Errors

        /// </summary>
		private String m_Errors;
        public String	     Errors       { get { return m_Errors;  }
                                                    set { m_Errors  = value; }}							
        /// <summary>
        /// InsuredName

        /// </summary>
		private String m_InsuredName;
        public String	     InsuredName       { get { return m_InsuredName;  }
                                                    set { m_InsuredName  = value; }}							
        /// <summary>
        /// InsuredSurname

        /// </summary>
		private String m_InsuredSurname;
        public String	     InsuredSurname       { get { return m_InsuredSurname;  }
                                                    set { m_InsuredSurname  = value; }}							
        /// <summary>
        /// PolicyNumber

        /// </summary>
		private String m_PolicyNumber;
        public String	     PolicyNumber       { get { return m_PolicyNumber;  }
                                                    set { m_PolicyNumber  = value; }}							
        /// <summary>
        /// ProcessedDate

        /// </summary>
		private DateTime m_ProcessedDate;
        public DateTime	     ProcessedDate       { get { return m_ProcessedDate;  }
                                                    set { m_ProcessedDate  = value; }}							
        /// <summary>
        /// Registration

        /// </summary>
		private String m_Registration;
        public String	     Registration       { get { return m_Registration;  }
                                                    set { m_Registration  = value; }}							
        /// <summary>
        /// TelContact

        /// </summary>
		private String m_TelContact;
        public String	     TelContact       { get { return m_TelContact;  }
                                                    set { m_TelContact  = value; }}							
        /// <summary>
        /// VIN

        /// </summary>
		private String m_VIN;
        public String	     VIN       { get { return m_VIN;  }
                                                    set { m_VIN  = value; }}							
        /// <summary>
        /// YearManufacture

        /// </summary>
		private String m_YearManufacture;
        public String	     YearManufacture       { get { return m_YearManufacture;  }
                                                    set { m_YearManufacture  = value; }}							
    }
}
