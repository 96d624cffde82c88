using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public enum AmUpdateStatusEnum
	{ 
		Initial, 
		/// <summary>
		/// Status on build, at bulk database
		/// </summary>
		InBulk,
		/// <summary>
		/// Status in production database
		/// </summary>
		InProd,
		/// <summary>
		/// Status fail to update from bulk to production database
		/// </summary>
		UpdateFail
	}
}
