/*
 * Holds a flat, serializable copy of a datosnissan record: a Guid identifier and eighteen string
 * fields. The copy constructor fills it from a datosnissan, and skips any field whose IsNull flag
 * is set. CopyBack writes every field back onto a datosnissan. Between those two calls the plain
 * properties can be read or changed freely. The object keeps no reference to its source, so the
 * two calls share nothing except the target passed in.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// Definition of class datosnissanDataObject.
	/// </summary>
	[Serializable]
	public class datosnissanDataObject
	{
		#region Private attributes

		/// <summary>
		/// Starts as Guid.Empty, so an object built with the parameterless constructor carries an
		/// empty identifier until OBID is set.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty;
		/// <summary>
		/// Each string field stays null unless it is set through its property or copied from a
		/// datosnissan whose IsNull flag for that field is false.
		/// </summary>
		private System.String m_nclavewmi;
		private System.String m_nposicion;
		private System.String m_nvalor;
		private System.String m_ndescrip;
		private System.String m_nano;
		private System.String m_imagen;
		private System.String m_codgarvidor;
		private System.String m_cvevehicular;
        private System.String m_modelo;
        private System.String m_clase;
        private System.String m_tipo;
        private System.String m_version;
        private System.String m_cilindrada;
        private System.String m_nocilindros;
        private System.String m_noejes;
        private System.String m_pensamble;
        private System.String m_nopuertas;
		private System.String m_marca;






		#endregion Private attributes


		#region Public properties

		/// <summary>
		/// Unique identifier
		/// </summary>		
		public System.Guid OBID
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

        /// <summary>
        /// These are plain pass-through properties with no validation, so any string, including
        /// null or empty, is stored as given.
        /// </summary>
        public System.String nclavewmi { get { return m_nclavewmi; } set { m_nclavewmi = value; } }
        public System.String nposicion { get { return m_nposicion; } set { m_nposicion = value; } }
        public System.String nvalor { get { return m_nvalor; } set { m_nvalor = value; } }
        public System.String ndescrip { get { return m_ndescrip; } set { m_ndescrip = value; } }
        public System.String nano { get { return m_nano; } set { m_nano = value; } }
        public System.String imagen { get { return m_imagen; } set { m_imagen = value; } }
        public System.String codgarvidor { get { return m_codgarvidor; } set { m_codgarvidor = value; } }
        public System.String cvevehicular { get { return m_cvevehicular; } set { m_cvevehicular = value; } }
        public System.String modelo { get { return m_modelo; } set { m_modelo = value; } }
        public System.String clase { get { return m_clase; } set { m_clase = value; } }
        public System.String tipo { get { return m_tipo; } set { m_tipo = value; } }
        public System.String version { get { return m_version; } set { m_version = value; } }
        public System.String cilindrada { get { return m_cilindrada; } set { m_cilindrada = value; } }
        public System.String nocilindros { get { return m_nocilindros; } set { m_nocilindros = value; } }
        public System.String noejes { get { return m_noejes; } set { m_noejes = value; } }
        public System.String pensamble { get { return m_pensamble; } set { m_pensamble = value; } }
        public System.String nopuertas { get { return m_nopuertas; } set { m_nopuertas = value; } }
		public System.String marca { get { return m_marca; } set { m_marca = value; } }

		#endregion Public properties









		#region Constructors

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="copyFrom"> Original object from which the copy is created</param>
		public datosnissanDataObject(datosnissan copyFrom) 
		{ 
			// The identifier is copied unconditionally, while each string field below is guarded
			// by its own IsNull flag.
			m_OBID = copyFrom.OBID;

			// When copyFrom.IsNull.nclavewmi is true, the value is never read and the field keeps
			// its default null. The same pattern applies on each following line of this
			// constructor.
			if (!copyFrom.IsNull.nclavewmi) m_nclavewmi = copyFrom.nclavewmi;
			if (!copyFrom.IsNull.nposicion) m_nposicion = copyFrom.nposicion;
			if (!copyFrom.IsNull.nvalor) m_nvalor = copyFrom.nvalor;
			if (!copyFrom.IsNull.ndescrip) m_ndescrip = copyFrom.ndescrip;
			if (!copyFrom.IsNull.nano) m_nano = copyFrom.nano;
			if (!copyFrom.IsNull.imagen) m_imagen = copyFrom.imagen;
			if (!copyFrom.IsNull.codgarvidor) m_codgarvidor = copyFrom.codgarvidor;
			if (!copyFrom.IsNull.cvevehicular) m_cvevehicular = copyFrom.cvevehicular;
			if (!copyFrom.IsNull.modelo) m_modelo = copyFrom.modelo;
			if (!copyFrom.IsNull.clase) m_clase = copyFrom.clase;
			if (!copyFrom.IsNull.tipo) m_tipo = copyFrom.tipo;
			if (!copyFrom.IsNull.version) m_version = copyFrom.version;
			if (!copyFrom.IsNull.cilindrada) m_cilindrada = copyFrom.cilindrada;
			if (!copyFrom.IsNull.nocilindros) m_nocilindros = copyFrom.nocilindros;
			if (!copyFrom.IsNull.noejes) m_noejes = copyFrom.noejes;
			if (!copyFrom.IsNull.pensamble) m_pensamble = copyFrom.pensamble;
			if (!copyFrom.IsNull.nopuertas) m_nopuertas = copyFrom.nopuertas;
			if (!copyFrom.IsNull.marca) m_marca = copyFrom.marca;
		}




		/// <summary>
		/// Constructor
		/// </summary>
		public datosnissanDataObject()
		{
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Copies back the data to the original object.
		/// </summary>
		/// <param name="copyTo"> The object to which the copy of this object is copied.</param>
		public void CopyBack(datosnissan copyTo) 
		{
			// The identifier is written through copyTo.OID.OBID, whereas the copy constructor
			// reads it from copyFrom.OBID.
			copyTo.OID.OBID = m_OBID;
			// Every field is assigned with no null check. A field that was skipped on copy-in, or
			// never set, is therefore written back as null. What datosnissan does with a null
			// assignment depends on its own setters.
			copyTo.nclavewmi = m_nclavewmi;
			copyTo.nposicion = m_nposicion;
			copyTo.nvalor = m_nvalor;
			copyTo.ndescrip = m_ndescrip;
			copyTo.nano = m_nano;
			copyTo.imagen = m_imagen;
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
			copyTo.marca = m_marca;
		}


		#endregion Methods
	}
}
