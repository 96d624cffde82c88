using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[ Serializable ]
	[PersistenceInfo( "OBID", "MSSERV", "Editorial" )]
	public class ServiceInformation : DocumentEntity
	{
		#region Attribute Name and Null definitions

		private ServiceInformationIsNull m_IsNull;
		
		public ServiceInformationIsNull IsNull
		{
			get { return m_IsNull; }
		}

		public static class Attribute
		{
			public const string DateStamp = "DateStamp";
			public const string Header = "Header";
			public const string ModelSheet = "ModelSheet";
			public const string Notes = "Notes";
		}

		#endregion
		
		#region AttributeInfoCreation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("DateStamp", 0, typeof(DateTime));
			AddAttributeInfo("Header", 50, typeof(String));
			AddAttributeInfo("ModelSheet", 4, typeof(String));
			AddAttributeInfo("Notes", 0, typeof(String));
		}

		#endregion
		
		#region Constructor(s)

		public ServiceInformation() : base()
		{
			InitialiseAttributes();
			m_IsNull = new ServiceInformationIsNull( Attributes );
		}

		#endregion
		
		#region Attribute Properties
		
		public DateTime DateStamp
		{
			get { return (DateTime)Attributes[ "DateStamp" ].Value; }
			set	{ Attributes[ "DateStamp" ].Value = value; }
		}
		
		public String Header
		{
			get { return Attributes[ "Header" ].Value as String; }
			set	{ Attributes[ "Header" ].Value = value; }
		}
		
		public String ModelSheet
		{
			get { return Attributes[ "ModelSheet" ].Value as String; }
			set	{ Attributes[ "ModelSheet" ].Value = value; }
		}
		
		public String Notes
		{
			get { return Attributes[ "Notes" ].Value as String; }
			set	{ Attributes[ "Notes" ].Value = value; }
		}

		#endregion

    }
}
