/*
 * Exposes whether the Description, GuideNumber and SheetNumber entries of the attribute table are
 * null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AfterMarketPartIsNull : IsNullHelper
	{
		public AfterMarketPartIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool Description
		{
			get
			{
				return (m_Attributes[ "Description" ].Value == null);

			}

		}
		 /// <summary>
		 /// GuideNumber and SheetNumber are separate keys and are never combined.
		 /// </summary>
		 public bool GuideNumber
		{
			get
			{
				return (m_Attributes[ "GuideNumber" ].Value == null);

			}

		}
		 public bool SheetNumber
		{
			get
			{
				return (m_Attributes[ "SheetNumber" ].Value == null);

			}

		}

	}
}
