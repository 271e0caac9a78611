/*
 * Declares keyed locks, where starting a lock stores a state object and ending a lock returns an
 * object.
 */
namespace Ace.Core.Locking
{
    public interface ILockingManager
    {
        bool IsLocked { get; }

        bool ContainsLock(string lockKey);

        void StartLock(string lockKey, object state);

        object EndLock(string lockKey);
    }
}
