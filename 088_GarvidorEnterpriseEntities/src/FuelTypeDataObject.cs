/*
 * Wraps a FuelType entity's Text string and Guid key in a serializable object. The constructor
 * always takes the key and takes Text only when its IsNull flag is false. CopyBack writes both
 * back, with the key going to copyTo.OID.OBID, even when Text is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class FuelTypeDataObject
    {
        private string m_Text;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        public FuelTypeDataObject(FuelType copyFrom)
        {
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.Text)
            this.m_Text = copyFrom.Text;
        }
        public FuelTypeDataObject()
        {
        }
        
        public void CopyBack(FuelType copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.Text = this.m_Text;
        }
        
        public string Text
        {
            get 
            {
                return m_Text;
            }
            set 
            {
                m_Text = value;
            }
        }
    }
}
