/*
 * Tells whether a case comment's Content, CreationDate and Header entries are null, reading the
 * inherited attribute table each time.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AoCaseCommentsIsNull : IsNullHelper
	{
		public AoCaseCommentsIsNull(AttributeHashtable attributes ) : base(attributes){}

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
		 /// <summary>
		 /// Header and Content are checked independently.
		 /// </summary>
		 public bool Header
		{
			get
			{
				return (m_Attributes[ "Header" ].Value == null);

			}

		}

	}
}
