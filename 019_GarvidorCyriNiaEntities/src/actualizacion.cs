using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Container;
using Garvidor.CyriNia.Entities;
using Garvidor.Common.DataSource;

namespace Garvidor.CyriNia.Entities
{
	/// <summary>
	/// This is a base class for actualización entities. It exposes each
	/// attribute and association object defined in the business model
	/// documentation.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ACTUAC", "CYRINIA")]
	[AssociationAttribute("catalogo", "catalogo", 1, AggregationType.None, true)]
	public class actualizacion : DocumentEntity
	{
		private actualizacionIsNull m_IsNull;
		/// <summary>
		/// This property provides to the user an IsNull object which 
		/// is related to this entity instance (actualizacion). It can be used to determine 
		/// if an attribute/association has already a value or not and 
		/// can also be used to set and attribute/association to null.
		/// </summary>
		public actualizacionIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initializes the entity's attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo ( "fecha", 0, typeof(System.DateTime));
			base.AddAttributeInfo ( "fechapact", 0, typeof(System.DateTime));
			base.AddAttributeInfo ( "noact", 0, typeof(int));
			base.AddAttributeInfo ( "nopact", 0, typeof(int));
			base.AddAttributeInfo ( "status", 2, typeof(string));
		}

		/// <summary>
		/// The default constructor initializes the entity instance and the IsNull object
		/// related to the entity instance (actualizacion).
		/// </summary>
		public actualizacion() : base()
		{
			InitialiseAttributes();
			// create the IsNull object
			m_IsNull = new actualizacionIsNull(this.Attributes);
		}

		#region Attributes


		/// <summary>
		/// Get or set fecha. Date 
		/// </summary>
		public System.DateTime fecha { get { return ((System.DateTime)(Attributes["fecha"].Value)); } set { Attributes["fecha"].Value = value; }}

		/// <summary>
		/// Get or set fechapact. Date 
		/// </summary>
		public System.DateTime fechapact { get { return ((System.DateTime)(Attributes["fechapact"].Value)); } set { Attributes["fechapact"].Value = value; }}

		/// <summary>
		/// Get or set noact. Number 
		/// </summary>
		public int noact { get { return ((int)(Attributes["noact"].Value)); } set { Attributes["noact"].Value = value; }}

		/// <summary>
		/// Get or set nopact. Number 
		/// </summary>
		public int nopact { get { return ((int)(Attributes["nopact"].Value)); } set { Attributes["nopact"].Value = value; }}

		/// <summary>
		/// Get or set status. Alfanumérico
		/// </summary>
		public System.String status { get { return Attributes["status"].Value as System.String; } set { Attributes["status"].Value = value; }}
		#endregion

		#region Associations


		/// <summary>
		/// Get catalogo. Aggregation is NONE 
		/// </summary>
		public catalogo catalogo
		{
			get { return (catalogo)Associated["catalogo"].AsObject; }
		}
		#endregion


		/// <summary>
		/// This class contains constants that define corresponding
		/// association names. These names can be used in methods like 
		/// "GetEntityAssociationNames" or "GetEntityAssociationInfo" to 
		/// specufy which association should be used to get/set the related objects.
		/// </summary>
		public static class Association
		{
			/// <summary>Constant for catalogo association</summary>
			public const string catalogo = "catalogo";
		}


		/// <summary>
		/// This class contains constants that define corresponding
		/// attribute names. These names can be used in methods like 
		/// "GetEntityAttributeNames" or "GetEntityAttributeInfo" to 
		/// specufy which attribute should be used to get/set the attribute value.
		/// See also IsNull object.
		/// </summary>
		public static class Attribute
		{
			/// <summary>Constant for fecha attribute</summary>
			public const string fecha = "fecha";
			/// <summary>Constant for fechapact attribute</summary>
			public const string fechapact = "fechapact";
			/// <summary>Constant for noact attribute</summary>
			public const string noact = "noact";
			/// <summary>Constant for nopact attribute</summary>
			public const string nopact = "nopact";
			/// <summary>Constant for status attribute</summary>
			public const string status = "status";
		}
	}
}
