/*
 * Carries one datosnissana record as a detached, serializable value holder. The constructor pulls
 * each column out of the entity and skips the ones its IsNull flags mark as null. CopyBack pushes
 * every held value back into an entity. The key is read from the entity's OBID property but
 * written back through OID.OBID, so it travels by way of two different members. Between the two
 * calls the holder shares no state with the entity, and edits made to it reach an entity only when
 * CopyBack is called on one.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;

	#region propietarios de valor

	/// <summary>
	/// The current class encapsulate the data sent from a datosnissana object to 
	/// any Rules <see cref="Garvidor.Common.Rules.BusinessRule"/>
	/// </summary>
	[Serializable]
	public class datosnissanaDataObject
	{

		#region constructores
		
		/// <summary>
		/// Create a new hard copy of an datosnissana object.
		/// </summary>
		/// <param name="copyFrom">The object to be copied.</param>
		public datosnissanaDataObject(datosnissana copyFrom)
		{
			// The key is copied without consulting IsNull, unlike every column below it, so it is
			// taken even from a record whose other columns are all null.
			m_OBID = copyFrom.OBID;
			// Each column is copied only when its IsNull flag is false. A null column leaves the
			// field at its default, which is null for these strings: a record whose nclavewmi is
			// null gives a holder whose nclavewmi reads null.
			if(!copyFrom.IsNull.nclavewmi) m_nclavewmi = copyFrom.nclavewmi;
			if(!copyFrom.IsNull.nposicion) m_nposicion = copyFrom.nposicion;
			if(!copyFrom.IsNull.nvalor) m_nvalor = copyFrom.nvalor;
			if(!copyFrom.IsNull.ndescrip) m_ndescrip = copyFrom.ndescrip;
			if(!copyFrom.IsNull.nano) m_nano = copyFrom.nano;
			if(!copyFrom.IsNull.imagen) m_imagen = copyFrom.imagen;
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
		public datosnissanaDataObject() { }
		
		#endregion // constructors

		#region properties
		
		/// <summary>
		/// Starts as Guid.Empty, which is what the parameterless constructor leaves in place and
		/// what CopyBack writes into OID.OBID if no key is assigned first.
		/// </summary>
		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private System.Guid m_OBID = Guid.Empty;
		
		/// <summary>
		/// These property and field pairs are plain pass-throughs with no checks, so null or empty
		/// strings are accepted and later written back unchanged. Because the fields are immutable
		/// strings, sharing the entity's references still behaves as a hard copy.
		/// </summary>
		public string cilindrada { get { return m_cilindrada; } set { m_cilindrada = value; } }
		private string m_cilindrada;
		
		public string clase { get { return m_clase; } set { m_clase = value; } }
		private string m_clase;
		
		public string codgarvidor { get { return m_codgarvidor; } set { m_codgarvidor = value; } }
		private string m_codgarvidor;
		
		public string cvevehicular { get { return m_cvevehicular; } set { m_cvevehicular = value; } }
		private string m_cvevehicular;
		
		public string imagen { get { return m_imagen; } set { m_imagen = value; } }
		private string m_imagen;
		
		public string marca { get { return m_marca; } set { m_marca = value; } }
		private string m_marca;
		
		public string modelo { get { return m_modelo; } set { m_modelo = value; } }
		private string m_modelo;
		
		public string nano { get { return m_nano; } set { m_nano = value; } }
		private string m_nano;
		
		public string nclavewmi { get { return m_nclavewmi; } set { m_nclavewmi = value; } }
		private string m_nclavewmi;
		
		public string ndescrip { get { return m_ndescrip; } set { m_ndescrip = value; } }
		private string m_ndescrip;
		
		public string nocilindros { get { return m_nocilindros; } set { m_nocilindros = value; } }
		private string m_nocilindros;
		
		public string noejes { get { return m_noejes; } set { m_noejes = value; } }
		private string m_noejes;
		
		public string nopuertas { get { return m_nopuertas; } set { m_nopuertas = value; } }
		private string m_nopuertas;
		
		public string nposicion { get { return m_nposicion; } set { m_nposicion = value; } }
		private string m_nposicion;
		
		public string nvalor { get { return m_nvalor; } set { m_nvalor = value; } }
		private string m_nvalor;
		
		public string pensamble { get { return m_pensamble; } set { m_pensamble = value; } }
		private string m_pensamble;
		
		public string tipo { get { return m_tipo; } set { m_tipo = value; } }
		private string m_tipo;
		
		public string version { get { return m_version; } set { m_version = value; } }
		private string m_version;


		#endregion // properties

		#region methods

		/// <summary>
		/// Copies the properties back into an datosnissana Object.
		/// </summary>
		/// <param name="copyTo">The object to copy the properties into.</param>
		public void CopyBack(datosnissana copyTo)
		{
			// Every field is written unconditionally, in the same order the constructor reads
			// them. A field that is still null here is assigned null on the target rather than
			// skipped, replacing whatever the target held.
			copyTo.OID.OBID = m_OBID;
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
			// The final assignment leaves the target holding exactly this holder's values. Calling
			// CopyBack twice on the same target gives the same result.
			copyTo.marca = m_marca;
		}

		#endregion // methods
	} // datosnissanaDataObject

	#endregion // propietarios de valor
} // namespace
