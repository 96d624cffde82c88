/*
 * Reports, for 30 contact attributes, whether the entry stored under the matching key in the table
 * given to the IsNullHelper base has a null Value. Each getter does one lookup with a literal
 * equal to its name and compares the result with null. None caches or writes, so the answers
 * follow whatever the table holds at the time of the call.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class ContactDetailIsNull : IsNullHelper
	{
		/// <summary>
		/// Adds no state; every getter below reads the base's m_Attributes.
		/// </summary>
		public ContactDetailIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool BirthDate { get {return this.m_Attributes["BirthDate"].Value == null;}}
		public bool BusinessesType { get {return this.m_Attributes["BusinessesType"].Value == null;}}
		public bool Comments { get {return this.m_Attributes["Comments"].Value == null;}}
		/// <summary>
		/// EMailAddress and EMailAddress2 are separate keys: with only the second set, EMailAddress
		/// gives true and EMailAddress2 gives false.
		/// </summary>
		public bool EMailAddress { get {return this.m_Attributes["EMailAddress"].Value == null;}}
		public bool EMailAddress2 { get {return this.m_Attributes["EMailAddress2"].Value == null;}}
		public bool ExternalType { get {return this.m_Attributes["ExternalType"].Value == null;}}
		public bool Forename { get {return this.m_Attributes["Forename"].Value == null;}}
		public bool IDNumber { get {return this.m_Attributes["IDNumber"].Value == null;}}
		public bool LegalCertificate { get {return this.m_Attributes["LegalCertificate"].Value == null;}}
		/// <summary>
		/// Line01 to Line05 are five independent checks; a caller wanting to know whether any line
		/// is filled must combine all five.
		/// </summary>
		public bool Line01 { get {return this.m_Attributes["Line01"].Value == null;}}
		public bool Line02 { get {return this.m_Attributes["Line02"].Value == null;}}
		public bool Line03 { get {return this.m_Attributes["Line03"].Value == null;}}
		public bool Line04 { get {return this.m_Attributes["Line04"].Value == null;}}
		public bool Line05 { get {return this.m_Attributes["Line05"].Value == null;}}
		public bool Name { get {return this.m_Attributes["Name"].Value == null;}}
		/// <summary>
		/// NumExt and NumInt are looked up under exactly those keys, each on its own.
		/// </summary>
		public bool NumExt { get {return this.m_Attributes["NumExt"].Value == null;}}
		public bool NumInt { get {return this.m_Attributes["NumInt"].Value == null;}}
		public bool Organisation { get {return this.m_Attributes["Organisation"].Value == null;}}
		public bool PostCode { get {return this.m_Attributes["PostCode"].Value == null;}}
		public bool ReferenceCode { get {return this.m_Attributes["ReferenceCode"].Value == null;}}
		public bool Sex { get {return this.m_Attributes["Sex"].Value == null;}}
		public bool Surname { get {return this.m_Attributes["Surname"].Value == null;}}
		/// <summary>
		/// The five Tel keys are separate, so each Tel entry can be null regardless of the others.
		/// </summary>
		public bool TelBusiness { get {return this.m_Attributes["TelBusiness"].Value == null;}}
		public bool TelFax { get {return this.m_Attributes["TelFax"].Value == null;}}
		public bool TelHome { get {return this.m_Attributes["TelHome"].Value == null;}}
		public bool TelMobile { get {return this.m_Attributes["TelMobile"].Value == null;}}
		public bool TelOther { get {return this.m_Attributes["TelOther"].Value == null;}}
		public bool Title { get {return this.m_Attributes["Title"].Value == null;}}
		/// <summary>
		/// VATIDNumber and IDNumber are distinct keys, even though one name contains the other.
		/// </summary>
		public bool VATIDNumber { get {return this.m_Attributes["VATIDNumber"].Value == null;}}
		public bool WebSite { get {return this.m_Attributes["WebSite"].Value == null;}}
	} // end ContactDetailIsNull
}

#pragma warning restore 1591
