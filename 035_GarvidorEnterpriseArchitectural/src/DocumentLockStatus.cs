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
        NewAssessment = DocumentDoesNotExist,
        DocumentWasLocked = LockAcquired,
        Locked = LockResumed,
        AlreadyLocked = LockedByOther,
        NewBranch = 4,
        Unknown = 5
    }
}
