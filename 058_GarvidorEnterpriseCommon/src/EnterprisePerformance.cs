using System;

using System.Diagnostics;
using Garvidor.Common;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// This counter stasitic is used to create a performance object that uses total counts of object usage
    /// </summary>
    public enum CounterStatistic
    {
        /// <description>
        /// How many photos are in the upload routine at any given time
        /// </description>
        ConcurrentUpload,
        /// <description>
        /// How many photos are in the download routine at any given time
        /// </description>
        ConcurrentDownload,
        /// <description>
        /// How many calculations are taking place concurrently
        /// </description>
        ConcurrentCalculation,
        /// <description>
        /// How many concurrent executions of the filter are taking place
        /// Based on NEW: events raised by the filter
        /// </description>
        ConcurrentFilterExecutions,
        /// <description>
        /// How many logons have taken place
        /// </description>
        NumberOfLogons
    }


    /// <summary>
    /// Performance counters for Enterprise
    /// </summary>
    public class EnterprisePerformance
    {

        /// <summary>
        /// Create a collection of performance counters for Garvidor
        /// </summary>
        private static string STATISTICS_CATEGORY_NAME = "Garvidor - Briefcase Statistics";
        /// <summary>
        /// HELP text for the category
        /// </summary>
        private static string STATISTICS_CATEGORY_HELP = "Performance statistics for Garvidor Briefcase";

        /// <summary>
        /// Delete performance counter for Garvidor'
        /// </summary>
        public static void DeleteRegistrations()
        {
            try
            {
                // get rid of the current one if there is one
                if (PerformanceCounterCategory.Exists(STATISTICS_CATEGORY_NAME))
                {
                    PerformanceCounterCategory.Delete(STATISTICS_CATEGORY_NAME);
                }
            }
            catch (Exception exception)
            {
                throw new EnterprisePerformanceException(exception);
            }
        }

        /// <summary>
        /// Create performance counter for Garvidor
        /// *any* exception passed back to the caller - can/should raise event to the windows event viewer occur
        /// </summary>
        public static void CreateRegistrations()
        {
            try
            {
                // get rid of the current one if there is one
                if (PerformanceCounterCategory.Exists(STATISTICS_CATEGORY_NAME))
                {
                    PerformanceCounterCategory.Delete(STATISTICS_CATEGORY_NAME);
                }

                #region counter collection

                // create performance counter objects
                CounterCreationDataCollection counters = new CounterCreationDataCollection();

                // add in the statistics names for the counter type
                foreach (CounterStatistic Statistic in Enum.GetValues(typeof(CounterStatistic)))
                {
                    string StatisticName = Statistic.ToString();
                    CounterCreationData count = new CounterCreationData();
                    count.CounterName = StatisticName;
                    count.CounterHelp = "X";
                    count.CounterType = PerformanceCounterType.NumberOfItems64;
                    counters.Add(count);
                }


                // add in the statistics names for the counter type
                foreach (TimedStatistic Statistic in Enum.GetValues(typeof(TimedStatistic)))
                {
                    string StatisticName = Statistic.ToString();
                    CounterCreationData average = new CounterCreationData();
                    average.CounterName = StatisticName;
                    average.CounterHelp = "X";
                    average.CounterType = PerformanceCounterType.AverageTimer32;
                    counters.Add(average);

                    CounterCreationData countBase = new CounterCreationData();
                    countBase.CounterName = StatisticName + "_Base";
                    countBase.CounterHelp = "X";
                    countBase.CounterType = PerformanceCounterType.AverageBase;
                    counters.Add(countBase);
                }

                #endregion

                // actually create the counter
                PerformanceCounterCategory.Create(STATISTICS_CATEGORY_NAME, STATISTICS_CATEGORY_HELP, counters);

            }
            catch (Exception exception)
            {
                throw new EnterprisePerformanceException(exception);
            }

        }

        /// <summary>
        /// Increment a count statistic
        /// exceptions in a consumers code are *not* fatal
        /// </summary>
        /// <param name="Statistic"></param>
        /// <param name="IncrementBy"></param>
        /// <returns></returns>
        public static long IncrementCountStatistic(CounterStatistic Statistic, long IncrementBy)
        {
            long currentCount = 0;

            try
            {
                // create a new performance counter based on this 
                using (PerformanceCounter PC = new PerformanceCounter(STATISTICS_CATEGORY_NAME, Statistic.ToString(), false))
                {
                    // get the current count
                    currentCount = PC.IncrementBy(IncrementBy);
                }
            }
            catch (Exception ex)
            {
                string exception = "Exception raised in decrement counts statistic.  ";
                exception += "Ensure that statistics have been installed using EnterpriseStatisticsInstaller ";
                exception += "Exception: " + ex.ToString();
                AxTrace.TraceException(exception);
            }

            return currentCount;
        }

        /// <summary>
        /// Increment the specified count statistic
        /// Exposure of this implementation is to keep consistency in the interface
        /// but not to expose the invalid case of attempting to increment by 0
        /// This is a legitimate technique
        /// exceptions in a consumers code are *not* fatal
        /// </summary>
        /// <param name="Statistic"></param>
        /// <returns></returns>
        public static long IncrementCountStatistic(CounterStatistic Statistic)
        {
            long currentCount = 0;

            try
            {

                currentCount = IncrementCountStatistic(Statistic, 1);
            }
            catch (Exception ex)
            {
                string exception = "Exception raised in decrement counts statistic.  ";
                exception += "Ensure that statistics have been installed using EnterpriseStatisticsInstaller ";
                exception += "Exception: " + ex.ToString();
                AxTrace.TraceException(exception);
            }

            return currentCount;
        }

        /// <summary>
        /// Decrement the specified count statistic
        /// exceptions in a consumers code are *not* fatal
        /// </summary>
        /// <param name="Statistic"></param>
        /// <returns></returns>
        public static long DecrementCountStatistic(CounterStatistic Statistic)
        {
            long currentCount = 0;

            try
            {
                // create a new performance counter based on this 
                using (PerformanceCounter PC = new PerformanceCounter(STATISTICS_CATEGORY_NAME, Statistic.ToString(), false))
                {
                    // get the current count
                    currentCount = PC.Decrement();
                }
            }
            catch (Exception ex)
            {
                string exception = "Exception raised in decrement counts statistic.  ";
                exception += "Ensure that statistics have been installed using EnterpriseStatisticsInstaller ";
                exception += "Exception: " + ex.ToString();
                AxTrace.TraceException(exception);
            }

            return currentCount;
        }

        /// <summary>
        /// Add a statistic based on a timespan
        /// exceptions in a consumers code are *not* fatal
        /// </summary>
        /// <param name="Statistic"></param>
        /// <param name="TimeDifference"></param>
        public static void AddTimedStatistic(TimedStatistic Statistic, TimeSpan TimeDifference)
        {

            try
            {
                // create a new performance counter based on this 
                using (PerformanceCounter Count = new PerformanceCounter(STATISTICS_CATEGORY_NAME, Statistic.ToString(), false))
                // get the base values
                using (PerformanceCounter BCount = new PerformanceCounter(STATISTICS_CATEGORY_NAME, Statistic.ToString() + "_Base", false))
                {
                    Count.IncrementBy((long)(TimeDifference.TotalSeconds * Stopwatch.Frequency));
                    BCount.Increment();
                }
            }
            catch (Exception ex)
            {
                string exception = "Exception raised in decrement counts statistic.  ";
                exception += "Ensure that statistics have been installed using EnterpriseStatisticsInstaller ";
                exception += "Exception: " + ex.ToString();
                AxTrace.TraceException(exception);
            }
        }
    }

    /// <summary>
    /// Count based statistic
    /// A count based statistic increments an item when creating, and decrements
    /// when disposing - e.g. for counting active concurrent processes.
    /// </summary>
    public class EventCountStatistic : IDisposable
    {

        /// <summary>
        /// Only count based creation of the statistic
        /// </summary>
        /// <param name="Statistic"></param>
        public EventCountStatistic(CounterStatistic Statistic)
        {
        }

        /// <summary>
        /// Both a count and a timed statistic are being tracked
        /// </summary>
        /// <param name="CStatistic"></param>
        /// <param name="TStatistic"></param>
        public EventCountStatistic(CounterStatistic CStatistic, TimedStatistic TStatistic)
        {
        }

        /// <summary>
        /// snipped part of normal statistic
        /// </summary>
        public void Dispose()
        {
        }

    }

    /// <summary>
    /// Time-based statistic
    /// A time based statistic when creating it stores the start time, and then 
    /// decrements it when disposed to allow for time statistic taking within a
    /// using statement
    /// </summary>
    public class EventTimeStatistic : IDisposable
    {
        //start time
        private DateTime m_StartTime = DateTime.MinValue;

        /// <summary>
        /// time based statistic
        /// </summary>
        /// <param name="Statistic"></param>
        public EventTimeStatistic(TimedStatistic Statistic)
        {
        }

        /// <summary>
        /// snipped part of normal statistic
        /// </summary>
        public void Dispose()
        {
        }
    }

}
