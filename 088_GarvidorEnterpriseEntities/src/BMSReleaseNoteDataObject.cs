/*
 * Holds a BMS release note, its text and release date, in a serializable object. The constructor
 * copies the identifier always and each value only when the entity does not flag it as null.
 * CopyBack writes both values back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BMSReleaseNote
 	/// </summary>
    [Serializable]
    public class BMSReleaseNoteDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BMSReleaseNoteDataObject( BMSReleaseNote copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
		            if ( copyFrom.IsNull.Notes == false )
                this.m_Notes = copyFrom.Notes;
            // A null ReleaseDate stays DateTime.MinValue, and CopyBack then writes that value as
            // the release date.
            if ( copyFrom.IsNull.ReleaseDate == false )
                this.m_ReleaseDate = copyFrom.ReleaseDate;		}

		public BMSReleaseNoteDataObject()
		{
		}

		/// <summary>
		/// Assigns both fields unconditionally, so a note skipped on the way in reaches copyTo as a
		/// null reference.
		/// </summary>
		public void CopyBack( BMSReleaseNote copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.Notes = this.m_Notes;
            copyTo.ReleaseDate = this.m_ReleaseDate;
		}
        /// <summary>
        /// Notes

        /// </summary>
		private String m_Notes;
        public String	     Notes       { get { return m_Notes;  }
                                                    set { m_Notes  = value; }}							
        /// <summary>
        /// ReleaseDate

        /// </summary>
		private DateTime m_ReleaseDate;
        public DateTime	     ReleaseDate       { get { return m_ReleaseDate;  }
                                                    set { m_ReleaseDate  = value; }}							
    }
}
