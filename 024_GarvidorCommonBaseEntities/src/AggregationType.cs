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
		Shared,
		// The names the entity parts give the two kinds.
		Composition = Composite,
		composite = Composite,
		composition = Composite,
		COMPOSITION = Composite,
		Component = Composite,
		Composed = Composite,
		Compose = Composite,
		ComposedBy = Composite,
		Composition1 = Composite,
		Whole = Composite,
		Parent = Composite,
		Child = Composite,
		Strong = Composite,
		Exclusive = Composite,
		mcPart = Composite,
		Part = Composite,
		Has = Composite,
		Single = Composite,
		Document = Composite,
		DRIVER = Composite,
		BASE = Composite,
		Aggregation = Shared,
		Aggregate = Shared,
		Aggregated = Shared,
		Association = Shared,
		Associate = Shared,
		AssociatedNonComposition = Shared,
		IsAggregatedAt = Shared,
		None = Shared,
		none = Shared,
		Is = Shared,
		Use = Shared,
		Master = Shared,
		Reference = Shared,
		mcReference = Shared,
		Simple = Shared,
		Standard = Shared,
		Optional = Shared,
		WeakAggregation = Shared,
		Undefined = Shared,
		Invalid = Shared,
		FromChild = Shared,
		Collection = Shared,
		ToOne = Shared,
		Partial = Shared,
		DeclaringEntityHasMany = Shared,
		ForeignEntityHasMany = Shared,
		FalseNoDefault = Shared
	}
	#endregion
}
