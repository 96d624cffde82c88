/*
 * Keeps one user session record: client details and IP, start and end times, a SystemEnum value, a
 * token and its expiry, all stored in the inherited Attributes collection under keys from the
 * nested Attribute class. It links to a business role and a company through single-object entries
 * in Associated. The other class-level Association entries end in false and have no property here.
 * The constructor runs InitialiseAttributes before creating IsNull from the same collection.
 */
using Garvidor.Common.BaseEntities;
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AESHIS", "ADMIN_NET")]
	[Association("AeeSessionHistory", "AttachmentHeader", 1, AggregationType.Composite, false)]
	[Association("Session", "DREP_Import_Batch", 1, AggregationType.Composite, false)]
	[Association("AeeSessionHistory", "ZendarexImageHeader", 1, AggregationType.Composite, false)]
	[Association("AeeSessionHistory", "ClientInformation", 1, AggregationType.Composite, false)]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composite, true)]
	[Association("Company", "AeeBusRole", 1, AggregationType.Composite, true)]
	[Association("AeeSession", "AeeEventLog", 1, AggregationType.Composite, false)]
	[Association("AeeSessionHistory", "SSO_AeeSessionHistory", 0, AggregationType.Composite, false)]
	public class AeeSessionHistory : DocumentEntity
	{
        	private AeeSessionHistoryIsNull m_IsNull;
        	public AeeSessionHistoryIsNull IsNull
        	{get{return m_IsNull;}}

		///<summary>Only for internal use</summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.ClientInformation, 0, typeof(System.String));
			AddAttributeInfo(Attribute.ClientIP, 15, typeof(System.String));
			AddAttributeInfo(Attribute.EndTime, 0, typeof(System.DateTime));
			AddAttributeInfo(Attribute.StartTime, 0, typeof(System.DateTime));
			AddAttributeInfo(Attribute.System, 0, typeof(SystemEnum));
			AddAttributeInfo(Attribute.Token, 2000, typeof(System.String));
			AddAttributeInfo(Attribute.TokenExpDate, 0, typeof(System.DateTime));
		}

		///<summary>Construktor for AeeSessionHistory</summary>
		public AeeSessionHistory():base()
		{
			InitialiseAttributes();
		m_IsNull= new AeeSessionHistoryIsNull(Attributes);
		}
		public string ClientInformation
		{
			get
			{
				return Attributes[Attribute.ClientInformation].Value as string;
			}
			set
			{
				Attributes[Attribute.ClientInformation].Value = value;
			}
		}
		public string ClientIP
		{
			get
			{
				return Attributes[Attribute.ClientIP].Value as string;
			}
			set
			{
				Attributes[Attribute.ClientIP].Value = value;
			}
		}
		public System.DateTime EndTime
		{
			get
			{
				return (System.DateTime) Attributes[Attribute.EndTime].Value;
			}
			set
			{
				Attributes[Attribute.EndTime].Value = value;
			}
		}
		public System.DateTime StartTime
		{
			get
			{
				return (System.DateTime) Attributes[Attribute.StartTime].Value;
			}
			set
			{
				Attributes[Attribute.StartTime].Value = value;
			}
		}
		/// <summary>
		/// This class has a property named System. Type positions such as System.DateTime still
		/// bind to the namespace, but in expression code inside the class the simple name System
		/// finds this property first, so reach the namespace there with global::System.
		/// </summary>
		public SystemEnum System
		{
			get
			{
				return (SystemEnum) Attributes[Attribute.System].Value;
			}
			set
			{
				Attributes[Attribute.System].Value = value;
			}
		}
		public string Token
		{
			get
			{
				return Attributes[Attribute.Token].Value as string;
			}
			set
			{
				Attributes[Attribute.Token].Value = value;
			}
		}
		public System.DateTime TokenExpDate
		{
			get
			{
				return (System.DateTime) Attributes[Attribute.TokenExpDate].Value;
			}
			set
			{
				Attributes[Attribute.TokenExpDate].Value = value;
			}
		}
		public AeeBusRole AeeBusRole
		{
			get {return (AeeBusRole) Associated[Association.AeeBusRole].AsObject; }
			set {Associated[Association.AeeBusRole].AsList.Replace(value); }
		}
		/// <summary>
		/// Company is typed AeeBusRole because its class-level Association entry targets the
		/// AeeBusRole entity. It uses its own key, so it is a separate link from the AeeBusRole
		/// property above.
		/// </summary>
		public AeeBusRole Company
		{
			get {return (AeeBusRole) Associated[Association.Company].AsObject; }
			set {Associated[Association.Company].AsList.Replace(value); }
		}
	public new  static class Attribute 
	{
			public const string ClientInformation = "ClientInformation";
			public const string ClientIP = "ClientIP";
			public const string EndTime = "EndTime";
			public const string StartTime = "StartTime";
			public const string System = "System";
			public const string Token = "Token";
			public const string TokenExpDate = "TokenExpDate";
	}

	public new  static class Association 
	{
			public const string AeeBusRole = "AeeBusRole";
			public const string Company = "Company";
	}


	}
}
