using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Container;
using Garvidor.CyriNia.Entities;
using Garvidor.Common.DataSource;

namespace Garvidor.CyriNia.Entities
{
	/// <summary>
	/// This is a base class for Administracion entities. It exposes each
	/// attribute and association object defined in the business model
	/// documentation.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ADMINC", "CYRINIA")]
	[AssociationAttribute("admin", "usuario", 1, AggregationType.None, false)]
	public class admin : DocumentEntity
	{
		private adminIsNull m_IsNull;
		/// <summary>
		/// This property provides to the user an IsNull object which 
		/// is related to this entity instance (admin). It can be used to determine 
		/// if an attribute/association has already a value or not and 
		/// can also be used to set and attribute/association to null.
		/// </summary>
		public adminIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initializes the entity's attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo ( "correo", 30, typeof(string));
			base.AddAttributeInfo ( "id_correo", 0, typeof(int));
			base.AddAttributeInfo ( "id_user", 0, typeof(int));
			base.AddAttributeInfo ( "nombre", 25, typeof(string));
			base.AddAttributeInfo ( "perfil", 0, typeof(int));
		}

		/// <summary>
		/// The default constructor initializes the entity instance and the IsNull object
		/// related to the entity instance (admin).
		/// </summary>
		public admin() : base()
		{
			InitialiseAttributes();
			// create the IsNull object
			m_IsNull = new adminIsNull(this.Attributes);
		}

		#region Attributes


		/// <summary>
		/// Get or set correo. Alfanumérico
		/// </summary>
		public System.String correo { get { return Attributes["correo"].Value as System.String; } set { Attributes["correo"].Value = value; }}

		/// <summary>
		/// Get or set id_correo. Number 
		/// </summary>
		public int id_correo { get { return ((int)(Attributes["id_correo"].Value)); } set { Attributes["id_correo"].Value = value; }}

		/// <summary>
		/// Get or set id_user. Number 
		/// </summary>
		public int id_user { get { return ((int)(Attributes["id_user"].Value)); } set { Attributes["id_user"].Value = value; }}

		/// <summary>
		/// Get or set nombre. Alfanumérico
		/// </summary>
		public System.String nombre { get { return Attributes["nombre"].Value as System.String; } set { Attributes["nombre"].Value = value; }}

		/// <summary>
		/// Get or set perfil. Number 
		/// </summary>
		public int perfil { get { return ((int)(Attributes["perfil"].Value)); } set { Attributes["perfil"].Value = value; }}
		#endregion

		/// <summary>
		/// This class contains constants that define corresponding
		/// attribute names. These names can be used in methods like 
		/// "GetEntityAttributeNames" or "GetEntityAttributeInfo" to 
		/// specufy which attribute should be used to get/set the attribute value.
		/// See also IsNull object.
		/// </summary>
		public static class Attribute
		{
			/// <summary>Constant for correo attribute</summary>
			public const string correo = "correo";
			/// <summary>Constant for id_correo attribute</summary>
			public const string id_correo = "id_correo";
			/// <summary>Constant for id_user attribute</summary>
			public const string id_user = "id_user";
			/// <summary>Constant for nombre attribute</summary>
			public const string nombre = "nombre";
			/// <summary>Constant for perfil attribute</summary>
			public const string perfil = "perfil";
		}
	}
}
