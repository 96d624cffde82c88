/*
 * Gives null checks for an attachment's Content, CreationDate and FileName entries.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AoCaseAttachmentIsNull : IsNullHelper
	{
		public AoCaseAttachmentIsNull(AttributeHashtable attributes ) : base(attributes){}

		 /// <summary>
		 /// Content is only compared with null; its size or bytes are never inspected.
		 /// </summary>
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

	}
}
