/*
 * Stores an ItemDepreciation's BettermentPcnt, Description, GuideNumber, IsGenerated and
 * MaterialType with its identifier in a serializable object. Null source values are skipped,
 * leaving 0, null, false or the enum's zero value. CopyBack writes all of them to the target.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class ItemDepreciationDataObject
	{
		#region Declare Variables
		/// <summary>
		/// A whole-number field; nothing here limits it to any range.
		/// </summary>
		private int m_BettermentPcnt;
		private string m_Description;
		private int m_GuideNumber;
		private bool m_IsGenerated;
		/// <summary>
		/// Stays at the MaterialTypeEnum value numbered 0 when the source value is null.
		/// </summary>
		private MaterialTypeEnum m_MaterialType;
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
		public ItemDepreciationDataObject(ItemDepreciation copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.BettermentPcnt)
				m_BettermentPcnt = copyFrom.BettermentPcnt;
			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.GuideNumber)
				m_GuideNumber = copyFrom.GuideNumber;
			if (!copyFrom.IsNull.IsGenerated)
				m_IsGenerated = copyFrom.IsGenerated;
			if (!copyFrom.IsNull.MaterialType)
				m_MaterialType = copyFrom.MaterialType;
		}

		public ItemDepreciationDataObject() { }
		#endregion

		#region Copy To Original
		/// <summary>
		/// Because every field is assigned, a source with a null BettermentPcnt ends up with 0
		/// written back.
		/// </summary>
		public void CopyBack(ItemDepreciation copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.BettermentPcnt = m_BettermentPcnt;
			copyTo.Description = m_Description;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.IsGenerated = m_IsGenerated;
			copyTo.MaterialType = m_MaterialType;
		}
		#endregion

		#region Properties
		public int BettermentPcnt
		{
			get { return m_BettermentPcnt; }
			set { m_BettermentPcnt = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public int GuideNumber
		{
			get { return m_GuideNumber; }
			set { m_GuideNumber = value; }
		}

		public bool IsGenerated
		{
			get { return m_IsGenerated; }
			set { m_IsGenerated = value; }
		}

		public MaterialTypeEnum MaterialType
		{
			get { return m_MaterialType; }
			set { m_MaterialType = value; }
		}
		#endregion
	}
}
