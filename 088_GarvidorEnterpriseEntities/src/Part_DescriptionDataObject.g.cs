namespace Garvidor.Enterprise.Entities
{
    using Garvidor.Common.BaseContracts.Interfaces;
    using Garvidor.Common.BaseEntities;
    using System;

    [System.Serializable()]
    public class Part_DescriptionDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_Description;
        private string m_Guide_Number;
        private string m_Model_Number;


        // .ctor copy from entity
        public Part_DescriptionDataObject(Part_Description copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
            if ( !copyFrom.IsNull.Guide_Number ) m_Guide_Number = copyFrom.Guide_Number;
            if ( !copyFrom.IsNull.Model_Number ) m_Model_Number = copyFrom.Model_Number;
        }
    
        public Part_DescriptionDataObject() {}

        public void CopyBack( Part_Description copyTo )
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.Description = m_Description;
            copyTo.Guide_Number = m_Guide_Number;
            copyTo.Model_Number = m_Model_Number;
        }

        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public string Guide_Number
        {
            get { return m_Guide_Number; }
            set { m_Guide_Number = value; }
        }

        public string Model_Number
        {
            get { return m_Model_Number; }
            set { m_Model_Number = value; }
        }

    }
}
