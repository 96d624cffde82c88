/*
 * Carries an integer and a 24-sized string, plus two associations kept in the base class's
 * Associated collection. The association declared with 0 as its third argument is exposed as a
 * read-only EntityList of WorkProviderFootRowDefenition. The one declared with 1 is exposed as a
 * single WorkProvider with a getter and a setter. Attributes are registered in the constructor
 * before the IsNull helper is built over them.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  WorkProviderFooter</summary>
	[PersistenceInfo("OBID", "WKPFOT", "ADMIN_NET")]
	[AssociationAttribute("WorkProviderFootRowDefenition","WorkProviderFootRowDefenition",0, AggregationType.None, true)]
	[AssociationAttribute("WorkProvider","WorkProvider",1, AggregationType.Composite, true)]
	[Serializable]
	public class WorkProviderFooter	: DocumentEntity
	{
		#region is null

		private WorkProviderFooterIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public WorkProviderFooterIsNull IsNull
		{
			get 
			{ 
				return m_IsNull;
			}
		}

		#endregion

		//--------------------------------------------------------------------------

		#region Attributes names
		private void InitialiseAttributes()
		{
			// Reg and ReportCode, with their sizes 0 and 24, are the same pair WorkProviderHeader
			// registers.
			AddAttributeInfo(Attribute.Reg, 0, typeof(int));
			AddAttributeInfo(Attribute.ReportCode, 24, typeof(string));
		}

		/// <summary>Attributes names container</summary>
		public static class Attribute
		{
			/// <summary>Reg attribute name</summary>
			public const string Reg = "Reg";

			/// <summary>ReportCode attribute name</summary>
			public const string ReportCode = "ReportCode";
		}
		#endregion

		//--------------------------------------------------------------------------

		#region Association names
		/// <summary>Associations names container</summary>
		public static class Association
		{
			/// <summary>WorkProviderFootRowDefenition association name</summary>
			public const string WorkProviderFootRowDefenition = "WorkProviderFootRowDefenition";

			/// <summary>WorkProvider association name</summary>
			public const string WorkProvider = "WorkProvider";
		}
		#endregion

		//--------------------------------------------------------------------------

		#region Constructors
		/// <summary>Entity constructor</summary>
		public WorkProviderFooter() 
		{
			InitialiseAttributes();

			// Receives the collection only after InitialiseAttributes has added both entries.
			m_IsNull = new WorkProviderFooterIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>Reg attribute value</summary>
		public int Reg
		{
			get{ return (int)Attributes[Attribute.Reg].Value;}
			set{ Attributes[Attribute.Reg].Value = value;}
		}

		/// <summary>ReportCode attribute value</summary>
		public string ReportCode
		{
			get{ return Attributes[Attribute.ReportCode].Value as string;}
			set{ Attributes[Attribute.ReportCode].Value = value;}
		}
		#endregion

		//--------------------------------------------------------------------------

		#region Associations

		/// <summary>WorkProviderFootRowDefenition association value</summary>
		public EntityList<WorkProviderFootRowDefenition> WorkProviderFootRowDefenition 
		{
			// Has no setter: callers change the rows by working on the returned list. The cast
			// assumes the entry is an EntityList of row definitions and throws
			// InvalidCastException otherwise.
			get { return (EntityList<WorkProviderFootRowDefenition>)Associated[Association.WorkProviderFootRowDefenition].AsList; }
		}

		/// <summary>WorkProvider association value</summary>
		public WorkProvider WorkProvider 
		{
			get { return (WorkProvider)Associated[Association.WorkProvider].AsObject; }
			// Setting goes through AsList.Replace on the WorkProvider association, while the
			// getter reads AsObject of that same entry.
			set { Associated[Association.WorkProvider].AsList.Replace(value); }
		}
		#endregion

	}
}
