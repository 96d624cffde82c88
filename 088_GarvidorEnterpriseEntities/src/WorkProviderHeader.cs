/*
 * Mirrors WorkProviderFooter's Reg and ReportCode attributes and adds a third association, so it
 * holds one list and two single-object links in the base class's Associated collection. The list
 * of WorkProviderRowDefinition entries is read-only as a property. WorkProvider and AeeBusRole
 * each pair an AsObject getter with an AsList.Replace setter. As in the other entities, the
 * constructor registers attributes before creating the IsNull helper from them.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  WorkProviderHeader</summary>
	[PersistenceInfo("OBID", "WKPHDR", "ADMIN_NET")]
	[AssociationAttribute("WorkProviderRowDefinition","WorkProviderRowDefinition",0, AggregationType.None, true)]
	[AssociationAttribute("WorkProvider","WorkProvider",1, AggregationType.Composite, true)]
	[AssociationAttribute("AeeBusRole","AeeBusRole",1, AggregationType.Composite, true)]
	[Serializable]
	public class WorkProviderHeader	: DocumentEntity
	{
		#region is null

		/// <summary>
		/// Assigned only in the constructor, so every IsNull read returns the helper bound to this
		/// instance's Attributes.
		/// </summary>
		private WorkProviderHeaderIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public WorkProviderHeaderIsNull IsNull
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
			AddAttributeInfo(Attribute.Reg, 0, typeof(int));
			// The size 24 and the name ReportCode match the footer's, so both entities key this
			// value by the same string.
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
			/// <summary>WorkProviderRowDefinition association name</summary>
			public const string WorkProviderRowDefinition = "WorkProviderRowDefinition";

			/// <summary>WorkProvider association name</summary>
			public const string WorkProvider = "WorkProvider";

			/// <summary>AeeBusRole association name</summary>
			public const string AeeBusRole = "AeeBusRole";
		}
		#endregion

		//--------------------------------------------------------------------------

		#region Constructors
		/// <summary>Entity constructor</summary>
		public WorkProviderHeader() 
		{
			InitialiseAttributes();

			m_IsNull = new WorkProviderHeaderIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>Reg attribute value</summary>
		public int Reg
		{
			// Throws on unboxing if the entry is null or not a boxed int.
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

		/// <summary>WorkProviderRowDefinition association value</summary>
		public EntityList<WorkProviderRowDefinition> WorkProviderRowDefinition 
		{
			// Each read casts AsList to an EntityList of WorkProviderRowDefinition. The
			// association declared with 0 in the class attributes has no setter here, so
			// membership changes go through the returned list.
			get { return (EntityList<WorkProviderRowDefinition>)Associated[Association.WorkProviderRowDefinition].AsList; }
		}

		/// <summary>WorkProvider association value</summary>
		public WorkProvider WorkProvider 
		{
			get { return (WorkProvider)Associated[Association.WorkProvider].AsObject; }
			set { Associated[Association.WorkProvider].AsList.Replace(value); }
		}

		/// <summary>AeeBusRole association value</summary>
		public AeeBusRole AeeBusRole 
		{
			get { return (AeeBusRole)Associated[Association.AeeBusRole].AsObject; }
			// AeeBusRole is set through the list view of its own association entry, separate from
			// the WorkProvider entry above.
			set { Associated[Association.AeeBusRole].AsList.Replace(value); }
		}
		#endregion

	}
}
