/*
 * Ends a transaction begun by IPersistenceConnection.BeginTransaction, through Commit or Rollback.
 */
namespace Garvidor.Common.BaseEntities
{
    public interface IPersistenceTransaction
    {
        void Commit();

        void Rollback();

        bool IsRealTransaction();
    }
}
