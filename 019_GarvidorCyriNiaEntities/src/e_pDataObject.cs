/*
 * Copies an e_p record, which holds marca, modelo, tipo, ano, dep and precio, into a serializable
 * holder and back again. The constructor reads the key and each column whose IsNull flag is clear.
 * CopyBack assigns every field to the target, with the key going through OID.OBID. id_ep and dep
 * are ints, so a null source value is held as 0 and written back as 0.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;

	#region propietarios de valor

	/// <summary>
	/// The current class encapsulate the data sent from a e_p object to 
	/// any Rules <see cref="Garvidor.Common.Rules.BusinessRule"/>
	/// </summary>
	[Serializable]
	public class e_pDataObject
	{

		#region constructores
		
		/// <summary>
		/// Create a new hard copy of an e_p object.
		/// </summary>
		/// <param name="copyFrom">The object to be copied.</param>
		public e_pDataObject(e_p copyFrom)
		{
			// The key is copied with no IsNull test.
			m_OBID = copyFrom.OBID;
			// If id_ep is flagged null, m_id_ep stays 0 and CopyBack later assigns 0 to the
			// target's id_ep.
			if(!copyFrom.IsNull.id_ep) m_id_ep = copyFrom.id_ep;
			if(!copyFrom.IsNull.marca) m_marca = copyFrom.marca;
			if(!copyFrom.IsNull.modelo) m_modelo = copyFrom.modelo;
			if(!copyFrom.IsNull.tipo) m_tipo = copyFrom.tipo;
			if(!copyFrom.IsNull.ano) m_ano = copyFrom.ano;
			if(!copyFrom.IsNull.dep) m_dep = copyFrom.dep;
			if(!copyFrom.IsNull.precio) m_precio = copyFrom.precio;
		}
		
		/// <summary>
		/// Create a new 'empty' instance of the validation object.
		/// </summary>
		public e_pDataObject() { }
		
		#endregion // constructors

		#region properties
		
		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private System.Guid m_OBID = Guid.Empty;
		
		public string ano { get { return m_ano; } set { m_ano = value; } }
		private string m_ano;
		
		/// <summary>
		/// dep is an int with a default of 0, while precio and ano are strings that default to
		/// null.
		/// </summary>
		public int dep { get { return m_dep; } set { m_dep = value; } }
		private int m_dep;
		
		public int id_ep { get { return m_id_ep; } set { m_id_ep = value; } }
		private int m_id_ep;
		
		public string marca { get { return m_marca; } set { m_marca = value; } }
		private string m_marca;
		
		public string modelo { get { return m_modelo; } set { m_modelo = value; } }
		private string m_modelo;
		
		public string precio { get { return m_precio; } set { m_precio = value; } }
		private string m_precio;
		
		public string tipo { get { return m_tipo; } set { m_tipo = value; } }
		private string m_tipo;


		#endregion // properties

		#region methods

		/// <summary>
		/// Copies the properties back into an e_p Object.
		/// </summary>
		/// <param name="copyTo">The object to copy the properties into.</param>
		public void CopyBack(e_p copyTo)
		{
			// Every field is written with no guard, so the target always ends up holding this
			// holder's values, including nulls and zeros.
			copyTo.OID.OBID = m_OBID;
			copyTo.id_ep = m_id_ep;
			copyTo.marca = m_marca;
			copyTo.modelo = m_modelo;
			copyTo.tipo = m_tipo;
			copyTo.ano = m_ano;
			copyTo.dep = m_dep;
			copyTo.precio = m_precio;
		}

		#endregion // methods
	} // e_pDataObject

	#endregion // propietarios de valor
} // namespace
