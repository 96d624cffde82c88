/*
 * Tells which push-queue attributes are null: identifiers, timestamps, processing state, request
 * payload, retry count and WAN. The constructor passes the table to IsNullHelper, and every getter
 * compares the matching entry's Value with null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTPushIsNull : IsNullHelper
	{
		public AGTPushIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool AssessmentNumber
		{
			get
			{
				return (m_Attributes[ "AssessmentNumber" ].Value == null);

			}

		}
		 public bool ClaimReferenceNumber
		{
			get
			{
				return (m_Attributes[ "ClaimReferenceNumber" ].Value == null);

			}

		}
		 public bool Created
		{
			get
			{
				return (m_Attributes[ "Created" ].Value == null);

			}

		}
		 public bool Modified
		{
			get
			{
				return (m_Attributes[ "Modified" ].Value == null);

			}

		}
		 /// <summary>
		 /// A Processed value of false is stored and yields false; only a missing value yields
		 /// true.
		 /// </summary>
		 public bool Processed
		{
			get
			{
				return (m_Attributes[ "Processed" ].Value == null);

			}

		}
		 public bool PushStatus
		{
			get
			{
				return (m_Attributes[ "PushStatus" ].Value == null);

			}

		}
		 public bool RequestXML
		{
			get
			{
				return (m_Attributes[ "RequestXML" ].Value == null);

			}

		}
		 /// <summary>
		 /// A RetryCount of 0 is not null, so this returns false for it.
		 /// </summary>
		 public bool RetryCount
		{
			get
			{
				return (m_Attributes[ "RetryCount" ].Value == null);

			}

		}
		 public bool WAN
		{
			get
			{
				return (m_Attributes[ "WAN" ].Value == null);

			}

		}

	}
}
