/*
 * Gives a null check for each of six repairer-contact fields, reading entries from the attribute
 * table the constructor forwards to IsNullHelper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RepairerContactIsNull : IsNullHelper
	{
		#region Constructor
		public RepairerContactIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool AbleToAuthorise { get { return (m_Attributes["AbleToAuthorise"].Value == null); }}
		public bool ApprovalType { get { return (m_Attributes["ApprovalType"].Value == null); }}
		public bool CityCode { get { return (m_Attributes["CityCode"].Value == null); }}
		public bool InScheme { get { return (m_Attributes["InScheme"].Value == null); }}
		/// <summary>
		/// A VATRate of 0 is a stored value, so this returns false for it. True means the entry's
		/// Value is null.
		/// </summary>
		public bool VATRate { get { return (m_Attributes["VATRate"].Value == null); }}
		public bool ContactType { get { return (m_Attributes["ContactType"].Value == null); }}
#endregion
	}
	#endregion
}
