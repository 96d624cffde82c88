/*
 * Copies an AmModel record's country, description and model code, skipping values marked null, and
 * writes them back with the identifier through CopyBack. No field links a model to a manufacturer
 * here; each instance carries only its own values.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AmModelDataObject
	[Serializable()]
	public class AmModelDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private string m_Country;
		private string m_Description;
		/// <summary>
		/// A null here, whether from an unset source or a fresh instance, is written to the target
		/// unchanged by CopyBack.
		/// </summary>
		private string m_ModelCode;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region Country

		public string Country
		{
			get { return m_Country ; }
			set { m_Country = value; }
		}
		#endregion
		#region Description

		public string Description
		{
			get { return m_Description ; }
			set { m_Description = value; }
		}
		#endregion
		#region ModelCode

		public string ModelCode
		{
			get { return m_ModelCode ; }
			set { m_ModelCode = value; }
		}
		#endregion

		#region Constructors
		public AmModelDataObject(AmModel copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.ModelCode) m_ModelCode = copyFrom.ModelCode;
		}

		public AmModelDataObject()
		{
		}
		#endregion

		public void CopyBack(AmModel copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Country = m_Country;
			copyTo.Description = m_Description;
			copyTo.ModelCode = m_ModelCode;
		}
	}
	#endregion
}
