// Stand-in for the control processor's SIMPL+ runtime: the thread primitives that the module
// declares, thin over System.Threading.
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection
    {
    }

    public class CEvent
    {
        readonly AutoResetEvent handle = new(false);

        public void Close() => handle.Close();
        public bool Reset() => handle.Reset();
        public bool Set() => handle.Set();
        public bool Wait(int timeOutInMs) => handle.WaitOne(timeOutInMs);
    }

    public class CMutex
    {
        readonly Mutex mutex = new();

        public void Close() => mutex.Close();
        public void ReleaseMutex() => mutex.ReleaseMutex();
        public bool WaitForMutex() => mutex.WaitOne();
    }
}
