/*
 * Holds the five repositories that the notificator and its strategies read from, so that all of
 * them share one set of data sources. The constructor stores each repository as it is passed in,
 * and a read-only property exposes each one. Nothing can replace a repository after construction.
 * Nothing checks the arguments for null, so a missing repository only shows up when code uses its
 * property.
 */
using AlneTia.NotificationEngine.Repositories;

namespace AlneTia.NotificationEngine
{
    public class NotificationContext
    {
        private readonly ICaseRepository _caseRepository;
        private readonly ICommonRepository _commonRepository;
        private readonly ICaseLocationRepository _caseLocationRepository;
        private readonly ICompromiseRepository _compromiseRepository;
        private readonly ICaseConfigRepository _caseConfigRepository;

        /// <summary>
        /// Each argument is stored unchanged. The same instances are handed to every strategy that
        /// receives this context.
        /// </summary>
        public NotificationContext(ICaseRepository caseRepository, ICommonRepository commonRepository, ICaseLocationRepository caseLocationRepository, ICompromiseRepository compromiseRepository, ICaseConfigRepository caseConfigRepository)
        {
            _caseRepository = caseRepository;
            _commonRepository = commonRepository;
            _caseLocationRepository = caseLocationRepository;
            _compromiseRepository = compromiseRepository;
            _caseConfigRepository = caseConfigRepository;
        }

        public ICaseRepository CaseRepository
        {
            get { return _caseRepository; }
        }

        public ICommonRepository CommonRepository
        {
            get { return _commonRepository; }
        }

        public ICaseLocationRepository CaseLocationRepository
        {
            get { return _caseLocationRepository; }
        }

        public ICompromiseRepository CompromiseRepository
        {
            get { return _compromiseRepository; }
        }

        public ICaseConfigRepository CaseConfigRepository
        {
            get { return _caseConfigRepository; }
        }
    }
}
