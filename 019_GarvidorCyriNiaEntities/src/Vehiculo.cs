/*
 * Holds one vehicle record as text for XML serialization. Every property is a string that
 * XmlElement maps to an element with the same name, so renaming a property leaves the XML
 * unchanged, but changing an element name stops existing documents from filling that property.
 * Nothing is parsed or validated, so years, prices, counts and codes stay exactly as the text they
 * arrived with.
 */
using System;
using System.Xml.Serialization;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	/// <summary>
	/// Serializable lets runtime serializers copy the auto-property backing fields. XmlSerializer
	/// instead uses the implicit public parameterless constructor and the public setters, so adding
	/// a constructor with parameters needs a parameterless one kept beside it.
	/// </summary>
	[Serializable]
	public class Vehiculo
	{		
		/// <summary>
		/// When reading, a missing element leaves its property null. When writing, XmlSerializer
		/// leaves out the element of any property that is null.
		/// </summary>
		[XmlElement("RESULTADO_BD")]
		public string   RESULTADO_BD { get; set; }

		[XmlElement("RESULTADO")]
		public string   RESULTADO { get; set; }

		[XmlElement("NUMERO_VIN")]
		public string   NUMERO_VIN { get; set; }

		[XmlElement("CLAVE_UNICA")]
		public string   CLAVE_UNICA { get; set; }

		[XmlElement("SEGMENTO")]
		public string   SEGMENTO { get; set; }

		[XmlElement("MARCA")]
		public string   MARCA { get; set; }

		[XmlElement("MODELO")]
		public string   MODELO { get; set; }

		[XmlElement("VERSION")]
		public string   VERSION { get; set; }

		[XmlElement("VERSION_C")]
		public string   VERSION_C { get; set; }

		/// <summary>
		/// Kept as a string, so year comparisons are by text and a value with surrounding spaces
		/// does not equal the bare year.
		/// </summary>
		[XmlElement("ANO")]
		public string   ANO { get; set; }

		[XmlElement("P_LISTA")]
		public string   P_LISTA { get; set; }

		[XmlElement("CLASE")]
		public string   CLASE { get; set; }

		[XmlElement("TIPO")]
		public string   TIPO { get; set; }

		[XmlElement("PUERTAS")]
		public string   PUERTAS { get; set; }

		[XmlElement("MOTOR")]
		public string   MOTOR { get; set; }

		[XmlElement("NO_CILINDRO")]
		public string   NO_CILINDRO { get; set; }

		[XmlElement("POTENCIA")]
		public string   POTENCIA { get; set; }

		[XmlElement("COMBUSTIBLE")]
		public string   COMBUSTIBLE { get; set; }

		[XmlElement("TRANSMICION")]
		public string   TRANSMICION { get; set; }

		[XmlElement("TRACCION")]
		public string   TRACCION { get; set; }

		[XmlElement("TIPO_DE_DIRECCION")]
		public string   TIPO_DE_DIRECCION { get; set; }

		[XmlElement("INTERIORES")]
		public string   INTERIORES { get; set; }

		[XmlElement("BOLSA_DE_AIRE")]
		public string   BOLSA_DE_AIRE { get; set; }

		[XmlElement("AIRE_ACONDICIONADO")]
		public string   AIRE_ACONDICIONADO { get; set; }

		[XmlElement("ELEVADORES_ELECTRICOS")]
		public string   ELEVADORES_ELECTRICOS { get; set; }

		[XmlElement("QUEMACOCOS")]
		public string   QUEMACOCOS { get; set; }

		[XmlElement("ESTEREO")]
		public string   ESTEREO { get; set; }

		[XmlElement("TIPO_DE_RIN")]
		public string   TIPO_DE_RIN { get; set; }

		[XmlElement("RIN")]
		public string   RIN { get; set; }

		[XmlElement("NEUMATICO")]
		public string   NEUMATICO { get; set; }

		[XmlElement("FRENOS_DEL")]
		public string   FRENOS_DEL { get; set; }

		[XmlElement("FRENOS_TRA")]
		public string   FRENOS_TRA { get; set; }

		[XmlElement("SUSPENSION_DELANTERA")]
		public string   SUSPENSION_DELANTERA { get; set; }

		[XmlElement("SUSPENSION_TRASERA")]
		public string   SUSPENSION_TRASERA { get; set; }

		[XmlElement("TIPO_DE_CABINA")]
		public string   TIPO_DE_CABINA { get; set; }

		[XmlElement("TECHO")]
		public string   TECHO { get; set; }

		[XmlElement("PASAJEROS")]
		public string   PASAJEROS { get; set; }

		[XmlElement("VALVULAS")]
		public string   VALVULAS { get; set; }

		/// <summary>
		/// Kept as text, so comparing two prices as strings puts "900" after "1200". Parse the
		/// value before any arithmetic or comparison.
		/// </summary>
		[XmlElement("PRECIO_VENTA")]
		public string   PRECIO_VENTA { get; set; }

		[XmlElement("PRECIO_COMPRA")]
		public string   PRECIO_COMPRA { get; set; }

		[XmlElement("AX_COD")]
		public string   AX_COD { get; set; }

		[XmlElement("AX_COD_EQUIPO")]
		public string   AX_COD_EQUIPO { get; set; }

		/// <summary>
		/// XmlSerializer writes elements in declaration order, so moving properties changes the
		/// layout of the output.
		/// </summary>
		[XmlElement("VERSION_BD")]
		public string   VERSION_BD { get; set; }
	}
}
