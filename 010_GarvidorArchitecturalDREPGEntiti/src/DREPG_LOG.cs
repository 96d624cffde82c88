/*
 * Persistent log entry owned by one DREPG_Data item, holding an entry date and a details string in
 * the attribute collection inherited from DocumentEntity. The constructor registers both
 * attributes and wraps the collection in DREPG_LOGIsNull; EntryDate throws when read while unset,
 * while Details reads as null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Architectural.DREPGEntities
{
	[PersistenceInfo("OBID", "DRGLOG", "DSL_DREPG")]
	[AssociationAttribute("DREPG_LOG", "DREPG_Data", 1, AggregationType.Exclusive, false)]
	[Serializable] 
	public class DREPG_LOG : DocumentEntity
	{ 
		#region IsNull
		private	DREPG_LOGIsNull	m_IsNull	= null;
		public DREPG_LOGIsNull IsNull
		{
			get{return m_IsNull;}
		}

		#endregion

		#region Private member methods
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("EntryDate",
				0,
				typeof(System.DateTime));
			base.AddAttributeInfo("Details",
				1024,
				typeof(string));
		}

		#region Constructors
		/// <summary>
		/// Follows the same order as the other entities: attributes are registered first, then the
		/// IsNull helper is given that same collection.
		/// </summary>
		public DREPG_LOG()
		{
			InitialiseAttributes();
			m_IsNull     = new DREPG_LOGIsNull(base.Attributes);			
		}
		#endregion
		#endregion

		#region Public properties

		#region Attibutes
		public static class Attribute
		{
			public const	string	EntryDate	= "EntryDate";
			public const	string	Details	= "Details";
		}

		public DateTime EntryDate
		{
			get{return (DateTime)base.Attributes["EntryDate"].Value;}			
			set{base.Attributes["EntryDate"].Value = value;}
		}
		public string Details
		{
			get{return base.Attributes["Details"].Value as string;}			
			set{base.Attributes["Details"].Value = value;}
		}
		#endregion
		#endregion
	}
}
