/*
 * Stores a RowSequence number and three destination strings, AuthDestination, PassDestination and
 * WarnDestination, in the attribute store inherited from DocumentEntity. Its association
 * declaration uses the key AuditDestination toward AuditMultiRoute. AuditMultiRoute exposes its
 * list of these objects under that same key. This side passes 1 and false where the list side
 * passes 0 and true, and it has no accessor or Association class.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]

	[AssociationAttribute("AuditDestination", "AuditMultiRoute", 1, AggregationType.None, false)]
	[PersistenceInfo("OBID", "AORDES", "DSL_AUDIT")]
	public class AuditDestination: DocumentEntity
	{
		private AuditDestinationIsNull m_IsNull;
		public AuditDestinationIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("RowSequence", 0, typeof(int));
			AddAttributeInfo("AuthDestination", 8, typeof(string));
			AddAttributeInfo("PassDestination", 8, typeof(string));
			AddAttributeInfo("WarnDestination", 8, typeof(string));
		}
		public AuditDestination(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditDestinationIsNull(Attributes);
		}
		// attribute accesor properties
		public int  RowSequence
		{
			// The cast throws if the stored value is null or is not an int; the three string
			// getters below return null instead.
			get { return  (int)Attributes["RowSequence"].Value; }
			set { Attributes["RowSequence"].Value = value; }
		}
		public string  AuthDestination
		{
			get { return  Attributes["AuthDestination"].Value as string; }
			set { Attributes["AuthDestination"].Value = value; }
		}
		public string  PassDestination
		{
			get { return  Attributes["PassDestination"].Value as string; }
			set { Attributes["PassDestination"].Value = value; }
		}
		public string  WarnDestination
		{
			get { return  Attributes["WarnDestination"].Value as string; }
			set { Attributes["WarnDestination"].Value = value; }
		}

		//attribute names
		public static class Attribute
		{
			public const string RowSequence = "RowSequence";
			public const string AuthDestination = "AuthDestination";
			public const string PassDestination = "PassDestination";
			public const string WarnDestination = "WarnDestination";

		}
	}
}
