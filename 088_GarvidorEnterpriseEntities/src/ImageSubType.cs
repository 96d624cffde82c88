/*
 * Defines an image subtype with an integer code and a description registered with a length of 40,
 * associated with an image header and with ImageTypeSubtype. Those associations are declared only
 * as class attributes, and this class has no typed accessor for them.
 */
namespace Garvidor.Enterprise.Entities
{
		using System;
		using Garvidor.Common.BaseEntities;
	
	/// <summary>Summary description for ImageSubType.</summary>
	[Serializable]
	[PersistenceInfo("OBID", "IMSUTY", "ADMIN_NET")]
		[Association("ImageSubType", "ZendarexImageHeader", 1, AggregationType.Strong, false)]
		[Association("ImageSubType", "ImageTypeSubtype", 1, AggregationType.Strong, false)]
	public class ImageSubType : DocumentEntity
	{
			/// <summary>List of names of all attributes of type ImageSubType</summary>
			public static class Attribute
			{
				public const string Code = "Code";
				public const string Description = "Description";
			}		

			/// <summary>Exposes all IsNull properties of the attributes of type ImageSubType</summary>
			private ImageSubTypeIsNull m_IsNull;
			public ImageSubTypeIsNull IsNull {      
				get { return m_IsNull; }
			}
			
			private void InitialiseAttributes()
			{
			AddAttributeInfo("Code", 0, typeof(Int32));
			AddAttributeInfo("Description", 40, typeof(String));
			}

			public ImageSubType() : base()
			{
				InitialiseAttributes();
				m_IsNull = new ImageSubTypeIsNull(Attributes);
			}			
			
			/// <summary>
			/// Code unboxes directly, so reading it while its value is null throws. Description
			/// uses as and returns null instead.
			/// </summary>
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



	}
}
