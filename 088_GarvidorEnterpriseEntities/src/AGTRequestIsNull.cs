/*
 * Gives null checks for a request record's identifiers, delivery date, status, message and request
 * and response XML, each looked up by a key equal to the property name.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTRequestIsNull : IsNullHelper
	{
		public AGTRequestIsNull(AttributeHashtable attributes ) : base(attributes){}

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
		 /// True when no DeliveryDate is stored; any stored date, however old, gives false.
		 /// </summary>
		 public bool DeliveryDate
		{
			get
			{
				return (m_Attributes[ "DeliveryDate" ].Value == null);

			}

		}
		 public bool Message
		{
			get
			{
				return (m_Attributes[ "Message" ].Value == null);

			}

		}
		 public bool RequestStatus
		{
			get
			{
				return (m_Attributes[ "RequestStatus" ].Value == null);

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
		 /// ResponseXML and RequestXML are checked separately, so either may be null alone.
		 /// </summary>
		 public bool ResponseXML
		{
			get
			{
				return (m_Attributes[ "ResponseXML" ].Value == null);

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
