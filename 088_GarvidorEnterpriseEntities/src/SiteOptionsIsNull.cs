/*
 * Has one check: TIMSubscriber is true when that entry holds null, and false when it holds any
 * value, including false.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SiteOptionsIsNull : IsNullHelper
	{
		#region Constructor
		public SiteOptionsIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool TIMSubscriber { get { return (m_Attributes["TIMSubscriber"].Value == null); }}
#endregion
	}
	#endregion
}
