using System;
using Garvidor.Common.BaseEntities;
using System.Data.Common;

namespace Garvidor.CyriNia.Entities 
{
	[Serializable]
	[PersistenceInfo("OBID", "CATEPS", "CYRINIA")]
	[Association("catalogo_ep", "e_p", 1, AggregationType.None, false)]
	[Association("catalogo_ep", "anos", 1, AggregationType.None, false)]
	public class catalogo_ep : DocumentEntity
	{
		private catalogo_epIsNull m_IsNull;

		public catalogo_epIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		#region initialise attribute information

		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(@"aire_acondicionado", 100, typeof(System.String));
			base.AddAttributeInfo(@"ano", 10, typeof(System.String));
			base.AddAttributeInfo(@"arreglo", 50, typeof(System.String));
			base.AddAttributeInfo(@"asiento_operador", 110, typeof(System.String));
			base.AddAttributeInfo(@"bastidor", 120, typeof(System.String));
			base.AddAttributeInfo(@"cabina", 200, typeof(System.String));
			base.AddAttributeInfo(@"clase", 50, typeof(System.String));
			base.AddAttributeInfo(@"cofre", 90, typeof(System.String));
			base.AddAttributeInfo(@"complemento", 200, typeof(System.String));
			base.AddAttributeInfo(@"cristales", 55, typeof(System.String));
			base.AddAttributeInfo(@"DcabinaACentroEjeTrasero", 30, typeof(System.String));
			base.AddAttributeInfo(@"DcabinaFinalEjeTrasero", 30, typeof(System.String));
			base.AddAttributeInfo(@"DcentEjeTrasAFinChasis", 30, typeof(System.String));
			base.AddAttributeInfo(@"defensa", 80, typeof(System.String));
			base.AddAttributeInfo(@"direccion", 80, typeof(System.String));
			base.AddAttributeInfo(@"dist_entre_ejes", 40, typeof(System.String));
			base.AddAttributeInfo(@"dormitorio", 200, typeof(System.String));
			base.AddAttributeInfo(@"eje_delantero", 80, typeof(System.String));
			base.AddAttributeInfo(@"eje_trasero", 80, typeof(System.String));
			base.AddAttributeInfo(@"embrague", 200, typeof(System.String));
			base.AddAttributeInfo(@"espejos", 90, typeof(System.String));
			base.AddAttributeInfo(@"faros", 50, typeof(System.String));
			base.AddAttributeInfo(@"flecha_cardan", 80, typeof(System.String));
			base.AddAttributeInfo(@"frenos_auxiliares", 100, typeof(System.String));
			base.AddAttributeInfo(@"id_ano", 2, typeof(System.String));
			base.AddAttributeInfo(@"id_clase", 1, typeof(System.String));
			base.AddAttributeInfo(@"id_ep", 0, typeof(System.Int32));
			base.AddAttributeInfo(@"id_marca", 2, typeof(System.String));
			base.AddAttributeInfo(@"id_modelo", 2, typeof(System.String));
			base.AddAttributeInfo(@"id_version", 3, typeof(System.String));
			base.AddAttributeInfo(@"largo_total", 40, typeof(System.String));
			base.AddAttributeInfo(@"llantas", 60, typeof(System.String));
			base.AddAttributeInfo(@"marca", 50, typeof(System.String));
			base.AddAttributeInfo(@"modelo", 34, typeof(System.String));
			base.AddAttributeInfo(@"motor", 90, typeof(System.String));
			base.AddAttributeInfo(@"peso_bruto_vehicular", 30, typeof(System.String));
			base.AddAttributeInfo(@"potencia", 50, typeof(System.String));
			base.AddAttributeInfo(@"quinta_rueda", 60, typeof(System.String));
			base.AddAttributeInfo(@"rines", 35, typeof(System.String));
			base.AddAttributeInfo(@"sistema_combustible", 100, typeof(System.String));
			base.AddAttributeInfo(@"sistema_electrico", 80, typeof(System.String));
			base.AddAttributeInfo(@"sistema_entretenimiento", 64, typeof(System.String));
			base.AddAttributeInfo(@"sistema_escape", 100, typeof(System.String));
			base.AddAttributeInfo(@"sistema_frenos", 110, typeof(System.String));
			base.AddAttributeInfo(@"suspension_cabina", 145, typeof(System.String));
			base.AddAttributeInfo(@"suspension_delantera", 200, typeof(System.String));
			base.AddAttributeInfo(@"suspension_trasera", 200, typeof(System.String));
			base.AddAttributeInfo(@"tipo_combustible", 100, typeof(System.String));
			base.AddAttributeInfo(@"tipo_vehiculo", 100, typeof(System.String));
			base.AddAttributeInfo(@"torque", 60, typeof(System.String));
			base.AddAttributeInfo(@"transmision", 100, typeof(System.String));
			base.AddAttributeInfo(@"version", 60, typeof(System.String));
			
		}
		
