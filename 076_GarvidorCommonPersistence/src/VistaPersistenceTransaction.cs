/*
 * Wraps a VistaDB transaction behind the shared transaction interface; when built without one, its
 * Rollback and Commit do nothing to the database. CommitFlag records that Commit was called even
 * in that case, and IsRealTransaction tells the two cases apart.
 */
using VistaDB;

namespace Garvidor.Common.Persistence
{
    public class VistaPersistenceTransaction : Garvidor.Common.BaseEntities.IPersistenceTransaction
    {
        protected VistaDBTransaction vistaTransaction = null;
        public bool CommitFlag = false;
        public VistaPersistenceTransaction()
        {
        }

        public VistaPersistenceTransaction(VistaDBTransaction trans)
        {
            vistaTransaction = trans;
        }

        public VistaDBTransaction Transaction
        {
            get
            {
                return vistaTransaction;
            }
        }

        public void Rollback()
        {
            if (vistaTransaction != null)
                vistaTransaction.Rollback();
        }

        public void Commit()
        {
            if (vistaTransaction != null)
                vistaTransaction.Commit();
            CommitFlag = true;
        }

        public bool IsRealTransaction()
        {
            return vistaTransaction != null;
        }
    }
}
