using System;
 
using Garvidor.Common.BaseEntities;
 
namespace Garvidor.CyriNia.Entities
{
	/// <summary>
	/// Strongly-typed entity that represents the 'CYRINIA.CATALS' table.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "CATALS", "CYRINIA")]
	[Association("catalogo", "cat_precios", 1, AggregationType.None, false)]
	[Association("ComAuto", "autos_seg", 1, AggregationType.None, false)]
	[Association("catalogo", "actualizacion", 1, AggregationType.None, false)]
	[Association("catalogo", "anos", 1, AggregationType.None, false)]
	public class catalogo : DocumentEntity
	{
		private catalogoIsNull m_IsNull;
		
		/// <summary>
		/// Gets the IsNull singleton.
		/// </summary>
		public catalogoIsNull IsNull {
			get {
				return m_IsNull;
			}
		}
		
		/// <summary>
		/// Initialises attribute info.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("AIRE_ACONDICIONADO", 138, typeof(System.String));
			base.AddAttributeInfo("ANO", 4, typeof(System.String));
			base.AddAttributeInfo("BOLSA_DE_AIRE", 104, typeof(System.String));
			base.AddAttributeInfo("CAMBIO_DE_LINEA", 19, typeof(System.String));
			base.AddAttributeInfo("CLASE", 10, typeof(System.String));
			base.AddAttributeInfo("CLAVE", 50, typeof(System.String));
			base.AddAttributeInfo("CLAVE_AMIS", 20, typeof(System.String));
			base.AddAttributeInfo("CODIGO_EQUIPO", 250, typeof(System.String));
			base.AddAttributeInfo("CODIGO_MODELO", 20, typeof(System.String));
			base.AddAttributeInfo("COMBUSTIBLE", 9, typeof(System.String));
			base.AddAttributeInfo("COMPLEMENTO", 114, typeof(System.String));
			base.AddAttributeInfo("EBC_VENTA", 11, typeof(System.String));
			base.AddAttributeInfo("ELEVADORES_ELECTRICOS", 133, typeof(System.String));
			base.AddAttributeInfo("ESPEJOS_LAT_ELECTRIC", 114, typeof(System.String));
			base.AddAttributeInfo("ESTEREO", 114, typeof(System.String));
			base.AddAttributeInfo("FAMILIA", 50, typeof(System.String));
			base.AddAttributeInfo("FRENOS_DEL", 135, typeof(System.String));
			base.AddAttributeInfo("FRENOS_TRA", 132, typeof(System.String));
			base.AddAttributeInfo("id_ano", 2, typeof(System.String));
			base.AddAttributeInfo("id_catalogo", 0, typeof(System.Int32));
			base.AddAttributeInfo("id_clase", 1, typeof(System.String));
			base.AddAttributeInfo("id_marca", 2, typeof(System.String));
			base.AddAttributeInfo("id_modelo", 2, typeof(System.String));
			base.AddAttributeInfo("id_version", 3, typeof(System.String));
			base.AddAttributeInfo("INTERIORES", 184, typeof(System.String));
			base.AddAttributeInfo("MARCA", 50, typeof(System.String));
			base.AddAttributeInfo("MODELO", 17, typeof(System.String));
			base.AddAttributeInfo("MOTOR", 7, typeof(System.String));
			base.AddAttributeInfo("NEUMATICO", 60, typeof(System.String));
			base.AddAttributeInfo("NO_CILINDRO", 13, typeof(System.String));
			base.AddAttributeInfo("noact", 0, typeof(System.Int32));
			base.AddAttributeInfo("P_LISTA", 15, typeof(System.String));
			base.AddAttributeInfo("PASAJEROS", 12, typeof(System.String));
			base.AddAttributeInfo("POTENCIA", 6, typeof(System.String));
			base.AddAttributeInfo("PUERTAS", 10, typeof(System.String));
			base.AddAttributeInfo("QUEMACOCOS", 85, typeof(System.String));
			base.AddAttributeInfo("RIN", 230, typeof(System.String));
			base.AddAttributeInfo("SEGMENTO", 60, typeof(System.String));
			base.AddAttributeInfo("SUSPENSION_DELANTERA", 169, typeof(System.String));
			base.AddAttributeInfo("SUSPENSION_TRASERA", 120, typeof(System.String));
			base.AddAttributeInfo("TECHO", 49, typeof(System.String));
			base.AddAttributeInfo("TIPO", 21, typeof(System.String));
			base.AddAttributeInfo("TIPO_DE_CABINA", 13, typeof(System.String));
			base.AddAttributeInfo("TIPO_DE_DIRECCION", 86, typeof(System.String));
			base.AddAttributeInfo("TIPO_DE_RIN", 28, typeof(System.String));
			base.AddAttributeInfo("TRACCION", 40, typeof(System.String));
			base.AddAttributeInfo("TRANSMISION", 123, typeof(System.String));
			base.AddAttributeInfo("VALVULAS", 33, typeof(System.String));
			base.AddAttributeInfo("VERSION", 36, typeof(System.String));
			base.AddAttributeInfo("VERSION_C", 200, typeof(System.String));
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public catalogo()
		{
			InitialiseAttributes();
			m_IsNull = new catalogoIsNull(base.Attributes);
		}
		
