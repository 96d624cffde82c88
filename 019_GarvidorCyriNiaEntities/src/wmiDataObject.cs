using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Container;
using Garvidor.CyriNia.Entities;

namespace Garvidor.CyriNia.Entities
{
	/// <summary>
	/// Entity which represents data of instances in the WMI persistency class.
	/// Use this object to transfer data between client and server instead of passing the
	/// Entity directly.
	/// </summary>
	[Serializable]
	public class wmiDataObject
	{
		private string m_continente;
		private string m_cvemarca;
		private int m_field10;
		private string m_marcas;
		private string m_paises;
		private string m_tipovehiculo;
		private string m_wmclave;
		private string m_wmcodigo;
		private string m_wmdescrip;
		private string m_wmfechada;
		private string m_wmfechade;
		/// <summary>Property for OBID field</summary>
		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// Constructor which initialises a data object from an entity instance.
		/// </summary>
		/// <param name="copyFrom">Entity object which initialises the data object.</param>
		public wmiDataObject(wmi copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.wmcodigo) m_wmcodigo = (string)copyFrom.wmcodigo;
			if (!copyFrom.IsNull.continente) m_continente = (string)copyFrom.continente;
			if (!copyFrom.IsNull.paises) m_paises = (string)copyFrom.paises;
			if (!copyFrom.IsNull.marcas) m_marcas = (string)copyFrom.marcas;
			if (!copyFrom.IsNull.wmfechade) m_wmfechade = (string)copyFrom.wmfechade;
			if (!copyFrom.IsNull.wmfechada) m_wmfechada = (string)copyFrom.wmfechada;
			if (!copyFrom.IsNull.wmclave) m_wmclave = (string)copyFrom.wmclave;
			if (!copyFrom.IsNull.wmdescrip) m_wmdescrip = (string)copyFrom.wmdescrip;
			if (!copyFrom.IsNull.tipovehiculo) m_tipovehiculo = (string)copyFrom.tipovehiculo;
			if (!copyFrom.IsNull.cvemarca) m_cvemarca = (string)copyFrom.cvemarca;
			if (!copyFrom.IsNull.field10) m_field10 = (int)copyFrom.field10;
		}

		/// <summary>
		/// Default constructor which initialises a data object with default
		/// values.
		/// </summary>
		public wmiDataObject()
		{
		}

		/// <summary>
		/// Copys this object back to entity instance.
		/// </summary>
		/// <param name="copyTo">Entity instance to copy this object to.</param>
		public void CopyBack(wmi copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.wmcodigo = m_wmcodigo;
			copyTo.continente = m_continente;
			copyTo.paises = m_paises;
			copyTo.marcas = m_marcas;
			copyTo.wmfechade = m_wmfechade;
			copyTo.wmfechada = m_wmfechada;
			copyTo.wmclave = m_wmclave;
			copyTo.wmdescrip = m_wmdescrip;
			copyTo.tipovehiculo = m_tipovehiculo;
			copyTo.cvemarca = m_cvemarca;
			copyTo.field10 = m_field10;
		}


		/// <summary>Property for continente field</summary>
		public string continente { get { return m_continente; } set { m_continente = value; } }

		/// <summary>Property for cvemarca field</summary>
		public string cvemarca { get { return m_cvemarca; } set { m_cvemarca = value; } }

		/// <summary>Property for field10 field</summary>
		public int field10 { get { return m_field10; } set { m_field10 = value; } }

		/// <summary>Property for marcas field</summary>
		public string marcas { get { return m_marcas; } set { m_marcas = value; } }

		/// <summary>Property for paises field</summary>
		public string paises { get { return m_paises; } set { m_paises = value; } }

		/// <summary>Property for tipovehiculo field</summary>
		public string tipovehiculo { get { return m_tipovehiculo; } set { m_tipovehiculo = value; } }

		/// <summary>Property for wmclave field</summary>
		public string wmclave { get { return m_wmclave; } set { m_wmclave = value; } }

		/// <summary>Property for wmcodigo field</summary>
		public string wmcodigo { get { return m_wmcodigo; } set { m_wmcodigo = value; } }

		/// <summary>Property for wmdescrip field</summary>
		public string wmdescrip { get { return m_wmdescrip; } set { m_wmdescrip = value; } }

		/// <summary>Property for wmfechada field</summary>
		public string wmfechada { get { return m_wmfechada; } set { m_wmfechada = value; } }

		/// <summary>Property for wmfechade field</summary>
		public string wmfechade { get { return m_wmfechade; } set { m_wmfechade = value; } }
	}
}
