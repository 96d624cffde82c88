/*
 * Carries one uploaded file record, made up of its description, name, raw bytes and upload date,
 * plus the record id. The constructor copies the id and each non-null value from an UploadedFiles
 * record. CopyBack writes the id into the target's OID and all four values, skipping an unset upload date.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [System.SerializableAttribute()]
    public class UploadedFilesDataObject
    {
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private Guid m_OBID = Guid.Empty;

        public UploadedFilesDataObject(UploadedFiles copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
            // FileData holds whatever array reference the record returns, and no length or name
            // check is made against it.
            if (!copyFrom.IsNull.FileData) m_FileData = copyFrom.FileData;
            if (!copyFrom.IsNull.FileName) m_FileName = copyFrom.FileName;
            // A null Upload_Date leaves DateTime.MinValue, which a later CopyBack does not write to
            // the target.
            if (!copyFrom.IsNull.Upload_Date) m_Upload_Date = copyFrom.Upload_Date;
        }

        public UploadedFilesDataObject()
        { }

        public void CopyBack(UploadedFiles copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.Description = m_Description;
            // Every value, including a null FileData or FileName, replaces what copyTo held.
            copyTo.FileData = m_FileData;
            copyTo.FileName = m_FileName;
            if (m_Upload_Date != DateTime.MinValue) copyTo.Upload_Date = m_Upload_Date;
        }

        private string m_Description;
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        private byte[] m_FileData;
        public byte[] FileData
        {
            get { return m_FileData; }
            set { m_FileData = value; }
        }

        private string m_FileName;
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        private DateTime m_Upload_Date;
        public DateTime Upload_Date
        {
            get { return m_Upload_Date; }
            set { m_Upload_Date = value; }
        }
    }
}
