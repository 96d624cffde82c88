/*
 * Three audit modes with Disabled as 0, so an unset mode means Disabled.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable]
	public enum AuditModeEnum
	{
		Disabled	= 0,
		PassThrough	= 1,
		Enabled		= 2
	}
}
