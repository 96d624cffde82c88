/*
 * Reports, for one attribute set handed to the constructor, whether each of its named fields holds
 * a null value. Every property reads m_Attributes, kept by the IsNullHelper base, under a key
 * spelled exactly like the property name. It returns true only when that entry's Value is null, so
 * any non-null value, whatever it is, gives false.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
 	/// <summary>
	/// The usuarioIsNull provides methods to check if the fields of the usuario are null
	/// </summary>
	[Serializable]
	public class usuarioIsNull: IsNullHelper
	{

		/// <summary>
		/// Passes the attribute table to IsNullHelper, whose m_Attributes every property below
		/// reads when it is accessed.
		/// </summary>
		public usuarioIsNull(AttributeHashtable attributes): base(attributes){}

		public bool consultas
		{
			get { return m_Attributes["consultas"].Value == null; }
		}

		public bool descripcion
		{
			get { return m_Attributes["descripcion"].Value == null; }
		}

		public bool email
		{
			get { return m_Attributes["email"].Value == null; }
		}

		public bool empresa
		{
			get { return m_Attributes["empresa"].Value == null; }
		}

		public bool fefinal
		{
			get { return m_Attributes["fefinal"].Value == null; }
		}

		public bool feinicial
		{
			get { return m_Attributes["feinicial"].Value == null; }
		}
		
		public bool ferenovar
		{
			get { return m_Attributes["ferenovar"].Value == null; }
		}

		public bool id_user
		{
			get { return m_Attributes["id_user"].Value == null; }
		}

		public bool nombre
		{
			get { return m_Attributes["nombre"].Value == null; }
		}

		/// <summary>
		/// Tells only whether a value is present; the value itself is never exposed through this
		/// class.
		/// </summary>
		public bool pass
		{
			get { return m_Attributes["pass"].Value == null; }
		}

		public bool status
		{
			get { return m_Attributes["status"].Value == null; }
		}

		public bool telefono
		{
			get { return m_Attributes["telefono"].Value == null; }
		}

		public bool usuario
		{
			get { return m_Attributes["usuario"].Value == null; }
		}

	}

}
