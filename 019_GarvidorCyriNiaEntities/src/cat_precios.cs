using System;
 
using Garvidor.Common.BaseEntities;
 
namespace Garvidor.CyriNia.Entities
{
	/// <summary>
	/// Strongly-typed entity that represents the 'CYRINIA.CATPAS' table.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "CATPAS", "CYRINIA")]
	[Association("catalogo", "catalogo", 0, AggregationType.None, true)]
	public class cat_precios : DocumentEntity
	{
		private cat_preciosIsNull m_IsNull;
		
		/// <summary>
		/// Gets the IsNull singleton.
		/// </summary>
		public cat_preciosIsNull IsNull {
			get {
				return m_IsNull;
			}
		}
		
		/// <summary>
		/// Initialises attribute info.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("ANO", 4, typeof(System.String));
			base.AddAttributeInfo("diciembre_2013", 20, typeof(System.String));
			base.AddAttributeInfo("enero_2014", 50, typeof(System.String));
			base.AddAttributeInfo("febrero_2014", 20, typeof(System.String));
			base.AddAttributeInfo("id_catalogo", 0, typeof(System.Int32));
			base.AddAttributeInfo("MARCA", 50, typeof(System.String));
			base.AddAttributeInfo("marzo_2014", 50, typeof(System.String));
			base.AddAttributeInfo("MODELO", 17, typeof(System.String));
			base.AddAttributeInfo("noviembre_2013", 20, typeof(System.String));
			base.AddAttributeInfo("octubre_2013", 11, typeof(System.String));
			base.AddAttributeInfo("P_LIST", 15, typeof(System.String));
			base.AddAttributeInfo("septiembre_2013", 11, typeof(System.String));
			base.AddAttributeInfo("VERSION_C", 200, typeof(System.String));
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public cat_precios()
		{
			InitialiseAttributes();
			m_IsNull = new cat_preciosIsNull(base.Attributes);
		}
		
		// Class attributes.
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String ANO
		{
			get { 
				return this.Attributes["ANO"].Value as System.String;
			}
			set { this.Attributes["ANO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String diciembre_2013
		{
			get { 
				return this.Attributes["diciembre_2013"].Value as System.String;
			}
			set { this.Attributes["diciembre_2013"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String enero_2014
		{
			get { 
				return this.Attributes["enero_2014"].Value as System.String;
			}
			set { this.Attributes["enero_2014"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String febrero_2014
		{
			get { 
				return this.Attributes["febrero_2014"].Value as System.String;
			}
			set { this.Attributes["febrero_2014"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.Int32 id_catalogo
		{
			get { 
				return (System.Int32)this.Attributes["id_catalogo"].Value;
			}
			set { this.Attributes["id_catalogo"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String MARCA
		{
			get { 
				return this.Attributes["MARCA"].Value as System.String;
			}
			set { this.Attributes["MARCA"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String marzo_2014
		{
			get { 
				return this.Attributes["marzo_2014"].Value as System.String;
			}
			set { this.Attributes["marzo_2014"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String MODELO
		{
			get { 
				return this.Attributes["MODELO"].Value as System.String;
			}
			set { this.Attributes["MODELO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String noviembre_2013
		{
			get { 
				return this.Attributes["noviembre_2013"].Value as System.String;
			}
			set { this.Attributes["noviembre_2013"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String octubre_2013
		{
			get { 
				return this.Attributes["octubre_2013"].Value as System.String;
			}
			set { this.Attributes["octubre_2013"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String P_LIST
		{
			get { 
				return this.Attributes["P_LIST"].Value as System.String;
			}
			set { this.Attributes["P_LIST"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String septiembre_2013
		{
			get { 
				return this.Attributes["septiembre_2013"].Value as System.String;
			}
			set { this.Attributes["septiembre_2013"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String VERSION_C
		{
			get { 
				return this.Attributes["VERSION_C"].Value as System.String;
			}
			set { this.Attributes["VERSION_C"].Value = value; }
		}
		
		// Class properties.
		
		/// <summary>
		/// Gets the catalogo.
		/// </summary>
		public EntityList<catalogo> catalogo
		{ 
			get{
				return ((EntityList<catalogo>)(base.Associated["catalogo"].AsList));
			}
		}
		
		public static class Attribute
		{
			public const string ANO = "ANO";
			public const string diciembre_2013 = "diciembre_2013";
			public const string enero_2014 = "enero_2014";
			public const string febrero_2014 = "febrero_2014";
			public const string id_catalogo = "id_catalogo";
			public const string MARCA = "MARCA";
			public const string marzo_2014 = "marzo_2014";
			public const string MODELO = "MODELO";
			public const string noviembre_2013 = "noviembre_2013";
			public const string octubre_2013 = "octubre_2013";
			public const string P_LIST = "P_LIST";
			public const string septiembre_2013 = "septiembre_2013";
			public const string VERSION_C = "VERSION_C";
		} // End of Attribute.
		
		public static class Association
		{
			public const string catalogo = "catalogo";
		} // End of Association.
	}
}
