/*
 * Defines an archive status document entity whose one value, Description, lives in the attribute
 * table inherited from DocumentEntity rather than in a field. The constructor registers that
 * attribute before handing the table to the IsNull helper. The property reads and writes the entry
 * under the key that the Attribute constant names.
 */
using System;
using System.ComponentModel;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary> 
    /// Generated code for ArchiveStatus 
    /// </summary>
	[Serializable]
    [AssociationAttribute("ArchiveStatus", "ArchiveDetails", 1, AggregationType.Composition, false)]
	[PersistenceInfo("OBID", "ARCSTS")]
	[AssociationAttribute("ArchiveStatus", "Archive", 1, AggregationType.Composition, false)]
	public class ArchiveStatus: DocumentEntity
    {
		private ArchiveStatusIsNull m_IsNull;
		public ArchiveStatusIsNull IsNull { get { return m_IsNull; } }

		#region InitialiseAttributes
		private void InitialiseAttributes()
		{
            base.AddAttributeInfo("Description", 50, typeof(System.String));
		}
		#endregion InitialiseAttributes

		#region Constructor
        public ArchiveStatus() 
		{
			InitialiseAttributes();
			// Runs after InitialiseAttributes, so the table passed in already holds the
			// Description entry.
			m_IsNull = new ArchiveStatusIsNull(this.Attributes);
		}
		#endregion Constructor
			
		#region EntityProperties

        public System.String Description
        {
			get 
			{ 
				// The as cast gives null when no value is set, and also when the stored value is
				// not a string.
				return base.Attributes["Description"].Value as System.String; 
			}
			set 
			{ 
				base.Attributes["Description"].Value = value; 
			}
		}

		#endregion EntityProperties



		#region Constants

       /// <summary>
       /// Defines the constants for the attributes of this entity.
       /// </summary>
       public static class Attribute
       {
			public const String Description = "Description";
		}
		#endregion Constants

    }
}
