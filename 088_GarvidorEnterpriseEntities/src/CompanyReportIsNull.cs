/*
 * Reports whether the Active entry of the table given to the IsNullHelper base is null; a stored
 * false yields false.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	[System.Serializable]
	public class CompanyReportIsNull : IsNullHelper
	{
		public CompanyReportIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public bool Active { get {return this.m_Attributes["Active"].Value == null;}}
	} // end CompanyReportIsNull
}

#pragma warning restore 1591
