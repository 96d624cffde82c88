/*
 * Holds a lookup list header with a description and an MDTypeEnum type, plus the list of
 * MDDetail_Lkp entries attached to it. Slots are registered in the constructor and then wrapped by
 * the IsNull helper. The detail entries come from the base Associated collection under the key
 * MDDetail_Lkp, the same key the nested Association class holds.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table MDMaster_Lkp
	/// </summary>
	[Serializable]	[PersistenceInfo("OBID","MSTLKP","LEGACY_NET")]
    [Association("MDDetail_Lkp", "MDDetail_Lkp", 0, AggregationType.None, true)]
	public class MDMaster_Lkp : DocumentEntity
	{	
        private MDMaster_LkpIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public MDMaster_LkpIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			base.AddAttributeInfo("Description",50,typeof(string));
			base.AddAttributeInfo("Type",0,typeof(MDTypeEnum));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MDMaster_Lkp()
		{
			InitialiseAttributes();
			m_IsNull	= new MDMaster_LkpIsNull(base.Attributes);
		}

		/// <summary>
		/// Description
		/// </summary>
		/// <returns>String Type</returns>
		public string Description
		{
			get { return base.Attributes["Description"].Value as string; }
			set { base.Attributes["Description"].Value = value; }
		}
 

		/// <summary>
		/// Type
		/// </summary>
		/// <returns>MDTypeEnum Type</returns>
		public MDTypeEnum Type
		{
			// This is an unboxing cast, so it throws if the slot holds null or a value of another
			// boxed type.
			get { return (MDTypeEnum)base.Attributes["Type"].Value;}
			set { base.Attributes["Type"].Value = value; }
		}



		

		/// <summary>
		/// Retrieves the List of Associated Entities MDDetail_Lkp
		/// </summary>
		public EntityList<MDDetail_Lkp> MDDetail_Lkp
		{
			// Casts the association's list view to EntityList<MDDetail_Lkp>. There is no setter,
			// so the details are reached only through the returned list.
			get { return (EntityList<MDDetail_Lkp>)base.Associated["MDDetail_Lkp"].AsList; }
		}

		public static class Association
		{
			public const string MDDetail_Lkp = "MDDetail_Lkp";
		}

		public new static class Attribute
		{
			public const string Description = @"Description";
			public const string Type = @"Type";
		}

	}
}
