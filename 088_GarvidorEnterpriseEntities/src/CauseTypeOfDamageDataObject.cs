/*
 * Pairs a damage cause with a damage type for serialization, copying the identifier and both enum
 * values from a CauseTypeOfDamage record and back.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable]
	public class CauseTypeOfDamageDataObject
	{
		#region Declarations
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = System.Guid.Empty;
		private DamageCauseEnum m_CauseOfDamage;
		private TypeOfDamageEnum m_TypeOfDamage;
		#endregion Declarations


		#region Constructors
		/// <summary>
		/// An enum flagged null stays at its zero value, default(DamageCauseEnum) or
		/// default(TypeOfDamageEnum), whether or not that enum names a member for it.
		/// </summary>
		public CauseTypeOfDamageDataObject(CauseTypeOfDamage copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.CauseOfDamage) m_CauseOfDamage = copyFrom.CauseOfDamage;
			if(!copyFrom.IsNull.TypeOfDamage) m_TypeOfDamage = copyFrom.TypeOfDamage;
		}

		public CauseTypeOfDamageDataObject()
		{}
		#endregion Constructors

		#region CopyBack
		/// <summary>
		/// Both enums are assigned even when they only hold that zero default.
		/// </summary>
		public void CopyBack(CauseTypeOfDamage copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CauseOfDamage = m_CauseOfDamage;
			copyTo.TypeOfDamage = m_TypeOfDamage;
		}

		#endregion CopyBack

		#region Member Accessors
		public DamageCauseEnum CauseOfDamage
		{
			set { m_CauseOfDamage = value; }
			get { return m_CauseOfDamage; }
		}

		public TypeOfDamageEnum TypeOfDamage
		{
			set { m_TypeOfDamage = value; }
			get { return m_TypeOfDamage; }
		}
		#endregion Member Accessors

	}
}
