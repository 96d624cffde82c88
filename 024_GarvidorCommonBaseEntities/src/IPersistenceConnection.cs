/*
 * Connection handle returned by IPersistence.OpenConnection. Transactions are begun on it and
 * finished through the IPersistenceTransaction it returns.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
    /// <summary>
    /// Object represents connection to database. 
    /// NOTE: Should be opened with open before executing transaction. Should be closed after transaction with close method.
    /// </summary>
    public interface IPersistenceConnection
    {
        void Open();

        void Close();

        /// <summary>
        /// Begins transaction. Should be commited or rollbacked after.
        /// </summary>
        IPersistenceTransaction BeginTransaction();
    }
}
