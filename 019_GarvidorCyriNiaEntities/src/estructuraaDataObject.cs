/*
 * Holds an estructuraa record in a serializable holder. Its columns are the same as estructura's:
 * stclavewmi, stposicion, stdescrip, sttipo, combina and codsns. The constructor reads the key and
 * every column whose IsNull flag is clear. CopyBack writes all the values back, with the key going
 * through OID.OBID. Since every column is a string, a null source column stays null through the
 * round trip.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;

	#region propietarios de valor

	/// <summary>
	/// The current class encapsulate the data sent from a estructuraa object to 
	/// any Rules <see cref="Garvidor.Common.Rules.BusinessRule"/>
	/// </summary>
	[Serializable]
	public class estructuraaDataObject
	{

		#region constructores
		
		/// <summary>
		/// Create a new hard copy of an estructuraa object.
		/// </summary>
		/// <param name="copyFrom">The object to be copied.</param>
		public estructuraaDataObject(estructuraa copyFrom)
		{
			// Only the key bypasses the IsNull check. A skipped column leaves its field null.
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
		public estructuraaDataObject() { }
		
		#endregion // constructors

		#region properties
		
		/// <summary>
		/// Starts as Guid.Empty, and that is the value CopyBack writes into OID.OBID if no key was
		/// read or assigned.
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
		/// Copies the properties back into an estructuraa Object.
		/// </summary>
		/// <param name="copyTo">The object to copy the properties into.</param>
		public void CopyBack(estructuraa copyTo)
		{
			// CopyBack overwrites every column on the target, including the ones this holder holds
			// as null.
			copyTo.OID.OBID = m_OBID;
			copyTo.stclavewmi = m_stclavewmi;
			copyTo.stposicion = m_stposicion;
			copyTo.stdescrip = m_stdescrip;
			copyTo.sttipo = m_sttipo;
			copyTo.combina = m_combina;
			copyTo.codsns = m_codsns;
		}

		#endregion // methods
	} // estructuraaDataObject

	#endregion // propietarios de valor
} // namespace
