using System;
using Garvidor.Common.BaseEntities;
using System.Data.Common;

namespace Garvidor.CyriNia.Entities 
{
	[Serializable]
	[PersistenceInfo("OBID", "DAT17S", "CYRINIA")]
	[Association("datos17", "wmi", 1, AggregationType.None, false)]
	public class datos17 : DocumentEntity
	{
		private datos17IsNull m_IsNull;

		public datos17IsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		#region initialise attribute information

		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(@"asano", 252, typeof(System.String));
			base.AddAttributeInfo(@"asclavewmi", 7, typeof(System.String));
			base.AddAttributeInfo(@"asdescrip", 50, typeof(System.String));
			base.AddAttributeInfo(@"asposicion", 5, typeof(System.String));
			base.AddAttributeInfo(@"asvalor", 5, typeof(System.String));
			base.AddAttributeInfo(@"cilindrada", 50, typeof(System.String));
			base.AddAttributeInfo(@"clase", 50, typeof(System.String));
			base.AddAttributeInfo(@"codgarvidor", 200, typeof(System.String));
			base.AddAttributeInfo(@"cvevehicular", 200, typeof(System.String));
			base.AddAttributeInfo(@"datos", 100, typeof(System.String));
			base.AddAttributeInfo(@"imagen", 50, typeof(System.String));
			base.AddAttributeInfo(@"marca", 90, typeof(System.String));
			base.AddAttributeInfo(@"modelo", 50, typeof(System.String));
			base.AddAttributeInfo(@"nocilindros", 30, typeof(System.String));
			base.AddAttributeInfo(@"noejes", 30, typeof(System.String));
			base.AddAttributeInfo(@"nopuertas", 50, typeof(System.String));
			base.AddAttributeInfo(@"pensamble", 100, typeof(System.String));
			base.AddAttributeInfo(@"tipo", 50, typeof(System.String));
			base.AddAttributeInfo(@"version", 50, typeof(System.String));
			
		}
		
		#endregion 

		/// <summary>
		/// Contructor
		/// </summary>
		public datos17() : base()
		{
			InitialiseAttributes();
			m_IsNull = new datos17IsNull(base.Attributes);
		}
		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: ASANO
		/// </p>
		public System.String asano
		{
			get
			{ 
				return base.Attributes["asano"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["asano"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: ASCLAVEWMI
		/// </p>
		public System.String asclavewmi
		{
			get
			{ 
				return base.Attributes["asclavewmi"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["asclavewmi"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: ASDESCRIP
		/// </p>
		public System.String asdescrip
		{
			get
			{ 
				return base.Attributes["asdescrip"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["asdescrip"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: ASPOSICION
		/// </p>
		public System.String asposicion
		{
			get
			{ 
				return base.Attributes["asposicion"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["asposicion"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: ASVALOR
		/// </p>
		public System.String asvalor
		{
			get
			{ 
				return base.Attributes["asvalor"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["asvalor"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Cilindrada
		/// </p>
		public System.String cilindrada
		{
			get
			{ 
				return base.Attributes["cilindrada"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["cilindrada"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Clase
		/// </p>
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
		/// Long Name: Codigo Garvidor
		/// </p>
		public System.String codgarvidor
		{
			get
			{ 
				return base.Attributes["codgarvidor"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["codgarvidor"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: CLAVE VEHICULAR
		/// </p>
		public System.String cvevehicular
		{
			get
			{ 
				return base.Attributes["cvevehicular"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["cvevehicular"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Datos
		/// </p>
		public System.String datos
		{
			get
			{ 
				return base.Attributes["datos"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["datos"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Imagen
		/// </p>
		public System.String imagen
		{
			get
			{ 
				return base.Attributes["imagen"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["imagen"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Marca
		/// </p>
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
		/// </p>
		/// Long Name: Modelo
		/// </p>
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
		/// </p>
		/// Long Name: No de Cilindros
		/// </p>
		public System.String nocilindros
		{
			get
			{ 
				return base.Attributes["nocilindros"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["nocilindros"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: No de ejes
		/// </p>
		public System.String noejes
		{
			get
			{ 
				return base.Attributes["noejes"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["noejes"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: No de puertas
		/// </p>
		public System.String nopuertas
		{
			get
			{ 
				return base.Attributes["nopuertas"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["nopuertas"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: País de Ensamble
		/// </p>
		public System.String pensamble
		{
			get
			{ 
				return base.Attributes["pensamble"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["pensamble"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Tipo
		/// </p>
		public System.String tipo
		{
			get
			{ 
				return base.Attributes["tipo"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["tipo"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		/// </p>
		/// Long Name: Versión
		/// </p>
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
			public const string asano = "asano";
			public const string asclavewmi = "asclavewmi";
			public const string asdescrip = "asdescrip";
			public const string asposicion = "asposicion";
			public const string asvalor = "asvalor";
			public const string cilindrada = "cilindrada";
			public const string clase = "clase";
			public const string codgarvidor = "codgarvidor";
			public const string cvevehicular = "cvevehicular";
			public const string datos = "datos";
			public const string imagen = "imagen";
			public const string marca = "marca";
			public const string modelo = "modelo";
			public const string nocilindros = "nocilindros";
			public const string noejes = "noejes";
			public const string nopuertas = "nopuertas";
			public const string pensamble = "pensamble";
			public const string tipo = "tipo";
			public const string version = "version";
		}
	}
}
