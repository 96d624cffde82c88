/*
 * Holds one datos17 record as serializable string fields plus a Guid identity. The constructor
 * copies each column from the entity only when its IsNull flag is false, so flagged columns stay
 * null. CopyBack writes all of them back unconditionally, including nulls. The identity is read
 * from OBID on the way in and written through OID.OBID on the way out. The properties pass values
 * through with no conversion or checks.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
/// <summary>
/// Serialization driven by this attribute writes the private fields, so they form the serialized
/// shape of a record.
/// </summary>
[Serializable()]
	public class datos17DataObject
	{
        #region Public Properties

        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Matches Guid's default value. A default-constructed instance has an empty identity until
        /// OBID is set.
        /// </summary>
        private Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// Every column here is a string, including counts such as nocilindros and noejes. A null
        /// source column therefore leaves null, not 0.
        /// </summary>
        private string m_asano;
        private string m_asclavewmi;
        private string m_asdescrip;
        private string m_asposicion;
        private string m_asvalor;
        private string m_cilindrada;
        private string m_clase;
        private string m_codgarvidor;
        private string m_cvevehicular;
        private string m_datos;
        private string m_imagen;
        private string m_marca;
        private string m_modelo;
        private string m_nocilindros;
        private string m_noejes;
        private string m_nopuertas;
        private string m_pensamble;
        private string m_tipo;
        private string m_version;

        #endregion

        #region Constructors

        /// <summary>
        /// Throws NullReferenceException for a null copyFrom before any field is set. OBID is
        /// copied unguarded, and each later column only when its IsNull flag is false.
        /// </summary>
        public datos17DataObject(global::Garvidor.CyriNia.Entities.datos17 copyFrom)
        {
			m_OBID = copyFrom.OBID; 
            // Worked case: with IsNull.asclavewmi false and value "ABC", m_asclavewmi becomes
            // "ABC". With the flag true, it stays null.
            if(!copyFrom.IsNull.asclavewmi) m_asclavewmi = copyFrom.asclavewmi;
            if(!copyFrom.IsNull.asposicion) m_asposicion = copyFrom.asposicion;
            if(!copyFrom.IsNull.asvalor) m_asvalor = copyFrom.asvalor;
            if(!copyFrom.IsNull.asdescrip) m_asdescrip = copyFrom.asdescrip;
            if(!copyFrom.IsNull.asano) m_asano = copyFrom.asano;
            if(!copyFrom.IsNull.imagen) m_imagen = copyFrom.imagen;
            if(!copyFrom.IsNull.datos) m_datos = copyFrom.datos;
            if(!copyFrom.IsNull.codgarvidor) m_codgarvidor = copyFrom.codgarvidor;
            if(!copyFrom.IsNull.cvevehicular) m_cvevehicular = copyFrom.cvevehicular;
            if(!copyFrom.IsNull.modelo) m_modelo = copyFrom.modelo;
            if(!copyFrom.IsNull.clase) m_clase = copyFrom.clase;
            if(!copyFrom.IsNull.tipo) m_tipo = copyFrom.tipo;
            if(!copyFrom.IsNull.version) m_version = copyFrom.version;
            if(!copyFrom.IsNull.cilindrada) m_cilindrada = copyFrom.cilindrada;
            if(!copyFrom.IsNull.nocilindros) m_nocilindros = copyFrom.nocilindros;
            if(!copyFrom.IsNull.noejes) m_noejes = copyFrom.noejes;
            if(!copyFrom.IsNull.pensamble) m_pensamble = copyFrom.pensamble;
            if(!copyFrom.IsNull.nopuertas) m_nopuertas = copyFrom.nopuertas;
            // marca is copied last, although it is declared among the others. Assignment order has
            // no effect because each line sets one field.
            if(!copyFrom.IsNull.marca) m_marca = copyFrom.marca;

        }
		/// <summary>
		/// Leaves OBID as Guid.Empty and every string field null.
		/// </summary>
		public datos17DataObject()  
		{ }

        #endregion

        #region Methods

        /// <summary>
        /// Writes every field onto copyTo without checking whether it is null. Columns that were
        /// flagged null on the source are written back as null.
        /// </summary>
        public void CopyBack(global::Garvidor.CyriNia.Entities.datos17 copyTo)
        {
            // The identity goes through OID.OBID, while the constructor reads it from OBID.
            copyTo.OID.OBID = m_OBID;
            copyTo.asclavewmi = m_asclavewmi;
            copyTo.asposicion = m_asposicion;
            copyTo.asvalor = m_asvalor;
            copyTo.asdescrip = m_asdescrip;
            copyTo.asano = m_asano;
            copyTo.imagen = m_imagen;
            copyTo.datos = m_datos;
            copyTo.codgarvidor = m_codgarvidor;
            copyTo.cvevehicular = m_cvevehicular;
            copyTo.modelo = m_modelo;
            copyTo.clase = m_clase;
            copyTo.tipo = m_tipo;
            copyTo.version = m_version;
            copyTo.cilindrada = m_cilindrada;
            copyTo.nocilindros = m_nocilindros;
            copyTo.noejes = m_noejes;
            copyTo.pensamble = m_pensamble;
            copyTo.nopuertas = m_nopuertas;
            // The last column written. New columns need a line here and a guarded line in the
            // constructor.
            copyTo.marca = m_marca;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The properties below pass their values through unchanged and accept null.
        /// </summary>
        public string asano
        {
            get { return m_asano; }
            set { m_asano = value; }
        }

        public string asclavewmi
        {
            get { return m_asclavewmi; }
            set { m_asclavewmi = value; }
        }

        public string asdescrip
        {
            get { return m_asdescrip; }
            set { m_asdescrip = value; }
        }

        public string asposicion
        {
            get { return m_asposicion; }
            set { m_asposicion = value; }
        }

        public string asvalor
        {
            get { return m_asvalor; }
            set { m_asvalor = value; }
        }

        public string cilindrada
        {
            get { return m_cilindrada; }
            set { m_cilindrada = value; }
        }

        public string clase
        {
            get { return m_clase; }
            set { m_clase = value; }
        }

        public string codgarvidor
        {
            get { return m_codgarvidor; }
            set { m_codgarvidor = value; }
        }

        public string cvevehicular
        {
            get { return m_cvevehicular; }
            set { m_cvevehicular = value; }
        }

        public string datos
        {
            get { return m_datos; }
            set { m_datos = value; }
        }

        public string imagen
        {
            get { return m_imagen; }
            set { m_imagen = value; }
        }

        public string marca
        {
            get { return m_marca; }
            set { m_marca = value; }
        }

        public string modelo
        {
            get { return m_modelo; }
            set { m_modelo = value; }
        }

        /// <summary>
        /// Stored as text. Nothing in this class converts it to a number or checks its range.
        /// </summary>
        public string nocilindros
        {
            get { return m_nocilindros; }
            set { m_nocilindros = value; }
        }

        public string noejes
        {
            get { return m_noejes; }
            set { m_noejes = value; }
        }

        public string nopuertas
        {
            get { return m_nopuertas; }
            set { m_nopuertas = value; }
        }

        public string pensamble
        {
            get { return m_pensamble; }
            set { m_pensamble = value; }
        }

        public string tipo
        {
            get { return m_tipo; }
            set { m_tipo = value; }
        }

        /// <summary>
        /// The last property. A value set here reaches the entity only when CopyBack runs.
        /// </summary>
        public string version
        {
            get { return m_version; }
            set { m_version = value; }
        }


        #endregion
	}
}
