/*
 * Defines a record that pairs an image header, identified only by its Guid, with a position number
 * that orders images for display. The constructor registers both typed fields before handing the
 * collection to the IsNull helper.
 */
namespace Garvidor.Enterprise.Entities
{
		using System;
		using Garvidor.Common.BaseEntities;
	
	/// <summary>Summary description for ImageDisplayOrder.</summary>
	[Serializable]
	public class ImageDisplayOrder : DocumentEntity
	{
			/// <summary>List of names of all attributes of type ImageDisplayOrder</summary>
			public static class Attribute
			{
				public const string DisplayOrder = "DisplayOrder";
				public const string ImageHeaderOBID = "ImageHeaderOBID";
			}		

			/// <summary>Exposes all IsNull properties of the attributes of type ImageDisplayOrder</summary>
			private ImageDisplayOrderIsNull m_IsNull;
			public ImageDisplayOrderIsNull IsNull {      
				get { return m_IsNull; }
			}
			
			private void InitialiseAttributes()
			{
			AddAttributeInfo("DisplayOrder", 0, typeof(Int32));
			AddAttributeInfo("ImageHeaderOBID", 0, typeof(Guid));
			}

			public ImageDisplayOrder() : base()
			{
				InitialiseAttributes();
				m_IsNull = new ImageDisplayOrderIsNull(Attributes);
			}			
			
			public Int32 DisplayOrder
			{
				get
				{
					return (Int32)Attributes["DisplayOrder"].Value;
				}
				set
				{
					Attributes["DisplayOrder"].Value = value;
				}
			}
			/// <summary>
			/// The header link is a plain Guid field rather than an association, so this class
			/// never loads the header itself. As with DisplayOrder, unboxing a null value throws on
			/// read.
			/// </summary>
			public Guid ImageHeaderOBID
			{
				get
				{
					return (Guid)Attributes["ImageHeaderOBID"].Value;
				}
				set
				{
					Attributes["ImageHeaderOBID"].Value = value;
				}
			}

	}
}
