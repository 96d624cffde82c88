/*
 * Holds a serializable copy of one bitacora record: its key, seven string columns, one DateTime
 * and one int. The constructor copies the key and each non-null column, and CopyBack writes every
 * field back, with the key on the target's OID. The value types cannot carry null. A null feconsul
 * comes through as DateTime.MinValue, a null result as 0, and CopyBack writes those values back in
 * place of the null.
 */
namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    public class bitacoraDataObject
    {
        private string m_clave_unica;
        private string m_consulta;
        private string m_empresa;
        /// <summary>
        /// Default is DateTime.MinValue, which is also what remains when the source column was
        /// null. The date and the separate hora string are stored independently and never combined
        /// here.
        /// </summary>
        private DateTime m_feconsul;
        private string m_hora;
        private string m_iduser;
        private string m_ip;
        private string m_modulo;
        /// <summary>
        /// Defaults to 0, so a null result column and a stored 0 look the same in this object.
        /// </summary>
        private int m_result;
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
        private Guid m_OBID = Guid.Empty;

        /// <summary>
        /// Throws NullReferenceException when copyFrom is null. Each column is taken only if its
        /// IsNull flag is clear; the string columns stay null otherwise, and feconsul and result
        /// keep their type defaults.
        /// </summary>
        public bitacoraDataObject(bitacora copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.iduser) m_iduser = copyFrom.iduser;
            if (!copyFrom.IsNull.empresa) m_empresa = copyFrom.empresa;
            if (!copyFrom.IsNull.feconsul) m_feconsul = copyFrom.feconsul;
            if (!copyFrom.IsNull.hora) m_hora = copyFrom.hora;
            if (!copyFrom.IsNull.modulo) m_modulo = copyFrom.modulo;
            if (!copyFrom.IsNull.consulta) m_consulta = copyFrom.consulta;
            if (!copyFrom.IsNull.clave_unica) m_clave_unica = copyFrom.clave_unica;
            if (!copyFrom.IsNull.result) m_result = copyFrom.result;
            if (!copyFrom.IsNull.ip) m_ip = copyFrom.ip;
        }

        public bitacoraDataObject()
        {
        }

        /// <summary>
        /// Overwrites all nine columns on copyTo unconditionally and sets the key through
        /// copyTo.OID.OBID. A feconsul of DateTime.MinValue or a result of 0 is written as a real
        /// value, not as null.
        /// </summary>
        public void CopyBack(bitacora copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.iduser = m_iduser;
            copyTo.empresa = m_empresa;
            copyTo.feconsul = m_feconsul;
            copyTo.hora = m_hora;
            copyTo.modulo = m_modulo;
            copyTo.consulta = m_consulta;
            copyTo.clave_unica = m_clave_unica;
            copyTo.result = m_result;
            copyTo.ip = m_ip;
        }
        public string clave_unica
        {
            get
            {
                return m_clave_unica;
            }
            set
            {
                m_clave_unica = value;
            }
        }
        public string consulta
        {
            get
            {
                return m_consulta;
            }
            set
            {
                m_consulta = value;
            }
        }
        public string empresa
        {
            get
            {
                return m_empresa;
            }
            set
            {
                m_empresa = value;
            }
        }
        public DateTime feconsul
        {
            get
            {
                return m_feconsul;
            }
            set
            {
                m_feconsul = value;
            }
        }
        public string hora
        {
            get
            {
                return m_hora;
            }
            set
            {
                m_hora = value;
            }
        }
        public string iduser
        {
            get
            {
                return m_iduser;
            }
            set
            {
                m_iduser = value;
            }
        }
        public string ip
        {
            get
            {
                return m_ip;
            }
            set
            {
                m_ip = value;
            }
        }
        public string modulo
        {
            get
            {
                return m_modulo;
            }
            set
            {
                m_modulo = value;
            }
        }
        /// <summary>
        /// Accepts any int as is; no range is enforced here.
        /// </summary>
        public int result
        {
            get
            {
                return m_result;
            }
            set
            {
                m_result = value;
            }
        }
    }
}
