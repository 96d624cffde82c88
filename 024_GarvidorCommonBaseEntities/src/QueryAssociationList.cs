/*
 * Holds a query's association steps in insertion order; Add returns the index at which the item
 * was stored.
 */
using System.Collections;

namespace Garvidor.Common.BaseEntities
{
	public class QueryAssociationList : CollectionBase
	{
        public QueryAssociationList()
            : base()
        {
        }
        public int Add(QueryAssociation inQueryAssociation)
        {
            return InnerList.Add(inQueryAssociation);
        }
    }
}
