/*
 * Holds a lookup list entry with a single Description slot of size 50, registered in the
 * constructor before the IsNull helper is built over the same attributes. The class is declared as
 * associated with MDMaster_Lkp but exposes no property for that link.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table MDDetail_Lkp
	/// </summary>
	[Serializable]	[PersistenceInfo("OBID","MVSTYP","LEGACY_NET")]
    [Association("MDDetail_Lkp", "MDMaster_Lkp", 1, AggregationType.None, false)]
	public class MDDetail_Lkp : DocumentEntity
	{	
        private MDDetail_LkpIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public MDDetail_LkpIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			base.AddAttributeInfo("Description",50,typeof(string));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MDDetail_Lkp()
		{
			InitialiseAttributes();
			m_IsNull	= new MDDetail_LkpIsNull(base.Attributes);
		}

		/// <summary>
		/// Description
		/// </summary>
		/// <returns>String Type</returns>
		public string Description
		{
			// Returns null rather than throwing if the slot is empty or holds a non-string.
			get { return base.Attributes["Description"].Value as string; }
			set { base.Attributes["Description"].Value = value; }
		}
 




		/// <summary>
		/// The new modifier hides the inherited Attribute member; the constant equals the
		/// registered key.
		/// </summary>
		public new static class Attribute
		{
			public const string Description = @"Description";
		}

	}
}
