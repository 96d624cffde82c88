using System.ComponentModel;
using FentaRel.Model;

namespace FentaRel.EventManagement
{
    /// <summary>
    /// Process progress changed event object for the 
    /// ProgressChangedEvent()
    /// </summary>
    public class WorkItemProgressChangedEventArgs : ProgressChangedEventArgs
    {
        ///<summary>
        ///Creates a new instance of the WorkItemProgressChangedEventArgs clase
        ///</summary>
        ///<param name="fileToDownloadInfo">Current workitem</param>
        ///<param name="progressPercentage">Porcentaje del progreso de la actividad</param>
        ///<param name="userState">El estado del usuario</param>
        public WorkItemProgressChangedEventArgs(WorkItem fileToDownloadInfo, int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
            WorkItem = fileToDownloadInfo;
        }

        /// <summary>
        /// Current activity item...
        /// </summary>
        public WorkItem WorkItem { get; private set; }
    }
}
