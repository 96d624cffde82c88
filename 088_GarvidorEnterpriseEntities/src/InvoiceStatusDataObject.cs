/*
 * Wraps an InvoiceStatus's Code and Description with its identifier in a serializable object. The
 * constructor leaves a null source value as a null string. CopyBack writes both strings and the
 * identifier back without checks.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceStatusDataObject
	{
		#region Declare Variables
		private string m_Code;
		private string m_Description;
		#endregion

		#region Declare OID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Constructors
		public InvoiceStatusDataObject(InvoiceStatus copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Code)
				m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
		}

		/// <summary>
		/// Starts with OBID at Guid.Empty and both strings null.
		/// </summary>
		public InvoiceStatusDataObject() { }
		#endregion

		#region Copy To Original
		public void CopyBack(InvoiceStatus copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
		}
		#endregion

		#region Properties
		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		#endregion
	}
}
