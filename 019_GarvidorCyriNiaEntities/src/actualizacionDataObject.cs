/*
 * Carries one actualizacion record as a serializable value object. The copy constructor reads the
 * identifier and then each field that the record does not flag as null. CopyBack pushes the
 * identifier and all five fields onto another record. Fields skipped on the way in keep their
 * defaults, so CopyBack writes DateTime.MinValue, 0 or null for them rather than leaving the
 * target's values alone.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class actualizacionDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        /// <summary>
        /// Stays Guid.Empty until the copy constructor or the property sets it. An instance built
        /// with the parameterless constructor therefore writes Guid.Empty as the identifier in
        /// CopyBack.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        
		public actualizacionDataObject(actualizacion copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.fecha) m_fecha = copyFrom.fecha;
			if (!copyFrom.IsNull.status) m_status = copyFrom.status;
			if (!copyFrom.IsNull.noact) m_noact = copyFrom.noact;
			if (!copyFrom.IsNull.fechapact) m_fechapact = copyFrom.fechapact;
			if (!copyFrom.IsNull.nopact) m_nopact = copyFrom.nopact;
		}

		public actualizacionDataObject()
		{
		}

		public void CopyBack(actualizacion copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.fecha = m_fecha;
			copyTo.status = m_status;
			copyTo.noact = m_noact;
			copyTo.fechapact = m_fechapact;
			copyTo.nopact = m_nopact;
		}

		


		//Define Attributes 
		private DateTime m_fecha;
		public DateTime fecha
		{
			get
			{
				return m_fecha;
			}
			set
			{
				m_fecha = value;
			}
		}
		private DateTime m_fechapact;
		public DateTime fechapact
		{
			get
			{
				return m_fechapact;
			}
			set
			{
				m_fechapact = value;
			}
		}
		private int m_noact;
		public int noact
		{
			get
			{
				return m_noact;
			}
			set
			{
				m_noact = value;
			}
		}
		private int m_nopact;
		public int nopact
		{
			get
			{
				return m_nopact;
			}
			set
			{
				m_nopact = value;
			}
		}
		private string m_status;
		public string status
		{
			get
			{
				return m_status;
			}
			set
			{
				m_status = value;
			}
		}
	}
}
