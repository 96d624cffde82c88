/*
 * Describes one association step in a query: the role followed from a source class or alias, the
 * class it reaches and the alias that class gets. Each step also carries its own where clause and
 * parameters from QueryDefinition. Every constructor chains down to the parameterless one, so
 * every instance gets an identity Guid.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
    public class QueryAssociation : QueryDefinition
    {
        private string roleName;
        private string alias;
        private Type sourceClass;
        private string sourceAlias;
        /// <summary>
        /// A Guid drawn once per instance. It alone decides equality and hashing, so two
        /// associations built with identical arguments are still unequal, and an instance stays
        /// equal to itself however its properties change.
        /// </summary>
        private Guid hashCode;
        private Type roleClass;
        public QueryAssociation()
            : base()
        {
            // hashID simply used as HashCode
            hashCode = Guid.NewGuid();
        }
        public QueryAssociation(Type SourceClass, string SourceAlias, string RoleName, Type RoleClass, string Alias)
            : this()
        {
            roleName = RoleName;
            sourceClass = SourceClass;
            sourceAlias = SourceAlias;
            alias = Alias;
            roleClass = RoleClass;
        }
        /// <summary>
        /// Leaves RoleClass null.
        /// </summary>
        public QueryAssociation(Type SourceClass, string SourceAlias, string RoleName, string Alias)
            : this(SourceClass, SourceAlias, RoleName, null, Alias)
        {
        }
        public QueryAssociation(Type SourceClass, string SourceAlias, string RoleName, string Alias, string Where, string[] Parameters, object[] ParamValues)
            : this(SourceClass, SourceAlias, RoleName, Alias)
        {
            base.Where = Where;
            base.Parameters = Parameters;
            base.ParameterValues = ParamValues;
        }
        /// <summary>
        /// Leaves both SourceAlias and RoleClass null.
        /// </summary>
        public QueryAssociation(Type SourceClass, string RoleName, string Alias, string Where, string[] Parameters, object[] ParamValues)
            : this(SourceClass, null, RoleName, Alias, Where, Parameters, ParamValues)
        {
        }
        /// <summary>
        /// Hashes the instance Guid, so changing properties never moves an association within a
        /// hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            return hashCode.GetHashCode();
        }
        /// <summary>
        /// Anything that is not a QueryAssociation, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            QueryAssociation other = obj as QueryAssociation;
            return other != null && hashCode.Equals(other.hashCode);
        }
        public Type SourceClass { get { return sourceClass; } set { sourceClass = value; } }
        public Type RoleClass { get { return roleClass; } set { roleClass = value; } }
        /// <summary>
        /// Allow alias to be specified instead of SourceClass
        /// </summary>
        /// <remarks>
        /// Example: 
        /// 	AND PART_TYPE IN (SELECT REPAIRMANUAL_COVERAGE.NAME FROM REPAIRMANUAL_COVERAGE WHERE REPAIRMANUAL_COVERAGE.PARTREFERENCE=PART_TYPE.PARTREFERENCE)
        ///		SourceClass = null;
        ///		SourceAlias = "PART_TYPE";
        /// </remarks>
        public string SourceAlias { get { return sourceAlias; } set { sourceAlias = value; } }
        public string Alias { get { return alias; } set { alias = value; } }
        public string RoleName { get { return roleName; } set { roleName = value; } }
    }
}
