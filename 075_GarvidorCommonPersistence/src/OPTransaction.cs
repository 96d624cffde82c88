/*
 * Implements IPersistenceTransaction with Commit, IsRealTransaction and Rollback members, each of
 * which throws NotImplementedException as soon as it is called.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Persistence
{
    public class OPTransaction : IPersistenceTransaction
    {
        #region IPersistenceTransaction Members

        public void Commit()
        {
            throw new NotImplementedException();
        }

        public bool IsRealTransaction()
        {
            throw new NotImplementedException();
        }

        public void Rollback()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
