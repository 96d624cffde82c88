/*
 * Answers whether each attribute is null. The constructor forwards an AttributeHashtable to the
 * IsNullHelper base. Each getter indexes the inherited m_Attributes by a literal key and returns
 * true only when that entry's Value is null. Nothing is cached, and each read looks the entry up
 * again.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PartiesIsNull : IsNullHelper
	{
		#region constructor

		public PartiesIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		/// <summary>
		/// The five AddressLine keys differ only in their digit, so each getter must keep its own
		/// digit to test the right line.
		/// </summary>
		public bool AddressLine1
		{
			get
			{ return (m_Attributes["AddressLine1"].Value) == null;}
		}
		public bool AddressLine2
		{
			get
			{ return (m_Attributes["AddressLine2"].Value) == null;}
		}
		public bool AddressLine3
		{
			get
			{ return (m_Attributes["AddressLine3"].Value) == null;}
		}
		public bool AddressLine4
		{
			get
			{ return (m_Attributes["AddressLine4"].Value) == null;}
		}
		public bool AddressLine5
		{
			get
			{ return (m_Attributes["AddressLine5"].Value) == null;}
		}
		/// <summary>
		/// An Age entry holding 0 is a non-null value, so the getter returns false; only null gives
		/// true.
		/// </summary>
		public bool Age
		{
			get
			{ return (m_Attributes["Age"].Value) == null;}
		}
		public bool ClaimantOccRelationship
		{
			get
			{ return (m_Attributes["ClaimantOccRelationship"].Value) == null;}
		}
		public bool DamageDetails
		{
			get
			{ return (m_Attributes["DamageDetails"].Value) == null;}
		}
		public bool InjuryDetails
		{
			get
			{ return (m_Attributes["InjuryDetails"].Value) == null;}
		}
		/// <summary>
		/// LiabilityEstDamage and LiabilityEstInjuryDeath are separate keys tested independently.
		/// </summary>
		public bool LiabilityEstDamage
		{
			get
			{ return (m_Attributes["LiabilityEstDamage"].Value) == null;}
		}
		public bool LiabilityEstInjuryDeath
		{
			get
			{ return (m_Attributes["LiabilityEstInjuryDeath"].Value) == null;}
		}
		public bool OccupantName
		{
			get
			{ return (m_Attributes["OccupantName"].Value) == null;}
		}
		public bool PartyFlag
		{
			get
			{ return (m_Attributes["PartyFlag"].Value) == null;}
		}
		public bool PhoneNumber
		{
			get
			{ return (m_Attributes["PhoneNumber"].Value) == null;}
		}
		public bool Postcode
		{
			get
			{ return (m_Attributes["Postcode"].Value) == null;}
		}
		public bool PropertyType
		{
			get
			{ return (m_Attributes["PropertyType"].Value) == null;}
		}
		public bool Sequence
		{
			get
			{ return (m_Attributes["Sequence"].Value) == null;}
		}
		public bool Sex
		{
			get
			{ return (m_Attributes["Sex"].Value) == null;}
		}

		#endregion properties
	}

}
