/*
 * Abstract base for assessment managers that exposes a single RemoteAssessmentManager through the
 * static Remote property. The first read creates it, and later reads return that same stored
 * instance.
 */
namespace Garvidor.Enterprise.Common.ReportClass.JobManagement
{
    /// <summary>
    /// Assessment Manager base class 
    /// </summary>
    public abstract class AssessmentManager
    {
        protected AssessmentManager()
        {
        }

        private static RemoteAssessmentManager m_remoteAssessmentManager = null;
        public static RemoteAssessmentManager Remote
        {
            get
            {
                if (m_remoteAssessmentManager == null)
                    m_remoteAssessmentManager = new RemoteAssessmentManager();
                return m_remoteAssessmentManager;
            }
        }
    }
}
