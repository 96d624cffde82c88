/*
 * Moves one MimeType record into a serializable object and back. The record holds a description,
 * extension, full type, type, subtype and a PermitDefault flag. Only columns not flagged null are
 * copied in, and CopyBack writes all of them out, the key through the target's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for MimeTypeDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the MimeType data object.
	/// </remarks>
	[Serializable]
	public class MimeTypeDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		/// <summary>
		/// FullType, Type and SubType are copied as three separate strings. Nothing here derives
		/// one from the others or checks that they agree.
		/// </summary>
		public MimeTypeDataObject(MimeType copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Extension) m_Extension = copyFrom.Extension;
			if (!copyFrom.IsNull.FullType) m_FullType = copyFrom.FullType;
			// A null PermitDefault reads as false here, so after CopyBack the target holds false
			// rather than null.
			if (!copyFrom.IsNull.PermitDefault) m_PermitDefault = copyFrom.PermitDefault;
			if (!copyFrom.IsNull.SubType) m_SubType = copyFrom.SubType;
			if (!copyFrom.IsNull.Type) m_Type = copyFrom.Type;
		}

		/// <summary>
		/// Leaves all strings null, PermitDefault false and OBID Guid.Empty.
		/// </summary>
		public MimeTypeDataObject()
		{
		}

		public void CopyBack(MimeType copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.Extension = m_Extension;
			copyTo.FullType = m_FullType;
			copyTo.PermitDefault = m_PermitDefault;
			copyTo.SubType = m_SubType;
			copyTo.Type = m_Type;
		}
		#region Properties

		private string m_Description;
		public string Description
		{
			get {return m_Description; }
			set
			{
				m_Description = value;
			}
		}

		private string m_Extension;
		public string Extension
		{
			get {return m_Extension; }
			set
			{
				m_Extension = value;
			}
		}

		private string m_FullType;
		public string FullType
		{
			get {return m_FullType; }
			set
			{
				m_FullType = value;
			}
		}

		private bool m_PermitDefault;
		public bool PermitDefault
		{
			get {return m_PermitDefault; }
			set
			{
				m_PermitDefault = value;
			}
		}

		private string m_SubType;
		public string SubType
		{
			get {return m_SubType; }
			set
			{
				m_SubType = value;
			}
		}

		private string m_Type;
		public string Type
		{
			get {return m_Type; }
			set
			{
				m_Type = value;
			}
		}

		#endregion
	}
}