		#endregion 

		/// <summary>
		/// Contructor
		/// </summary>
		public catalogo_ep() : base()
		{
			InitialiseAttributes();
			m_IsNull = new catalogo_epIsNull(base.Attributes);
		}
		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Aire acondicionado
		/// </p>
		public System.String aire_acondicionado
		{
			get
			{ 
				return base.Attributes["aire_acondicionado"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["aire_acondicionado"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Año
		/// </p>
		public System.String ano
		{
			get
			{ 
				return base.Attributes["ano"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["ano"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String arreglo
		{
			get
			{ 
				return base.Attributes["arreglo"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["arreglo"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Asiento operador
		/// </p>
		public System.String asiento_operador
		{
			get
			{ 
				return base.Attributes["asiento_operador"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["asiento_operador"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String bastidor
		{
			get
			{ 
				return base.Attributes["bastidor"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["bastidor"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String cabina
		{
			get
			{ 
				return base.Attributes["cabina"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["cabina"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String clase
		{
			get
			{ 
				return base.Attributes["clase"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["clase"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Cofre
		/// </p>
		public System.String cofre
		{
			get
			{ 
				return base.Attributes["cofre"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["cofre"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String complemento
		{
			get
			{ 
				return base.Attributes["complemento"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["complemento"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String cristales
		{
			get
			{ 
				return base.Attributes["cristales"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["cristales"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Distancia: Cabina a Eje Trasero
		/// </p>
		public System.String DcabinaACentroEjeTrasero
		{
			get
			{ 
				return base.Attributes["DcabinaACentroEjeTrasero"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["DcabinaACentroEjeTrasero"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Distancia: Cabina al final del Eje Trasero
		/// </p>
		public System.String DcabinaFinalEjeTrasero
		{
			get
			{ 
				return base.Attributes["DcabinaFinalEjeTrasero"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["DcabinaFinalEjeTrasero"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Distancia: Centro del Eje Trasero al final del Chasis
		/// </p>
		public System.String DcentEjeTrasAFinChasis
		{
			get
			{ 
				return base.Attributes["DcentEjeTrasAFinChasis"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["DcentEjeTrasAFinChasis"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String defensa
		{
			get
			{ 
				return base.Attributes["defensa"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["defensa"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String direccion
		{
			get
			{ 
				return base.Attributes["direccion"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["direccion"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Distancia entre ejes
		/// </p>
		public System.String dist_entre_ejes
		{
			get
			{ 
				return base.Attributes["dist_entre_ejes"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["dist_entre_ejes"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String dormitorio
		{
			get
			{ 
				return base.Attributes["dormitorio"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["dormitorio"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Eje delantero
		/// </p>
		public System.String eje_delantero
		{
			get
			{ 
				return base.Attributes["eje_delantero"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["eje_delantero"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Eje trasero
		/// </p>
		public System.String eje_trasero
		{
			get
			{ 
				return base.Attributes["eje_trasero"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["eje_trasero"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String embrague
		{
			get
			{ 
				return base.Attributes["embrague"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["embrague"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String espejos
		{
			get
			{ 
				return base.Attributes["espejos"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["espejos"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String faros
		{
			get
			{ 
				return base.Attributes["faros"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["faros"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Flecha de cardan
		/// </p>
		public System.String flecha_cardan
		{
			get
			{ 
				return base.Attributes["flecha_cardan"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["flecha_cardan"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Frenos auxiliares
		/// </p>
		public System.String frenos_auxiliares
		{
			get
			{ 
				return base.Attributes["frenos_auxiliares"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["frenos_auxiliares"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Ańo
		/// </p>
		public System.String id_ano
		{
			get
			{ 
				return base.Attributes["id_ano"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["id_ano"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String id_clase
		{
			get
			{ 
				return base.Attributes["id_clase"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["id_clase"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.Int32 id_ep
		{
			get
			{ 
				return (System.Int32)base.Attributes["id_ep"].Value; 
			}
			set
			{ 
				base.Attributes["id_ep"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String id_marca
		{
			get
			{ 
				return base.Attributes["id_marca"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["id_marca"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String id_modelo
		{
			get
			{ 
				return base.Attributes["id_modelo"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["id_modelo"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String id_version
		{
			get
			{ 
				return base.Attributes["id_version"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["id_version"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Largo total
		/// </p>
		public System.String largo_total
		{
			get
			{ 
				return base.Attributes["largo_total"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["largo_total"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String llantas
		{
			get
			{ 
				return base.Attributes["llantas"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["llantas"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String marca
		{
			get
			{ 
				return base.Attributes["marca"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["marca"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String modelo
		{
			get
			{ 
				return base.Attributes["modelo"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["modelo"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String motor
		{
			get
			{ 
				return base.Attributes["motor"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["motor"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Peso bruto vehicular
		/// </p>
		public System.String peso_bruto_vehicular
		{
			get
			{ 
				return base.Attributes["peso_bruto_vehicular"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["peso_bruto_vehicular"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String potencia
		{
			get
			{ 
				return base.Attributes["potencia"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["potencia"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Quinta rueda
		/// </p>
		public System.String quinta_rueda
		{
			get
			{ 
				return base.Attributes["quinta_rueda"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["quinta_rueda"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String rines
		{
			get
			{ 
				return base.Attributes["rines"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["rines"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Sistema combustible
		/// </p>
		public System.String sistema_combustible
		{
			get
			{ 
				return base.Attributes["sistema_combustible"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["sistema_combustible"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Sistema electrico
		/// </p>
		public System.String sistema_electrico
		{
			get
			{ 
				return base.Attributes["sistema_electrico"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["sistema_electrico"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Sistema de Entretenimiento
		/// </p>
		public System.String sistema_entretenimiento
		{
			get
			{ 
				return base.Attributes["sistema_entretenimiento"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["sistema_entretenimiento"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Sistema escape
		/// </p>
		public System.String sistema_escape
		{
			get
			{ 
				return base.Attributes["sistema_escape"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["sistema_escape"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Sistema frenos
		/// </p>
		public System.String sistema_frenos
		{
			get
			{ 
				return base.Attributes["sistema_frenos"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["sistema_frenos"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Suspensión cabina
		/// </p>
		public System.String suspension_cabina
		{
			get
			{ 
				return base.Attributes["suspension_cabina"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["suspension_cabina"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Suspensión delantera
		/// </p>
		public System.String suspension_delantera
		{
			get
			{ 
				return base.Attributes["suspension_delantera"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["suspension_delantera"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Suspensión trasera
		/// </p>
		public System.String suspension_trasera
		{
			get
			{ 
				return base.Attributes["suspension_trasera"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["suspension_trasera"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Tipo de combustible
		/// </p>
		public System.String tipo_combustible
		{
			get
			{ 
				return base.Attributes["tipo_combustible"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["tipo_combustible"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Tipo de vehiculo
		/// </p>
		public System.String tipo_vehiculo
		{
			get
			{ 
				return base.Attributes["tipo_vehiculo"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["tipo_vehiculo"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String torque
		{
			get
			{ 
				return base.Attributes["torque"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["torque"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String transmision
		{
			get
			{ 
				return base.Attributes["transmision"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["transmision"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String version
		{
			get
			{ 
				return base.Attributes["version"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["version"].Value = value; 
			}
		}

		public static class Attribute
		{
			public const string aire_acondicionado = "aire_acondicionado";
			public const string ano = "ano";
			public const string arreglo = "arreglo";
			public const string asiento_operador = "asiento_operador";
			public const string bastidor = "bastidor";
			public const string cabina = "cabina";
			public const string clase = "clase";
			public const string cofre = "cofre";
			public const string complemento = "complemento";
			public const string cristales = "cristales";
			public const string DcabinaACentroEjeTrasero = "DcabinaACentroEjeTrasero";
			public const string DcabinaFinalEjeTrasero = "DcabinaFinalEjeTrasero";
			public const string DcentEjeTrasAFinChasis = "DcentEjeTrasAFinChasis";
			public const string defensa = "defensa";
			public const string direccion = "direccion";
			public const string dist_entre_ejes = "dist_entre_ejes";
			public const string dormitorio = "dormitorio";
			public const string eje_delantero = "eje_delantero";
			public const string eje_trasero = "eje_trasero";
			public const string embrague = "embrague";
			public const string espejos = "espejos";
			public const string faros = "faros";
			public const string flecha_cardan = "flecha_cardan";
			public const string frenos_auxiliares = "frenos_auxiliares";
			public const string id_ano = "id_ano";
			public const string id_clase = "id_clase";
			public const string id_ep = "id_ep";
			public const string id_marca = "id_marca";
			public const string id_modelo = "id_modelo";
			public const string id_version = "id_version";
			public const string largo_total = "largo_total";
			public const string llantas = "llantas";
			public const string marca = "marca";
			public const string modelo = "modelo";
			public const string motor = "motor";
			public const string peso_bruto_vehicular = "peso_bruto_vehicular";
			public const string potencia = "potencia";
			public const string quinta_rueda = "quinta_rueda";
			public const string rines = "rines";
			public const string sistema_combustible = "sistema_combustible";
			public const string sistema_electrico = "sistema_electrico";
			public const string sistema_entretenimiento = "sistema_entretenimiento";
			public const string sistema_escape = "sistema_escape";
			public const string sistema_frenos = "sistema_frenos";
			public const string suspension_cabina = "suspension_cabina";
			public const string suspension_delantera = "suspension_delantera";
			public const string suspension_trasera = "suspension_trasera";
			public const string tipo_combustible = "tipo_combustible";
			public const string tipo_vehiculo = "tipo_vehiculo";
			public const string torque = "torque";
			public const string transmision = "transmision";
			public const string version = "version";
		}
	}
}
