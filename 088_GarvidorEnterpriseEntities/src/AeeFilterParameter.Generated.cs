/*
 * Copies one parameter of a search filter (type, SQL fragment, description and function name)
 * between the AeeFilterParameter entity and a serializable object. Only values whose IsNull flag
 * is clear are read in. CopyBack writes all four values and the identifier back.
 */
using System;
using System.Data.Common;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AeeFilterParameter DataObject
	[Serializable]
	public class AeeFilterParameterDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		public AeeFilterParameterDataObject(AeeFilterParameter copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.AeeParameterType) m_AeeParameterType = copyFrom.AeeParameterType;
			// The fragment is stored as raw text. Any joining with a filter's SQL happens outside
			// this class.
			if(!copyFrom.IsNull.AndSQL) m_AndSQL = copyFrom.AndSQL;
			if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if(!copyFrom.IsNull.UseFunction) m_UseFunction = copyFrom.UseFunction;
		}
		public AeeFilterParameterDataObject()
		{

		}

		public void CopyBack(AeeFilterParameter copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeParameterType = m_AeeParameterType;
			copyTo.AndSQL = m_AndSQL;
			copyTo.Description = m_Description;
			copyTo.UseFunction = m_UseFunction;
		}

		private AeeParameterTypeEnum m_AeeParameterType;
		public AeeParameterTypeEnum AeeParameterType
		{
			get { return m_AeeParameterType; }
			set { m_AeeParameterType = value; }
		}

		private string m_AndSQL;
		public string AndSQL
		{
			get { return m_AndSQL; }
			set { m_AndSQL = value; }
		}

		private string m_Description;
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		/// <summary>
		/// This is a string, not a flag, so an unset value is null rather than false.
		/// </summary>
		private string m_UseFunction;
		public string UseFunction
		{
			get { return m_UseFunction; }
			set { m_UseFunction = value; }
		}
	} 
	#endregion
}
