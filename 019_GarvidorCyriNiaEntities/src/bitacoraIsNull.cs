/*
 * Turns nine columns of an attribute table into booleans that are true when the column's Value is
 * null. Each getter looks up its own name in the inherited m_Attributes on every read.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class bitacoraIsNull : IsNullHelper
	{		
		public bitacoraIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool clave_unica
		{
			get { return m_Attributes["clave_unica"].Value == null; }
		}

		public bool consulta
		{
			get { return m_Attributes["consulta"].Value == null; }
		}

		public bool empresa
		{
			get { return m_Attributes["empresa"].Value == null; }
		}

		public bool feconsul
		{
			get { return m_Attributes["feconsul"].Value == null; }
		}

		public bool hora
		{
			get { return m_Attributes["hora"].Value == null; }
		}

		public bool iduser
		{
			get { return m_Attributes["iduser"].Value == null; }
		}

		public bool ip
		{
			get { return m_Attributes["ip"].Value == null; }
		}

		public bool modulo
		{
			get { return m_Attributes["modulo"].Value == null; }
		}

		/// <summary>
		/// Reports only whether the entry is empty, never the stored result itself.
		/// </summary>
		public bool result
		{
			get { return m_Attributes["result"].Value == null; }
		}
		
	}
}
