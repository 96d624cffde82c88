/*
 * Holds the header of one batch run in a serializable object: the owning company key, a
 * confirmation email address, and the created, initial and final processing dates. The constructor
 * copies the identifier always and each other field only when its IsNull flag is false. CopyBack
 * writes every field back unconditionally. A date that was null on the source therefore returns as
 * DateTime.MinValue.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BatchProcess
 	/// </summary>
    [Serializable]
    public class BatchProcessDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BatchProcessDataObject( BatchProcess copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
		            // A null Company_FK leaves Guid.Empty, so the object then refers to no company
		            // until a caller sets the key.
		            if ( copyFrom.IsNull.Company_FK == false )
                this.m_Company_FK = copyFrom.Company_FK;
            if ( copyFrom.IsNull.CreatedDate == false )
                this.m_CreatedDate = copyFrom.CreatedDate;
            // The address is kept exactly as the entity holds it; nothing here checks its format.
            if ( copyFrom.IsNull.EmailForConfirmation == false )
                this.m_EmailForConfirmation = copyFrom.EmailForConfirmation;
            // FinalProcDate and InitialProcDate are copied independently, so either can be
            // DateTime.MinValue while the other holds a real date. No ordering between them is
            // enforced.
            if ( copyFrom.IsNull.FinalProcDate == false )
                this.m_FinalProcDate = copyFrom.FinalProcDate;
            if ( copyFrom.IsNull.InitialProcDate == false )
                this.m_InitialProcDate = copyFrom.InitialProcDate;		}

		public BatchProcessDataObject()
		{
		}

		/// <summary>
		/// Writes every field, including ones skipped because they were null. An unset CreatedDate,
		/// for example, reaches copyTo as DateTime.MinValue.
		/// </summary>
		public void CopyBack( BatchProcess copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.Company_FK = this.m_Company_FK;
            copyTo.CreatedDate = this.m_CreatedDate;
            copyTo.EmailForConfirmation = this.m_EmailForConfirmation;
            copyTo.FinalProcDate = this.m_FinalProcDate;
            copyTo.InitialProcDate = this.m_InitialProcDate;
		}
        /// <summary>
        /// Company_FK

        /// </summary>
		private Guid m_Company_FK;
        public Guid	     Company_FK       { get { return m_Company_FK;  }
                                                    set { m_Company_FK  = value; }}							
        /// <summary>
        /// CreatedDate

        /// </summary>
		private DateTime m_CreatedDate;
        public DateTime	     CreatedDate       { get { return m_CreatedDate;  }
                                                    set { m_CreatedDate  = value; }}							
        /// <summary>
        /// EmailForConfirmation

        /// </summary>
		private String m_EmailForConfirmation;
        public String	     EmailForConfirmation       { get { return m_EmailForConfirmation;  }
                                                    set { m_EmailForConfirmation  = value; }}							
        /// <summary>
        /// FinalProcDate

        /// </summary>
		private DateTime m_FinalProcDate;
        public DateTime	     FinalProcDate       { get { return m_FinalProcDate;  }
                                                    set { m_FinalProcDate  = value; }}							
        /// <summary>
        /// InitialProcDate

        /// </summary>
		private DateTime m_InitialProcDate;
        public DateTime	     InitialProcDate       { get { return m_InitialProcDate;  }
                                                    set { m_InitialProcDate  = value; }}							
    }
}
