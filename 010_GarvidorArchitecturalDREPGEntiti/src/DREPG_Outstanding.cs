/*
 * Persistent record of outstanding work for a terminal and action, with a creation time, stored in
 * the attribute collection inherited from DocumentEntity. Its class attribute declares a Partial
 * link to one DREPG_Batch, matching the Partial DREPG_Outstanding association declared on
 * DREPG_Batch. The constructor registers three attributes and builds DREPG_OutstandingIsNull over
 * them.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Architectural.DREPGEntities
{
	[PersistenceInfo("OBID", "DREPGO", "DSL_DREPG")]
	[AssociationAttribute("DREPG_Batch", "DREPG_Batch", 1, AggregationType.Partial, true)]
	[Serializable] 
	public class DREPG_Outstanding : DocumentEntity
	{ 
		#region IsNull
		private	DREPG_OutstandingIsNull	m_IsNull	= null;
		public DREPG_OutstandingIsNull IsNull
		{
			get{return m_IsNull;}
		}

		#endregion

		#region Private member methods
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("CreatedDateTime",
				0,
				typeof(System.DateTime));
			base.AddAttributeInfo("TerminalID",
				20,
				typeof(string));
			base.AddAttributeInfo("DrepGenericAction",
				0,
				typeof(DrepGenericActionEnum));
		}

		#region Constructors
		public DREPG_Outstanding()
		{
			InitialiseAttributes();
			m_IsNull     = new DREPG_OutstandingIsNull(base.Attributes);			
		}
		#endregion
		#endregion

		#region Public properties

		#region Attibutes
		public static class Attribute
		{
			public const	string	CreatedDateTime	= "CreatedDateTime";
			public const	string	TerminalID	= "TerminalID";
			public const	string	DrepGenericAction	= "DrepGenericAction";
		}

		/// <summary>
		/// CreatedDateTime and DrepGenericAction unbox on read and throw when unset; TerminalID
		/// reads as null.
		/// </summary>
		public DateTime CreatedDateTime
		{
			get{return (DateTime)base.Attributes["CreatedDateTime"].Value;}			
			set{base.Attributes["CreatedDateTime"].Value = value;}
		}
		public string TerminalID
		{
			get{return base.Attributes["TerminalID"].Value as string;}			
			set{base.Attributes["TerminalID"].Value = value;}
		}
		public DrepGenericActionEnum DrepGenericAction
		{
			get{return (DrepGenericActionEnum)base.Attributes["DrepGenericAction"].Value;}			
			set{base.Attributes["DrepGenericAction"].Value = value;}
		}
		#endregion

		#region Associations
		public static class Association
		{
			public const string DREPG_Batch = "DREPG_Batch";
		}


		/// <summary>
		/// Reads the link as a single object but writes it through the list view's Replace, so both
		/// accessors use the same Associated entry named by Association.DREPG_Batch.
		/// </summary>
		public DREPG_Batch DREPG_Batch
		{
			get { return (DREPG_Batch) base.Associated["DREPG_Batch"].AsObject; }
			set
			{ base.Associated["DREPG_Batch"].AsList.Replace(value); }
		}

		#endregion
		#endregion
	}
}
