/*
 * Checks a single field: Description returns true when that entry of the attribute table passed in
 * at construction holds a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RepairerAutoCompleteIsNull : IsNullHelper
	{
		#region Constructor
		public RepairerAutoCompleteIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool Description { get { return (m_Attributes["Description"].Value == null); }}
#endregion
	}
	#endregion
}
