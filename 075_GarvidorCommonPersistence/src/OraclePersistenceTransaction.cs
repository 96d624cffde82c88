/*
 * Wraps an optional Oracle transaction and records its outcome in public flags. Commit sets
 * CommitFlag even when there is no underlying transaction. Abort rolls back at most once, and only
 * while the transaction still has a connection.
 */
using Garvidor.Common.BaseEntities;
using Oracle.DataAccess.Client;

namespace Garvidor.Common.Persistence
{
    public class OraclePersistenceTransaction
    {
        protected OracleTransaction oracleTransaction = null;

        public bool CommitFlag = false;
        public bool AbortFlag = false;

        public OraclePersistenceTransaction()
        { }

        public OraclePersistenceTransaction(OracleTransaction trans)
        {            
            oracleTransaction = trans;            
        }

        public void Commit()
        {
            if (oracleTransaction != null)
                oracleTransaction.Commit();
            CommitFlag = true;
        }

        public void Abort()
        {
            if ((oracleTransaction != null) && (oracleTransaction.Connection != null) && (AbortFlag == false))
            {
                oracleTransaction.Rollback();
                AbortFlag = true;
            }
        }

        public OracleTransaction Transaction
        {
            get
            {
                return oracleTransaction;
            }
        }
    }
}
