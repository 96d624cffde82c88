namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// ao's Types of Relations
	/// </summary>
	[Serializable()]
	public enum AoRelationTypeEnum
	{
		ResponsibleAoUser = 0,
		ResponsibleInsurerUser = 1,
		// names 078 uses
		Expert = ResponsibleAoUser,
		Insurer = ResponsibleInsurerUser,
		// names 045 uses: the AO user a case is given to, and the user who created it
		Responsible = ResponsibleAoUser,
		Creator = 2
	}
}
