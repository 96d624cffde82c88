namespace Garvidor.Enterprise.Entities
{
    using Garvidor.Common.BaseContracts.Interfaces;
    using Garvidor.Common.BaseEntities;
    using System;

    [System.Serializable()]
    public class Paints_LkpDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_DatFile;
        private string m_Description;
        private string m_PaintCode;
        private string m_PType;


        // .ctor copy from entity
        public Paints_LkpDataObject(Paints_Lkp copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if ( !copyFrom.IsNull.DatFile ) m_DatFile = copyFrom.DatFile;
            if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
            if ( !copyFrom.IsNull.PaintCode ) m_PaintCode = copyFrom.PaintCode;
            if ( !copyFrom.IsNull.PType ) m_PType = copyFrom.PType;
        }
    
        public Paints_LkpDataObject() {}

        public void CopyBack( Paints_Lkp copyTo )
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.DatFile = m_DatFile;
            copyTo.Description = m_Description;
            copyTo.PaintCode = m_PaintCode;
            copyTo.PType = m_PType;
        }

        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        public string DatFile
        {
            get { return m_DatFile; }
            set { m_DatFile = value; }
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public string PaintCode
        {
            get { return m_PaintCode; }
            set { m_PaintCode = value; }
        }

        public string PType
        {
            get { return m_PType; }
            set { m_PType = value; }
        }

    }
}
