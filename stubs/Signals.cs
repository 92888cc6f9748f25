// Stand-in for the control processor's SIMPL+ runtime: the module's input and output signals.
// The host drives the inputs and is told when the module sets an output.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public class SignalEventArgs : EventArgs
    {
        public SignalEventArgs(uint arrayIndex) { ArrayIndex = arrayIndex; }

        // 1-based place of the input in its array; 1 for an input of its own.
        public uint ArrayIndex { get; }
    }

    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool value) { this.handler = handler; }

        // Runs each handler on the caller's thread, as the processor runs an input's event.
        internal static void RunAll(List<InputChangeHandlerWrapper> handlers, uint arrayIndex)
        {
            foreach (var wrapper in handlers.ToArray())
                wrapper.handler(new SignalEventArgs(arrayIndex));
        }
    }

    public abstract class SignalInput
    {
        readonly uint arrayIndex;

        protected SignalInput(uint join, uint arrayBaseJoin) { arrayIndex = join - arrayBaseJoin + 1; }

        protected void Raise(List<InputChangeHandlerWrapper> handlers) => InputChangeHandlerWrapper.RunAll(handlers, arrayIndex);
    }

    public class DigitalInput : SignalInput
    {
        ushort value;

        public DigitalInput(uint join, SplusObject owner) : base(join, join) { }
        public DigitalInput(uint join, uint arrayBaseJoin, SplusObject owner) : base(join, arrayBaseJoin) { }

        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new();
        public List<InputChangeHandlerWrapper> OnDigitalRelease { get; } = new();

        // Set by the host: a rise from 0 runs the push handlers, a fall to 0 the release handlers.
        public ushort Value
        {
            get => value;
            set
            {
                var was = this.value;
                this.value = value;
                if (was == 0 && value != 0)
                    Raise(OnDigitalPush);
                else if (was != 0 && value == 0)
                    Raise(OnDigitalRelease);
            }
        }
    }

    public class AnalogInput : SignalInput
    {
        ushort value;

        public AnalogInput(uint join, SplusObject owner) : base(join, join) { }
        public AnalogInput(uint join, uint arrayBaseJoin, SplusObject owner) : base(join, arrayBaseJoin) { }

        public List<InputChangeHandlerWrapper> OnAnalogChange { get; } = new();

        // Set by the host; each set runs the change handlers.
        public ushort UshortValue
        {
            get => value;
            set
            {
                this.value = value;
                Raise(OnAnalogChange);
            }
        }
    }

    // A serial input that gathers what arrives until the module takes it out.
    public class BufferInput : CrestronString
    {
        public BufferInput(uint join, int maxLength, SplusObject owner)
            : base(CrestronStringEncoding.eEncodingASCII, maxLength, owner) { }

        public List<InputChangeHandlerWrapper> OnSerialChange { get; } = new();

        // Called by the host as text arrives; the newest text is kept when the buffer is full.
        public void Append(string text)
        {
            Text += text;
            if (Text.Length > MaxLength)
                Text = Text.Substring(Text.Length - MaxLength);
            InputChangeHandlerWrapper.RunAll(OnSerialChange, 1);
        }
    }

    // A digital or analog output; Changed tells the host of each new value.
    public abstract class SignalOutput
    {
        ushort value;

        public event Action<ushort>? Changed;

        public ushort Value
        {
            get => value;
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                Changed?.Invoke(value);
            }
        }
    }

    public class DigitalOutput : SignalOutput
    {
        public DigitalOutput(uint join, SplusObject owner) { }
    }

    public class AnalogOutput : SignalOutput
    {
        public AnalogOutput(uint join, SplusObject owner) { }
    }

    public class StringOutput
    {
        public StringOutput(uint join, SplusObject owner) { }

        // Tells the host of each text that the module sends.
        public event Action<string>? Sent;

        public void UpdateValue(string text) => Sent?.Invoke(text);
        public void UpdateValue(CrestronString text) => UpdateValue(text.ToString());
    }
}
