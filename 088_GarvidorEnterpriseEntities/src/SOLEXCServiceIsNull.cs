/*
 * Exposes one null check for each connection setting of a service record: Host, Port, UserName,
 * Password, Ssl, VHost, Name and VersionProtocol. Each property reads the m_Attributes entry under
 * its own key and returns true only when that entry's Value is null. Only a Boolean leaves the
 * class, never the setting itself.
 */
using Garvidor.Common.BaseEntities;
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class SOLEXCServiceIsNull : IsNullHelper
	{
		public SOLEXCServiceIsNull(AttributeHashtable attributes) : base(attributes) {}
		public Boolean Host {
			get { return (m_Attributes["Host"].Value == null);}
		}
		public Boolean Name {
			get { return (m_Attributes["Name"].Value == null);}
		}
		public Boolean Password {
			get { return (m_Attributes["Password"].Value == null);}
		}
		public Boolean Port {
			get { return (m_Attributes["Port"].Value == null);}
		}
		public Boolean Ssl {
			get { return (m_Attributes["Ssl"].Value == null);}
		}
		public Boolean UserName {
			get { return (m_Attributes["UserName"].Value == null);}
		}
		public Boolean VersionProtocol {
			get { return (m_Attributes["VersionProtocol"].Value == null);}
		}
		public Boolean VHost {
			get { return (m_Attributes["VHost"].Value == null);}
		}
	}
}
