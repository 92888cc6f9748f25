// Stand-in for the control processor's SIMPL+ runtime: the base of a user module, its waits and
// the plain members that a module's generated code touches. Written from the module's calls only.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public delegate void WaitFunction(object stateInfo);

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public abstract class SplusObject
    {
        // Every signal of the module by its join; the host reaches the module through these.
        public readonly Dictionary<uint, DigitalInput> m_DigitalInputList = new();
        public readonly Dictionary<uint, AnalogInput> m_AnalogInputList = new();
        public readonly Dictionary<uint, BufferInput> m_StringInputList = new();
        public readonly Dictionary<uint, DigitalOutput> m_DigitalOutputList = new();
        public readonly Dictionary<uint, AnalogOutput> m_AnalogOutputList = new();
        public readonly Dictionary<uint, StringOutput> m_StringOutputList = new();

        internal readonly List<Wait> PendingWaits = new();

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding) { }

        public SplusStructureBase? NVRAM { get; set; }

        public virtual object FunctionMain(object obj) => obj;
        public virtual void LogosSplusInitialize() { }
        public virtual void LogosSimplSharpInitialize() { }

        public void MakeString(CrestronString target, string format, params object[] args)
        {
            target.UpdateValue(string.Format(format, args));
        }

        public void CreateWait(string name, int hundredths, WaitFunction callback)
        {
            lock (PendingWaits)
                PendingWaits.Add(new Wait(this, hundredths, callback));
        }

        public void CancelAllWait()
        {
            lock (PendingWaits)
            {
                foreach (var wait in PendingWaits)
                    wait.Timer.Dispose();
                PendingWaits.Clear();
            }
        }

        public SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) => new();
        public SplusExecutionContext SplusThreadStartCode(Wait wait) => new();
        public SplusExecutionContext SplusFunctionMainStartCode() => new();

        // The processor writes an event's exception to its error log.
        public void ObjectCatchHandler(Exception e) => Console.Error.WriteLine(e);
        public void ObjectFinallyHandler(SignalEventArgs args) { }
        public void ObjectFinallyHandler() { }
    }

    // A pending wait: runs its callback once, on a background thread, unless cancelled first.
    public class Wait
    {
        readonly SplusObject owner;
        internal readonly Timer Timer;

        internal Wait(SplusObject owner, int hundredths, WaitFunction callback)
        {
            this.owner = owner;
            Timer = new Timer(_ =>
            {
                lock (owner.PendingWaits)
                    if (!owner.PendingWaits.Contains(this))
                        return;
                callback(this);
            }, null, hundredths * 10, Timeout.Infinite);
        }

        public void RemoveFromList()
        {
            lock (owner.PendingWaits)
                owner.PendingWaits.Remove(this);
        }
    }

    // A 1-based array of signals.
    public class InOutArray<T>
    {
        readonly T[] items;

        public InOutArray(int size, SplusObject owner) { items = new T[size]; }

        public T this[uint index]
        {
            get => items[index - 1];
            set => items[index - 1] = value;
        }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner) { }

        public void PopulateCustomAttributeList(bool value) { }
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int id, bool value1, bool value2) { }
    }

    public class SocketInfo
    {
        public SocketInfo(int number, SplusObject owner) { }

        public bool ResolveHostName { get; set; }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName { get; set; }
    }
}
