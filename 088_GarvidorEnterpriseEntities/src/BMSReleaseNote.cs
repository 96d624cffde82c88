/*
 * Stores a release note as a document entity with two name-keyed slots, Notes and ReleaseDate,
 * registered in the constructor before the IsNull view is built over them. It declares no links to
 * other entities.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.Serializers;

namespace Garvidor.Enterprise.Entities
{
	/// This is the documentation for the base entity BMSReleaseNote .
	[Serializable()]
	[PersistenceInfo ( "OBID", "MSRELN" , "Editorial" )]
	public class BMSReleaseNote : DocumentEntity
	{
		private BMSReleaseNoteIsNull m_IsNull;		
		public BMSReleaseNoteIsNull IsNull 
		{
			get { return m_IsNull; } 
		}
		
		#region BMSReleaseNote Attributes
		private void InitialiseAttributes() {
	        // Notes is a string slot registered with length 0, the same length given to the
	        // DateTime slot that follows.
	        base.AddAttributeInfo("Notes", 0, typeof(string));
	        base.AddAttributeInfo("ReleaseDate", 0, typeof(DateTime));
        }
		#endregion
	
		#region BMSReleaseNote Constructors/Destructors
		/// Constructs BMSReleaseNote.
		public BMSReleaseNote()
		{
			InitialiseAttributes();
			// Built after InitialiseAttributes so that the collection it wraps already has both
			// slots.
			m_IsNull = new BMSReleaseNoteIsNull(base.Attributes);
		}
		#endregion
		#region ConversionMethods

		#endregion
		#region BMSReleaseNote Attribute Constants
		/// This is the documentation for the constant BMSReleaseNote .
		public static class Attribute 
		{
			/// This is the documentation for the attribute Notes with max lenght 0 .
			public const string Notes = "Notes";
			/// This is the documentation for the attribute ReleaseDate with max lenght 0 .
			public const string ReleaseDate = "ReleaseDate";
		}
		#endregion
		#region BMSReleaseNote Underlying Objects
		
		#endregion

		#region BMSReleaseNoteAttributes

		public string Notes
		{
			get { return Attributes["Notes"].Value as string;}
			set { Attributes["Notes"].Value = value;}
		}
		public DateTime ReleaseDate
		{
			// Unboxing cast: the getter works only when the slot holds a boxed DateTime, and a
			// null value makes it throw.
			get { return (DateTime)Attributes["ReleaseDate"].Value;}
			set { Attributes["ReleaseDate"].Value = value;}
		}
		#endregion
		#region BMSReleaseNoteAssociation

		#endregion

	}

}
