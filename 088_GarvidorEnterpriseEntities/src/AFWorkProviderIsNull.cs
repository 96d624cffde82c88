/*
 * Gives four nullness flags over the attribute table: company link, last-used date, notes and work
 * provider code, each looked up by its exact key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AFWorkProviderIsNull : IsNullHelper
	{
		public AFWorkProviderIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool Company_OBID
		{
			get
			{
				return (m_Attributes[ "Company_OBID" ].Value == null);

			}

		}
		 /// <summary>
		 /// An unset LastUsedDate shows up here as true; a stored date of any value gives false.
		 /// </summary>
		 public bool LastUsedDate
		{
			get
			{
				return (m_Attributes[ "LastUsedDate" ].Value == null);

			}

		}
		 public bool Notes
		{
			get
			{
				return (m_Attributes[ "Notes" ].Value == null);

			}

		}
		 public bool WorkProviderCode
		{
			get
			{
				return (m_Attributes[ "WorkProviderCode" ].Value == null);

			}

		}

	}
}
