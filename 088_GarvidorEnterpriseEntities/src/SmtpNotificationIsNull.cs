/*
 * Reports whether the Body or Subject entry in the attribute table given at construction is null,
 * looking each key up again on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SmtpNotificationIsNull : IsNullHelper
	{
		#region Constructor
		public SmtpNotificationIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool Body { get { return (m_Attributes["Body"].Value == null); }}
		public bool Subject { get { return (m_Attributes["Subject"].Value == null); }}
#endregion
	}
	#endregion
}
