using System;
using Garvidor.Common;

namespace Garvidor.Architectural.ServiceShell.Core
{
    public class StatusInformation
    {
        #region Public Fields

        public int ThreadNumber;
        public string ThreadName;
        public string ServiceName;

        #endregion

        #region Public Properties

        public string ThreadDescription => $"{ServiceName} - {ThreadName}";

        /// <summary>
        /// Length of last iteration, in seconds
        /// If length has not been measured or is 0, returns 0.
        /// </summary>
        public int LastIterationLength
        {
            get
            {
                if (LastIterationEndTime.HasValue && LastIterationStartTime.HasValue)
                    return (int)(LastIterationEndTime.Value - LastIterationStartTime.Value).TotalSeconds;
                else
                    return 0;
            }
        }

        private string _lastAction;

        public string LastAction
        {
            get { return _lastAction; }
            set
            {
                _lastAction = value;
                AxTrace.TraceInformation($"({ThreadDescription}) StatusInformation.LastAction: {value}");
            }
        }

        /// <summary>
        /// Number of successful iterations that have been
        /// completed.
        /// </summary>
        public int NumberOfSuccesses;

        /// <summary>
        /// Number of iterations that resulted in error.
        /// </summary>
        public int NumberOfErrors;

        /// <summary>
        /// Start time of last iteration. Will not be set if iteration
        /// has not been completed.
        /// </summary>
        public DateTime? LastIterationStartTime;

        /// <summary>
        /// End time of last iteration. Will not be set if iteration
        /// has not been completed.
        /// </summary>
        public DateTime? LastIterationEndTime;

        /// <summary>
        /// Start of current iteration. Will not be set if iteration
        /// is not running.
        /// </summary>
        public DateTime? CurrentIterationStartTime;

        #endregion
    }
}
