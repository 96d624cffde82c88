/*
 * Persistent key/value parameter owned by one DREPG_Data item through an Exclusive association.
 * Key, Value and ValueLarge are all strings held in the attribute collection inherited from
 * DocumentEntity, so every getter returns null for an unset attribute rather than throwing.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Architectural.DREPGEntities
{
	[PersistenceInfo("OBID", "DRGPRM", "DSL_DREPG")]
	[AssociationAttribute("DREPG_Parameter", "DREPG_Data", 1, AggregationType.Exclusive, false)]
	[Serializable] 
	public class DREPG_Parameter : DocumentEntity
	{ 
		#region IsNull
		private	DREPG_ParameterIsNull	m_IsNull	= null;
		public DREPG_ParameterIsNull IsNull
		{
			get{return m_IsNull;}
		}

		#endregion

		#region Private member methods
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("Key",
				2000,
				typeof(string));
			base.AddAttributeInfo("Value",
				2000,
				typeof(string));
			base.AddAttributeInfo("ValueLarge",
				0,
				typeof(string));
		}

		#region Constructors
		/// <summary>
		/// The constructor registers the three attributes before building DREPG_ParameterIsNull
		/// over the same collection, which the helper then queries on each call.
		/// </summary>
		public DREPG_Parameter()
		{
			InitialiseAttributes();
			m_IsNull     = new DREPG_ParameterIsNull(base.Attributes);			
		}
		#endregion
		#endregion

		#region Public properties

		#region Attibutes
		public static class Attribute
		{
			public const	string	Key	= "Key";
			public const	string	Value	= "Value";
			public const	string	ValueLarge	= "ValueLarge";
		}

		/// <summary>
		/// All three setters accept null, which DREPG_ParameterIsNull then reports as unset.
		/// </summary>
		public string Key
		{
			get{return base.Attributes["Key"].Value as string;}			
			set{base.Attributes["Key"].Value = value;}
		}
		public string Value
		{
			get{return base.Attributes["Value"].Value as string;}			
			set{base.Attributes["Value"].Value = value;}
		}
		public string ValueLarge
		{
			get{return base.Attributes["ValueLarge"].Value as string;}			
			set{base.Attributes["ValueLarge"].Value = value;}
		}
		#endregion
		#endregion
	}
}
