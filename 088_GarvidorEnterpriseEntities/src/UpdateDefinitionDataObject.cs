/*
 * Carries one update package record: descriptive text, a login code, the package bytes with a
 * separate size, the minimum client version, type and system enums, a date and a version number.
 * The constructor takes the id and each non-null value from an UpdateDefinition. CopyBack writes
 * the id into the target's OID and every value back, skipping an unset date.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [System.SerializableAttribute()]
    public class UpdateDefinitionDataObject
    {
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private Guid m_OBID = Guid.Empty;

        public UpdateDefinitionDataObject(UpdateDefinition copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.Comments) m_Comments = copyFrom.Comments;
            if (!copyFrom.IsNull.CompanyLoginCode) m_CompanyLoginCode = copyFrom.CompanyLoginCode;
            // Data keeps the array reference that the record returns, and a null column leaves it
            // null.
            if (!copyFrom.IsNull.Data) m_Data = copyFrom.Data;
            // DataSize is copied on its own and is neither derived from nor checked against
            // Data.Length, so the two can disagree.
            if (!copyFrom.IsNull.DataSize) m_DataSize = copyFrom.DataSize;
            // MinClientVersion is kept as a string while VersionNumber is a double; neither is
            // parsed or compared here.
            if (!copyFrom.IsNull.MinClientVersion) m_MinClientVersion = copyFrom.MinClientVersion;
            // Enum fields default to the enum's zero value when the column is null, whether or not
            // that value is a named member.
            if (!copyFrom.IsNull.UpdateDataType) m_UpdateDataType = copyFrom.UpdateDataType;
            // A null UpdateDate leaves DateTime.MinValue, which CopyBack treats as no date and
            // does not write back.
            if (!copyFrom.IsNull.UpdateDate) m_UpdateDate = copyFrom.UpdateDate;
            if (!copyFrom.IsNull.UpdateSystem) m_UpdateSystem = copyFrom.UpdateSystem;
            if (!copyFrom.IsNull.VersionNumber) m_VersionNumber = copyFrom.VersionNumber;
        }

        public UpdateDefinitionDataObject()
        { }

        public void CopyBack(UpdateDefinition copyTo)
        {
            // All nine values are written without IsNull checks, except that an UpdateDate of
            // DateTime.MinValue is skipped, so copyTo must not be null and its other earlier
            // values are always replaced.
            copyTo.OID.OBID = m_OBID;
            copyTo.Comments = m_Comments;
            copyTo.CompanyLoginCode = m_CompanyLoginCode;
            copyTo.Data = m_Data;
            copyTo.DataSize = m_DataSize;
            copyTo.MinClientVersion = m_MinClientVersion;
            copyTo.UpdateDataType = m_UpdateDataType;
            if (m_UpdateDate != DateTime.MinValue) copyTo.UpdateDate = m_UpdateDate;
            copyTo.UpdateSystem = m_UpdateSystem;
            copyTo.VersionNumber = m_VersionNumber;
        }

        private string m_Comments;
        public string Comments
        {
            get { return m_Comments; }
            set { m_Comments = value; }
        }

        private string m_CompanyLoginCode;
        public string CompanyLoginCode
        {
            get { return m_CompanyLoginCode; }
            set { m_CompanyLoginCode = value; }
        }

        private byte[] m_Data;
        public byte[] Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }

        private int m_DataSize;
        public int DataSize
        {
            get { return m_DataSize; }
            set { m_DataSize = value; }
        }

        private string m_MinClientVersion;
        public string MinClientVersion
        {
            get { return m_MinClientVersion; }
            set { m_MinClientVersion = value; }
        }

        private UpdateDataTypeEnum m_UpdateDataType;
        public UpdateDataTypeEnum UpdateDataType
        {
            get { return m_UpdateDataType; }
            set { m_UpdateDataType = value; }
        }

        private DateTime m_UpdateDate;
        public DateTime UpdateDate
        {
            get { return m_UpdateDate; }
            set { m_UpdateDate = value; }
        }

        private UpdateSystemEnum m_UpdateSystem;
        public UpdateSystemEnum UpdateSystem
        {
            get { return m_UpdateSystem; }
            set { m_UpdateSystem = value; }
        }

        private double m_VersionNumber;
        public double VersionNumber
        {
            get { return m_VersionNumber; }
            set { m_VersionNumber = value; }
        }
    }
}
