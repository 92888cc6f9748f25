/*
 * Hosts one module instance for a test and records every text that DATA_TX (string output 0)
 * sends. Inputs are driven through the module's signal lists, and outputs are read back from them.
 * The stub runs input handlers on the caller's thread, so feedback is already set when Press, Set
 * or Reply returns. Waits fire on timer threads, so sends can also arrive later from another
 * thread.
 */
using System.Collections.Generic;
using Crestron.Logos.SplusObjects;
using UserModule_HDMI_MATRIX_4X4_SWITCH_CN_AV;

// Hosts the module as the example does: joins reached through the module's signal lists.
sealed class Host
{
    public readonly UserModuleClass_HDMI_MATRIX_4X4_SWITCH_CN_AV Module = new("HDMI_MATRIX", "1", CrestronStringEncoding.eEncodingASCII);
    readonly List<string> sent = new();

    /// <summary>
    /// The six commands a status query sends, in the order the start, status and reboot tests
    /// expect them.
    /// </summary>
    public static readonly string[] StatusQueries =
    {
        "r status!\r", "r hdmi 0 arc!\r", "r hdmi 0 stream!\r",
        "r hdbt 0 arc!\r", "r hdbt 0 stream!\r", "r coax_analog out 0 audio!\r",
    };

    public Host()
    {
        Module.LogosSplusInitialize();
        // Sends from a wait's timer thread, as in the volume hold-repeat, can race with Take, so
        // both sides lock the list.
        Module.m_StringOutputList[0].Sent += text => { lock (sent) sent.Add(text); };
    }

    // What DATA_TX sent since the last call.
    public string[] Take()
    {
        lock (sent)
        {
            var taken = sent.ToArray();
            sent.Clear();
            return taken;
        }
    }

    public void Press(uint join) => Module.m_DigitalInputList[join].Value = 1;
    public void Release(uint join) => Module.m_DigitalInputList[join].Value = 0;
    /// <summary>
    /// Push runs the push handlers and then the release handlers, so a wait started on push is
    /// cancelled at once.
    /// </summary>
    public void Push(uint join) { Press(join); Release(join); }
    public void Set(uint join, ushort value) => Module.m_AnalogInputList[join].UshortValue = value;
    /// <summary>
    /// The text goes into serial buffer 1 and runs its change handler immediately; text without a
    /// closing \r stays in the buffer.
    /// </summary>
    public void Reply(string text) => Module.m_StringInputList[1].Append(text);
    public ushort Digital(uint join) => Module.m_DigitalOutputList[join].Value;
    public ushort Analog(uint join) => Module.m_AnalogOutputList[join].Value;
}
