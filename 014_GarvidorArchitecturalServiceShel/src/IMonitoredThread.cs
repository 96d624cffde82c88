using System;

namespace Garvidor.Architectural.ServiceShell.Core
{
    public interface IMonitoredThread
    {
        /// <summary>
        /// Gets the status of the thread.
        /// </summary>
        StatusInformation CurrentStatus { get; }

        /// <summary>
        /// Starts the thread.
        /// </summary>
        void StartThread();

        /// <summary>
        /// Sets the stop flag to true, indicating to the thread
        /// being monitored that it should be stopped.
        /// Note: does not wait, which is why you should either call Join()
        /// or check the value against Finished to see if it is complete.
        /// </summary>
        void StopThread();

        /// <summary>
        /// Sleeps this thread for the given amount of time, or until we wake up.
        /// </summary>
        /// <param name="time">The amount of time to sleep.</param>
        void Sleep(TimeSpan time);

        /// <summary>
        /// Gets a flag indicating whether or not this thread
        /// should be stopped.
        /// </summary>
        bool Stopped { get; }

        /// <summary>
        /// Gets a value indicating whether this thread has completed.
        /// </summary>
        bool Finished { get; }

        /// <summary>
        /// An arbitrary thread "number", useful
        /// for doing running multiple copies of the same task.
        /// </summary>
        int ThreadNumber { get; set; }

        /// <summary>
        /// Name of current service.
        /// </summary>
        string ServiceName { get; set; }

        /// <summary>
        /// Name of the thread. Should be unique, as it is used
        /// by the program to monitor the thread.
        /// </summary>
        string ThreadName { get; }

        /// <summary>
        /// Waits for this thread to complete (aka, the thread method is complete).
        /// </summary>
        void Join();

    }
}
