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
		Insurer = ResponsibleInsurerUser
	}
}
