/*
 * Moves an admin record into a serializable object and back. The constructor takes OBID as is and
 * copies id_correo, id_user, nombre, correo and perfil only where the record's IsNull flags are
 * false. CopyBack then assigns all of them to the target record, plus the identifier through
 * copyTo.OID.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public class adminDataObject
	{
        
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private System.Guid m_OBID = System.Guid.Empty;
        
		public adminDataObject(admin copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.id_correo) m_id_correo = copyFrom.id_correo;
			if (!copyFrom.IsNull.id_user) m_id_user = copyFrom.id_user;
			if (!copyFrom.IsNull.nombre) m_nombre = copyFrom.nombre;
			if (!copyFrom.IsNull.correo) m_correo = copyFrom.correo;
			if (!copyFrom.IsNull.perfil) m_perfil = copyFrom.perfil;
		}

		public adminDataObject()
		{
		}

		/// <summary>
		/// Every field is assigned unconditionally. An instance made with the parameterless
		/// constructor writes Guid.Empty, null strings, and 0 for id_correo, id_user and perfil.
		/// </summary>
		public void CopyBack(admin copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.id_correo = m_id_correo;
			copyTo.id_user = m_id_user;
			copyTo.nombre = m_nombre;
			copyTo.correo = m_correo;
			copyTo.perfil = m_perfil;
		}

		//Define Attributes 
		private string m_correo;
		public string correo
		{
			get
			{
				return m_correo;
			}
			set
			{
				m_correo = value;
			}
		}
		private int m_id_correo;
		public int id_correo
		{
			get
			{
				return m_id_correo;
			}
			set
			{
				m_id_correo = value;
			}
		}
		private int m_id_user;
		public int id_user
		{
			get
			{
				return m_id_user;
			}
			set
			{
				m_id_user = value;
			}
		}
		private string m_nombre;
		public string nombre
		{
			get
			{
				return m_nombre;
			}
			set
			{
				m_nombre = value;
			}
		}
		private int m_perfil;
		public int perfil
		{
			get
			{
				return m_perfil;
			}
			set
			{
				m_perfil = value;
			}
		}
	}
}
