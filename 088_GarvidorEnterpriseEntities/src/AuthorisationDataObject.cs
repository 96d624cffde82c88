/*
 * Carries one authorisation record between layers as a serializable object: its identifier,
 * approve, authorisation and decline dates, notes and codes, and three enum states. The copying
 * constructor always takes the identifier. It takes every other value only when the entity's
 * IsNull flag for it is false, so skipped members keep their type defaults. CopyBack later writes
 * every member back except a date or enum still at its default, and the identifier goes into the
 * entity's OID. Between those two calls the public properties can be read or changed freely,
 * and nothing here validates them.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for Authorisation
 	/// </summary>
    [Serializable]
    public class AuthorisationDataObject
    {
        /// <summary>
        /// Stays Guid.Empty until the copying constructor or the setter assigns it, so an object
        /// built with the parameterless constructor carries an empty identifier unless a caller
        /// sets one.
        /// </summary>
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public AuthorisationDataObject( Authorisation copyFrom)
        {
            // Read without any IsNull check, so the identifier is always carried over. A null
            // copyFrom throws NullReferenceException here, before any other field is touched.
            this.m_OBID = copyFrom.OBID;
		            // Every check below follows the same rule: a field the entity flags as null
		            // keeps its default. For example, a null ApproveDate stays default(DateTime),
		            // which is DateTime.MinValue, and a null AuthNotes stays a null reference.
		            if ( copyFrom.IsNull.ApproveDate == false )
                this.m_ApproveDate = copyFrom.ApproveDate;
            if ( copyFrom.IsNull.AuthNotes == false )
                this.m_AuthNotes = copyFrom.AuthNotes;
            if ( copyFrom.IsNull.AuthorisationCode == false )
                this.m_AuthorisationCode = copyFrom.AuthorisationCode;
            if ( copyFrom.IsNull.AuthorisationDate == false )
                this.m_AuthorisationDate = copyFrom.AuthorisationDate;
            if ( copyFrom.IsNull.AuthorisationStatus == false )
                this.m_AuthorisationStatus = copyFrom.AuthorisationStatus;
            if ( copyFrom.IsNull.AuthorisationTime == false )
                this.m_AuthorisationTime = copyFrom.AuthorisationTime;
            if ( copyFrom.IsNull.DeclineDate == false )
                this.m_DeclineDate = copyFrom.DeclineDate;
            if ( copyFrom.IsNull.DeclineNotes == false )
                this.m_DeclineNotes = copyFrom.DeclineNotes;
            if ( copyFrom.IsNull.DeclineReason == false )
                this.m_DeclineReason = copyFrom.DeclineReason;
            if ( copyFrom.IsNull.EngineerReference == false )
                this.m_EngineerReference = copyFrom.EngineerReference;
            if ( copyFrom.IsNull.RepairsAuthorised == false )
                this.m_RepairsAuthorised = copyFrom.RepairsAuthorised;		}

		/// <summary>
		/// Leaves every field at its default, so callers fill the object through the setters before
		/// relying on CopyBack.
		/// </summary>
		public AuthorisationDataObject()
		{
		}

		/// <summary>
		/// Writes every field without consulting any null flag, except a date still at
		/// DateTime.MinValue or an enum still Uninitialised. A DeclineDate that was null on the
		/// source therefore stays null on copyTo.
		/// </summary>
		public void CopyBack( Authorisation copyTo)
		{
            // The identifier is written to copyTo.OID.OBID, whereas the constructor read it from
            // copyFrom.OBID.
            copyTo.OID.OBID = this.m_OBID;
	
            if ( this.m_ApproveDate != DateTime.MinValue ) copyTo.ApproveDate = this.m_ApproveDate;
            copyTo.AuthNotes = this.m_AuthNotes;
            copyTo.AuthorisationCode = this.m_AuthorisationCode;
            if ( this.m_AuthorisationDate != DateTime.MinValue ) copyTo.AuthorisationDate = this.m_AuthorisationDate;
                if ( this.m_AuthorisationStatus != AuthorisationStatusEnum.Uninitialised ) copyTo.AuthorisationStatus = this.m_AuthorisationStatus;
            if ( this.m_AuthorisationTime != DateTime.MinValue ) copyTo.AuthorisationTime = this.m_AuthorisationTime;
            if ( this.m_DeclineDate != DateTime.MinValue ) copyTo.DeclineDate = this.m_DeclineDate;
            copyTo.DeclineNotes = this.m_DeclineNotes;
                if ( this.m_DeclineReason != DeclineReasonEnum.Uninitialised ) copyTo.DeclineReason = this.m_DeclineReason;
            copyTo.EngineerReference = this.m_EngineerReference;
                if ( this.m_RepairsAuthorised != RepairsAuthorisedEnum.Uninitialised ) copyTo.RepairsAuthorised = this.m_RepairsAuthorised;
		}
        /// <summary>
        /// ApproveDate

        /// </summary>
		private DateTime m_ApproveDate;
        public DateTime	     ApproveDate       { get { return m_ApproveDate;  }
                                                    set { m_ApproveDate  = value; }}							
        /// <summary>
        /// AuthNotes

        /// </summary>
		private String m_AuthNotes;
        public String	     AuthNotes       { get { return m_AuthNotes;  }
                                                    set { m_AuthNotes  = value; }}							
        /// <summary>
        /// AuthorisationCode

        /// </summary>
		private String m_AuthorisationCode;
        public String	     AuthorisationCode       { get { return m_AuthorisationCode;  }
                                                    set { m_AuthorisationCode  = value; }}							
        /// <summary>
        /// AuthorisationDate

        /// </summary>
		private DateTime m_AuthorisationDate;
        /// <summary>
        /// AuthorisationDate and AuthorisationTime are separate DateTime fields, each copied under
        /// its own null flag. One can therefore hold a value while the other remains
        /// DateTime.MinValue.
        /// </summary>
        public DateTime	     AuthorisationDate       { get { return m_AuthorisationDate;  }
                                                    set { m_AuthorisationDate  = value; }}							
        /// <summary>
        /// AuthorisationStatus

        /// </summary>
		private AuthorisationStatusEnum m_AuthorisationStatus;
        /// <summary>
        /// When the source flags this as null, the field holds the enum's zero value, which CopyBack
        /// does not write out.
        /// </summary>
        public AuthorisationStatusEnum	     AuthorisationStatus       { get { return m_AuthorisationStatus;  }
                                                    set { m_AuthorisationStatus  = value; }}							
        /// <summary>
        /// AuthorisationTime

        /// </summary>
		private DateTime m_AuthorisationTime;
        public DateTime	     AuthorisationTime       { get { return m_AuthorisationTime;  }
                                                    set { m_AuthorisationTime  = value; }}							
        /// <summary>
        /// DeclineDate

        /// </summary>
		private DateTime m_DeclineDate;
        public DateTime	     DeclineDate       { get { return m_DeclineDate;  }
                                                    set { m_DeclineDate  = value; }}							
        /// <summary>
        /// DeclineNotes

        /// </summary>
		private String m_DeclineNotes;
        public String	     DeclineNotes       { get { return m_DeclineNotes;  }
                                                    set { m_DeclineNotes  = value; }}							
        /// <summary>
        /// DeclineReason

        /// </summary>
		private DeclineReasonEnum m_DeclineReason;
        /// <summary>
        /// Like AuthorisationStatus, this takes the enum's zero value when the source's
        /// DeclineReason is null.
        /// </summary>
        public DeclineReasonEnum	     DeclineReason       { get { return m_DeclineReason;  }
                                                    set { m_DeclineReason  = value; }}							
        /// <summary>
        /// EngineerReference

        /// </summary>
		private String m_EngineerReference;
        public String	     EngineerReference       { get { return m_EngineerReference;  }
                                                    set { m_EngineerReference  = value; }}							
        /// <summary>
        /// RepairsAuthorised

        /// </summary>
		private RepairsAuthorisedEnum m_RepairsAuthorised;
        /// <summary>
        /// Like the other two enum fields, this takes the enum's zero value when the source is
        /// null, and CopyBack does not write it back.
        /// </summary>
        public RepairsAuthorisedEnum	     RepairsAuthorised       { get { return m_RepairsAuthorised;  }
                                                    set { m_RepairsAuthorised  = value; }}							
    }
}
