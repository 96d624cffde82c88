/*
 * Checks nine contact attributes for a null Value in the table given to the IsNullHelper base,
 * with one lookup per getter using a literal equal to the property name.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class ContactIsNull : IsNullHelper
	{
		public ContactIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		/// <summary>
		/// The key here is EmailAddress with a lowercase m, unlike EMailAddress in
		/// ContactDetailIsNull, so the two classes read differently spelled entries.
		/// </summary>
		public bool EmailAddress { get {return this.m_Attributes["EmailAddress"].Value == null;}}
		public bool FirstName { get {return this.m_Attributes["FirstName"].Value == null;}}
		public bool Surname { get {return this.m_Attributes["Surname"].Value == null;}}
		public bool TelBusiness { get {return this.m_Attributes["TelBusiness"].Value == null;}}
		public bool TelFax { get {return this.m_Attributes["TelFax"].Value == null;}}
		public bool TelHome { get {return this.m_Attributes["TelHome"].Value == null;}}
		public bool TelMobile { get {return this.m_Attributes["TelMobile"].Value == null;}}
		public bool TelOther { get {return this.m_Attributes["TelOther"].Value == null;}}
		public bool Title { get {return this.m_Attributes["Title"].Value == null;}}
	} // end ContactIsNull
}

#pragma warning restore 1591
