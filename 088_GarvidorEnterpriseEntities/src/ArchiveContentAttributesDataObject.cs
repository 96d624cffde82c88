/*
 * Carries one name/value pair from an ArchiveContentAttributes entity in a serializable object.
 * The copying constructor takes the identity and whichever of the two strings are set, and
 * CopyBack pushes all three onto another entity.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities.ReferenceTypes;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class ArchiveContentAttributesDataObject
	{
		#region Constructors, Destructor
		public ArchiveContentAttributesDataObject ( ArchiveContentAttributes copyFrom )
		{
			m_OBID = copyFrom.OBID;

			// A Name or Value flagged null leaves its field null, and CopyBack later writes that
			// null back to the target.
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.Value) m_Value = copyFrom.Value;
		}

		public ArchiveContentAttributesDataObject ( )
		{
		}

		public void CopyBack ( ArchiveContentAttributes copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Name = m_Name;
			copyTo.Value = m_Value;
		}


		#endregion

		#region private members - properties

		public Guid OBID
		{
			get { return m_OBID;}
			set { m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;

		public string Name
		{
			get { return m_Name;}
			set { m_Name = value;}
		}
		private string m_Name;

		public string Value
		{
			get { return m_Value;}
			set { m_Value = value;}
		}
		private string m_Value;

		#endregion


	}
}
