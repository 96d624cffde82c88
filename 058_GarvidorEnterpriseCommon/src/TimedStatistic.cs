using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// The type of timed statistic logged by the system
    /// </summary>
    public enum TimedStatistic
    {
        UploadTime = 0,
        DownloadTime = 1,
        CalculationTime = 2,
        FilterExecutionTime = 3,
        AverageLogonTime = 4
    }
}
