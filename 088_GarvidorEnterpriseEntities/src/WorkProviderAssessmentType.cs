/*
 * Holds one typed record: a boolean flag, an AssessmentTypeEnum, a string and an integer. The
 * values live in the base DocumentEntity's name-keyed Attributes collection, not in fields. The
 * constructor first registers the four attributes with their types, then builds the IsNull helper
 * over that same collection. Each property reads or writes one entry, keyed by a constant from the
 * nested Attribute class. The class-level AssociationAttribute and the WorkProvider property both
 * use the name "WorkProvider", which ties the declared association to the entry read through
 * Associated.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;


	/// <summary>Entity definition for  WorkProviderAssessmentType</summary>
	[PersistenceInfo("OBID", "WPASST", "ADMIN_NET")]
	[AssociationAttribute("WorkProvider","WorkProvider",1, AggregationType.Composite, true)]
	[Serializable]
	public class WorkProviderAssessmentType	: DocumentEntity
	{
		#region is null

		/// <summary>
		/// Built once in the constructor over this entity's Attributes collection and never
		/// reassigned, so IsNull always returns the same instance.
		/// </summary>
		private WorkProviderAssessmentTypeIsNull m_IsNull;
        /// <summary>Returns the information about the attributes that have null value</summary>
		public WorkProviderAssessmentTypeIsNull IsNull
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
			// The second argument is 0 for each non-string type here and 255 for the string
			// Description; the type given is the one the property getters below cast to.
			AddAttributeInfo(Attribute.Active, 0, typeof(bool));
			AddAttributeInfo(Attribute.AssessmentType, 0, typeof(AssessmentTypeEnum));
			AddAttributeInfo(Attribute.Description, 255, typeof(string));
			AddAttributeInfo(Attribute.NumOrder, 0, typeof(int));
		}

		/// <summary>Attributes names container</summary>
		public static class Attribute
		{
			/// <summary>Active attribute name</summary>
			public const string Active = "Active";

			/// <summary>AssessmentType attribute name</summary>
			public const string AssessmentType = "AssessmentType";

			/// <summary>Description attribute name</summary>
			public const string Description = "Description";

			/// <summary>NumOrder attribute name</summary>
			public const string NumOrder = "NumOrder";
		}
		#endregion

		//--------------------------------------------------------------------------

		#region Association names
		/// <summary>Associations names container</summary>
		public static class Association
		{
			/// <summary>WorkProvider association name</summary>
			public const string WorkProvider = "WorkProvider";
		}
		#endregion

		//--------------------------------------------------------------------------

		#region Constructors
		/// <summary>Entity constructor</summary>
		public WorkProviderAssessmentType() 
		{
			// Runs before IsNull is built, so the collection handed to the helper already holds
			// all four entries.
			InitialiseAttributes();

			m_IsNull = new WorkProviderAssessmentTypeIsNull(Attributes);
		}

		#endregion
		//--------------------------------------------------------------------------

		#region Attributes

		/// <summary>Active attribute value</summary>
		public bool Active
		{
			// Unboxes the stored value, so a null, or a value boxed as another type, makes this
			// throw; the setter always boxes a bool, which keeps the pair consistent.
			get{ return (bool)Attributes[Attribute.Active].Value;}
			set{ Attributes[Attribute.Active].Value = value;}
		}

		/// <summary>AssessmentType attribute value</summary>
		public AssessmentTypeEnum AssessmentType
		{
			get{ return (AssessmentTypeEnum)Attributes[Attribute.AssessmentType].Value;}
			set{ Attributes[Attribute.AssessmentType].Value = value;}
		}

		/// <summary>Description attribute value</summary>
		public string Description
		{
			get{ return Attributes[Attribute.Description].Value as string;}
			set{ Attributes[Attribute.Description].Value = value;}
		}

		/// <summary>NumOrder attribute value</summary>
		public int NumOrder
		{
			get{ return (int)Attributes[Attribute.NumOrder].Value;}
			set{ Attributes[Attribute.NumOrder].Value = value;}
		}
		#endregion

		//--------------------------------------------------------------------------

		#region Associations

		/// <summary>WorkProvider association value</summary>
		public WorkProvider WorkProvider 
		{
			// The reference cast passes a null entry through as null but throws
			// InvalidCastException if the entry holds another type; the setter replaces through
			// the list view of the same association rather than assigning AsObject.
			get { return (WorkProvider)Associated[Association.WorkProvider].AsObject; }
			set { Associated[Association.WorkProvider].AsList.Replace(value); }
		}
		#endregion

	}
}
