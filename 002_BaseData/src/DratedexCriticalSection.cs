/*
 * Wraps a private lock object so callers can bracket shared work between EnterCS and LeaveCS,
 * called on the same thread.
 */
using System.Threading;

namespace BaseData
{
    public class DratedexCriticalSection
    {
        private object objLock = new object();

        public void EnterCS()
        {
            Monitor.Enter(objLock);
        }

        public void LeaveCS()
        {
            Monitor.Exit(objLock);
        }
    }
}
