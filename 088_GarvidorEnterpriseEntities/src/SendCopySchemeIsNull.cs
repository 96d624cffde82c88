/*
 * Checks whether DateModified, Description or IsEnabled are null in the supplied attribute table.
 * An IsEnabled entry holding false is present and reports false.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SendCopySchemeIsNull : IsNullHelper
	{
		#region Constructor
		public SendCopySchemeIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool DateModified { get { return (m_Attributes["DateModified"].Value == null); }}
		public bool Description { get { return (m_Attributes["Description"].Value == null); }}
		public bool IsEnabled { get { return (m_Attributes["IsEnabled"].Value == null); }}
#endregion
	}
	#endregion
}
