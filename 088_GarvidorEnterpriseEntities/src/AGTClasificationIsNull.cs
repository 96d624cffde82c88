/*
 * Gives null checks for the ClasificationName and IsEnabled entries, using the spelling of the
 * keys as written.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTClasificationIsNull : IsNullHelper
	{
		public AGTClasificationIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool ClasificationName
		{
			get
			{
				return (m_Attributes[ "ClasificationName" ].Value == null);

			}

		}
		 /// <summary>
		 /// Reports nullness only; an IsEnabled of false yields false.
		 /// </summary>
		 public bool IsEnabled
		{
			get
			{
				return (m_Attributes[ "IsEnabled" ].Value == null);

			}

		}

	}
}
