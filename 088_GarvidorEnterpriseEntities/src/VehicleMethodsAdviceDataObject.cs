using System;

namespace Garvidor.Enterprise.Entities
{
   [Serializable]
    public class VehicleMethodsAdviceDataObject
    {
        private Guid m_OBID = Guid.Empty;
        private string m_PanelRef;
        private string m_TakeOffRef;

        /// <summary>
        /// Creates a DataObject based on the VehicleMethodsAdvice.
        /// </summary>
        /// <param name="copyFrom">VehicleMethodsAdvice to copy from.</param>
        public VehicleMethodsAdviceDataObject(VehicleMethodsAdvice copyFrom)
        {
            m_OBID = copyFrom.OBID;

            if (!copyFrom.IsNull.PanelRef) m_PanelRef = copyFrom.PanelRef;
            if (!copyFrom.IsNull.TakeOffRef) m_TakeOffRef = copyFrom.TakeOffRef;
        }

        /// <summary>
        /// Creates an empty DataObject
        /// </summary>
        public VehicleMethodsAdviceDataObject()
        {
        }

        /// <summary>
        /// Copies the values from the DataObject to the VehicleMethodsAdvice
        /// </summary>
        /// <param name="copyTo">VehicleMethodsAdvice to copy to.</param>
        public void CopyBack(VehicleMethodsAdvice copyTo)
        {
            copyTo.OID.OBID = m_OBID;

            copyTo.PanelRef = m_PanelRef;
            copyTo.TakeOffRef = m_TakeOffRef;
        }

        public Guid OBID
        {
            get
            {
                return m_OBID;
            }
            set
            {
                m_OBID = value;
            }
        }
        public string PanelRef
        {
            get
            {
                return m_PanelRef;
            }
            set
            {
                m_PanelRef = value;
            }
        }
        public string TakeOffRef
        {
            get
            {
                return m_TakeOffRef;
            }
            set
            {
                m_TakeOffRef = value;
            }
        }
    }
}
