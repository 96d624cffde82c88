/*
 * A document as the savers (036) see it: the root entity it holds. EntityDocument implements it.
 */
namespace Garvidor.Common.BaseEntities
{
	public interface IDocument
	{
		DocumentEntity Root { get; }
	}
}
