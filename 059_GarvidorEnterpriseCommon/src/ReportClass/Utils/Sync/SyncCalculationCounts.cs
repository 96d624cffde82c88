using Garvidor.Common;

namespace Garvidor.Enterprise.Common.ReportClass.Utils.Sync
{
    /// <summary>
    /// Manages counting registered child rows as imported/updated/deleted.
    /// </summary>
    public class SyncCalculationCounts
    {
        #region Constructors & Destructors (protected/internal/public)

        /// <summary>
        /// Initialises a new instance of the <see cref="SyncCalculationCounts"/> class.
        /// </summary>
        public SyncCalculationCounts()
        {
        }

        #endregion
    }
}
