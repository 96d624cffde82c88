/*
 * Defines persisted record types, each a DocumentEntity that keeps its values in a table keyed by
 * column name rather than in C# fields. Each entity constructor first registers every column with
 * AddAttributeInfo, giving its name, width and CLR type. It then builds a companion IsNull helper
 * over the same Attributes table. The typed properties read and write Attributes[name].Value, so
 * the nested Attribute constants are the column keys shared by registration, the properties and
 * the null checks. Class-level attributes carry storage and association settings, and association
 * properties read the Associated table either as a list or as a single object.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities {
	// Type Declarations 

	[AssociationAttribute("reporte", "usuario", 1, AggregationType.none, false)]
	[PersistenceInfo("OBID","REPORC","CYRINIA")]
	[Serializable()]
	public class reporte : DocumentEntity {
		/// <summary>
		/// Column keys for reporte. Each constant's text equals its name, and the same string is
		/// used in three places: to register the column in InitialiseAttributes, to index
		/// Attributes in the property accessors, and to index the table in the IsNull helper.
		/// Changing a value in only one of those places makes them use different keys.
		/// </summary>
		public static class Attribute {
			public const string caso_uso = "caso_uso";
			public const string clave = "clave";
			public const string empresa = "empresa";
			public const string estado = "estado";
			/// <summary>
			/// fech_reporte, fecha_cierre and fecha_inicial are registered as DateTime, so their
			/// getters unbox Value and need it to be non-null.
			/// </summary>
			public const string fech_reporte = "fech_reporte";
			public const string fecha_cierre = "fecha_cierre";
			public const string fecha_inicial = "fecha_inicial";
			public const string id_reporte = "id_reporte";
			public const string id_user = "id_user";
			public const string mensaje = "mensaje";
			public const string nombre = "nombre";
			public const string responsable = "responsable";
			public const string resultado = "resultado";
			public const string solucion = "solucion";
		}

		/// <summary>
		/// Set once in the constructor and never reassigned here, so IsNull returns the same helper
		/// for the life of the entity. Its checks are how a caller tests a column before reading an
		/// Int32 or DateTime property, whose cast throws on a null Value.
		/// </summary>
		private reporteIsNull m_IsNull;
		public reporteIsNull IsNull
		{
			get { return m_IsNull; }
		}
		/// <summary>
		/// The second argument equals the width that each property summary gives as CHAR(n), for
		/// example 7 for estado and 60 for mensaje. Int32 and DateTime columns pass 0. The third
		/// argument is the CLR type that the matching getter casts or converts Value to.
		/// </summary>
		private void InitialiseAttributes() {
			AddAttributeInfo( Attribute.caso_uso, 20, typeof(System.String) );
			AddAttributeInfo( Attribute.clave, 20, typeof(System.String) );
			AddAttributeInfo( Attribute.empresa, 20, typeof(System.String) );
			AddAttributeInfo( Attribute.estado, 7, typeof(System.String) );
			AddAttributeInfo( Attribute.fech_reporte, 0, typeof(System.DateTime) );
			AddAttributeInfo( Attribute.fecha_cierre, 0, typeof(System.DateTime) );
			AddAttributeInfo( Attribute.fecha_inicial, 0, typeof(System.DateTime) );
			AddAttributeInfo( Attribute.id_reporte, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.id_user, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.mensaje, 60, typeof(System.String) );
			AddAttributeInfo( Attribute.nombre, 30, typeof(System.String) );
			AddAttributeInfo( Attribute.responsable, 25, typeof(System.String) );
			AddAttributeInfo( Attribute.resultado, 22, typeof(System.String) );
			AddAttributeInfo( Attribute.solucion, 40, typeof(System.String) );
		}

		/// <summary>
		/// Columns are registered first, so that every key the accessors and the IsNull helper
		/// index by exists before any property is used. The helper is then built from the same
		/// Attributes table.
		/// </summary>
		public reporte(){
			InitialiseAttributes();
			m_IsNull = new reporteIsNull(Attributes);
		}

		
		/// <summary>
		/// caso_uso : 
		///   String, Indexeable word
		///   OBID type: CHAR(20)
		/// </summary>
		public String 	caso_uso
		{
			get
			{
				// `as String` yields null both when Value is null and when it holds a non-string
				// object, so a null result alone does not tell those cases apart.
				return Attributes[Attribute.caso_uso].Value as String;
			}
			set
			{
				// Stores whatever reference is given, including null; this setter does no length
				// check against the registered width of 20.
				Attributes[Attribute.caso_uso].Value = value;
			}
		}

		/// <summary>
		/// clave : 
		///   String, Indexeable word
		///   OBID type: CHAR(20)
		/// </summary>
		public String 	clave
		{
			get
			{
				return Attributes[Attribute.clave].Value as String;
			}
			set
			{
				Attributes[Attribute.clave].Value = value;
			}
		}

		/// <summary>
		/// empresa : 
		///   String, Indexeable word
		///   OBID type: CHAR(20)
		/// </summary>
		public String 	empresa
		{
			get
			{
				return Attributes[Attribute.empresa].Value as String;
			}
			set
			{
				Attributes[Attribute.empresa].Value = value;
			}
		}

		/// <summary>
		/// estado : 
		///   String, Indexeable word
		///   OBID type: CHAR(7)
		/// </summary>
		public String 	estado
		{
			get
			{
				return Attributes[Attribute.estado].Value as String;
			}
			set
			{
				Attributes[Attribute.estado].Value = value;
			}
		}

		/// <summary>
		/// fech_reporte : 
		///   DateTime, Indexeable date
		///   OBID type: DATE
		/// </summary>
		public System.DateTime 	fech_reporte
		{
			get
			{
				// Unboxing cast: a null Value throws NullReferenceException, and a boxed value of
				// another type throws InvalidCastException. This differs from the string getters,
				// which return null in those cases.
				return (System.DateTime)Attributes[Attribute.fech_reporte].Value;
			}
			set
			{
				// The DateTime is boxed into Value, so after any assignment Value is non-null and
				// a null check reports the column as set, even for DateTime.MinValue.
				Attributes[Attribute.fech_reporte].Value = value;
			}
		}

		/// <summary>
		/// fecha_cierre : 
		///   DateTime, Indexeable date
		///   OBID type: DATE
		/// </summary>
		public System.DateTime 	fecha_cierre
		{
			get
			{
				return (System.DateTime)Attributes[Attribute.fecha_cierre].Value;
			}
			set
			{
				Attributes[Attribute.fecha_cierre].Value = value;
			}
		}

		/// <summary>
		/// fecha_inicial : 
		///   DateTime, Indexeable date
		///   OBID type: DATE
		/// </summary>
		public System.DateTime 	fecha_inicial
		{
			get
			{
				return (System.DateTime)Attributes[Attribute.fecha_inicial].Value;
			}
			set
			{
				Attributes[Attribute.fecha_inicial].Value = value;
			}
		}

		/// <summary>
		/// id_reporte : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	id_reporte
		{
			get
			{
				// Same unboxing rule as the DateTime getters: Int32 has no null, so a null Value
				// throws here instead of returning 0.
				return (Int32)Attributes[Attribute.id_reporte].Value;
			}
			set
			{
				Attributes[Attribute.id_reporte].Value = value;
			}
		}

		/// <summary>
		/// id_user : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	id_user
		{
			get
			{
				return (Int32)Attributes[Attribute.id_user].Value;
			}
			set
			{
				Attributes[Attribute.id_user].Value = value;
			}
		}

		/// <summary>
		/// mensaje : 
		///   String, Indexeable word
		///   OBID type: CHAR(60)
		/// </summary>
		public String 	mensaje
		{
			get
			{
				return Attributes[Attribute.mensaje].Value as String;
			}
			set
			{
				Attributes[Attribute.mensaje].Value = value;
			}
		}

		/// <summary>
		/// nombre : 
		///   String, Indexeable word
		///   OBID type: CHAR(30)
		/// </summary>
		public String 	nombre
		{
			get
			{
				return Attributes[Attribute.nombre].Value as String;
			}
			set
			{
				Attributes[Attribute.nombre].Value = value;
			}
		}

		/// <summary>
		/// responsable : 
		///   String, Indexeable word
		///   OBID type: CHAR(25)
		/// </summary>
		public String 	responsable
		{
			get
			{
				return Attributes[Attribute.responsable].Value as String;
			}
			set
			{
				Attributes[Attribute.responsable].Value = value;
			}
		}

		/// <summary>
		/// resultado : 
		///   String, Indexeable word
		///   OBID type: CHAR(22)
		/// </summary>
		public String 	resultado
		{
			get
			{
				return Attributes[Attribute.resultado].Value as String;
			}
			set
			{
				Attributes[Attribute.resultado].Value = value;
			}
		}

		/// <summary>
		/// solucion : 
		///   String, Indexeable word
		///   OBID type: CHAR(40)
		/// </summary>
		public String 	solucion
		{
			get
			{
				return Attributes[Attribute.solucion].Value as String;
			}
			set
			{
				Attributes[Attribute.solucion].Value = value;
			}
		}

	}
	/// <summary>
	/// Follows the same registration and property pattern as reporte. It declares an association
	/// naming autos_seg, which no property in this class reads.
	/// </summary>
	[AssociationAttribute("sesa_ocra", "autos_seg", 1, AggregationType.none, false)]
	[PersistenceInfo("OBID","AMISOE","CYRINIA")]
	[Serializable()]
	public class sesa_ocra : DocumentEntity {
		/// <summary>
		/// idOcra and idSesa are the only Int32 columns; the rest are strings, the widest being
		/// descripcion at 120 characters.
		/// </summary>
		public static class Attribute {
			public const string clasificacion = "clasificacion";
			public const string descripcion = "descripcion";
			public const string idOcra = "idOcra";
			public const string idSesa = "idSesa";
			public const string marca = "marca";
			public const string segmento = "segmento";
		}

		private sesa_ocraIsNull m_IsNull;
		public sesa_ocraIsNull IsNull
		{
			get { return m_IsNull; }
		}
		/// <summary>
		/// Widths are clasificacion 60, descripcion 120, marca 90 and segmento 60; the two Int32
		/// ids pass 0, like every non-string column here.
		/// </summary>
		private void InitialiseAttributes() {
			AddAttributeInfo( Attribute.clasificacion, 60, typeof(System.String) );
			AddAttributeInfo( Attribute.descripcion, 120, typeof(System.String) );
			AddAttributeInfo( Attribute.idOcra, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.idSesa, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.marca, 90, typeof(System.String) );
			AddAttributeInfo( Attribute.segmento, 60, typeof(System.String) );
		}

		public sesa_ocra(){
			InitialiseAttributes();
			m_IsNull = new sesa_ocraIsNull(Attributes);
		}

		
		/// <summary>
		/// clasificacion : 
		///   String, Indexeable word
		///   OBID type: CHAR(60)
		/// </summary>
		public String 	clasificacion
		{
			get
			{
				return Attributes[Attribute.clasificacion].Value as String;
			}
			set
			{
				Attributes[Attribute.clasificacion].Value = value;
			}
		}

		/// <summary>
		/// descripcion : 
		///   String, Indexeable word
		///   OBID type: CHAR(120)
		/// </summary>
		public String 	descripcion
		{
			get
			{
				return Attributes[Attribute.descripcion].Value as String;
			}
			set
			{
				Attributes[Attribute.descripcion].Value = value;
			}
		}

		/// <summary>
		/// idOcra : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	idOcra
		{
			get
			{
				// Unboxes Value, so it throws when Value is null; code that may meet a row without
				// this id should test through IsNull first.
				return (Int32)Attributes[Attribute.idOcra].Value;
			}
			set
			{
				Attributes[Attribute.idOcra].Value = value;
			}
		}

		/// <summary>
		/// idSesa : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	idSesa
		{
			get
			{
				return (Int32)Attributes[Attribute.idSesa].Value;
			}
			set
			{
				Attributes[Attribute.idSesa].Value = value;
			}
		}

		/// <summary>
		/// marca : 
		///   String, Indexeable word
		///   OBID type: CHAR(90)
		/// </summary>
		public String 	marca
		{
			get
			{
				return Attributes[Attribute.marca].Value as String;
			}
			set
			{
				Attributes[Attribute.marca].Value = value;
			}
		}

		/// <summary>
		/// segmento : 
		///   String, Indexeable word
		///   OBID type: CHAR(60)
		/// </summary>
		public String 	segmento
		{
			get
			{
				return Attributes[Attribute.segmento].Value as String;
			}
			set
			{
				Attributes[Attribute.segmento].Value = value;
			}
		}

	}
	/// <summary>
	/// Declares no AssociationAttribute, so unlike reporte or usuario it lists no links; both of
	/// its columns are four-character strings.
	/// </summary>
	[PersistenceInfo("OBID","SUBCAC","CYRINIA")]
	[Serializable()]
	public class subcadena : DocumentEntity {
		public static class Attribute {
			/// <summary>
			/// The key text stays "subcadena" even though the C# property is _subcadena, so the
			/// attribute table sees the column as subcadena.
			/// </summary>
			public const string subcadena = "subcadena";
			public const string wmi = "wmi";
		}

		private subcadenaIsNull m_IsNull;
		public subcadenaIsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes() {
			AddAttributeInfo( Attribute.subcadena, 4, typeof(System.String) );
			AddAttributeInfo( Attribute.wmi, 4, typeof(System.String) );
		}

		public subcadena(){
			InitialiseAttributes();
			m_IsNull = new subcadenaIsNull(Attributes);
		}

		
		/// <summary>
		/// subcadena : 
		///   String, Indexeable word
		///   OBID type: CHAR(4)
		/// </summary>
		public String 	_subcadena
		{
			// The property is named _subcadena because C# forbids a member with the same name as
			// its enclosing class; the getter still indexes by the "subcadena" key.
			get
			{
				return Attributes[Attribute.subcadena].Value as String;
			}
			set
			{
				Attributes[Attribute.subcadena].Value = value;
			}
		}

		/// <summary>
		/// wmi : 
		///   String, Indexeable word
		///   OBID type: CHAR(4)
		/// </summary>
		public String 	wmi
		{
			get
			{
				return Attributes[Attribute.wmi].Value as String;
			}
			set
			{
				Attributes[Attribute.wmi].Value = value;
			}
		}
	}
	/// <summary>
	/// Repeats subcadena's two four-character columns under a different PersistenceInfo second
	/// argument. Here the property can be named subcadena because the enclosing class name differs.
	/// </summary>
	[PersistenceInfo("OBID","SUBAAC","CYRINIA")]
	[Serializable()]
	public class subcadenaa : DocumentEntity {
		public static class Attribute {
			public const string subcadena = "subcadena";
			public const string wmi = "wmi";
		}

		private subcadenaaIsNull m_IsNull;
		public subcadenaaIsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes() {
			AddAttributeInfo( Attribute.subcadena, 4, typeof(System.String) );
			AddAttributeInfo( Attribute.wmi, 4, typeof(System.String) );
		}

		public subcadenaa(){
			InitialiseAttributes();
			m_IsNull = new subcadenaaIsNull(Attributes);
		}

		
		/// <summary>
		/// subcadena : 
		///   String, Indexeable word
		///   OBID type: CHAR(4)
		/// </summary>
		public String 	subcadena
		{
			get
			{
				return Attributes[Attribute.subcadena].Value as String;
			}
			set
			{
				Attributes[Attribute.subcadena].Value = value;
			}
		}

		/// <summary>
		/// wmi : 
		///   String, Indexeable word
		///   OBID type: CHAR(4)
		/// </summary>
		public String 	wmi
		{
			get
			{
				return Attributes[Attribute.wmi].Value as String;
			}
			set
			{
				Attributes[Attribute.wmi].Value = value;
			}
		}

	}
	/// <summary>
	/// Holds one Int32 column, cambio, so it stores only whole numbers.
	/// </summary>
	[PersistenceInfo("OBID","TIPCAC","CYRINIA")]
	[Serializable()]
	public class tipo_cambio : DocumentEntity {
		public static class Attribute {
			public const string cambio = "cambio";
		}

		private tipo_cambioIsNull m_IsNull;
		public tipo_cambioIsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes() {
			AddAttributeInfo( Attribute.cambio, 0, typeof(System.Int32) );
		}

		public tipo_cambio(){
			InitialiseAttributes();
			m_IsNull = new tipo_cambioIsNull(Attributes);
		}

		
		/// <summary>
		/// cambio : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	cambio
		{
			get
			{
				// Unboxes Value, so a null Value throws; test IsNull before reading this getter on
				// a fresh tipo_cambio.
				return (Int32)Attributes[Attribute.cambio].Value;
			}
			set
			{
				Attributes[Attribute.cambio].Value = value;
			}
		}
	}
	/// <summary>
	/// Pairs an Int32 id_catalogo with compra and venta. Those two are registered as 30-character
	/// strings rather than numeric types, so their getters return text and any arithmetic needs a
	/// parse by the caller.
	/// </summary>
	[PersistenceInfo("OBID","TMPREC","CYRINIA")]
	[Serializable()]
	public class tmp_precios_au : DocumentEntity {
		public static class Attribute {
			public const string compra = "compra";
			public const string id_catalogo = "id_catalogo";
			public const string venta = "venta";
		}

		private tmp_precios_auIsNull m_IsNull;
		public tmp_precios_auIsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes() {
			AddAttributeInfo( Attribute.compra, 30, typeof(System.String) );
			AddAttributeInfo( Attribute.id_catalogo, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.venta, 30, typeof(System.String) );
		}

		public tmp_precios_au(){
			InitialiseAttributes();
			m_IsNull = new tmp_precios_auIsNull(Attributes);
		}

		
		/// <summary>
		/// compra : 
		///   String, Indexeable word
		///   OBID type: CHAR(30)
		/// </summary>
		public String 	compra
		{
			get
			{
				return Attributes[Attribute.compra].Value as String;
			}
			set
			{
				Attributes[Attribute.compra].Value = value;
			}
		}

		/// <summary>
		/// id_catalogo : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	id_catalogo
		{
			get
			{
				return (Int32)Attributes[Attribute.id_catalogo].Value;
			}
			set
			{
				Attributes[Attribute.id_catalogo].Value = value;
			}
		}

		/// <summary>
		/// venta : 
		///   String, Indexeable word
		///   OBID type: CHAR(30)
		/// </summary>
		public String 	venta
		{
			get
			{
				return Attributes[Attribute.venta].Value as String;
			}
			set
			{
				Attributes[Attribute.venta].Value = value;
			}
		}
	}
	/// <summary>
	/// Stores a single 30-character string column, vin, and declares no associations.
	/// </summary>
	[PersistenceInfo("OBID","TMPSEE","CYRINIA")]
	[Serializable()]
	public class tmp_setravi3 : DocumentEntity {
		public static class Attribute {
			public const string vin = "vin";
		}

		private tmp_setravi3IsNull m_IsNull;
		public tmp_setravi3IsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes() {
			AddAttributeInfo( Attribute.vin, 30, typeof(System.String) );
		}

		public tmp_setravi3(){
			InitialiseAttributes();
			m_IsNull = new tmp_setravi3IsNull(Attributes);
		}

		
		/// <summary>
		/// vin : 
		///   String, Indexeable word
		///   OBID type: CHAR(30)
		/// </summary>
		public String 	vin
		{
			get
			{
				return Attributes[Attribute.vin].Value as String;
			}
			set
			{
				Attributes[Attribute.vin].Value = value;
			}
		}
	}
	/// <summary>
	/// These three entries match the keys in usuario.Association. In this class, the entries whose
	/// third argument is 0 are read as lists (reporte, bitacora), and the one with 1 is read as a
	/// single object (admin).
	/// </summary>
	[AssociationAttribute("reporte", "reporte", 0, AggregationType.none, true)]
	[AssociationAttribute("admin", "admin", 1, AggregationType.none, true)]
	[AssociationAttribute("bitacora", "bitacora", 0, AggregationType.none, true)]
	[PersistenceInfo("OBID","USUARC","CYRINIA")]
	[Serializable()]
	public class usuario : DocumentEntity {
		public static class Attribute {
			public const string consultas = "consultas";
			public const string descripcion = "descripcion";
			public const string email = "email";
			public const string empresa = "empresa";
			public const string fefinal = "fefinal";
			public const string feinicial = "feinicial";
			public const string ferenovar = "ferenovar";
			public const string id_user = "id_user";
			public const string nombre = "nombre";
			public const string pass = "pass";
			public const string status = "status";
			public const string telefono = "telefono";
			public const string usuario = "usuario";
		}

		/// <summary>
		/// Keys into Associated. Each equals the first argument of one AssociationAttribute on this
		/// class, so renaming an association means changing both.
		/// </summary>
		public static class Association {
			public const string reporte = "reporte";
			public const string admin = "admin";
			public const string bitacora = "bitacora";
		}

		private usuarioIsNull m_IsNull;
		public usuarioIsNull IsNull
		{
			get { return m_IsNull; }
		}
		/// <summary>
		/// Registers 13 columns. pass is 41 characters wide and descripcion 114, while consultas,
		/// id_user and the three fe-prefixed dates pass 0 as non-string columns.
		/// </summary>
		private void InitialiseAttributes() {
			AddAttributeInfo( Attribute.consultas, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.descripcion, 114, typeof(System.String) );
			AddAttributeInfo( Attribute.email, 40, typeof(System.String) );
			AddAttributeInfo( Attribute.empresa, 20, typeof(System.String) );
			AddAttributeInfo( Attribute.fefinal, 0, typeof(System.DateTime) );
			AddAttributeInfo( Attribute.feinicial, 0, typeof(System.DateTime) );
			AddAttributeInfo( Attribute.ferenovar, 0, typeof(System.DateTime) );
			AddAttributeInfo( Attribute.id_user, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.nombre, 30, typeof(System.String) );
			AddAttributeInfo( Attribute.pass, 41, typeof(System.String) );
			AddAttributeInfo( Attribute.status, 10, typeof(System.String) );
			AddAttributeInfo( Attribute.telefono, 25, typeof(System.String) );
			AddAttributeInfo( Attribute.usuario, 30, typeof(System.String) );
		}

		public usuario(){
			InitialiseAttributes();
			// Same order as in the other entities: register columns, then build the IsNull helper
			// over Attributes.
			m_IsNull = new usuarioIsNull(Attributes);
		}

		
		/// <summary>
		/// Casts the Associated entry's AsList to EntityList&lt;reporte&gt;. A list of another type
		/// throws InvalidCastException, and a null AsList makes this property return null.
		/// </summary>
		public EntityList<reporte> reporte
		{
			get { return (EntityList<reporte>)Associated[ Association.reporte ].AsList; }
		}
		/// <summary>
		/// Single-valued link: AsObject is cast to admin, so a null AsObject gives null here rather
		/// than an exception.
		/// </summary>
		public admin admin
		{
			get { return (admin)Associated[ Association.admin ].AsObject; }
		}
		public EntityList<bitacora> bitacora
		{
			get { return (EntityList<bitacora>)Associated[ Association.bitacora ].AsList; }
		}
		/// <summary>
		/// consultas : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	consultas
		{
			get
			{
				// Unboxed from Value, so it throws when Value is null; nothing in this class
				// changes consultas except this setter.
				return (Int32)Attributes[Attribute.consultas].Value;
			}
			set
			{
				Attributes[Attribute.consultas].Value = value;
			}
		}

		/// <summary>
		/// descripcion : 
		///   String, Indexeable word
		///   OBID type: CHAR(114)
		/// </summary>
		public String 	descripcion
		{
			get
			{
				return Attributes[Attribute.descripcion].Value as String;
			}
			set
			{
				Attributes[Attribute.descripcion].Value = value;
			}
		}

		/// <summary>
		/// email : 
		///   String, Indexeable word
		///   OBID type: CHAR(40)
		/// </summary>
		public String 	email
		{
			get
			{
				return Attributes[Attribute.email].Value as String;
			}
			set
			{
				Attributes[Attribute.email].Value = value;
			}
		}

		/// <summary>
		/// empresa : 
		///   String, Indexeable word
		///   OBID type: CHAR(20)
		/// </summary>
		public String 	empresa
		{
			get
			{
				return Attributes[Attribute.empresa].Value as String;
			}
			set
			{
				Attributes[Attribute.empresa].Value = value;
			}
		}

		/// <summary>
		/// fefinal : 
		///   DateTime, Indexeable date
		///   OBID type: DATE
		/// </summary>
		public System.DateTime 	fefinal
		{
			get
			{
				// DateTime unboxing; a null Value throws, so check IsNull before reading fefinal
				// on a user whose dates may be unset.
				return (System.DateTime)Attributes[Attribute.fefinal].Value;
			}
			set
			{
				Attributes[Attribute.fefinal].Value = value;
			}
		}

		/// <summary>
		/// feinicial : 
		///   DateTime, Indexeable date
		///   OBID type: DATE
		/// </summary>
		public System.DateTime 	feinicial
		{
			get
			{
				return (System.DateTime)Attributes[Attribute.feinicial].Value;
			}
			set
			{
				Attributes[Attribute.feinicial].Value = value;
			}
		}

		/// <summary>
		/// ferenovar : 
		///   DateTime, Indexeable date
		///   OBID type: DATE
		/// </summary>
		public System.DateTime 	ferenovar
		{
			get
			{
				return (System.DateTime)Attributes[Attribute.ferenovar].Value;
			}
			set
			{
				Attributes[Attribute.ferenovar].Value = value;
			}
		}

		/// <summary>
		/// id_user : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	id_user
		{
			get
			{
				return (Int32)Attributes[Attribute.id_user].Value;
			}
			set
			{
				Attributes[Attribute.id_user].Value = value;
			}
		}

		/// <summary>
		/// nombre : 
		///   String, Indexeable word
		///   OBID type: CHAR(30)
		/// </summary>
		public String 	nombre
		{
			get
			{
				return Attributes[Attribute.nombre].Value as String;
			}
			set
			{
				Attributes[Attribute.nombre].Value = value;
			}
		}

		/// <summary>
		/// pass : 
		///   String, Indexeable word
		///   OBID type: CHAR(41)
		/// </summary>
		public String 	pass
		{
			get
			{
				// pass is held as a plain String and passes through these accessors unchanged; its
				// registered width is 41.
				return Attributes[Attribute.pass].Value as String;
			}
			set
			{
				Attributes[Attribute.pass].Value = value;
			}
		}

		/// <summary>
		/// status : 
		///   String, Indexeable word
		///   OBID type: CHAR(10)
		/// </summary>
		public String 	status
		{
			get
			{
				return Attributes[Attribute.status].Value as String;
			}
			set
			{
				Attributes[Attribute.status].Value = value;
			}
		}

		/// <summary>
		/// telefono : 
		///   String, Indexeable word
		///   OBID type: CHAR(25)
		/// </summary>
		public String 	telefono
		{
			get
			{
				return Attributes[Attribute.telefono].Value as String;
			}
			set
			{
				Attributes[Attribute.telefono].Value = value;
			}
		}

		/// <summary>
		/// usuario : 
		///   String, Indexeable word
		///   OBID type: CHAR(30)
		/// </summary>
		public String 	_usuario
		{
			// Named _usuario because C# forbids a member with the same name as its enclosing class
			// usuario; the attribute key stays "usuario".
			get
			{
				return Attributes[Attribute.usuario].Value as String;
			}
			set
			{
				Attributes[Attribute.usuario].Value = value;
			}
		}

	}
	/// <summary>
	/// Has twelve Int32 columns D_1 to D_12, an Int32 id_segmento and a 50-character string TIPO,
	/// and declares no associations.
	/// </summary>
	[PersistenceInfo("OBID","VCOEPC","CYRINIA")]
	[Serializable()]
	public class v_com_ep : DocumentEntity {
		public static class Attribute {
			public const string D_1 = "D_1";
			public const string D_10 = "D_10";
			public const string D_11 = "D_11";
			public const string D_12 = "D_12";
			public const string D_2 = "D_2";
			public const string D_3 = "D_3";
			public const string D_4 = "D_4";
			public const string D_5 = "D_5";
			public const string D_6 = "D_6";
			public const string D_7 = "D_7";
			public const string D_8 = "D_8";
			public const string D_9 = "D_9";
			public const string id_segmento = "id_segmento";
			public const string TIPO = "TIPO";
		}

		private v_com_epIsNull m_IsNull;
		public v_com_epIsNull IsNull
		{
			get { return m_IsNull; }
		}
		/// <summary>
		/// Columns are registered in string order, so D_10, D_11 and D_12 come before D_2. The
		/// properties look values up by key, so this order does not change which column a property
		/// reads.
		/// </summary>
		private void InitialiseAttributes() {
			AddAttributeInfo( Attribute.D_1, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_10, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_11, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_12, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_2, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_3, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_4, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_5, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_6, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_7, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_8, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.D_9, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.id_segmento, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.TIPO, 50, typeof(System.String) );
		}

		public v_com_ep(){
			InitialiseAttributes();
			m_IsNull = new v_com_epIsNull(Attributes);
		}

		
		/// <summary>
		/// D_1 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_1
		{
			get
			{
				// Like every Int32 getter here, unboxing throws on a null Value. Reading all
				// twelve D_ properties of a partly filled row therefore needs an IsNull check for
				// each one.
				return (Int32)Attributes[Attribute.D_1].Value;
			}
			set
			{
				Attributes[Attribute.D_1].Value = value;
			}
		}

		/// <summary>
		/// D_10 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_10
		{
			get
			{
				return (Int32)Attributes[Attribute.D_10].Value;
			}
			set
			{
				Attributes[Attribute.D_10].Value = value;
			}
		}

		/// <summary>
		/// D_11 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_11
		{
			get
			{
				return (Int32)Attributes[Attribute.D_11].Value;
			}
			set
			{
				Attributes[Attribute.D_11].Value = value;
			}
		}

		/// <summary>
		/// D_12 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_12
		{
			get
			{
				return (Int32)Attributes[Attribute.D_12].Value;
			}
			set
			{
				Attributes[Attribute.D_12].Value = value;
			}
		}

		/// <summary>
		/// D_2 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_2
		{
			get
			{
				return (Int32)Attributes[Attribute.D_2].Value;
			}
			set
			{
				Attributes[Attribute.D_2].Value = value;
			}
		}

		/// <summary>
		/// D_3 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_3
		{
			get
			{
				return (Int32)Attributes[Attribute.D_3].Value;
			}
			set
			{
				Attributes[Attribute.D_3].Value = value;
			}
		}

		/// <summary>
		/// D_4 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_4
		{
			get
			{
				return (Int32)Attributes[Attribute.D_4].Value;
			}
			set
			{
				Attributes[Attribute.D_4].Value = value;
			}
		}

		/// <summary>
		/// D_5 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_5
		{
			get
			{
				return (Int32)Attributes[Attribute.D_5].Value;
			}
			set
			{
				Attributes[Attribute.D_5].Value = value;
			}
		}

		/// <summary>
		/// D_6 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_6
		{
			get
			{
				return (Int32)Attributes[Attribute.D_6].Value;
			}
			set
			{
				Attributes[Attribute.D_6].Value = value;
			}
		}

		/// <summary>
		/// D_7 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_7
		{
			get
			{
				return (Int32)Attributes[Attribute.D_7].Value;
			}
			set
			{
				Attributes[Attribute.D_7].Value = value;
			}
		}

		/// <summary>
		/// D_8 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_8
		{
			get
			{
				return (Int32)Attributes[Attribute.D_8].Value;
			}
			set
			{
				Attributes[Attribute.D_8].Value = value;
			}
		}

		/// <summary>
		/// D_9 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	D_9
		{
			get
			{
				return (Int32)Attributes[Attribute.D_9].Value;
			}
			set
			{
				Attributes[Attribute.D_9].Value = value;
			}
		}

		/// <summary>
		/// id_segmento : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	id_segmento
		{
			get
			{
				// Unboxes id_segmento; throws when Value is null.
				return (Int32)Attributes[Attribute.id_segmento].Value;
			}
			set
			{
				Attributes[Attribute.id_segmento].Value = value;
			}
		}

		/// <summary>
		/// TIPO : 
		///   String, Indexeable word
		///   OBID type: CHAR(50)
		/// </summary>
		public String 	TIPO
		{
			get
			{
				return Attributes[Attribute.TIPO].Value as String;
			}
			set
			{
				Attributes[Attribute.TIPO].Value = value;
			}
		}
	}
	/// <summary>
	/// Holds four Int32 columns and declares an association to anos that no property in this class
	/// reads.
	/// </summary>
	[AssociationAttribute("val_com", "anos", 1, AggregationType.none, false)]
	[PersistenceInfo("OBID","VALCOS","CYRINIA")]
	[Serializable()]
	public class val_com : DocumentEntity {
		public static class Attribute {
			public const string alza = "alza";
			public const string ano = "ano";
			public const string baja = "baja";
			public const string id_ano = "id_ano";
		}

		private val_comIsNull m_IsNull;
		public val_comIsNull IsNull
		{
			get { return m_IsNull; }
		}
		private void InitialiseAttributes() {
			// All four columns are Int32 and pass 0 as their width, matching the INT type in their
			// summaries.
			AddAttributeInfo( Attribute.alza, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.ano, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.baja, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.id_ano, 0, typeof(System.Int32) );
		}

		public val_com(){
			InitialiseAttributes();
			// Registers the four columns before building the helper, as every entity constructor
			// here does.
			m_IsNull = new val_comIsNull(Attributes);
		}

		
		/// <summary>
		/// alza : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	alza
		{
			get
			{
				return (Int32)Attributes[Attribute.alza].Value;
			}
			set
			{
				Attributes[Attribute.alza].Value = value;
			}
		}

		/// <summary>
		/// ano : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	ano
		{
			get
			{
				return (Int32)Attributes[Attribute.ano].Value;
			}
			set
			{
				Attributes[Attribute.ano].Value = value;
			}
		}

		/// <summary>
		/// baja : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	baja
		{
			get
			{
				return (Int32)Attributes[Attribute.baja].Value;
			}
			set
			{
				Attributes[Attribute.baja].Value = value;
			}
		}

		/// <summary>
		/// id_ano : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	id_ano
		{
			get
			{
				return (Int32)Attributes[Attribute.id_ano].Value;
			}
			set
			{
				Attributes[Attribute.id_ano].Value = value;
			}
		}
	}
	/// <summary>
	/// Declares five associations, all with third argument 0. Each is exposed at the end of the
	/// class by an EntityList property under the matching Association key.
	/// </summary>
	[AssociationAttribute("datos17", "datos17", 0, AggregationType.none, true)]
	[AssociationAttribute("datossr", "datossr", 0, AggregationType.none, true)]
	[AssociationAttribute("estructura", "estructura", 0, AggregationType.none, true)]
	[AssociationAttribute("datosvin", "datosvin", 0, AggregationType.none, true)]
	[AssociationAttribute("datosnissan", "datosnissan", 0, AggregationType.none, true)]
	[PersistenceInfo("OBID","WMMWXX","CYRINIA")]
	[Serializable()]
	public class wmi : DocumentEntity {
		/// <summary>
		/// Eleven column keys. field10 is the only Int32; wmfechada and wmfechade are registered as
		/// strings of 10 and 15 characters, not as DateTime.
		/// </summary>
		public static class Attribute {
			public const string continente = "continente";
			public const string cvemarca = "cvemarca";
			public const string field10 = "field10";
			public const string marcas = "marcas";
			public const string paises = "paises";
			public const string tipovehiculo = "tipovehiculo";
			public const string wmclave = "wmclave";
			public const string wmcodigo = "wmcodigo";
			public const string wmdescrip = "wmdescrip";
			public const string wmfechada = "wmfechada";
			public const string wmfechade = "wmfechade";
		}
		public static class Association {
			public const string datos17 = "datos17";
			public const string datossr = "datossr";
			public const string estructura = "estructura";
			public const string datosvin = "datosvin";
			public const string datosnissan = "datosnissan";
		}

		private wmiIsNull m_IsNull;
		public wmiIsNull IsNull
		{
			get { return m_IsNull; }
		}
		/// <summary>
		/// tipovehiculo, at 200 characters, is the widest column registered anywhere in this
		/// document; wmcodigo is 4 characters, the same width as wmi in subcadena and subcadenaa.
		/// </summary>
		private void InitialiseAttributes() {
			AddAttributeInfo( Attribute.continente, 50, typeof(System.String) );
			AddAttributeInfo( Attribute.cvemarca, 10, typeof(System.String) );
			AddAttributeInfo( Attribute.field10, 0, typeof(System.Int32) );
			AddAttributeInfo( Attribute.marcas, 50, typeof(System.String) );
			AddAttributeInfo( Attribute.paises, 50, typeof(System.String) );
			AddAttributeInfo( Attribute.tipovehiculo, 200, typeof(System.String) );
			AddAttributeInfo( Attribute.wmclave, 7, typeof(System.String) );
			AddAttributeInfo( Attribute.wmcodigo, 4, typeof(System.String) );
			AddAttributeInfo( Attribute.wmdescrip, 50, typeof(System.String) );
			AddAttributeInfo( Attribute.wmfechada, 10, typeof(System.String) );
			AddAttributeInfo( Attribute.wmfechade, 15, typeof(System.String) );
		}

		public wmi(){
			InitialiseAttributes();
			// Registration again precedes helper creation, so the IsNull checks and properties
			// index a table that already holds all eleven keys.
			m_IsNull = new wmiIsNull(Attributes);
		}

		
		/// <summary>
		/// continente : 
		///   String, Indexeable word
		///   OBID type: CHAR(50)
		/// </summary>
		public String 	continente
		{
			get
			{
				return Attributes[Attribute.continente].Value as String;
			}
			set
			{
				Attributes[Attribute.continente].Value = value;
			}
		}

		/// <summary>
		/// cvemarca : 
		///   String, Indexeable word
		///   OBID type: CHAR(10)
		/// </summary>
		public String 	cvemarca
		{
			get
			{
				return Attributes[Attribute.cvemarca].Value as String;
			}
			set
			{
				Attributes[Attribute.cvemarca].Value = value;
			}
		}

		/// <summary>
		/// field10 : 
		///   Int32, Indexeable integer
		///   OBID type: INT
		/// </summary>
		public Int32 	field10
		{
			get
			{
				// field10 is unboxed, so a null Value throws here, unlike the ten string columns
				// of this class, which read as null.
				return (Int32)Attributes[Attribute.field10].Value;
			}
			set
			{
				Attributes[Attribute.field10].Value = value;
			}
		}

		/// <summary>
		/// marcas : 
		///   String, Indexeable word
		///   OBID type: CHAR(50)
		/// </summary>
		public String 	marcas
		{
			get
			{
				return Attributes[Attribute.marcas].Value as String;
			}
			set
			{
				Attributes[Attribute.marcas].Value = value;
			}
		}

		/// <summary>
		/// paises : 
		///   String, Indexeable word
		///   OBID type: CHAR(50)
		/// </summary>
		public String 	paises
		{
			get
			{
				return Attributes[Attribute.paises].Value as String;
			}
			set
			{
				Attributes[Attribute.paises].Value = value;
			}
		}

		/// <summary>
		/// tipovehiculo : 
		///   String, Indexeable word
		///   OBID type: CHAR(200)
		/// </summary>
		public String 	tipovehiculo
		{
			get
			{
				return Attributes[Attribute.tipovehiculo].Value as String;
			}
			set
			{
				Attributes[Attribute.tipovehiculo].Value = value;
			}
		}

		/// <summary>
		/// wmclave : 
		///   String, Indexeable word
		///   OBID type: CHAR(7)
		/// </summary>
		public String 	wmclave
		{
			get
			{
				return Attributes[Attribute.wmclave].Value as String;
			}
			set
			{
				Attributes[Attribute.wmclave].Value = value;
			}
		}

		/// <summary>
		/// wmcodigo : 
		///   String, Indexeable word
		///   OBID type: CHAR(4)
		/// </summary>
		public String 	wmcodigo
		{
			get
			{
				return Attributes[Attribute.wmcodigo].Value as String;
			}
			set
			{
				Attributes[Attribute.wmcodigo].Value = value;
			}
		}

		/// <summary>
		/// wmdescrip : 
		///   String, Indexeable word
		///   OBID type: CHAR(50)
		/// </summary>
		public String 	wmdescrip
		{
			get
			{
				return Attributes[Attribute.wmdescrip].Value as String;
			}
			set
			{
				Attributes[Attribute.wmdescrip].Value = value;
			}
		}

		/// <summary>
		/// wmfechada : 
		///   String, Indexeable word
		///   OBID type: CHAR(10)
		/// </summary>
		public String 	wmfechada
		{
			get
			{
				// Returns the stored text as it is; no date parsing happens for wmfechada or
				// wmfechade.
				return Attributes[Attribute.wmfechada].Value as String;
			}
			set
			{
				Attributes[Attribute.wmfechada].Value = value;
			}
		}

		/// <summary>
		/// wmfechade : 
		///   String, Indexeable word
		///   OBID type: CHAR(15)
		/// </summary>
		public String 	wmfechade
		{
			get
			{
				return Attributes[Attribute.wmfechade].Value as String;
			}
			set
			{
				Attributes[Attribute.wmfechade].Value = value;
			}
		}

		/// <summary>
		/// Each association getter casts AsList for its key. All five follow the same three-part
		/// pattern: an AssociationAttribute, an Association constant and a property like this one.
		/// </summary>
		public EntityList<datos17> datos17
		{
			get { return (EntityList<datos17>)Associated[ Association.datos17 ].AsList; }
		}
		public EntityList<datossr> datossr
		{
			get { return (EntityList<datossr>)Associated[ Association.datossr ].AsList; }
		}
		public EntityList<estructura> estructura
		{
			get { return (EntityList<estructura>)Associated[ Association.estructura ].AsList; }
		}
		public EntityList<datosvin> datosvin
		{
			get { return (EntityList<datosvin>)Associated[ Association.datosvin ].AsList; }
		}
		public EntityList<datosnissan> datosnissan
		{
			get { return (EntityList<datosnissan>)Associated[ Association.datosnissan ].AsList; }
		}
	}

	/// <summary>
	/// Base for the per-entity IsNull helpers. It is marked Serializable because each Serializable
	/// entity stores its helper in the m_IsNull field, and runtime serialization of that field
	/// needs the helper type to be serializable as well.
	/// </summary>
	[Serializable()]
	public abstract class IsNullHelper {
		/// <summary>
		/// Set by the constructor; derived helpers read Value from it on every property access, so
		/// each answer reflects the table at the moment of the query.
		/// </summary>
		protected AttributeHashtable m_Attributes;
		/// <summary>
		/// Receives the entity's Attributes table; each entity constructor passes it right after
		/// registering its columns.
		/// </summary>
		public IsNullHelper( AttributeHashtable attributes ) {
			m_Attributes = attributes;
		}}
	[Serializable()]
	public class actualizacionIsNull : IsNullHelper {
		public actualizacionIsNull( AttributeHashtable attributes ):base(attributes) {}
		/// <summary>
		/// Each property returns true only when the stored Value is null. A column holding an empty
		/// string, 0 or DateTime.MinValue reports false.
		/// </summary>
		public bool fecha
		{
			// Indexes with the actualizacion.Attribute constants, so the table passed in must have
			// been built with actualizacion's column keys.
			get { return m_Attributes[actualizacion.Attribute.fecha].Value == null;}
		}

		public bool fechapact
		{
			get { return m_Attributes[actualizacion.Attribute.fechapact].Value == null;}
		}

		public bool noact
		{
			get { return m_Attributes[actualizacion.Attribute.noact].Value == null;}
		}

		public bool nopact
		{
			get { return m_Attributes[actualizacion.Attribute.nopact].Value == null;}
		}

		public bool status
		{
			get { return m_Attributes[actualizacion.Attribute.status].Value == null;}
		}

	}
	/// <summary>
	/// Same null-check pattern as actualizacionIsNull, keyed by the admin.Attribute constants for
	/// correo, id_correo, id_user, nombre and perfil.
	/// </summary>
	[Serializable()]
	public class adminIsNull : IsNullHelper {
		public adminIsNull( AttributeHashtable attributes ):base(attributes) {}
		public bool correo
		{
			get { return m_Attributes[admin.Attribute.correo].Value == null;}
		}

		public bool id_correo
		{
			get { return m_Attributes[admin.Attribute.id_correo].Value == null;}
		}

		public bool id_user
		{
			// Checks only for null, not for a default such as 0 or an empty string.
			get { return m_Attributes[admin.Attribute.id_user].Value == null;}
		}

		public bool nombre
		{
			get { return m_Attributes[admin.Attribute.nombre].Value == null;}
		}

		public bool perfil
		{
			get { return m_Attributes[admin.Attribute.perfil].Value == null;}
		}

	}
}
