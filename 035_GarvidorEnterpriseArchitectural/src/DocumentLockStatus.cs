/*
 * Declares one enum of lock outcomes, each pinned to an explicit integer.
 */
namespace Garvidor.Enterprise.Architectural
{
    public enum DocumentLockStatus : int
    {
        DocumentDoesNotExist = 0,
        LockAcquired = 1,
        LockResumed = 2,
        LockedByOther = 3,
        // 036's names: a stored document the save has just locked (it loads the stored version to compare with, and
        // releases the lock after), the session's own lock, another session's lock
        NewAssessment = LockAcquired,
        NewBranch = LockAcquired,
        DocumentWasLocked = LockAcquired,
        Locked = LockResumed,
        AlreadyLocked = LockedByOther,
        Unknown = 4
    }
}
