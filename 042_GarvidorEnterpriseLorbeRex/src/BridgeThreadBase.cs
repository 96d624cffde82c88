/*
 * Base class for the bridge's repeating worker threads that paces them with an exponential
 * back-off. After each iteration the thread sleeps for the current interval. The interval doubles
 * after every Success result, up to a 65-second cap, and falls back to one second after any other
 * result.
 */
using System;
using Garvidor.Architectural.ServiceShell.Core;
using System.Security;

namespace Garvidor.Enterprise.LorbeRex
{
    public abstract class BridgeThreadBase : TriSateRepeatingTask 
    {
		private TimeSpan m_intervalTime = new TimeSpan(0,0,1);
        static readonly TimeSpan m_maxIntervalTime = new TimeSpan(0, 0, 65);
		public BridgeThreadBase() 
		{
            this.IterationComplete += new TriSateRepeatingTaskIterationDelegate(
                DataImporterThread_IterationComplete);
		}


        #region Overrides Of TriSateRepeatingTask
        public override void PostProcessWorkUnit(TriSateEnum state)
        {
            if (state == TriSateEnum.Success)
            {
                if (m_intervalTime < m_maxIntervalTime)
                {
                    // Doubling from one second gives 1, 2, 4, 8, 16, 32 and 64 seconds, then 128,
                    // which is clamped to 65.
                    m_intervalTime += m_intervalTime;
                    if (m_intervalTime > m_maxIntervalTime)
                    {
                        m_intervalTime = m_maxIntervalTime;
                    }
                }
            }
            else
            {
                m_intervalTime = new TimeSpan(0, 0, 1);
            }
        }
        #endregion Overrides Of TriSateRepeatingTask

        private void DataImporterThread_IterationComplete()
        {
            this.CurrentStatus.LastAction = string.Format("Thread {0} sleeping for {1} seconds.",
                ThreadName, m_intervalTime.TotalSeconds.ToString());
            Sleep(m_intervalTime);
        }
    }
}
