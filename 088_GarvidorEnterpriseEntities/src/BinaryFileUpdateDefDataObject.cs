/*
 * Carries a file to be written somewhere in a serializable object: its name, its contents as a
 * byte array and a destination location string. The constructor copies the identifier always and
 * each other field only when the entity does not flag it as null. CopyBack writes all three fields
 * back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BinaryFileUpdateDef
 	/// </summary>
    [Serializable]
    public class BinaryFileUpdateDefDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BinaryFileUpdateDefDataObject( BinaryFileUpdateDef copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
		            if ( copyFrom.IsNull.DestinationLocation == false )
                this.m_DestinationLocation = copyFrom.DestinationLocation;
            // Only the array reference is assigned; the bytes are not cloned. Later changes to the
            // array are visible through both this object and whatever else holds that reference.
            if ( copyFrom.IsNull.FileData == false )
                this.m_FileData = copyFrom.FileData;
            if ( copyFrom.IsNull.FileName == false )
                this.m_FileName = copyFrom.FileName;		}

		public BinaryFileUpdateDefDataObject()
		{
		}

		public void CopyBack( BinaryFileUpdateDef copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            // Neither DestinationLocation nor FileName is checked or combined here; each string is
            // handed back as it is stored.
            copyTo.DestinationLocation = this.m_DestinationLocation;
            // The same array reference is passed on, so after CopyBack this object and copyTo
            // share one buffer.
            copyTo.FileData = this.m_FileData;
            copyTo.FileName = this.m_FileName;
		}
        /// <summary>
        /// DestinationLocation

        /// </summary>
		private String m_DestinationLocation;
        public String	     DestinationLocation       { get { return m_DestinationLocation;  }
                                                    set { m_DestinationLocation  = value; }}							
        /// <summary>
        /// FileData

        /// </summary>
		private byte[] m_FileData;
        public byte[]	     FileData       { get { return m_FileData;  }
                                                    set { m_FileData  = value; }}							
        /// <summary>
        /// FileName

        /// </summary>
		private String m_FileName;
        public String	     FileName       { get { return m_FileName;  }
                                                    set { m_FileName  = value; }}							
    }
}
