/*
 * Carries an image's bytes and creation date between its entity and a serializable form. The
 * constructor keeps each field only when the entity flags it as set, and CopyBack writes the
 * identity, the date when one is held, and the bytes back together.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for ZendarexImageContent  business entity.
	///</summary>
	[Serializable]
	public class ZendarexImageContentDataObject
	{
		private DateTime m_CreatedDate;
		/// <summary>
		/// Holds the same array reference that the entity's Image getter returned; nothing here
		/// clones it.
		/// </summary>
		private Byte[] m_Image;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public ZendarexImageContentDataObject( ZendarexImageContent copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.CreatedDate ) m_CreatedDate = copyFrom.CreatedDate;
			if ( !copyFrom.IsNull.Image ) m_Image = copyFrom.Image;
		}
		// -----------------------------------------------------------------------------
		public ZendarexImageContentDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( ZendarexImageContent copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			if ( m_CreatedDate != DateTime.MinValue ) copyTo.CreatedDate = m_CreatedDate;
			// Passes on the reference this object holds, not a new array, so the entity and this
			// object then share one buffer; a null here is assigned as null.
			copyTo.Image = m_Image;
		}

		// -----------------------------------------------------------------------------
		public DateTime CreatedDate
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
		}

		// -----------------------------------------------------------------------------
		public Byte[] Image
		{
			get { return m_Image; }
			set { m_Image = value; }
		}



	}
}
