/*
 * Reports per-attribute nullness for a history record: the action, identifiers, timestamps,
 * message, the three XML payloads and the integration status. Each getter looks up its own key in
 * m_Attributes from IsNullHelper and compares Value with null on every call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTHistoryIsNull : IsNullHelper
	{
		public AGTHistoryIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool Action
		{
			get
			{
				return (m_Attributes[ "Action" ].Value == null);

			}

		}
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
		 /// <summary>
		 /// Created and Modified are independent keys; one may be null while the other is set.
		 /// </summary>
		 public bool Created
		{
			get
			{
				return (m_Attributes[ "Created" ].Value == null);

			}

		}
		 public bool Message
		{
			get
			{
				return (m_Attributes[ "Message" ].Value == null);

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
		 /// RequestXML, ResponseXML and TransformXML are tested only for null; an empty XML string
		 /// would still count as present.
		 /// </summary>
		 public bool RequestXML
		{
			get
			{
				return (m_Attributes[ "RequestXML" ].Value == null);

			}

		}
		 public bool ResponseXML
		{
			get
			{
				return (m_Attributes[ "ResponseXML" ].Value == null);

			}

		}
		 public bool SendDate
		{
			get
			{
				return (m_Attributes[ "SendDate" ].Value == null);

			}

		}
		 public bool StatusIntegration
		{
			get
			{
				return (m_Attributes[ "StatusIntegration" ].Value == null);

			}

		}
		 public bool TransformXML
		{
			get
			{
				return (m_Attributes[ "TransformXML" ].Value == null);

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
