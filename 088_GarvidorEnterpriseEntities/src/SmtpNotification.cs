using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[ Serializable ]
	[Association("ToAddressList", "SmtpAddress", 0, AggregationType.None, true)]
	public class SmtpNotification : DocumentEntity
	{
		#region Attribute Name and Null definitions

		private SmtpNotificationIsNull m_IsNull;
		
		public SmtpNotificationIsNull IsNull
		{
			get { return m_IsNull; }
		}

		public static class Attribute
		{
			public const string Body = "Body";
			public const string Subject = "Subject";
		}

		#endregion
		
		#region Associated Entity Name definitions

        public static class Association
        {
            public const string ToAddressList = "ToAddressList";
        }

		#endregion
		
		#region AttributeInfoCreation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Body", 0, typeof(String));
			AddAttributeInfo("Subject", 0, typeof(String));
		}

		#endregion
		
		#region Constructor(s)

		public SmtpNotification() : base()
		{
			InitialiseAttributes();
			m_IsNull = new SmtpNotificationIsNull( Attributes );
		}

		#endregion
		
		#region Attribute Properties
		
		public String Body
		{
			get { return Attributes[ "Body" ].Value as String; }
			set	{ Attributes[ "Body" ].Value = value; }
		}
		
		public String Subject
		{
			get { return Attributes[ "Subject" ].Value as String; }
			set	{ Attributes[ "Subject" ].Value = value; }
		}

		#endregion
		
		#region Associated Properties 
        public EntityList<SmtpAddress> ToAddressList
        {
            get { return (EntityList<SmtpAddress>)Associated[ "ToAddressList" ].AsList ; }
        }
		#endregion

    }
}
