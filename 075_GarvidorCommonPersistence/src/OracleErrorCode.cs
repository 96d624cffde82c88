/*
 * Names Oracle error numbers so callers can compare them against OracleException.Number.
 */
namespace Garvidor.Common.Persistence
{
    public enum OracleErrorCode : int
    {
        UniqueConstraintViolation = 1,
        ResourceBusyAcquireNoWait = 54,
    }
}
