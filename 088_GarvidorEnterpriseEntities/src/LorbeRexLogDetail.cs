/*
 * Holds one line of an LorbeRexLog, as a record mapped to ABLGDT. It records sent and received
 * times, an integer error code, log text and a NetworkTo value. Its link back to LorbeRexLog is
 * declared but has no accessor, so the parent reaches it through its list and this class does not
 * point back in code. The constructor registers the five fields before building the IsNull helper.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "ABLGDT" )]
	[AssociationAttribute( "LorbeRexLogDetail", "LorbeRexLog", 1, AggregationType.None, false)]
	public class LorbeRexLogDetail : DocumentEntity

	{
		private LorbeRexLogDetailIsNull m_IsNull;
		public LorbeRexLogDetailIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		

		private void InitialiseAttributes()
		{
			this.AddAttributeInfo( "DateReceived", 0, typeof(System.DateTime));
			this.AddAttributeInfo( "DateSent", 0, typeof(System.DateTime));
			// ErrorCode is a plain Int32; no value is assigned a meaning here.
			this.AddAttributeInfo( "ErrorCode", 0, typeof(System.Int32));
			this.AddAttributeInfo( "LogText", 0, typeof(System.String));
			// NetworkTo is registered with 8, the same as Originator on the parent log.
			this.AddAttributeInfo( "NetworkTo", 8, typeof(System.String));

		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public LorbeRexLogDetail() : base()
		{
			// Registration precedes the IsNull helper, which receives the same collection.
			this.InitialiseAttributes();
			m_IsNull = new LorbeRexLogDetailIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the DateReceived value
		/// </summary>
		public System.DateTime DateReceived
		{
			// DateReceived and DateSent are unboxed directly, so both need a stored DateTime.
			get { return (System.DateTime)this.Attributes[ "DateReceived" ].Value; }
			set { this.Attributes[ "DateReceived" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the DateSent value
		/// </summary>
		public System.DateTime DateSent
		{
			get { return (System.DateTime)this.Attributes[ "DateSent" ].Value; }
			set { this.Attributes[ "DateSent" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the ErrorCode value
		/// </summary>
		public System.Int32 ErrorCode
		{
			// Reading requires a boxed Int32, so an unset entry is not treated as 0 by this
			// getter.
			get { return (System.Int32)this.Attributes[ "ErrorCode" ].Value; }
			set { this.Attributes[ "ErrorCode" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the LogText value
		/// </summary>
		public System.String LogText
		{
			// Yields null when no string is stored.
			get { return this.Attributes[ "LogText" ].Value as System.String; }
			set { this.Attributes[ "LogText" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the NetworkTo value
		/// </summary>
		public System.String NetworkTo
		{
			get { return this.Attributes[ "NetworkTo" ].Value as System.String; }
			set { this.Attributes[ "NetworkTo" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute Name Constants

		
		public static class Attribute 
		{
			public const string DateReceived = "DateReceived";
			public const string DateSent = "DateSent";
			public const string ErrorCode = "ErrorCode";
			public const string LogText = "LogText";
			public const string NetworkTo = "NetworkTo";
		}
		
		#endregion Attribute Name Constants
		
	}

	
}
