/*
 * Aggregation kinds for associations; the model viewer treats Shared and Composite differently.
 */
using System.Data.Common;

namespace Garvidor.Common.BaseEntities
{
	#region AggregationType
	public enum AggregationType
	{
		Composite,
		Shared
	}
	#endregion
}
