/*
 * Defines an image type with an integer code and a description registered with a length of 100. It
 * owns a composite list of ImageTypeSubtype records and is linked to company image types and an
 * image header. The scalar fields sit in the attribute collection set up by the constructor. The
 * subtype list comes from the Associated collection, under the key named in the Association class.
 */
namespace Garvidor.Enterprise.Entities
{
		using System;
		using Garvidor.Common.BaseEntities;
	
	/// <summary>Summary description for ImageTypeCustom.</summary>
	[Serializable]
	[PersistenceInfo("OBID", "IMGTYP", "ADMIN_NET")]
		[Association("ImageTypeSubtype", "ImageTypeSubtype", 0, AggregationType.Composite, true)]
		[Association("ImageTypeCustom", "CompanyImageType", 0, AggregationType.Strong, false)]
		[Association("ImageTypeCustom", "ZendarexImageHeader", 1, AggregationType.Strong, false)]
	public class ImageTypeCustom : DocumentEntity
	{
			/// <summary>List of names of all attributes of type ImageTypeCustom</summary>
			public static class Attribute
			{
				public const string Code = "Code";
				public const string Description = "Description";
			}		
				/// <summary>List of names of all associations of type ImageTypeCustom</summary>
			public static class Association {
				public const string ImageTypeSubtype =  "ImageTypeSubtype";
			}		

			/// <summary>Exposes all IsNull properties of the attributes of type ImageTypeCustom</summary>
			private ImageTypeCustomIsNull m_IsNull;
			public ImageTypeCustomIsNull IsNull {      
				get { return m_IsNull; }
			}
			
			private void InitialiseAttributes()
			{
			AddAttributeInfo("Code", 0, typeof(Int32));
			AddAttributeInfo("Description", 100, typeof(String));
			}

			public ImageTypeCustom() : base()
			{
				InitialiseAttributes();
				m_IsNull = new ImageTypeCustomIsNull(Attributes);
			}			
			
			public Int32 Code
			{
				get
				{
					return (Int32)Attributes["Code"].Value;
				}
				set
				{
					Attributes["Code"].Value = value;
				}
			}

			public String Description
			{
				get
				{
					return Attributes["Description"].Value as String;
				}
				set
				{
					Attributes["Description"].Value = value;
				}
			}

			/// <summary>
			/// The property is read-only, so callers add or remove subtypes on the returned list
			/// itself rather than assigning a new one. The cast assumes the association's list
			/// holds ImageTypeSubtype entities.
			/// </summary>
			public EntityList<ImageTypeSubtype> ImageTypeSubtype
			{
				get
				{
					return (EntityList<ImageTypeSubtype>) Associated["ImageTypeSubtype"].AsList;
				}
			}

	}
}
