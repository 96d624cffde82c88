using System;
using System.Threading;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;
using System.Windows.Forms;
using Garvidor.Common;

namespace Garvidor.Enterprise.Business
{    
    /// <summary>
    /// The LanteTroLock class wraps an entry/exit function so that concurrent calls to the LanteTroEngine.Calculate function can synchronise. 
    /// This allows acceptable throughput on poorly configured Citrix enviroments etc...
    /// 
    /// Config config:
    /// SerialiseCalcUsingMutex, if true then use the a mutex to enforce serialisation, otherwise use a lock - Default = true
    /// LanteTroLockTimeout, Int to defined the LanteTroLock timeout in ms, Default = -1 (infinite wait)
    /// </summary>
    public class LanteTroLock : IDisposable
    {
        /// <summary>
        /// Initialise LanteTroLock and get config
        /// </summary>
        public LanteTroLock()
        {
            m_mutex = null;
            m_disposed = false;
            m_entered = false;
            // Get config
            m_useMutex = ConfigManager.GetBoolean("SerialiseCalcUsingMutex", true);
            int timeoutSetting = 0;
            if (ConfigManager.TryGet<int>("LanteTroLockTimeout", out timeoutSetting) && timeoutSetting > 0)
            {
                m_lockTimeout = timeoutSetting;
            }
        }

        /// <summary>
        /// Enter the critical section.
        /// </summary>
        public void Enter()
        {
            // Throw if already disposed
            EnsureNotDisposed();

            AxTrace.TraceEnter();

            if (!m_entered)
            {
                // Enter critical section
                if (UseMutex)
                {
                    AxTrace.Trace("Using Mutex to synchronise calc calls");
                    
                    int retries = 5;
                    bool found = false;

                    do
                    {
                        // Try to open named mutex for duration of function
                        string mutexName = typeof(LanteTroEngine).FullName;
                        bool requiresCreate = false;
                        found = false;
                        try
                        {
                            m_mutex = Mutex.OpenExisting(mutexName);
                            found = true;
                        }
                        catch (WaitHandleCannotBeOpenedException)
                        {
                            requiresCreate = true;
                        }
                        catch (Exception e)
                        {
                            throw new CalculationException(String.Format("Failed to open the existing mutex:{0}",e.Message));
                        }

                        // Create new Mutex on the first entry
                        if (requiresCreate)
                        {
                            m_mutex = new Mutex(false, mutexName, out found);
                        }

                        // After opening or creating the mutex
                        if (found)
                        {
                            // Wait for mutex to become free
                            try
                            {
                                AxTrace.Trace("Calling WaitOne on the Mutex object.");
                                bool gotLock = m_mutex.WaitOne(m_lockTimeout,false);
                                if (!gotLock)
                                {
                                    throw new CalculationException(String.Format("Timed out waiting for mutex lock.  Server:{0}.",SystemInformation.ComputerName));
                                }
                                m_entered = true;
                            }
                            catch (AbandonedMutexException)
                            {
                                // Mutex abandoned, this means that the thread owning the mutex didn't release it correctly
                                // possibly due to the process closing prematurely during a calculation
                                // the mutex is now owned by this thread, just continue
                                AxTrace.Trace("Mutex abandoned by another thread, continuing.");
                                m_entered = true;
                            }
                            catch (Exception e)
                            {
                                ((IDisposable)m_mutex).Dispose();
                                m_mutex = null;
                                throw new CalculationException(String.Format("Failure when waiting for mutex:{0}",e.Message));
                            }
                        }
                    }while (!found && retries-- > 0);

                    if (!found)
                    {
                        throw new CalculationException("Unable to open/create mutex");
                    }
                }
                else
                {
                    AxTrace.Trace("Using Monitor to synchronise calc calls");

                    // Use monitor
                    Monitor.Enter(typeof(LanteTroEngine));
                    m_entered = true;
                }
            }
            else
            {
                throw new InvalidOperationException("LanteTroLock already engaged.");
            }
        }

        /// <summary>
        /// Exit the critical section
        /// </summary>
        public void Exit()
        {
            // Throw if already disposed
            EnsureNotDisposed();

            AxTrace.TraceEnter();

            if (m_entered)
            {
                // Exit critcal section
                if (UseMutex)
                {
                    if (m_mutex != null)
                    {
                        AxTrace.Trace("Calling ReleaseMutex on the Mutex object.");
                        m_mutex.ReleaseMutex();
                        ((IDisposable)m_mutex).Dispose();
                    }
                }
                else
                {
                    AxTrace.Trace("Calling Exit on the Monitor object.");
                    // Exit critcal section
                    Monitor.Exit(typeof(LanteTroEngine));
                }
                m_entered =false;
            }
            else
            {
                throw new InvalidOperationException("Must call the Enter before you can Exit.");
            }
        }

        /// <summary>
        /// Dispose and clean up LanteTroLock
        /// </summary>
        public void Dispose()
        {
            if (!m_disposed)
            {
                // Exit monitor if not done so
                try
                {
                    Exit();
                }
                catch (Exception)
                {                    
                    // Ignore exit exceptions
                }
                m_disposed = true;
            }
        }

        /// <summary>
        /// Should we use Mutex for calc synchronisation - otherwise use lock
        /// </summary>
        bool UseMutex
        {
            get
            {
                return m_useMutex;
            }
        }

        /// <summary>
        /// Ensure class has not been disposed before it is accessed
        /// </summary>
        private void EnsureNotDisposed()
        {
            if (m_disposed)
                throw new ObjectDisposedException("LanteTroLock");
        }

        private Mutex m_mutex;
        private bool m_disposed;
        private bool m_entered;
        private bool m_useMutex =true;
        private int m_lockTimeout=-1;
    }
}
