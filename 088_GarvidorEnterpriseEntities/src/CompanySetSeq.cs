namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// An instance of the CompanySetSeq class represents the definition of a CompanySetSeq
	/// in which the attribute values for that CompanySetSeq are contained. The attributes are accessible through
	/// the Attributes Collection of the BusinessEntity class, by either name or index.
	/// </summary>
	[Serializable()]
	[PersistenceInfo( "OBID", "COSTSQ", "REPORTS_NET" )]
	[AssociationAttribute( "CompanySetSeq", "ReportOrder",1, AggregationType.Simple, false)]
	[AssociationAttribute( "Company", "AeeBusRole",1, AggregationType.Simple, true)]
	[AssociationAttribute( "AeeRuleSet", "AeeRuleSet",1, AggregationType.Simple, true)]
	[AssociationAttribute( "StateCity", "StateCity",1, AggregationType.Simple, true)]
	public class CompanySetSeq : DocumentEntity
	{
		#region constructors...

		/// <summary>
		/// Creates an instance of the CompanySetSeq, ready for population from
		///	a data store.
		/// </summary>
		public CompanySetSeq() 
		{
			InitialiseAttributes();
			m_IsNull = new CompanySetSeqIsNull( base.Attributes );
		}

		/// <summary>
		/// Private method used for initialising the CompanySetSeq class attributes
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("IsActive", 0,typeof(bool));						
			AddAttributeInfo("Prefix", 15,typeof(string));						
			AddAttributeInfo("Sequence", 16,typeof(int));						
			AddAttributeInfo("SequenceType", 0,typeof(Garvidor.Enterprise.Entities.SequenceTypeEnum));						
			AddAttributeInfo("Sufix", 15,typeof(string));						
		}
		#endregion

		private CompanySetSeqIsNull m_IsNull;

		/// <summary>
		/// Gets an object, through which you can test whether an attribute is null or not.
		/// </summary>
		public CompanySetSeqIsNull IsNull
		{
			get{ return m_IsNull; }
		}

		public static class Association
		{
			public const string Company = "Company";
			public const string AeeRuleSet = "AeeRuleSet";
			public const string StateCity = "StateCity";
		}

		public static class Attribute
		{
			public const string IsActive = "IsActive";
			public const string Prefix = "Prefix";
			public const string Sequence = "Sequence";
			public const string SequenceType = "SequenceType";
			public const string Sufix = "Sufix";
		}
		/// <summary>
		/// Get or sets whether the company is active and should be used for ordering report.
		/// </summary>
		public bool IsActive
		{
			get	{ return (bool)Attributes["IsActive"].Value; }
			set { Attributes["IsActive"].Value = value; }
		}

		/// <summary>
		/// Gets or sets the prefix for the sequence
		/// </summary>
		public string Prefix
		{
			get	{ return Attributes["Prefix"].Value as string; }
			set { Attributes["Prefix"].Value = value; }
		}

		/// <summary>
		/// Gets or sets the starting sequence number.
		/// </summary>
		public int Sequence
		{
			get	{ return (int)Attributes["Sequence"].Value; }
			set { Attributes["Sequence"].Value = value; }
		}

		/// <summary>
		/// Get or sets whether the sequence is reseted every month or not.
		/// </summary>
		public SequenceTypeEnum SequenceType
		{
			get	{ return (SequenceTypeEnum)Attributes["SequenceType"].Value; }
			set { Attributes["SequenceType"].Value = value; }
		}

		/// <summary>
		/// Gets or sets the sufix for the sequence.
		/// </summary>
		public string Sufix
		{
			get	{ return Attributes["Sufix"].Value as string; }
			set { Attributes["Sufix"].Value = value; }
		}

		public AeeBusRole Company
		{
			get { return (AeeBusRole)Associated["Company"].AsObject; }
			set { Associated["Company"].AsList.Replace(value); }
		}

		public AeeRuleSet AeeRuleSet
		{
			get { return (AeeRuleSet)Associated["AeeRuleSet"].AsObject; }
			set { Associated["AeeRuleSet"].AsList.Replace(value); }
		}

		public StateCity StateCity
		{
			get { return (StateCity)Associated["StateCity"].AsObject; }
			set { Associated["StateCity"].AsList.Replace(value); }
		}
	}
}
