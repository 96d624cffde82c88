/*
 * Carries an InvoiceXML's CreatedDate and FileContent, with its identifier, as a serializable
 * object. The constructor skips null source values, and CopyBack writes both values back
 * unconditionally.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceXMLDataObject
	{
		#region Declare Variables
		private DateTime m_CreatedDate;
		private string m_FileContent;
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
		public InvoiceXMLDataObject(InvoiceXML copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.CreatedDate)
				m_CreatedDate = copyFrom.CreatedDate;
			// FileContent is kept as a single string reference. The whole document stays in this
			// object and in any serialized form of it.
			if (!copyFrom.IsNull.FileContent)
				m_FileContent = copyFrom.FileContent;
		}

		public InvoiceXMLDataObject() { }
		#endregion

		#region Copy To Original
		public void CopyBack(InvoiceXML copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.CreatedDate = m_CreatedDate;
			// A FileContent that was null at copy time is written here as null.
			copyTo.FileContent = m_FileContent;
		}
		#endregion

		#region Properties
		public DateTime CreatedDate
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
		}

		public string FileContent
		{
			get { return m_FileContent; }
			set { m_FileContent = value; }
		}
		#endregion
	}
}
