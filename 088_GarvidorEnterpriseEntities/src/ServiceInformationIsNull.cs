/*
 * Returns null checks for four service-information fields: DateStamp, Header, ModelSheet and
 * Notes. Each reads its like-named entry from the attribute table the constructor forwards to
 * IsNullHelper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class ServiceInformationIsNull : IsNullHelper
	{
		#region Constructor
		public ServiceInformationIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool DateStamp { get { return (m_Attributes["DateStamp"].Value == null); }}
		public bool Header { get { return (m_Attributes["Header"].Value == null); }}
		public bool ModelSheet { get { return (m_Attributes["ModelSheet"].Value == null); }}
		public bool Notes { get { return (m_Attributes["Notes"].Value == null); }}
#endregion
	}
	#endregion
}
