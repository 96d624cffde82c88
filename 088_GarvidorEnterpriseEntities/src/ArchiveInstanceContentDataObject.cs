/*
 * Carries the identity and the five descriptive strings of one ArchiveInstanceContent entity in a
 * serializable object. Strings flagged null in the source stay null here. CopyBack assigns all
 * five plus the identity to the target, so those nulls are written back too.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities.ReferenceTypes;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class ArchiveInstanceContentDataObject
	{
		#region Constructors, Destructor
		/// <summary>
		/// Throws NullReferenceException when copyFrom is null, because OBID is read first without
		/// any check.
		/// </summary>
		public ArchiveInstanceContentDataObject ( ArchiveInstanceContent copyFrom )
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.DataFormat) m_DataFormat = copyFrom.DataFormat;
			if (!copyFrom.IsNull.DataKey) m_DataKey = copyFrom.DataKey;
			if (!copyFrom.IsNull.DataType) m_DataType = copyFrom.DataType;
			if (!copyFrom.IsNull.DataVersion) m_DataVersion = copyFrom.DataVersion;
			if (!copyFrom.IsNull.Descriptor) m_Descriptor = copyFrom.Descriptor;
		}

		public ArchiveInstanceContentDataObject ( )
		{
		}

		public void CopyBack ( ArchiveInstanceContent copyTo )
		{
			// The identity is set through OID.OBID on the target, while the constructor reads it
			// from copyFrom.OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.DataFormat = m_DataFormat;
			copyTo.DataKey = m_DataKey;
			copyTo.DataType = m_DataType;
			copyTo.DataVersion = m_DataVersion;
			copyTo.Descriptor = m_Descriptor;
		}


		#endregion

		#region private members - properties

		public Guid OBID
		{
			get { return m_OBID;}
			set { m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;

		public string DataFormat
		{
			get { return m_DataFormat;}
			set { m_DataFormat = value;}
		}
		private string m_DataFormat;

		public string DataKey
		{
			get { return m_DataKey;}
			set { m_DataKey = value;}
		}
		private string m_DataKey;

		public string DataType
		{
			get { return m_DataType;}
			set { m_DataType = value;}
		}
		private string m_DataType;

		public string DataVersion
		{
			get { return m_DataVersion;}
			set { m_DataVersion = value;}
		}
		private string m_DataVersion;

		public string Descriptor
		{
			get { return m_Descriptor;}
			set { m_Descriptor = value;}
		}
		private string m_Descriptor;

		#endregion


	}
}
