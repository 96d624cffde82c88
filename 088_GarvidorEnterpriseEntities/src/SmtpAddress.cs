/*
 * Holds an email address and title as named entries in the base entity's Attributes collection,
 * and the constructor registers both before building the null-state helper over them.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[ Serializable ]
	[Association("ToAddressList", "SmtpNotification", 1, AggregationType.None, false)]
	public class SmtpAddress : DocumentEntity
	{
		#region Attribute Name and Null definitions

		private SmtpAddressIsNull m_IsNull;
		
		public SmtpAddressIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// These constants match the literal keys used below, so a renamed key must change in both
		/// places.
		/// </summary>
		public static class Attribute
		{
			public const string Email = "Email";
			public const string Title = "Title";
		}

		#endregion
		
		#region AttributeInfoCreation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Email", 0, typeof(String));
			AddAttributeInfo("Title", 0, typeof(String));
		}

		#endregion
		
		#region Constructor(s)

		public SmtpAddress() : base()
		{
			InitialiseAttributes();
			// Runs after InitialiseAttributes so the helper gets Attributes with Email and Title
			// already added.
			m_IsNull = new SmtpAddressIsNull( Attributes );
		}

		#endregion
		
		#region Attribute Properties
		
		public String Email
		{
			// "as String" returns null instead of throwing when the stored value is not a string.
			get { return Attributes[ "Email" ].Value as String; }
			set	{ Attributes[ "Email" ].Value = value; }
		}
		
		public String Title
		{
			get { return Attributes[ "Title" ].Value as String; }
			set	{ Attributes[ "Title" ].Value = value; }
		}

		#endregion

    }
}
