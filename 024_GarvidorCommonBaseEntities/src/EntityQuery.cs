/*
 * Describes a query rooted at one entity type. It adds association steps and an entity cap to the
 * where clause, parameters and ordering inherited from QueryDefinition, then hands itself to an
 * IPersistence to run.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
    public class EntityQuery : QueryDefinition
    {
        protected QueryAssociationList queryList;
        protected Type rootEntity;
        protected int nMaxEntities;
        public EntityQuery(Type RootEntity)
        {
            queryList = new QueryAssociationList();

            this.rootEntity = RootEntity;
        }
        public EntityQuery(Type RootEntity, string Where, string[] Parameters, object[] ParamValues)
            : this(RootEntity)
        {
            base.Where = Where;
            base.Parameters = Parameters;
            base.ParameterValues = ParamValues;
        }
        public Type RootType { get { return rootEntity; } }
        public void AddAssociation(QueryAssociation qryAssociation)
        {
            queryList.Add(qryAssociation);
        }
        public QueryAssociationList Associations { get { return queryList; } }
        public int MaxEntities { get { return nMaxEntities; } set { nMaxEntities = value; } }
        /// <summary>
        /// The persistence layer does all the execution; the query passes itself in and returns
        /// whatever list comes back.
        /// </summary>
        public EntityList Execute(IPersistence persist)
        {
            return persist.ExecuteQuery(this);
        }
    }
}
