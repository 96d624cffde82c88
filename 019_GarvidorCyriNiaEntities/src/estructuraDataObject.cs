/*
 * Holds an estructura record, made up of stclavewmi, stposicion, stdescrip, sttipo, combina and
 * codsns, as a serializable holder. The constructor copies the key and each column not flagged
 * null by IsNull. CopyBack writes every value back into a target entity, with the key going
 * through OID.OBID. All the columns are strings, so null values survive a round trip unchanged.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;

	#region propietarios de valor

	/// <summary>
	/// The current class encapsulate the data sent from a estructura object to 
	/// any Rules <see cref="Garvidor.Common.Rules.BusinessRule"/>
	/// </summary>
	[Serializable]
	public class estructuraDataObject
	{

		#region constructores
		
		/// <summary>
		/// Create a new hard copy of an estructura object.
		/// </summary>
		/// <param name="copyFrom">The object to be copied.</param>
		public estructuraDataObject(estructura copyFrom)
		{
			// The key is copied unconditionally, while each column that follows is guarded by its
			// IsNull flag.
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.stclavewmi) m_stclavewmi = copyFrom.stclavewmi;
			if(!copyFrom.IsNull.stposicion) m_stposicion = copyFrom.stposicion;
			if(!copyFrom.IsNull.stdescrip) m_stdescrip = copyFrom.stdescrip;
			if(!copyFrom.IsNull.sttipo) m_sttipo = copyFrom.sttipo;
			if(!copyFrom.IsNull.combina) m_combina = copyFrom.combina;
			if(!copyFrom.IsNull.codsns) m_codsns = copyFrom.codsns;
		}
		
		/// <summary>
		/// Create a new 'empty' instance of the validation object.
		/// </summary>
		public estructuraDataObject() { }
		
		#endregion // constructors

		#region properties
		
		/// <summary>
		/// Defaults to Guid.Empty, so a holder built with the parameterless constructor writes that
		/// value into the target's key unless OBID is set first.
		/// </summary>
		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private System.Guid m_OBID = Guid.Empty;
		
		public string codsns { get { return m_codsns; } set { m_codsns = value; } }
		private string m_codsns;
		
		public string combina { get { return m_combina; } set { m_combina = value; } }
		private string m_combina;
		
		public string stclavewmi { get { return m_stclavewmi; } set { m_stclavewmi = value; } }
		private string m_stclavewmi;
		
		public string stdescrip { get { return m_stdescrip; } set { m_stdescrip = value; } }
		private string m_stdescrip;
		
		public string stposicion { get { return m_stposicion; } set { m_stposicion = value; } }
		private string m_stposicion;
		
		public string sttipo { get { return m_sttipo; } set { m_sttipo = value; } }
		private string m_sttipo;


		#endregion // properties

		#region methods

		/// <summary>
		/// Copies the properties back into an estructura Object.
		/// </summary>
		/// <param name="copyTo">The object to copy the properties into.</param>
		public void CopyBack(estructura copyTo)
		{
			// All fields are assigned without checks, so null values here replace the target's
			// current values.
			copyTo.OID.OBID = m_OBID;
			copyTo.stclavewmi = m_stclavewmi;
			copyTo.stposicion = m_stposicion;
			copyTo.stdescrip = m_stdescrip;
			copyTo.sttipo = m_sttipo;
			copyTo.combina = m_combina;
			copyTo.codsns = m_codsns;
		}

		#endregion // methods
	} // estructuraDataObject

	#endregion // propietarios de valor
} // namespace
