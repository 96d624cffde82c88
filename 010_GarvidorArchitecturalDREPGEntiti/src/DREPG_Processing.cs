/*
 * Persistent record of in-progress work for a terminal and action, holding only those two values
 * in the attribute collection inherited from DocumentEntity. Unlike the outstanding record it
 * declares no association, so it links to no batch. The constructor registers both attributes and
 * builds DREPG_ProcessingIsNull over them.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Architectural.DREPGEntities
{
	[PersistenceInfo("OBID", "DREPGP", "DSL_DREPG")]
	[Serializable] 
	public class DREPG_Processing : DocumentEntity
	{ 
		#region IsNull
		private	DREPG_ProcessingIsNull	m_IsNull	= null;
		public DREPG_ProcessingIsNull IsNull
		{
			get{return m_IsNull;}
		}

		#endregion

		#region Private member methods
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("DrepGenericAction",
				0,
				typeof(DrepGenericActionEnum));
			base.AddAttributeInfo("TerminalID",
				20,
				typeof(string));
		}

		#region Constructors
		public DREPG_Processing()
		{
			InitialiseAttributes();
			m_IsNull     = new DREPG_ProcessingIsNull(base.Attributes);			
		}
		#endregion
		#endregion

		#region Public properties

		#region Attibutes
		public static class Attribute
		{
			public const	string	DrepGenericAction	= "DrepGenericAction";
			public const	string	TerminalID	= "TerminalID";
		}

		/// <summary>
		/// Unboxes on read, so an unset action throws; TerminalID reads as null when unset.
		/// </summary>
		public DrepGenericActionEnum DrepGenericAction
		{
			get{return (DrepGenericActionEnum)base.Attributes["DrepGenericAction"].Value;}			
			set{base.Attributes["DrepGenericAction"].Value = value;}
		}
		public string TerminalID
		{
			get{return base.Attributes["TerminalID"].Value as string;}			
			set{base.Attributes["TerminalID"].Value = value;}
		}
		#endregion

		#endregion
	}
}
