/*
 * Reports whether the IsActive and IsDefault flags are unset in the wrapped attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class ImageTypeSubtypeIsNull : IsNullHelper
	{
		public ImageTypeSubtypeIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		/// <summary>
		/// A stored false is a value and reports false; only a missing value reports true.
		/// </summary>
		public bool IsActive 
		{
			get{return this.m_Attributes["IsActive"].Value == null;}
		}

		public bool IsDefault 
		{
			get{return this.m_Attributes["IsDefault"].Value == null;}
		}
	}
}
