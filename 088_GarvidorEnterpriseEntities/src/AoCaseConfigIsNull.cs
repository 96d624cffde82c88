/*
 * Reports the nullness of case configuration settings, from the configuration type and document
 * name to the notification thresholds and the withdrawn note.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AoCaseConfigIsNull : IsNullHelper
	{
		public AoCaseConfigIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool ConfigurationType
		{
			get
			{
				return (m_Attributes[ "ConfigurationType" ].Value == null);

			}

		}
		 public bool DocumentName
		{
			get
			{
				return (m_Attributes[ "DocumentName" ].Value == null);

			}

		}
		 /// <summary>
		 /// An HoursNotifyCompromise of 0 is a stored value, so this returns false.
		 /// </summary>
		 public bool HoursNotifyCompromise
		{
			get
			{
				return (m_Attributes[ "HoursNotifyCompromise" ].Value == null);

			}

		}
		 /// <summary>
		 /// LocationPctNotif and MarketValuePercent are tested for null only, with no range check.
		 /// </summary>
		 public bool LocationPctNotif
		{
			get
			{
				return (m_Attributes[ "LocationPctNotif" ].Value == null);

			}

		}
		 public bool MarketValuePercent
		{
			get
			{
				return (m_Attributes[ "MarketValuePercent" ].Value == null);

			}

		}
		 public bool WithdrawnNote
		{
			get
			{
				return (m_Attributes[ "WithdrawnNote" ].Value == null);

			}

		}

	}
}
