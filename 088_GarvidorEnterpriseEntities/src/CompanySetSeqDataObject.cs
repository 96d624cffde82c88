/*
 * Carries the values of a CompanySetSeq entity in a plain serializable object and writes them
 * back. The copy constructor reads the entity's OBID and each attribute whose IsNull flag is
 * false. CopyBack puts OBID into the target's OID and assigns all five attributes without checks.
 * An attribute that was null in the source therefore keeps its type default here and reaches the
 * target as that default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	using Garvidor.Common.BaseContracts;
	using Garvidor.Common.BaseExceptions;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseValidation;
	using Garvidor.Enterprise.Resources;
	
	/// <summary>
	/// Definitions for sequences generators for each company
	/// </summary>
	[SerializableAttribute()]
	public class CompanySetSeqDataObject
	{		
		#region Constructors
		public CompanySetSeqDataObject()
		{
		}
		/// <summary>
		/// Attributes flagged null are skipped. A null Sequence leaves m_Sequence at 0, a null
		/// IsActive leaves it false, and a null Prefix leaves m_Prefix null.
		/// </summary>
		public CompanySetSeqDataObject(CompanySetSeq copyFrom)
		{
			m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.SequenceType) this.m_SequenceType = copyFrom.SequenceType;			
			if(!copyFrom.IsNull.Sequence) this.m_Sequence = copyFrom.Sequence;			
			if(!copyFrom.IsNull.Prefix) this.m_Prefix = copyFrom.Prefix;			
			if(!copyFrom.IsNull.Sufix) this.m_Sufix = copyFrom.Sufix;			
			if(!copyFrom.IsNull.IsActive) this.m_IsActive = copyFrom.IsActive;			
		}
		#endregion 

		/// <summary>
		/// Guid.Empty until the copy constructor or the property sets it; CopyBack writes it to the
		/// target's OID object rather than to OBID itself.
		/// </summary>
		private Guid m_OBID = Guid.Empty;        
		/// <summary>OID Object by reference</summary>
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#region Attributes Properties
		private bool m_IsActive;
		public bool IsActive 
		{
			get { return m_IsActive; }
			set { m_IsActive = value; }
		}

		private string m_Prefix;
		public string Prefix 
		{
			get { return m_Prefix; }
			set { m_Prefix = value; }
		}

		private int m_Sequence;
		public int Sequence 
		{
			get { return m_Sequence; }
			set { m_Sequence = value; }
		}

		private SequenceTypeEnum m_SequenceType;
		public SequenceTypeEnum SequenceType 
		{
			get { return m_SequenceType; }
			set { m_SequenceType = value; }
		}

		private string m_Sufix;
		public string Sufix 
		{
			get { return m_Sufix; }
			set { m_Sufix = value; }
		}		
		#endregion 		

		/// <summary>
		/// Populates a entity with this valued
		/// </summary>
		/// <param name="copyTo">Entity to populates</param>
		public void CopyBack(CompanySetSeq copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = m_OBID;
			// No IsNull checks on this side, so a SequenceType the constructor skipped is written
			// to the target as the enum's default, numeric 0.
			copyTo.SequenceType = this.m_SequenceType;			
			copyTo.Sequence = this.m_Sequence;			
			copyTo.Prefix = this.m_Prefix;			
			copyTo.Sufix = this.m_Sufix;			
			copyTo.IsActive = this.m_IsActive;			
		}
	}
}
