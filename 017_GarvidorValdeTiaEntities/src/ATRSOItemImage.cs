/*
 * Persistent record that attaches one image, identified by ImageHeader_FK, to an ATRSOPhaseItem.
 * It stores only the image key and its owning phase item, which is reached through the single
 * exposed association.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRSOItemImage.
	/// </summary>
	[PersistenceInfo("OBID", "ATITIM", "ValdeTia")]
	[AssociationAttribute("ATRSOPhaseItem", "ATRSOPhaseItem", 1, AggregationType.Composition, true)]
	[Serializable]
	public class ATRSOItemImage : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string ImageHeader_FK = "ImageHeader_FK"; // type: Guid
		} // Attribute

		public static class Association
		{
			public const string ATRSOPhaseItem = "ATRSOPhaseItem"; // type: Composition
		} // Association

		private ATRSOItemImageIsNull m_IsNull;
		public ATRSOItemImageIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.ImageHeader_FK, 0, typeof(Guid));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRSOItemImage()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ATRSOItemImageIsNull(this.Attributes);
		} // ATRSOItemImage

		#endregion Constructor

		public Guid ImageHeader_FK
		{
			set { Attributes[Attribute.ImageHeader_FK].Value = value; }
			// Unboxes to Guid, so an image row whose key is unset throws here unless IsNull is
			// checked first.
			get { return (Guid)Attributes[Attribute.ImageHeader_FK].Value; }
		}

		public ATRSOPhaseItem ATRSOPhaseItem
		{
			// Replaces the held phase item through the association list, and the getter casts
			// AsObject back to ATRSOPhaseItem.
			set { Associated[Association.ATRSOPhaseItem].AsList.Replace(value); }
			get { return (ATRSOPhaseItem)Associated[Association.ATRSOPhaseItem].AsObject; }
		}


	} // class ATRSOItemImage
} // namespace
