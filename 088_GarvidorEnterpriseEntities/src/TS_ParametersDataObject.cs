/*
 * Holds a TS_Parameters row as a serializable object: Active, ParameterType, TOrder, a string
 * Value and an OBID. Non-null entity fields are copied in at construction. CopyBack writes every
 * field back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TS_ParametersDataObject
	{
	#region Fields

		private bool m_Active;
		/// <summary>
		/// ParameterType and TOrder are ints that default to 0, so a null source value turns into 0
		/// when it is written back.
		/// </summary>
		private int m_ParameterType;
		private int m_TOrder;
		private string m_Value;

        private Guid m_OBID = Guid.Empty;        
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
	#endregion	// Fields

	#region Constructors

		public TS_ParametersDataObject(TS_Parameters copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.ParameterType) m_ParameterType = copyFrom.ParameterType;
			if (!copyFrom.IsNull.TOrder) m_TOrder = copyFrom.TOrder;
			if (!copyFrom.IsNull.Value) m_Value = copyFrom.Value;
		}

		public TS_ParametersDataObject()
		{
		}

		/// <summary>
		/// Value is passed through as a raw string, and nothing here parses or checks it against
		/// ParameterType.
		/// </summary>
		public void CopyBack(TS_Parameters copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.ParameterType = m_ParameterType;
			copyTo.TOrder = m_TOrder;
			copyTo.Value = m_Value;
		}
	#endregion	// Constructors

	#region Properties

		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}
		public int ParameterType
		{
			get { return m_ParameterType; }
			set { m_ParameterType = value; }
		}
		public int TOrder
		{
			get { return m_TOrder; }
			set { m_TOrder = value; }
		}
		public string Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}
	#endregion	// Properties

	}	//	class TS_ParametersDataObject
}
