/*
 * Stores one gateway request together with its reply. The constructor registers eight attributes
 * on the DocumentEntity base and then builds an AGTRequestIsNull helper over the Attributes
 * collection. Each property gets and sets its value in that collection by string key, so the key
 * must match both the name registered in InitialiseAttributes and the constant in the nested
 * Attribute class. No associations are declared, so every value of this entity lives in its own
 * attributes.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Class that implements the Entity 'AGTRequest'
	/// </summary>
	[PersistenceInfo("OBID", "AGTTSE", "GalvoVan_NET")]
	[Serializable()]
	public class AGTRequest : DocumentEntity
	{
		/// <summary>
		/// Specific Implementation of IsNull Functionality
		/// </summary>
		private AGTRequestIsNull m_IsNull;

		/// <summary>
		/// Public implementation of IsNull
		/// </summary>
		public AGTRequestIsNull IsNull
		{
			get 
			{
				// Returns the helper built in the constructor, which is the only place the field
				// is assigned.
				return m_IsNull;
			}
		}
		/// <summary>
		/// Add the Attributes of the Entity to the Collection
		/// </summary>
		private void InitialiseAttributes() 
		{
			// AssessmentNumber is limited to 8, the same size AoAssessment registers for its own
			// AssessmentNumber.
			base.AddAttributeInfo("AssessmentNumber", 8, typeof(System.String));
			base.AddAttributeInfo("ClaimReferenceNumber", 50, typeof(System.String));
			base.AddAttributeInfo("DeliveryDate", 0, typeof(System.DateTime));
			base.AddAttributeInfo("Message", 255, typeof(System.String));
			// RequestStatus is registered as AGTRequestStatusEnum, so its getter casts Value to
			// that enum and throws if nothing has been stored.
			base.AddAttributeInfo("RequestStatus", 0, typeof(AGTRequestStatusEnum));
			// RequestXML and ResponseXML are the only string attributes in this file registered
			// with size 0; every other string here has a positive size.
			base.AddAttributeInfo("RequestXML", 0, typeof(System.String));
			base.AddAttributeInfo("ResponseXML", 0, typeof(System.String));
			base.AddAttributeInfo("WAN", 20, typeof(System.String));
		}
		/// <summary>
		/// Class constructor
		/// </summary>
		public AGTRequest() 
		{
			// The attributes must be registered before the IsNull helper is built, so the helper
			// receives the complete collection.
			InitialiseAttributes();
			m_IsNull = new AGTRequestIsNull(Attributes);
		}
		/// <summary>
		/// Attribute class that implements all the attribute name constants
		/// </summary>
		public static class Attribute
		{
			#region Attribute constants
			/// <summary>
			/// Constant AGTRequest.AssessmentNumber
			/// </summary>
			public const string AssessmentNumber = "AssessmentNumber";
			/// <summary>
			/// Constant AGTRequest.ClaimReferenceNumber
			/// </summary>
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			/// <summary>
			/// Constant AGTRequest.DeliveryDate
			/// </summary>
			public const string DeliveryDate = "DeliveryDate";
			/// <summary>
			/// Constant AGTRequest.Message
			/// </summary>
			public const string Message = "Message";
			/// <summary>
			/// Constant AGTRequest.RequestStatus
			/// </summary>
			public const string RequestStatus = "RequestStatus";
			/// <summary>
			/// Constant AGTRequest.RequestXML
			/// </summary>
			public const string RequestXML = "RequestXML";
			/// <summary>
			/// Constant AGTRequest.ResponseXML
			/// </summary>
			public const string ResponseXML = "ResponseXML";
			/// <summary>
			/// Constant AGTRequest.WAN
			/// </summary>
			public const string WAN = "WAN";
			#endregion
		}
		/// <summary>
		/// Attribute 'AssessmentNumber' of the Entity 'AGTRequest'
		/// </summary>
		public string AssessmentNumber 
		{
			get 
			{
				return Attributes["AssessmentNumber"].Value as string;
			}
			set 
			{
				Attributes["AssessmentNumber"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'ClaimReferenceNumber' of the Entity 'AGTRequest'
		/// </summary>
		public string ClaimReferenceNumber 
		{
			get 
			{
				return Attributes["ClaimReferenceNumber"].Value as string;
			}
			set 
			{
				Attributes["ClaimReferenceNumber"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'DeliveryDate' of the Entity 'AGTRequest'
		/// </summary>
		public System.DateTime DeliveryDate 
		{
			get 
			{
				// Unboxing to DateTime throws NullReferenceException when Value is null. Because
				// DateTime cannot hold null, absence must be detected before this getter is
				// called.
				return (System.DateTime)Attributes["DeliveryDate"].Value;
			}
			set 
			{
				Attributes["DeliveryDate"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'Message' of the Entity 'AGTRequest'
		/// </summary>
		public string Message 
		{
			get 
			{
				return Attributes["Message"].Value as string;
			}
			set 
			{
				Attributes["Message"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'RequestStatus' of the Entity 'AGTRequest'
		/// </summary>
		public AGTRequestStatusEnum RequestStatus 
		{
			get 
			{
				return (AGTRequestStatusEnum)Attributes["RequestStatus"].Value;
			}
			set 
			{
				Attributes["RequestStatus"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'RequestXML' of the Entity 'AGTRequest'
		/// </summary>
		public string RequestXML 
		{
			get 
			{
				// Returns null rather than throwing when nothing is stored, which matters for
				// RequestXML before a request has been built.
				return Attributes["RequestXML"].Value as string;
			}
			set 
			{
				Attributes["RequestXML"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'ResponseXML' of the Entity 'AGTRequest'
		/// </summary>
		public string ResponseXML 
		{
			get 
			{
				// Like RequestXML, the reply text comes back through as, so a missing reply reads
				// as null.
				return Attributes["ResponseXML"].Value as string;
			}
			set 
			{
				Attributes["ResponseXML"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'WAN' of the Entity 'AGTRequest'
		/// </summary>
		public string WAN 
		{
			get 
			{
				// WAN is registered with size 20, and the getter returns null when no value is
				// stored.
				return Attributes["WAN"].Value as string;
			}
			set 
			{
				Attributes["WAN"].Value = value;
			}
		}
	}
}
