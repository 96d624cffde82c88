/*
 * Reports, for each of 24 company attributes, whether the entry under that key in the table passed
 * to the IsNullHelper base holds a null Value. Each getter indexes m_Attributes with a literal
 * equal to its own name and returns the comparison with null, writing nothing, so calls can be
 * made in any order and repeated freely.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CompanyModelIsNull : IsNullHelper
	{
		/// <summary>
		/// Adds no fields, so all answers come from the table handed to the base here.
		/// </summary>
		public CompanyModelIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool ActivationDate { get {return this.m_Attributes["ActivationDate"].Value == null;}}
		public bool AssessmentPrefix { get {return this.m_Attributes["AssessmentPrefix"].Value == null;}}
		public bool CompanyCode { get {return this.m_Attributes["CompanyCode"].Value == null;}}
		public bool CompanyName { get {return this.m_Attributes["CompanyName"].Value == null;}}
		/// <summary>
		/// CompanyOBID, CompanyCode and CompanyName are separate keys, so an entry may have a code
		/// with a null name or the reverse.
		/// </summary>
		public bool CompanyOBID { get {return this.m_Attributes["CompanyOBID"].Value == null;}}
		public bool CompanyPrefix { get {return this.m_Attributes["CompanyPrefix"].Value == null;}}
		public bool CompanyType { get {return this.m_Attributes["CompanyType"].Value == null;}}
		/// <summary>
		/// CompanyTypeDesc and DefaultTimeZoneDesc are distinct keys from CompanyType and
		/// DefaultTimeZone, so a Desc entry can be null while the entry beside it is set.
		/// </summary>
		public bool CompanyTypeDesc { get {return this.m_Attributes["CompanyTypeDesc"].Value == null;}}
		public bool DefaultCurrency { get {return this.m_Attributes["DefaultCurrency"].Value == null;}}
		public bool DefaultTimeZone { get {return this.m_Attributes["DefaultTimeZone"].Value == null;}}
		public bool DefaultTimeZoneDesc { get {return this.m_Attributes["DefaultTimeZoneDesc"].Value == null;}}
		public bool Description { get {return this.m_Attributes["Description"].Value == null;}}
		public bool ExternalCode { get {return this.m_Attributes["ExternalCode"].Value == null;}}
		public bool GroupCreation { get {return this.m_Attributes["GroupCreation"].Value == null;}}
		public bool InsurerGroupName { get {return this.m_Attributes["InsurerGroupName"].Value == null;}}
		public bool IsRelatedToInsurer { get {return this.m_Attributes["IsRelatedToInsurer"].Value == null;}}
		public bool LegalCertificate1 { get {return this.m_Attributes["LegalCertificate1"].Value == null;}}
		public bool LegalCertificate2 { get {return this.m_Attributes["LegalCertificate2"].Value == null;}}
		/// <summary>
		/// MaximumLoginAttempts, PasswordExpiry and PasswordValidity report false for a stored 0,
		/// since only a null Value counts.
		/// </summary>
		public bool MaximumLoginAttempts { get {return this.m_Attributes["MaximumLoginAttempts"].Value == null;}}
		public bool PasswordExpiry { get {return this.m_Attributes["PasswordExpiry"].Value == null;}}
		public bool PasswordValidity { get {return this.m_Attributes["PasswordValidity"].Value == null;}}
		public bool RepairerModelCode { get {return this.m_Attributes["RepairerModelCode"].Value == null;}}
		public bool RepairerType { get {return this.m_Attributes["RepairerType"].Value == null;}}
		/// <summary>
		/// Status, like every getter here, is read-only.
		/// </summary>
		public bool Status { get {return this.m_Attributes["Status"].Value == null;}}
	} // end CompanyModelIsNull
}

#pragma warning restore 1591
