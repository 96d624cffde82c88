/*
 * Reports whether each value in the attribute table is null for a terms record's body, title,
 * author, creation date and validity window.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class ClientAppTermsIsNull : IsNullHelper
	{
		public ClientAppTermsIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean BodyText
		{
			get
			{
				return m_Attributes["BodyText"].Value == null;
			}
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

		public Boolean Title
		{
			get
			{
				return m_Attributes["Title"].Value == null;
			}
		}

		public Boolean ValidFrom
		{
			get
			{
				// ValidFrom and ValidTo are tested separately, so a record with only one bound set
				// gives false for that bound and true for the other.
				return m_Attributes["ValidFrom"].Value == null;
			}
		}

		public Boolean ValidTo
		{
			get
			{
				return m_Attributes["ValidTo"].Value == null;
			}
		}

	}
}
