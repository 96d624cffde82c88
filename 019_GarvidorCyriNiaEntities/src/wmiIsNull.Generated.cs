/*
 * Tells, for each field of one attribute set, whether its value is null. It reads m_Attributes in
 * the IsNullHelper base under a key equal to the property name and compares that entry's Value
 * with null.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
 	/// <summary>
	/// The wmiIsNull provides methods to check if the fields of the wmi are null
	/// </summary>
	[Serializable]
	public class wmiIsNull: IsNullHelper
	{

		/// <summary>
		/// All eleven properties read the table given here, so one instance answers only for that
		/// attribute set.
		/// </summary>
		public wmiIsNull(AttributeHashtable attributes): base(attributes){}

		public bool continente
		{
			get { return m_Attributes["continente"].Value == null; }
		}

		public bool cvemarca
		{
			get { return m_Attributes["cvemarca"].Value == null; }
		}

		/// <summary>
		/// Looked up under the literal key field10, the same way every other property here uses its
		/// own name as the key.
		/// </summary>
		public bool field10
		{
			get { return m_Attributes["field10"].Value == null; }
		}

		public bool marcas
		{
			get { return m_Attributes["marcas"].Value == null; }
		}

		public bool paises
		{
			get { return m_Attributes["paises"].Value == null; }
		}

		public bool tipovehiculo
		{
			get { return m_Attributes["tipovehiculo"].Value == null; }
		}

		public bool wmclave
		{
			get { return m_Attributes["wmclave"].Value == null; }
		}

		public bool wmcodigo
		{
			get { return m_Attributes["wmcodigo"].Value == null; }
		}

		public bool wmdescrip
		{
			get { return m_Attributes["wmdescrip"].Value == null; }
		}

		public bool wmfechada
		{
			get { return m_Attributes["wmfechada"].Value == null; }
		}

		public bool wmfechade
		{
			get { return m_Attributes["wmfechade"].Value == null; }
		}

	}

}
