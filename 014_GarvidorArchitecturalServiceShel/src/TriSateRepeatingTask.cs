using System;

namespace Garvidor.Architectural.ServiceShell.Core
{
    /// <summary>
    /// Represents a stage in the processing where something can be processed (succeeded), where nothing is processed (ignored)
    /// or where there was a failure to process (failure).
    /// </summary>
    public enum TriSateEnum
    {
        /// <summary>
        /// Nothing was processed.
        /// </summary>
        Ignored,

        /// <summary>
        /// Something was processed successfully.
        /// </summary>
        Succeeded,

        /// <summary>
        /// Something was processed, but it failed.
        /// </summary>
        Failed,
        // 042's names: an idle pass (the bridge threads back off), work done, a failure
        Success = Ignored,
        HasMoreWork = Succeeded,
        Exception = Failed
    }

    public delegate void TriSateRepeatingTaskIterationDelegate();

    public abstract class TriSateRepeatingTask : ServiceThreadBase
    {
        public event TriSateRepeatingTaskIterationDelegate IterationStart;
        public event TriSateRepeatingTaskIterationDelegate IterationComplete;

        #region Abstract Methods

        public abstract TriSateEnum DoWorkUnit();

        #endregion

        /// <summary>
        /// Holds the thread's logic.
        /// </summary>
        protected override void ThreadMethod()
        {
            while (!Stopped)
            {
                OnIterationStart();
                CurrentStatus.CurrentIterationStartTime = DateTime.Now;

                try
                {
                    PreProcessWorkUnit();

                    var state = DoWorkUnit();

                    PostProcessWorkUnit(state);

                    switch (state)
                    {
                        case TriSateEnum.Succeeded:
                            CurrentStatus.NumberOfSuccesses++;
                            break;

                        case TriSateEnum.Failed:
                            CurrentStatus.NumberOfErrors++;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog(ex, 1000);
                }

                CurrentStatus.LastIterationStartTime = CurrentStatus.CurrentIterationStartTime;
                CurrentStatus.CurrentIterationStartTime = null;
                CurrentStatus.LastIterationEndTime = DateTime.Now;

                OnIterationComplete();
            }
        }

        public virtual void PreProcessWorkUnit()
        {
        }

        public virtual void PostProcessWorkUnit(TriSateEnum state)
        {
        }

        private void OnIterationStart()
        {
            if (IterationStart != null)
            {
                IterationStart();
            }
        }

        private void OnIterationComplete()
        {
            if (IterationComplete != null)
            {
                IterationComplete();
            }
        }
    }
}
