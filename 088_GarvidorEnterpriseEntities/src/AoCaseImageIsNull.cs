/*
 * Reports whether each image attribute, including the image link, content, thumbnail, dimensions
 * and auction flag, is null in the attribute table passed to the base.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AoCaseImageIsNull : IsNullHelper
	{
		public AoCaseImageIsNull(AttributeHashtable attributes ) : base(attributes){}

		 /// <summary>
		 /// ZendarexImage_FK is only tested for null; no linked record is looked up.
		 /// </summary>
		 public bool ZendarexImage_FK
		{
			get
			{
				return (m_Attributes[ "ZendarexImage_FK" ].Value == null);

			}

		}
		 public bool Content
		{
			get
			{
				return (m_Attributes[ "Content" ].Value == null);

			}

		}
		 public bool CreationDate
		{
			get
			{
				return (m_Attributes[ "CreationDate" ].Value == null);

			}

		}
		 public bool FileName
		{
			get
			{
				return (m_Attributes[ "FileName" ].Value == null);

			}

		}
		 /// <summary>
		 /// ImageHeight, ImageSize and ImageWidth are separate keys; a width of 0 still reads as
		 /// present.
		 /// </summary>
		 public bool ImageHeight
		{
			get
			{
				return (m_Attributes[ "ImageHeight" ].Value == null);

			}

		}
		 public bool ImageSize
		{
			get
			{
				return (m_Attributes[ "ImageSize" ].Value == null);

			}

		}
		 public bool ImageWidth
		{
			get
			{
				return (m_Attributes[ "ImageWidth" ].Value == null);

			}

		}
		 /// <summary>
		 /// A SendAuction value of false is stored and gives false.
		 /// </summary>
		 public bool SendAuction
		{
			get
			{
				return (m_Attributes[ "SendAuction" ].Value == null);

			}

		}
		 public bool Thumbnail
		{
			get
			{
				return (m_Attributes[ "Thumbnail" ].Value == null);

			}

		}

	}
}
