/*
 * Exposes the nullness of each FTP push setting (host, folder, credentials, mode flags) held in
 * the inherited attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTPushConfigFTPIsNull : IsNullHelper
	{
		public AGTPushConfigFTPIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool Active
		{
			get
			{
				return (m_Attributes[ "Active" ].Value == null);

			}

		}
		 public bool Folder
		{
			get
			{
				return (m_Attributes[ "Folder" ].Value == null);

			}

		}
		 public bool Host
		{
			get
			{
				return (m_Attributes[ "Host" ].Value == null);

			}

		}
		 /// <summary>
		 /// True means IsSFTP has no value; it does not tell whether SFTP is used.
		 /// </summary>
		 public bool IsSFTP
		{
			get
			{
				return (m_Attributes[ "IsSFTP" ].Value == null);

			}

		}
		 /// <summary>
		 /// Reveals only whether Password is null; the stored value itself is never returned.
		 /// </summary>
		 public bool Password
		{
			get
			{
				return (m_Attributes[ "Password" ].Value == null);

			}

		}
		 public bool UserName
		{
			get
			{
				return (m_Attributes[ "UserName" ].Value == null);

			}

		}
		 public bool UserPassive
		{
			get
			{
				return (m_Attributes[ "UserPassive" ].Value == null);

			}

		}

	}
}
