using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Container;
using Garvidor.CyriNia.Entities;

namespace Garvidor.CyriNia.Entities
{
	/// <summary>
	/// Entity which represents data of instances in the V_COM_EP persistency class.
	/// Use this object to transfer data between client and server instead of passing the
	/// Entity directly.
	/// </summary>
	[Serializable]
	public class v_com_epDataObject
	{
		private int m_D_1;
		private int m_D_10;
		private int m_D_11;
		private int m_D_12;
		private int m_D_2;
		private int m_D_3;
		private int m_D_4;
		private int m_D_5;
		private int m_D_6;
		private int m_D_7;
		private int m_D_8;
		private int m_D_9;
		private int m_id_segmento;
		private string m_TIPO;
		/// <summary>Property for OBID field</summary>
		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// Constructor which initialises a data object from an entity instance.
		/// </summary>
		/// <param name="copyFrom">Entity object which initialises the data object.</param>
		public v_com_epDataObject(v_com_ep copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.id_segmento) m_id_segmento = (int)copyFrom.id_segmento;
			if (!copyFrom.IsNull.TIPO) m_TIPO = (string)copyFrom.TIPO;
			if (!copyFrom.IsNull.D_1) m_D_1 = (int)copyFrom.D_1;
			if (!copyFrom.IsNull.D_2) m_D_2 = (int)copyFrom.D_2;
			if (!copyFrom.IsNull.D_3) m_D_3 = (int)copyFrom.D_3;
			if (!copyFrom.IsNull.D_4) m_D_4 = (int)copyFrom.D_4;
			if (!copyFrom.IsNull.D_5) m_D_5 = (int)copyFrom.D_5;
			if (!copyFrom.IsNull.D_6) m_D_6 = (int)copyFrom.D_6;
			if (!copyFrom.IsNull.D_7) m_D_7 = (int)copyFrom.D_7;
			if (!copyFrom.IsNull.D_8) m_D_8 = (int)copyFrom.D_8;
			if (!copyFrom.IsNull.D_9) m_D_9 = (int)copyFrom.D_9;
			if (!copyFrom.IsNull.D_10) m_D_10 = (int)copyFrom.D_10;
			if (!copyFrom.IsNull.D_11) m_D_11 = (int)copyFrom.D_11;
			if (!copyFrom.IsNull.D_12) m_D_12 = (int)copyFrom.D_12;
		}

		/// <summary>
		/// Default constructor which initialises a data object with default
		/// values.
		/// </summary>
		public v_com_epDataObject()
		{
		}

		/// <summary>
		/// Copys this object back to entity instance.
		/// </summary>
		/// <param name="copyTo">Entity instance to copy this object to.</param>
		public void CopyBack(v_com_ep copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.id_segmento = m_id_segmento;
			copyTo.TIPO = m_TIPO;
			copyTo.D_1 = m_D_1;
			copyTo.D_2 = m_D_2;
			copyTo.D_3 = m_D_3;
			copyTo.D_4 = m_D_4;
			copyTo.D_5 = m_D_5;
			copyTo.D_6 = m_D_6;
			copyTo.D_7 = m_D_7;
			copyTo.D_8 = m_D_8;
			copyTo.D_9 = m_D_9;
			copyTo.D_10 = m_D_10;
			copyTo.D_11 = m_D_11;
			copyTo.D_12 = m_D_12;
		}


		/// <summary>Property for D_1 field</summary>
		public int D_1 { get { return m_D_1; } set { m_D_1 = value; } }

		/// <summary>Property for D_10 field</summary>
		public int D_10 { get { return m_D_10; } set { m_D_10 = value; } }

		/// <summary>Property for D_11 field</summary>
		public int D_11 { get { return m_D_11; } set { m_D_11 = value; } }

		/// <summary>Property for D_12 field</summary>
		public int D_12 { get { return m_D_12; } set { m_D_12 = value; } }

		/// <summary>Property for D_2 field</summary>
		public int D_2 { get { return m_D_2; } set { m_D_2 = value; } }

		/// <summary>Property for D_3 field</summary>
		public int D_3 { get { return m_D_3; } set { m_D_3 = value; } }

		/// <summary>Property for D_4 field</summary>
		public int D_4 { get { return m_D_4; } set { m_D_4 = value; } }

		/// <summary>Property for D_5 field</summary>
		public int D_5 { get { return m_D_5; } set { m_D_5 = value; } }

		/// <summary>Property for D_6 field</summary>
		public int D_6 { get { return m_D_6; } set { m_D_6 = value; } }

		/// <summary>Property for D_7 field</summary>
		public int D_7 { get { return m_D_7; } set { m_D_7 = value; } }

		/// <summary>Property for D_8 field</summary>
		public int D_8 { get { return m_D_8; } set { m_D_8 = value; } }

		/// <summary>Property for D_9 field</summary>
		public int D_9 { get { return m_D_9; } set { m_D_9 = value; } }

		/// <summary>Property for id_segmento field</summary>
		public int id_segmento { get { return m_id_segmento; } set { m_id_segmento = value; } }

		/// <summary>Property for TIPO field</summary>
		public string TIPO { get { return m_TIPO; } set { m_TIPO = value; } }
	}
}
