/*
 * Stores an InvoiceTransaction's Active flag, Code and Description with its identifier for
 * serialization, and CopyBack writes them back. The constructor honours the entity's IsNull flags
 * but CopyBack does not. As a result, a null Active comes back as false and null strings stay
 * null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceTransactionDataObject
	{
		#region Declare Variables
		private bool m_Active;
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
		/// <summary>
		/// copyFrom must not be null, because OBID is read first and unconditionally.
		/// </summary>
		public InvoiceTransactionDataObject(InvoiceTransaction copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Active)
				m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.Code)
				m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
		}

		public InvoiceTransactionDataObject() { }
		#endregion

		#region Copy To Original
		/// <summary>
		/// Assigns the identifier through OID.OBID, then each value, in the order the fields are
		/// declared.
		/// </summary>
		public void CopyBack(InvoiceTransaction copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
		}
		#endregion

		#region Properties
		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}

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
