/*
 * Reports whether the CreationBy, CreationDate, IsGranted and PrincipleId values are null. Each
 * value is read from the attribute table by its key.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class AccessPermissionIsNull : IsNullHelper
	{
		public AccessPermissionIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean CreationBy
		{
			get
			{
				return m_Attributes["CreationBy"].Value == null;
			}
		}

		public Boolean CreationDate
		{
			get
			{
				return m_Attributes["CreationDate"].Value == null;
			}
		}

		public Boolean IsGranted
		{
			get
			{
				// True means no IsGranted value is stored at all; a stored false is not null, so
				// it gives false.
				return m_Attributes["IsGranted"].Value == null;
			}
		}

		public Boolean PrincipleId
		{
			get
			{
				return m_Attributes["PrincipleId"].Value == null;
			}
		}

	}
}
