using System;
using Garvidor.Common.BaseEntities;
using System.Data.Common;

namespace Garvidor.CyriNia.Entities 
{
	[Serializable]
	[PersistenceInfo("OBID", "COAXPP", "CYRINIA")]
	[Garvidor.Common.BaseEntities.Association("datosnissan", "datosnissan", 0, AggregationType.None, true)]
	[Garvidor.Common.BaseEntities.Association("cod_ax_prueba", "anos", 1, AggregationType.None, false)]
	public class cod_ax_prueba : DocumentEntity
	{
		private cod_ax_pruebaIsNull m_IsNull;

		public cod_ax_pruebaIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		#region initialise attribute information

		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(@"ANO", 10, typeof(System.String));
			base.AddAttributeInfo(@"AX_COD", 10, typeof(System.String));
			base.AddAttributeInfo(@"AX_COD_EQUIPO", 250, typeof(System.String));
			base.AddAttributeInfo(@"MARCA", 60, typeof(System.String));
			base.AddAttributeInfo(@"MODELO", 60, typeof(System.String));
			base.AddAttributeInfo(@"STATUS", 0, typeof(System.Int32));
			base.AddAttributeInfo(@"VERSION", 90, typeof(System.String));
			base.AddAttributeInfo(@"VERSION_C", 150, typeof(System.String));
			
		}
		
		#endregion 

		/// <summary>
		/// Contructor
		/// </summary>
		public cod_ax_prueba() : base()
		{
			InitialiseAttributes();
			m_IsNull = new cod_ax_pruebaIsNull(base.Attributes);
		}
		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String ANO
		{
			get
			{ 
				return base.Attributes["ANO"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["ANO"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String AX_COD
		{
			get
			{ 
				return base.Attributes["AX_COD"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["AX_COD"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String AX_COD_EQUIPO
		{
			get
			{ 
				return base.Attributes["AX_COD_EQUIPO"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["AX_COD_EQUIPO"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String MARCA
		{
			get
			{ 
				return base.Attributes["MARCA"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["MARCA"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String MODELO
		{
			get
			{ 
				return base.Attributes["MODELO"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["MODELO"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.Int32 STATUS
		{
			get
			{ 
				return (System.Int32)base.Attributes["STATUS"].Value; 
			}
			set
			{ 
				base.Attributes["STATUS"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String VERSION
		{
			get
			{ 
				return base.Attributes["VERSION"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["VERSION"].Value = value; 
			}
		}

		/// <summary>
		/// Gets/sets a value
		/// </summary>
		public System.String VERSION_C
		{
			get
			{ 
				return base.Attributes["VERSION_C"].Value as System.String; 
			}
			set
			{ 
				base.Attributes["VERSION_C"].Value = value; 
			}
		}

		public EntityList<datosnissan> datosnissan
		{
			get
			{
				return (EntityList<datosnissan>)base.Associated["datosnissan"].AsList;
			}
		}

		public static class Association
		{
			public const string datosnissan = "datosnissan";
		}

		public static class Attribute
		{
			public const string ANO = "ANO";
			public const string AX_COD = "AX_COD";
			public const string AX_COD_EQUIPO = "AX_COD_EQUIPO";
			public const string MARCA = "MARCA";
			public const string MODELO = "MODELO";
			public const string STATUS = "STATUS";
			public const string VERSION = "VERSION";
			public const string VERSION_C = "VERSION_C";
		}
	}
}
