/*
 * Reports whether the Closed, LastUpdate and WzdStep entries of the table given to the
 * IsNullHelper base have a null Value; a Closed entry holding false still reads as false.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CompanyCFGWizardIsNull : IsNullHelper
	{
		public CompanyCFGWizardIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool Closed { get {return this.m_Attributes["Closed"].Value == null;}}
		public bool LastUpdate { get {return this.m_Attributes["LastUpdate"].Value == null;}}
		public bool WzdStep { get {return this.m_Attributes["WzdStep"].Value == null;}}
	} // end CompanyCFGWizardIsNull
}

#pragma warning restore 1591
