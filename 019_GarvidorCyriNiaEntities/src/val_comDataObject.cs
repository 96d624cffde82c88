using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Container;
using Garvidor.CyriNia.Entities;

namespace Garvidor.CyriNia.Entities
{
	/// <summary>
	/// Entity which represents data of instances in the VAL_COM persistency class.
	/// Use this object to transfer data between client and server instead of passing the
	/// Entity directly.
	/// </summary>
	[Serializable]
	public class val_comDataObject
	{
		private int m_alza;
		private int m_ano;
		private int m_baja;
		private int m_id_ano;
		/// <summary>Property for OBID field</summary>
		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// Constructor which initialises a data object from an entity instance.
		/// </summary>
		/// <param name="copyFrom">Entity object which initialises the data object.</param>
		public val_comDataObject(val_com copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.id_ano) m_id_ano = (int)copyFrom.id_ano;
			if (!copyFrom.IsNull.ano) m_ano = (int)copyFrom.ano;
			if (!copyFrom.IsNull.alza) m_alza = (int)copyFrom.alza;
			if (!copyFrom.IsNull.baja) m_baja = (int)copyFrom.baja;
		}

		/// <summary>
		/// Default constructor which initialises a data object with default
		/// values.
		/// </summary>
		public val_comDataObject()
		{
		}

		/// <summary>
		/// Copys this object back to entity instance.
		/// </summary>
		/// <param name="copyTo">Entity instance to copy this object to.</param>
		public void CopyBack(val_com copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.id_ano = m_id_ano;
			copyTo.ano = m_ano;
			copyTo.alza = m_alza;
			copyTo.baja = m_baja;
		}


		/// <summary>Property for alza field</summary>
		public int alza { get { return m_alza; } set { m_alza = value; } }

		/// <summary>Property for ano field</summary>
		public int ano { get { return m_ano; } set { m_ano = value; } }

		/// <summary>Property for baja field</summary>
		public int baja { get { return m_baja; } set { m_baja = value; } }

		/// <summary>Property for id_ano field</summary>
		public int id_ano { get { return m_id_ano; } set { m_id_ano = value; } }
	}
}
