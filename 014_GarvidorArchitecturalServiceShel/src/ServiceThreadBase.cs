using System;
using System.Diagnostics;
using System.Threading;
using Garvidor.Common;

namespace Garvidor.Architectural.ServiceShell.Core
{
    public abstract class ServiceThreadBase : IMonitoredThread
    {
        private volatile bool m_Stopped = false;
        private volatile bool m_Finished = true;

        private readonly object m_lock = new object();
        private StatusInformation m_StatusInfo = new StatusInformation();

        #region Public Properties

        /// <summary>
        /// Gets the current status of the thread.
        /// </summary>
        public StatusInformation CurrentStatus
        {
            get { return m_StatusInfo; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Signature of actual thread methods.
        /// </summary>
        protected abstract void ThreadMethod();

        /// <summary>
        /// Starts the thread.
        /// </summary>
        public void StartThread()
        {
            m_Stopped = false;
            m_Finished = false;

            var thread = new Thread(RealThreadMethod);
            thread.Start();

            thread.Name = ThreadName;

            CurrentStatus.ThreadName = ThreadName;
        }

        protected void WriteErrorToEventLog(string errorMessage, int errorNumber)
        {
            EventLogWriter.WriteToApplicationLog(Guid.Empty,
                                                 ThreadName,
                                                 errorMessage,
                                                 EventLogEntryType.Error,
                                                 errorNumber);
        }

        protected void WriteErrorToEventLog(Exception exception, int errorNumber)
        {
            EventLogWriter.WriteToApplicationLog(Guid.Empty,
                                                 ThreadName,
                                                 exception.ToString(),
                                                 EventLogEntryType.Error,
                                                 errorNumber);
        }

        protected void WriteErrorToEventLog(string errorMessage, Exception exception, int errorNumber)
        {
            EventLogWriter.WriteToApplicationLog(Guid.Empty,
                                                 ThreadName,
                                                 $"{errorMessage} {exception}",
                                                 EventLogEntryType.Error,
                                                 errorNumber);
        }

        protected void WriteWarningToEventLog(string message, int errorNumber)
        {
            EventLogWriter.WriteToApplicationLog(Guid.Empty,
                                                 ThreadName,
                                                 message,
                                                 EventLogEntryType.Warning,
                                                 errorNumber);
        }

        protected void WriteInformationToEventLog(string message, int errorNumber)
        {
            EventLogWriter.WriteToApplicationLog(Guid.Empty,
                                                 ThreadName,
                                                 message,
                                                 EventLogEntryType.Information,
                                                 errorNumber);
        }


        /// <summary>
        /// Method called when thread starts a new thread.
        /// This wrapper helps do some management tasks and also
        /// makes sure that <see cref="ThreadMethod"/> is executed.
        /// </summary>
        private void RealThreadMethod()
        {
            try
            {
                try
                {
                    m_Finished = false;
                    ThreadMethod();
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog(ex, 1000);
                }
            }
            finally
            {
                lock (m_lock)
                {
                    m_Finished = true;
                    Monitor.PulseAll(m_lock);
                }
            }
        }

        /// <summary>
        /// Sets the stop flag to true, indicating to the thread
        /// being monitored that it should be stopped.
        /// Note: does not wait, which is why you should either call Join()
        /// or check the value against Finished to see if it is complete.
        /// </summary>
        public void StopThread()
        {
            lock (m_lock)
            {
                m_Stopped = true;
                Monitor.PulseAll(m_lock);
            }
        }

        /// <summary>
        /// Sleeps this thread for the given amount of time, or until we wake up.
        /// </summary>
        /// <param name="time">The amount of time to sleep.</param>
        public void Sleep(TimeSpan time)
        {
            lock (m_lock)
            {
                if (!m_Stopped)
                {
                    Monitor.Wait(m_lock, time);
                }
            }
        }

        /// <summary>
        /// Gets a flag indicating whether or not this thread
        /// should be stopped.
        /// </summary>
        public bool Stopped
        {
            get { return m_Stopped; }
        }

        /// <summary>
        /// Gets a value indicating whether this thread has completed.
        /// </summary>
        public bool Finished
        {
            get { return m_Finished; }
        }

        /// <summary>
        /// An arbitrary thread "number", useful
        /// for doing running multiple copies of the same task.
        /// </summary>
        public int ThreadNumber
        {
            get { return m_StatusInfo.ThreadNumber; }
            set { m_StatusInfo.ThreadNumber = value; }
        }

        /// <summary>
        /// Name of current service.
        /// </summary>
        public string ServiceName
        {
            get { return m_StatusInfo.ServiceName; }
            set { m_StatusInfo.ServiceName = value; }
        }

        /// <summary>
        /// Waits for this thread to complete (aka, the thread method is complete).
        /// </summary>
        public void Join()
        {
            lock (m_lock)
            {
                while (!m_Finished)
                {
                    Monitor.Wait(m_lock);
                }
            }
        }

        /// <summary>
        /// Name of the thread. Should be unique, as it is used
        /// by the program to monitor the thread.
        /// </summary>
        public abstract string ThreadName { get; }

        #endregion
    }
}
