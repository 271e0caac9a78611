/*
 * Declares keyed lock start and end calls for a context, with one end call that skips reporting.
 */
namespace Ace.Core.Context
{
    public interface ILockableContext
    {
        void StartLock(string lockKey);
        void EndLock(string lockKey);
        void EndLockWithoutReporting(string lockKey);
    }
}
