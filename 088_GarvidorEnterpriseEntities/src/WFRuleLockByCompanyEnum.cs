/*
 * Lock scope starts at 1, so None is 4, not zero.
 */
using System;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public enum WFRuleLockByCompanyEnum {
		Repairer	= 1,
		Insurer		= 2,
		Both		= 3,
		None		= 4
	}	
}
