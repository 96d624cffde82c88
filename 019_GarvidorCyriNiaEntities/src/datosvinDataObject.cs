/*
 * Mirrors a datosvin record in a serializable holder and back. The constructor reads the key and
 * every column not flagged null in IsNull. CopyBack writes every field into the target entity,
 * with the key going through OID.OBID. Most columns are strings, which round-trip null as null.
 * criterioano is an int, so a null source value is held as 0 and written back as 0. Reading and
 * writing are independent calls, and the holder keeps no reference to either entity.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;

	#region propietarios de valor

	/// <summary>
	/// The current class encapsulate the data sent from a datosvin object to 
	/// any Rules <see cref="Garvidor.Common.Rules.BusinessRule"/>
	/// </summary>
	[Serializable]
	public class datosvinDataObject
	{

		#region constructores
		
		/// <summary>
		/// Create a new hard copy of an datosvin object.
		/// </summary>
		/// <param name="copyFrom">The object to be copied.</param>
		public datosvinDataObject(datosvin copyFrom)
		{
			// The key is copied without an IsNull test. The columns that follow are each guarded.
			m_OBID = copyFrom.OBID;
			// Skipped columns keep their field default: null for the string fields and 0 for
			// criterioano.
			if(!copyFrom.IsNull.daclavewmi) m_daclavewmi = copyFrom.daclavewmi;
			if(!copyFrom.IsNull.daposicion) m_daposicion = copyFrom.daposicion;
			if(!copyFrom.IsNull.davalor) m_davalor = copyFrom.davalor;
			if(!copyFrom.IsNull.dadescrip) m_dadescrip = copyFrom.dadescrip;
			if(!copyFrom.IsNull.daano) m_daano = copyFrom.daano;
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
			if(!copyFrom.IsNull.marca) m_marca = copyFrom.marca;
			// If criterioano is flagged null, m_criterioano stays 0. CopyBack later assigns 0 to
			// the target, so a null and a real 0 cannot be told apart once they pass through this
			// holder.
			if(!copyFrom.IsNull.criterioano) m_criterioano = copyFrom.criterioano;
		}
		
		/// <summary>
		/// Create a new 'empty' instance of the validation object.
		/// </summary>
		public datosvinDataObject() { }
		
		#endregion // constructors

		#region properties
		
		/// <summary>
		/// Holds Guid.Empty until the constructor or a caller sets it, and CopyBack writes whatever
		/// is here into OID.OBID.
		/// </summary>
		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private System.Guid m_OBID = Guid.Empty;
		
		public string cilindrada { get { return m_cilindrada; } set { m_cilindrada = value; } }
		private string m_cilindrada;
		
		public string clase { get { return m_clase; } set { m_clase = value; } }
		private string m_clase;
		
		public string codgarvidor { get { return m_codgarvidor; } set { m_codgarvidor = value; } }
		private string m_codgarvidor;
		
		/// <summary>
		/// The only non-string field in this holder. It defaults to 0 and is copied by value.
		/// </summary>
		public int criterioano { get { return m_criterioano; } set { m_criterioano = value; } }
		private int m_criterioano;
		
		public string cvevehicular { get { return m_cvevehicular; } set { m_cvevehicular = value; } }
		private string m_cvevehicular;
		
		/// <summary>
		/// All of the string properties are plain pass-throughs and accept null or empty values
		/// without checks.
		/// </summary>
		public string daano { get { return m_daano; } set { m_daano = value; } }
		private string m_daano;
		
		public string daclavewmi { get { return m_daclavewmi; } set { m_daclavewmi = value; } }
		private string m_daclavewmi;
		
		public string dadescrip { get { return m_dadescrip; } set { m_dadescrip = value; } }
		private string m_dadescrip;
		
		public string daposicion { get { return m_daposicion; } set { m_daposicion = value; } }
		private string m_daposicion;
		
		public string datos { get { return m_datos; } set { m_datos = value; } }
		private string m_datos;
		
		public string davalor { get { return m_davalor; } set { m_davalor = value; } }
		private string m_davalor;
		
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
		/// Copies the properties back into an datosvin Object.
		/// </summary>
		/// <param name="copyTo">The object to copy the properties into.</param>
		public void CopyBack(datosvin copyTo)
		{
			// CopyBack writes every field unconditionally, including nulls and a 0 criterioano, so
			// the target's previous values are always overwritten.
			copyTo.OID.OBID = m_OBID;
			copyTo.daclavewmi = m_daclavewmi;
			copyTo.daposicion = m_daposicion;
			copyTo.davalor = m_davalor;
			copyTo.dadescrip = m_dadescrip;
			copyTo.daano = m_daano;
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
			copyTo.marca = m_marca;
			// criterioano is written last, after all the string columns. The constructor reads it
			// last as well.
			copyTo.criterioano = m_criterioano;
		}

		#endregion // methods
	} // datosvinDataObject

	#endregion // propietarios de valor
} // namespace
