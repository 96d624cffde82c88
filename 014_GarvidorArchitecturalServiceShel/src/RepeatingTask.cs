/*
 * Runs DoWorkUnit over and over on the thread started by ServiceThreadBase until StopThread sets
 * Stopped, counting each pass in CurrentStatus.
 */
using System;

namespace Garvidor.Architectural.ServiceShell.Core
{
    public abstract class RepeatingTask : ServiceThreadBase
    {
        #region Abstract Methods

        public abstract bool DoWorkUnit();

        #endregion

        /// <summary>
        /// Holds the thread's logic.
        /// </summary>
        protected override void ThreadMethod()
        {
            // Stopped is checked only between passes, so a running DoWorkUnit is never
            // interrupted.
            while (!Stopped)
            {
                CurrentStatus.CurrentIterationStartTime = DateTime.Now;

                try
                {
                    if (DoWorkUnit())
                        CurrentStatus.NumberOfSuccesses++;
                    else
                        CurrentStatus.NumberOfErrors++;
                }
                catch (Exception ex)
                {
                    // A thrown exception is logged but counts as neither success nor error, and
                    // the loop goes on.
                    WriteErrorToEventLog(ex, 1000);
                }

                // Clearing the current start marks that no pass is running, while
                // LastIterationLength reads the copied start and end pair.
                CurrentStatus.LastIterationStartTime = CurrentStatus.CurrentIterationStartTime;
                CurrentStatus.CurrentIterationStartTime = null;
                CurrentStatus.LastIterationEndTime = DateTime.Now;
            }
        }
    }
}
