/*
 * Answers whether the Email or Title entry of the supplied attribute table is null. An entry
 * holding any string reports false.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SmtpAddressIsNull : IsNullHelper
	{
		#region Constructor
		public SmtpAddressIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool Email { get { return (m_Attributes["Email"].Value == null); }}
		public bool Title { get { return (m_Attributes["Title"].Value == null); }}
#endregion
	}
	#endregion
}
