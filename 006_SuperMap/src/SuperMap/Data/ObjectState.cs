/*
 * Holds a plain integer counter that starts at zero. Lock and UnLock wrap Monitor on the instance
 * so callers can guard the counter changes, which are not atomic on their own.
 */
namespace SuperMap.Data
{
    using System.Threading;

    internal class ObjectState
    {
        // Fields
        private int m_state = 0;
        // Methods
        public ObjectState()
        {
        }

        public bool IsZero()
        {
            return (this.m_state == 0);
        }

        public void Add()
        {
            this.m_state++;
        }

        public void Subtract()
        {
            this.m_state--;
        }
        public void Lock()
        {
            Monitor.Enter(this);
        }
        public void UnLock()
        {
            Monitor.Exit(this);
        }
    }
}
