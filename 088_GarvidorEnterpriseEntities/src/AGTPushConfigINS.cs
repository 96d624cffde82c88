/*
 * Defines a stored push-configuration record. The constructor registers seven typed, size-limited
 * attributes with the DocumentEntity base, then builds an AGTPushConfigINS-specific IsNull helper
 * over the filled Attributes collection. Every scalar property reads and writes that collection by
 * a string key, so the key must match a name registered in InitialiseAttributes; the nested
 * Attribute class exposes the same keys as constants for callers. The three association properties
 * read one linked record through Associated[role].AsObject and write through AsList.Replace. They
 * are keyed by the role names declared in the class-level AssociationAttribute entries.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Class that implements the Entity 'AGTPushConfigINS'
	/// </summary>
	[PersistenceInfo("OBID", "AGTPIN", "GalvoVan_NET")]
	[AssociationAttribute("RuleGroupAction", "RuleGroupAction", 1, AggregationType.Composition, true)]
	[AssociationAttribute("AGTPushConfigHDR", "AGTPushConfigHDR", 1, AggregationType.Composition, true)]
	[AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.Composition, true)]
	[Serializable()]
	public class AGTPushConfigINS : DocumentEntity
	{
		/// <summary>
		/// Specific Implementation of IsNull Functionality
		/// </summary>
		private AGTPushConfigINSIsNull m_IsNull;

		/// <summary>
		/// Public implementation of IsNull
		/// </summary>
		public AGTPushConfigINSIsNull IsNull
		{
			// Always returns the helper created in the constructor. The private field is assigned
			// nowhere else, so it is never null on a constructed instance.
			get 
			{
				return m_IsNull;
			}
		}
		/// <summary>
		/// Add the Attributes of the Entity to the Collection
		/// </summary>
		private void InitialiseAttributes() 
		{
			// Each call passes a name, a size and a CLR type. Non-string attributes such as this
			// Boolean pass 0 as the size, while the strings below pass 255 or 2000.
			base.AddAttributeInfo("IsValdetiaCompany", 0, typeof(System.Boolean));
			base.AddAttributeInfo("IsValidConfiguration", 0, typeof(System.Boolean));
			base.AddAttributeInfo("Message", 255, typeof(System.String));
			base.AddAttributeInfo("MethodName", 255, typeof(System.String));
			base.AddAttributeInfo("ServiceName", 255, typeof(System.String));
			base.AddAttributeInfo("TypeWebServices", 0, typeof(AGTTypeWebServicesEnum));
			// UrlCompany is the only attribute here registered with size 2000, larger than the 255
			// used by the other three strings.
			base.AddAttributeInfo("UrlCompany", 2000, typeof(System.String));
		}
		/// <summary>
		/// Class constructor
		/// </summary>
		public AGTPushConfigINS() 
		{
			// Registration runs first so that the IsNull helper on the next line is given the
			// Attributes collection only after all seven entries exist.
			InitialiseAttributes();
			m_IsNull = new AGTPushConfigINSIsNull(Attributes);
		}
		/// <summary>
		/// Attribute class that implements all the attribute name constants
		/// </summary>
		public static class Attribute
		{
			#region Attribute constants
			/// <summary>
			/// Constant AGTPushConfigINS.IsValdetiaCompany
			/// </summary>
			public const string IsValdetiaCompany = "IsValdetiaCompany";
			/// <summary>
			/// Constant AGTPushConfigINS.IsValidConfiguration
			/// </summary>
			public const string IsValidConfiguration = "IsValidConfiguration";
			/// <summary>
			/// Constant AGTPushConfigINS.Message
			/// </summary>
			public const string Message = "Message";
			/// <summary>
			/// Constant AGTPushConfigINS.MethodName
			/// </summary>
			public const string MethodName = "MethodName";
			/// <summary>
			/// Constant AGTPushConfigINS.ServiceName
			/// </summary>
			public const string ServiceName = "ServiceName";
			/// <summary>
			/// Constant AGTPushConfigINS.TypeWebServices
			/// </summary>
			public const string TypeWebServices = "TypeWebServices";
			/// <summary>
			/// Constant AGTPushConfigINS.UrlCompany
			/// </summary>
			public const string UrlCompany = "UrlCompany";
			#endregion
		}
		/// <summary>
		/// Attribute 'IsValdetiaCompany' of the Entity 'AGTPushConfigINS'
		/// </summary>
		public bool IsValdetiaCompany 
		{
			get 
			{
				// The direct cast unboxes Value. If nothing is stored and Value is null, unboxing
				// throws NullReferenceException; a boxed value of another type throws
				// InvalidCastException.
				return (System.Boolean)Attributes["IsValdetiaCompany"].Value;
			}
			set 
			{
				Attributes["IsValdetiaCompany"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'IsValidConfiguration' of the Entity 'AGTPushConfigINS'
		/// </summary>
		public bool IsValidConfiguration 
		{
			get 
			{
				return (System.Boolean)Attributes["IsValidConfiguration"].Value;
			}
			set 
			{
				Attributes["IsValidConfiguration"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'Message' of the Entity 'AGTPushConfigINS'
		/// </summary>
		public string Message 
		{
			get 
			{
				// The as operator gives null both when nothing is stored and when Value holds a
				// non-string object, so callers must handle a null Message instead of catching an
				// exception.
				return Attributes["Message"].Value as string;
			}
			set 
			{
				Attributes["Message"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'MethodName' of the Entity 'AGTPushConfigINS'
		/// </summary>
		public string MethodName 
		{
			get 
			{
				return Attributes["MethodName"].Value as string;
			}
			set 
			{
				Attributes["MethodName"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'ServiceName' of the Entity 'AGTPushConfigINS'
		/// </summary>
		public string ServiceName 
		{
			get 
			{
				return Attributes["ServiceName"].Value as string;
			}
			set 
			{
				Attributes["ServiceName"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'TypeWebServices' of the Entity 'AGTPushConfigINS'
		/// </summary>
		public AGTTypeWebServicesEnum TypeWebServices 
		{
			get 
			{
				// Value is cast straight to AGTTypeWebServicesEnum, so like the Boolean getters
				// this throws when nothing is stored.
				return (AGTTypeWebServicesEnum)Attributes["TypeWebServices"].Value;
			}
			set 
			{
				Attributes["TypeWebServices"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'UrlCompany' of the Entity 'AGTPushConfigINS'
		/// </summary>
		public string UrlCompany 
		{
			get 
			{
				return Attributes["UrlCompany"].Value as string;
			}
			set 
			{
				Attributes["UrlCompany"].Value = value;
			}
		}

		/// <summary>
		/// Association class that implements all the association name constants
		/// </summary>
		public static class Association
		{
			#region Association constants
			/// <summary>
			/// Constant AGTPushConfigINS.RuleGroupAction
			/// </summary>
			public const string RuleGroupAction = "RuleGroupAction";
			/// <summary>
			/// Constant AGTPushConfigINS.AGTPushConfigHDR
			/// </summary>
			public const string AGTPushConfigHDR = "AGTPushConfigHDR";
			/// <summary>
			/// Constant AGTPushConfigINS.AeeBusRole
			/// </summary>
			public const string AeeBusRole = "AeeBusRole";
			#endregion
		}
		/// <summary>
		/// Get/set for association 'RuleGroupAction' of the Entity 'AGTPushConfigINS'
		/// </summary>
		public RuleGroupAction RuleGroupAction 
		{
			get 
			{
				// AsObject is cast to RuleGroupAction. A null result passes through the cast as
				// null, while a linked object of another type throws InvalidCastException.
				return (RuleGroupAction)Associated["RuleGroupAction"].AsObject;
			}
			set 
			{
				// Writes go through the list view of the association via Replace, while the getter
				// reads through AsObject. Both use the same key, which must equal the role name in
				// the class-level AssociationAttribute.
				Associated["RuleGroupAction"].AsList.Replace(value);
			}
		}
		/// <summary>
		/// Get/set for association 'AGTPushConfigHDR' of the Entity 'AGTPushConfigINS'
		/// </summary>
		public AGTPushConfigHDR AGTPushConfigHDR 
		{
			get 
			{
				return (AGTPushConfigHDR)Associated["AGTPushConfigHDR"].AsObject;
			}
			set 
			{
				Associated["AGTPushConfigHDR"].AsList.Replace(value);
			}
		}
		/// <summary>
		/// Get/set for association 'AeeBusRole' of the Entity 'AGTPushConfigINS'
		/// </summary>
		public AeeBusRole AeeBusRole 
		{
			get 
			{
				return (AeeBusRole)Associated["AeeBusRole"].AsObject;
			}
			set 
			{
				// The key here is the role name, which in this class happens to equal the type
				// name. AoAssessment links the same AeeBusRole type under the role "Company", and
				// AoAssignedUsers under "AssignedUser".
				Associated["AeeBusRole"].AsList.Replace(value);
			}
		}
	}
}
