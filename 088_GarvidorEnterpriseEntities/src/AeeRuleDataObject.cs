/*
 * Holds a serializable snapshot of an AeeRule record so its values can be carried apart from the
 * entity and written back later. The entity constructor copies the key and each field whose IsNull
 * flag is clear. Fields whose flag is set keep the defaults declared below. CopyBack writes every
 * field to a target entity, so the usual order is: build from an entity, change values through the
 * properties, then copy back.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AeeRuleDataObject - data object serialiazable version of AeeRule entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AeeRuleDataObject
	{
		/// <summary>
		/// These initial values are what a null source field leaves behind: Guid.Empty, 0, null or
		/// false, with the int fields taking 0 because they have no initializer.
		/// </summary>
		private  Guid m_AeebusRole = Guid.Empty;
		private  int m_AuthorisationStatus;
		private  string m_Description = null;
		private  string m_Expression = null;
		private  bool m_Locked = false;
		private  int m_Sequence;
		private  string m_VariableType = null;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AeeRuleDataObject(AeeRule copyFrom)
		{
			// OBID is read without an IsNull check, so a null copyFrom throws a
			// NullReferenceException here before any other field is touched.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AeebusRole) m_AeebusRole = copyFrom.AeebusRole;
			if (!copyFrom.IsNull.AuthorisationStatus) m_AuthorisationStatus = copyFrom.AuthorisationStatus;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Expression) m_Expression = copyFrom.Expression;
			if (!copyFrom.IsNull.Locked) m_Locked = copyFrom.Locked;
			if (!copyFrom.IsNull.Sequence) m_Sequence = copyFrom.Sequence;
			if (!copyFrom.IsNull.VariableType) m_VariableType = copyFrom.VariableType;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AeeRuleDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AeeRule copyTo)
		{
			// The key goes through the target's OID object, not an OBID property. Every field is
			// written whatever its state on the source, so a Sequence that was null when read
			// arrives on the target as 0.
			copyTo.OID.OBID = m_OBID;
			copyTo.AeebusRole = m_AeebusRole;
			copyTo.AuthorisationStatus = m_AuthorisationStatus;
			copyTo.Description = m_Description;
			copyTo.Expression = m_Expression;
			copyTo.Locked = m_Locked;
			copyTo.Sequence = m_Sequence;
			copyTo.VariableType = m_VariableType;
		}

		/// <summary>
		/// Property to return AeebusRole
		/// </summary>
		public  Guid AeebusRole
		{
			get{ return m_AeebusRole; }
			set{ m_AeebusRole = value; }
		}

		/// <summary>
		/// Property to return AuthorisationStatus
		/// </summary>
		public  int AuthorisationStatus
		{
			get{ return m_AuthorisationStatus; }
			set{ m_AuthorisationStatus = value; }
		}

		/// <summary>
		/// Property to return Description
		/// </summary>
		public  string Description
		{
			get{ return m_Description; }
			set{ m_Description = value; }
		}

		/// <summary>
		/// Property to return Expression
		/// </summary>
		public  string Expression
		{
			get{ return m_Expression; }
			set{ m_Expression = value; }
		}

		/// <summary>
		/// Property to return Locked
		/// </summary>
		public  bool Locked
		{
			get{ return m_Locked; }
			set{ m_Locked = value; }
		}

		/// <summary>
		/// Property to return Sequence
		/// </summary>
		public  int Sequence
		{
			get{ return m_Sequence; }
			set{ m_Sequence = value; }
		}

		/// <summary>
		/// Property to return VariableType
		/// </summary>
		public  string VariableType
		{
			get{ return m_VariableType; }
			set{ m_VariableType = value; }
		}

	}
}