		// Class attributes.
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String AIRE_ACONDICIONADO
		{
			get { 
				return this.Attributes["AIRE_ACONDICIONADO"].Value as System.String;
			}
			set { this.Attributes["AIRE_ACONDICIONADO"].Value = value; }
		}
		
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
		public System.String BOLSA_DE_AIRE
		{
			get { 
				return this.Attributes["BOLSA_DE_AIRE"].Value as System.String;
			}
			set { this.Attributes["BOLSA_DE_AIRE"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String CAMBIO_DE_LINEA
		{
			get { 
				return this.Attributes["CAMBIO_DE_LINEA"].Value as System.String;
			}
			set { this.Attributes["CAMBIO_DE_LINEA"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String CLASE
		{
			get { 
				return this.Attributes["CLASE"].Value as System.String;
			}
			set { this.Attributes["CLASE"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String CLAVE
		{
			get { 
				return this.Attributes["CLAVE"].Value as System.String;
			}
			set { this.Attributes["CLAVE"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String CLAVE_AMIS
		{
			get { 
				return this.Attributes["CLAVE_AMIS"].Value as System.String;
			}
			set { this.Attributes["CLAVE_AMIS"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String CODIGO_EQUIPO
		{
			get { 
				return this.Attributes["CODIGO_EQUIPO"].Value as System.String;
			}
			set { this.Attributes["CODIGO_EQUIPO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String CODIGO_MODELO
		{
			get { 
				return this.Attributes["CODIGO_MODELO"].Value as System.String;
			}
			set { this.Attributes["CODIGO_MODELO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String COMBUSTIBLE
		{
			get { 
				return this.Attributes["COMBUSTIBLE"].Value as System.String;
			}
			set { this.Attributes["COMBUSTIBLE"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String COMPLEMENTO
		{
			get { 
				return this.Attributes["COMPLEMENTO"].Value as System.String;
			}
			set { this.Attributes["COMPLEMENTO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String EBC_VENTA
		{
			get { 
				return this.Attributes["EBC_VENTA"].Value as System.String;
			}
			set { this.Attributes["EBC_VENTA"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String ELEVADORES_ELECTRICOS
		{
			get { 
				return this.Attributes["ELEVADORES_ELECTRICOS"].Value as System.String;
			}
			set { this.Attributes["ELEVADORES_ELECTRICOS"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String ESPEJOS_LAT_ELECTRIC
		{
			get { 
				return this.Attributes["ESPEJOS_LAT_ELECTRIC"].Value as System.String;
			}
			set { this.Attributes["ESPEJOS_LAT_ELECTRIC"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String ESTEREO
		{
			get { 
				return this.Attributes["ESTEREO"].Value as System.String;
			}
			set { this.Attributes["ESTEREO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String FAMILIA
		{
			get { 
				return this.Attributes["FAMILIA"].Value as System.String;
			}
			set { this.Attributes["FAMILIA"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String FRENOS_DEL
		{
			get { 
				return this.Attributes["FRENOS_DEL"].Value as System.String;
			}
			set { this.Attributes["FRENOS_DEL"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String FRENOS_TRA
		{
			get { 
				return this.Attributes["FRENOS_TRA"].Value as System.String;
			}
			set { this.Attributes["FRENOS_TRA"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String id_ano
		{
			get { 
				return this.Attributes["id_ano"].Value as System.String;
			}
			set { this.Attributes["id_ano"].Value = value; }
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
		public System.String id_clase
		{
			get { 
				return this.Attributes["id_clase"].Value as System.String;
			}
			set { this.Attributes["id_clase"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String id_marca
		{
			get { 
				return this.Attributes["id_marca"].Value as System.String;
			}
			set { this.Attributes["id_marca"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String id_modelo
		{
			get { 
				return this.Attributes["id_modelo"].Value as System.String;
			}
			set { this.Attributes["id_modelo"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String id_version
		{
			get { 
				return this.Attributes["id_version"].Value as System.String;
			}
			set { this.Attributes["id_version"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String INTERIORES
		{
			get { 
				return this.Attributes["INTERIORES"].Value as System.String;
			}
			set { this.Attributes["INTERIORES"].Value = value; }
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
		public System.String MOTOR
		{
			get { 
				return this.Attributes["MOTOR"].Value as System.String;
			}
			set { this.Attributes["MOTOR"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String NEUMATICO
		{
			get { 
				return this.Attributes["NEUMATICO"].Value as System.String;
			}
			set { this.Attributes["NEUMATICO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String NO_CILINDRO
		{
			get { 
				return this.Attributes["NO_CILINDRO"].Value as System.String;
			}
			set { this.Attributes["NO_CILINDRO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.Int32 noact
		{
			get { 
				return (System.Int32)this.Attributes["noact"].Value;
			}
			set { this.Attributes["noact"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String P_LISTA
		{
			get { 
				return this.Attributes["P_LISTA"].Value as System.String;
			}
			set { this.Attributes["P_LISTA"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String PASAJEROS
		{
			get { 
				return this.Attributes["PASAJEROS"].Value as System.String;
			}
			set { this.Attributes["PASAJEROS"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String POTENCIA
		{
			get { 
				return this.Attributes["POTENCIA"].Value as System.String;
			}
			set { this.Attributes["POTENCIA"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String PUERTAS
		{
			get { 
				return this.Attributes["PUERTAS"].Value as System.String;
			}
			set { this.Attributes["PUERTAS"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String QUEMACOCOS
		{
			get { 
				return this.Attributes["QUEMACOCOS"].Value as System.String;
			}
			set { this.Attributes["QUEMACOCOS"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String RIN
		{
			get { 
				return this.Attributes["RIN"].Value as System.String;
			}
			set { this.Attributes["RIN"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String SEGMENTO
		{
			get { 
				return this.Attributes["SEGMENTO"].Value as System.String;
			}
			set { this.Attributes["SEGMENTO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String SUSPENSION_DELANTERA
		{
			get { 
				return this.Attributes["SUSPENSION_DELANTERA"].Value as System.String;
			}
			set { this.Attributes["SUSPENSION_DELANTERA"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String SUSPENSION_TRASERA
		{
			get { 
				return this.Attributes["SUSPENSION_TRASERA"].Value as System.String;
			}
			set { this.Attributes["SUSPENSION_TRASERA"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String TECHO
		{
			get { 
				return this.Attributes["TECHO"].Value as System.String;
			}
			set { this.Attributes["TECHO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String TIPO
		{
			get { 
				return this.Attributes["TIPO"].Value as System.String;
			}
			set { this.Attributes["TIPO"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String TIPO_DE_CABINA
		{
			get { 
				return this.Attributes["TIPO_DE_CABINA"].Value as System.String;
			}
			set { this.Attributes["TIPO_DE_CABINA"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String TIPO_DE_DIRECCION
		{
			get { 
				return this.Attributes["TIPO_DE_DIRECCION"].Value as System.String;
			}
			set { this.Attributes["TIPO_DE_DIRECCION"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String TIPO_DE_RIN
		{
			get { 
				return this.Attributes["TIPO_DE_RIN"].Value as System.String;
			}
			set { this.Attributes["TIPO_DE_RIN"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String TRACCION
		{
			get { 
				return this.Attributes["TRACCION"].Value as System.String;
			}
			set { this.Attributes["TRACCION"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String TRANSMISION
		{
			get { 
				return this.Attributes["TRANSMISION"].Value as System.String;
			}
			set { this.Attributes["TRANSMISION"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String VALVULAS
		{
			get { 
				return this.Attributes["VALVULAS"].Value as System.String;
			}
			set { this.Attributes["VALVULAS"].Value = value; }
		}
		
		/// <summary>
		/// There is no documentation for this attribute.
		/// </summary>
		public System.String VERSION
		{
			get { 
				return this.Attributes["VERSION"].Value as System.String;
			}
			set { this.Attributes["VERSION"].Value = value; }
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
		
		public static class Attribute
		{
			public const string AIRE_ACONDICIONADO = "AIRE_ACONDICIONADO";
			public const string ANO = "ANO";
			public const string BOLSA_DE_AIRE = "BOLSA_DE_AIRE";
			public const string CAMBIO_DE_LINEA = "CAMBIO_DE_LINEA";
			public const string CLASE = "CLASE";
			public const string CLAVE = "CLAVE";
			public const string CLAVE_AMIS = "CLAVE_AMIS";
			public const string CODIGO_EQUIPO = "CODIGO_EQUIPO";
			public const string CODIGO_MODELO = "CODIGO_MODELO";
			public const string COMBUSTIBLE = "COMBUSTIBLE";
			public const string COMPLEMENTO = "COMPLEMENTO";
			public const string EBC_VENTA = "EBC_VENTA";
			public const string ELEVADORES_ELECTRICOS = "ELEVADORES_ELECTRICOS";
			public const string ESPEJOS_LAT_ELECTRIC = "ESPEJOS_LAT_ELECTRIC";
			public const string ESTEREO = "ESTEREO";
			public const string FAMILIA = "FAMILIA";
			public const string FRENOS_DEL = "FRENOS_DEL";
			public const string FRENOS_TRA = "FRENOS_TRA";
			public const string id_ano = "id_ano";
			public const string id_catalogo = "id_catalogo";
			public const string id_clase = "id_clase";
			public const string id_marca = "id_marca";
			public const string id_modelo = "id_modelo";
			public const string id_version = "id_version";
			public const string INTERIORES = "INTERIORES";
			public const string MARCA = "MARCA";
			public const string MODELO = "MODELO";
			public const string MOTOR = "MOTOR";
			public const string NEUMATICO = "NEUMATICO";
			public const string NO_CILINDRO = "NO_CILINDRO";
			public const string noact = "noact";
			public const string P_LISTA = "P_LISTA";
			public const string PASAJEROS = "PASAJEROS";
			public const string POTENCIA = "POTENCIA";
			public const string PUERTAS = "PUERTAS";
			public const string QUEMACOCOS = "QUEMACOCOS";
			public const string RIN = "RIN";
			public const string SEGMENTO = "SEGMENTO";
			public const string SUSPENSION_DELANTERA = "SUSPENSION_DELANTERA";
			public const string SUSPENSION_TRASERA = "SUSPENSION_TRASERA";
			public const string TECHO = "TECHO";
			public const string TIPO = "TIPO";
			public const string TIPO_DE_CABINA = "TIPO_DE_CABINA";
			public const string TIPO_DE_DIRECCION = "TIPO_DE_DIRECCION";
			public const string TIPO_DE_RIN = "TIPO_DE_RIN";
			public const string TRACCION = "TRACCION";
			public const string TRANSMISION = "TRANSMISION";
			public const string VALVULAS = "VALVULAS";
			public const string VERSION = "VERSION";
			public const string VERSION_C = "VERSION_C";
		} // End of Attribute.
	}
}
