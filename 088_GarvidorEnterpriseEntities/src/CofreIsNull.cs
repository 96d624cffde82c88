/*
 * Reports, for each of 33 keys, whether the entry in the table given to the IsNullHelper base
 * holds a null Value. Each getter indexes the inherited m_Attributes with a literal equal to its
 * own name and compares the result with null. None of them caches or writes, so repeated calls
 * follow whatever the table holds at that moment. Its keys are the same as CofreHistoryIsNull's,
 * one for one.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CofreIsNull : IsNullHelper
	{
		/// <summary>
		/// Stores nothing itself; the table goes to the base constructor, and every getter reaches
		/// it through m_Attributes.
		/// </summary>
		public CofreIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		/// <summary>
		/// AssessmentNumber, ClaimReferenceNumber and CofreReference are three separate keys, each
		/// tested on its own.
		/// </summary>
		public bool AssessmentNumber { get {return this.m_Attributes["AssessmentNumber"].Value == null;}}
		public bool ClaimReferenceNumber { get {return this.m_Attributes["ClaimReferenceNumber"].Value == null;}}
		public bool CofreMatchDate { get {return this.m_Attributes["CofreMatchDate"].Value == null;}}
		public bool CofreReference { get {return this.m_Attributes["CofreReference"].Value == null;}}
		public bool CompanyCode { get {return this.m_Attributes["CompanyCode"].Value == null;}}
		public bool CountryState { get {return this.m_Attributes["CountryState"].Value == null;}}
		/// <summary>
		/// InternalReference, InternalValidation and OtherReference are independent lookups, so any
		/// combination of them may be null.
		/// </summary>
		public bool CreationDate { get {return this.m_Attributes["CreationDate"].Value == null;}}
		public bool InternalReference { get {return this.m_Attributes["InternalReference"].Value == null;}}
		public bool InternalValidation { get {return this.m_Attributes["InternalValidation"].Value == null;}}
		public bool ManufacturerText { get {return this.m_Attributes["ManufacturerText"].Value == null;}}
		public bool ModelText { get {return this.m_Attributes["ModelText"].Value == null;}}
		public bool OracleMXID { get {return this.m_Attributes["OracleMXID"].Value == null;}}
		public bool Origen { get {return this.m_Attributes["Origen"].Value == null;}}
		public bool OtherReference { get {return this.m_Attributes["OtherReference"].Value == null;}}
		public bool Plate { get {return this.m_Attributes["Plate"].Value == null;}}
		/// <summary>
		/// RFC and OracleMXID are checked under those exact upper-case keys.
		/// </summary>
		public bool RFC { get {return this.m_Attributes["RFC"].Value == null;}}
		public bool SendingInternalMail { get {return this.m_Attributes["SendingInternalMail"].Value == null;}}
		public bool SendingMail { get {return this.m_Attributes["SendingMail"].Value == null;}}
		/// <summary>
		/// A status entry holding 0 or false is not null, so StatusCofre and StatusOcra return
		/// false for it.
		/// </summary>
		public bool StatusCofre { get {return this.m_Attributes["StatusCofre"].Value == null;}}
		public bool StatusOcra { get {return this.m_Attributes["StatusOcra"].Value == null;}}
		public bool SubModelText { get {return this.m_Attributes["SubModelText"].Value == null;}}
		public bool SystemName { get {return this.m_Attributes["SystemName"].Value == null;}}
		/// <summary>
		/// TheftDate and Total report true only for a null Value; a stored zero total gives false.
		/// </summary>
		public bool TheftDate { get {return this.m_Attributes["TheftDate"].Value == null;}}
		public bool Total { get {return this.m_Attributes["Total"].Value == null;}}
		public bool UserGroup { get {return this.m_Attributes["UserGroup"].Value == null;}}
		public bool UserID { get {return this.m_Attributes["UserID"].Value == null;}}
		public bool UserLastName { get {return this.m_Attributes["UserLastName"].Value == null;}}
		/// <summary>
		/// UserName and UserLastName are separate keys: a table with only UserName filled yields
		/// false for UserName and true for UserLastName.
		/// </summary>
		public bool UserName { get {return this.m_Attributes["UserName"].Value == null;}}
		public bool UserRole { get {return this.m_Attributes["UserRole"].Value == null;}}
		public bool ValidationNumber { get {return this.m_Attributes["ValidationNumber"].Value == null;}}
		public bool VIN { get {return this.m_Attributes["VIN"].Value == null;}}
		public bool WAN { get {return this.m_Attributes["WAN"].Value == null;}}
		/// <summary>
		/// WPCode closes the list, and none of these getters has a setter.
		/// </summary>
		public bool WPCode { get {return this.m_Attributes["WPCode"].Value == null;}}
	} // end CofreIsNull
}

#pragma warning restore 1591
