/*
 * Kinds of update data, starting at zero, so an unset value means AudafileUpdate.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum UpdateDataTypeEnum
	{
		AudafileUpdate			= 0,
		CompanyDBUpdate			= 1,
		BinaryFileUpdate		= 2,
		ReportsUpdate			= 3,
		WorkProviderUpdate		= 4,
		LocalCacheUpdate		= 5
	}
}
