/*
 * Moves a datossr record between its stored entity and a serializable holder that business rules
 * can work with. The constructor reads the key and then each column whose IsNull flag is clear.
 * CopyBack writes all of them back, with the key going through OID.OBID. Every value except the
 * key is a string, so a column that was null in the source comes back as null after a round trip.
 * Nothing ties the holder to its source entity once it is built.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;

	#region propietarios de valor

	/// <summary>
	/// The current class encapsulate the data sent from a datossr object to 
	/// any Rules <see cref="Garvidor.Common.Rules.BusinessRule"/>
	/// </summary>
	[Serializable]
	public class datossrDataObject
	{

		#region constructores
		
		/// <summary>
		/// Create a new hard copy of an datossr object.
		/// </summary>
		/// <param name="copyFrom">The object to be copied.</param>
		public datossrDataObject(datossr copyFrom)
		{
			// The key is taken unconditionally. Only the columns below are guarded by IsNull.
			m_OBID = copyFrom.OBID;
			// A column flagged null is skipped, so its field keeps the null it started with. With
			// the parameterless constructor, every field stays null until it is set.
			if(!copyFrom.IsNull.dwclavewmi) m_dwclavewmi = copyFrom.dwclavewmi;
			if(!copyFrom.IsNull.dwposicion) m_dwposicion = copyFrom.dwposicion;
			if(!copyFrom.IsNull.dwvalor) m_dwvalor = copyFrom.dwvalor;
			if(!copyFrom.IsNull.dwdescrip) m_dwdescrip = copyFrom.dwdescrip;
			if(!copyFrom.IsNull.imagen) m_imagen = copyFrom.imagen;
			// Unlike datosnissana, this record carries datos and has no year column. Only the
			// flagged columns are read.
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
			if(!copyFrom.IsNull.marca) m_marca = copyFrom.marca;
		}
		
		/// <summary>
		/// Create a new 'empty' instance of the validation object.
		/// </summary>
		public datossrDataObject() { }
		
		#endregion // constructors

		#region properties
		
		/// <summary>
		/// Defaults to Guid.Empty. A holder built empty and then copied back writes Guid.Empty into
		/// the target's key unless OBID is set first.
		/// </summary>
		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private System.Guid m_OBID = Guid.Empty;
		
		public string cilindrada { get { return m_cilindrada; } set { m_cilindrada = value; } }
		private string m_cilindrada;
		
		public string clase { get { return m_clase; } set { m_clase = value; } }
		private string m_clase;
		
		public string codgarvidor { get { return m_codgarvidor; } set { m_codgarvidor = value; } }
		private string m_codgarvidor;
		
		public string cvevehicular { get { return m_cvevehicular; } set { m_cvevehicular = value; } }
		private string m_cvevehicular;
		
		/// <summary>
		/// Every property simply stores and returns its field, with no validation or trimming.
		/// </summary>
		public string datos { get { return m_datos; } set { m_datos = value; } }
		private string m_datos;
		
		public string dwclavewmi { get { return m_dwclavewmi; } set { m_dwclavewmi = value; } }
		private string m_dwclavewmi;
		
		public string dwdescrip { get { return m_dwdescrip; } set { m_dwdescrip = value; } }
		private string m_dwdescrip;
		
		public string dwposicion { get { return m_dwposicion; } set { m_dwposicion = value; } }
		private string m_dwposicion;
		
		public string dwvalor { get { return m_dwvalor; } set { m_dwvalor = value; } }
		private string m_dwvalor;
		
		public string imagen { get { return m_imagen; } set { m_imagen = value; } }
		private string m_imagen;
		
		public string marca { get { return m_marca; } set { m_marca = value; } }
		private string m_marca;
		
		public string modelo { get { return m_modelo; } set { m_modelo = value; } }
		private string m_modelo;
		
		public string nocilindros { get { return m_nocilindros; } set { m_nocilindros = value; } }
		private string m_nocilindros;
		
		public string noejes { get { return m_noejes; } set { m_noejes = value; } }
		private string m_noejes;
		
		public string nopuertas { get { return m_nopuertas; } set { m_nopuertas = value; } }
		private string m_nopuertas;

		public string pensamble { get { return m_pensamble; } set { m_pensamble = value; } }
		private string m_pensamble;
		
		public string tipo { get { return m_tipo; } set { m_tipo = value; } }
		private string m_tipo;
		
		public string version { get { return m_version; } set { m_version = value; } }
		private string m_version;


		#endregion // properties

		#region methods

		/// <summary>
		/// Copies the properties back into an datossr Object.
		/// </summary>
		/// <param name="copyTo">The object to copy the properties into.</param>
		public void CopyBack(datossr copyTo)
		{
			// CopyBack assigns every field with no IsNull test, so null values in the holder
			// overwrite the target's columns instead of leaving them as they were.
			copyTo.OID.OBID = m_OBID;
			copyTo.dwclavewmi = m_dwclavewmi;
			copyTo.dwposicion = m_dwposicion;
			copyTo.dwvalor = m_dwvalor;
			copyTo.dwdescrip = m_dwdescrip;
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
			// Because all of the target's columns are assigned, the target reflects this holder
			// completely afterward.
			copyTo.marca = m_marca;
		}

		#endregion // methods
	} // datossrDataObject

	#endregion // propietarios de valor
} // namespace
