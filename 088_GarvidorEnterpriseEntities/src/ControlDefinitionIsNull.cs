/*
 * Reports whether the ControlLabel, ControlName, Description and FormControlName entries of its
 * attribute table hold a null Value.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class ControlDefinitionIsNull : IsNullHelper
	{
		public ControlDefinitionIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool ControlLabel { get {return this.m_Attributes["ControlLabel"].Value == null;}}
		/// <summary>
		/// ControlName and FormControlName are separate keys and are checked independently.
		/// </summary>
		public bool ControlName { get {return this.m_Attributes["ControlName"].Value == null;}}
		public bool Description { get {return this.m_Attributes["Description"].Value == null;}}
		public bool FormControlName { get {return this.m_Attributes["FormControlName"].Value == null;}}
	} // end ControlDefinitionIsNull
}

#pragma warning restore 1591
