/*
 * Holds one cod_ax_prueba record as serializable fields. The constructor copies a column from the
 * entity only when its IsNull flag is false. CopyBack writes every field back unconditionally,
 * with OBID going through copyTo.OID. STATUS is the one int column, so a null source leaves it at
 * 0.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
[Serializable()]
	public class cod_ax_pruebaDataObject
	{
        #region Public Properties

        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        #endregion

        #region Private Fields

        private Guid m_OBID = System.Guid.Empty;
        private string m_ANO;
        private string m_AX_COD;
        private string m_AX_COD_EQUIPO;
        private string m_MARCA;
        private string m_MODELO;
        private int m_STATUS;
        private string m_VERSION;
        private string m_VERSION_C;

        #endregion

        #region Constructors

        /// <summary>
        /// Throws NullReferenceException for a null copyFrom. OBID is taken unguarded, and the
        /// other columns are read only when not flagged null.
        /// </summary>
        public cod_ax_pruebaDataObject(global::Garvidor.CyriNia.Entities.cod_ax_prueba copyFrom)
        {
			m_OBID = copyFrom.OBID; 
            if(!copyFrom.IsNull.MARCA) m_MARCA = copyFrom.MARCA;
            if(!copyFrom.IsNull.MODELO) m_MODELO = copyFrom.MODELO;
            if(!copyFrom.IsNull.VERSION) m_VERSION = copyFrom.VERSION;
            if(!copyFrom.IsNull.VERSION_C) m_VERSION_C = copyFrom.VERSION_C;
            if(!copyFrom.IsNull.ANO) m_ANO = copyFrom.ANO;
            if(!copyFrom.IsNull.AX_COD) m_AX_COD = copyFrom.AX_COD;
            if(!copyFrom.IsNull.AX_COD_EQUIPO) m_AX_COD_EQUIPO = copyFrom.AX_COD_EQUIPO;
            // Worked case: with IsNull.STATUS true, m_STATUS stays 0. With the flag false and
            // STATUS 3, it becomes 3.
            if(!copyFrom.IsNull.STATUS) m_STATUS = copyFrom.STATUS;

        }
		public cod_ax_pruebaDataObject()  
		{ }

        #endregion

        #region Methods

        /// <summary>
        /// Every field is written, so a column that was null on the source comes back as null, or 0
        /// for STATUS.
        /// </summary>
        public void CopyBack(global::Garvidor.CyriNia.Entities.cod_ax_prueba copyTo)
        {
            // The identity is written through OID.OBID, while the constructor reads OBID directly.
            copyTo.OID.OBID = m_OBID;
            copyTo.MARCA = m_MARCA;
            copyTo.MODELO = m_MODELO;
            copyTo.VERSION = m_VERSION;
            copyTo.VERSION_C = m_VERSION_C;
            copyTo.ANO = m_ANO;
            copyTo.AX_COD = m_AX_COD;
            copyTo.AX_COD_EQUIPO = m_AX_COD_EQUIPO;
            copyTo.STATUS = m_STATUS;
        }

        #endregion

        #region Public Properties

        public string ANO
        {
            get { return m_ANO; }
            set { m_ANO = value; }
        }

        public string AX_COD
        {
            get { return m_AX_COD; }
            set { m_AX_COD = value; }
        }

        public string AX_COD_EQUIPO
        {
            get { return m_AX_COD_EQUIPO; }
            set { m_AX_COD_EQUIPO = value; }
        }

        public string MARCA
        {
            get { return m_MARCA; }
            set { m_MARCA = value; }
        }

        public string MODELO
        {
            get { return m_MODELO; }
            set { m_MODELO = value; }
        }

        /// <summary>
        /// The only int property here. A value of 0 does not show whether the source column was
        /// null.
        /// </summary>
        public int STATUS
        {
            get { return m_STATUS; }
            set { m_STATUS = value; }
        }

        public string VERSION
        {
            get { return m_VERSION; }
            set { m_VERSION = value; }
        }

        public string VERSION_C
        {
            get { return m_VERSION_C; }
            set { m_VERSION_C = value; }
        }


        #endregion
	}
}
