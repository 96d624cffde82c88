/*
 * Twelve bool properties, each true when the m_Attributes entry keyed by its own name has a null
 * Value, recomputed on every read with no state kept in this class.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Serializable is declared per class, as it is not inherited.
	/// </summary>
	[Serializable()]
	public class DriverContactIsNull : IsNullHelper
	{
		public DriverContactIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool DriverDateLicenceExpires
		{
			get
			{
				return	m_Attributes["DriverDateLicenceExpires"].Value == null;
			}
		}
		
		public bool DriverDateLicenceIssued
		{
			get
			{
				return	m_Attributes["DriverDateLicenceIssued"].Value == null;
			}
		}
		
		public bool DriverDateOfTest
		{
			get
			{
				return	m_Attributes["DriverDateOfTest"].Value == null;
			}
		}
		
		public bool DriverDOB
		{
			get
			{
				return	m_Attributes["DriverDOB"].Value == null;
			}
		}
		
		public bool DriverLegalProtection
		{
			get
			{
				return	m_Attributes["DriverLegalProtection"].Value == null;
			}
		}
		
		public bool DriverLicenceIssuingAuth
		{
			get
			{
				return	m_Attributes["DriverLicenceIssuingAuth"].Value == null;
			}
		}
		
		public bool DriverLicenceNumber
		{
			get
			{
				return	m_Attributes["DriverLicenceNumber"].Value == null;
			}
		}
		
		public bool DriverLicenceType
		{
			get
			{
				return	m_Attributes["DriverLicenceType"].Value == null;
			}
		}
		
		public bool DriverOccupation
		{
			get
			{
				return	m_Attributes["DriverOccupation"].Value == null;
			}
		}
		
		public bool DriverPolicySeen
		{
			get
			{
				return	m_Attributes["DriverPolicySeen"].Value == null;
			}
		}
		
		/// <summary>
		/// Presence only: a stored false is non-null, so this returns false; true means no value is
		/// held at all.
		/// </summary>
		public bool IsUsualDriver
		{
			get
			{
				return	m_Attributes["IsUsualDriver"].Value == null;
			}
		}
		/// <summary>
		/// Written on one line but works like the others: the ContactType key is looked up and its
		/// Value compared with null.
		/// </summary>
		public bool ContactType { get { return m_Attributes["ContactType"].Value == null; } }
	}
}
