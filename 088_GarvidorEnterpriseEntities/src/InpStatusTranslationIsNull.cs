/*
 * Reports whether each of Color, FontColor, StatusId, Translation and Type holds no value. Each
 * property reads its key from the table given to IsNullHelper and is true exactly when the Value
 * there is null.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InpStatusTranslationIsNull : IsNullHelper
	{
		public InpStatusTranslationIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Color { get { return (m_Attributes["Color"].Value==null); } }
		public bool FontColor { get { return (m_Attributes["FontColor"].Value==null); } }
		public bool StatusId { get { return (m_Attributes["StatusId"].Value==null); } }
		public bool Translation { get { return (m_Attributes["Translation"].Value==null); } }
		public bool Type { get { return (m_Attributes["Type"].Value==null); } }
	}
}
