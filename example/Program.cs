// Does the host's part for the module: wires its joins to the console, as a SIMPL program wires
// them to touch panels and a serial port. Outputs print as "d|a|s JOIN = VALUE"; each input line
// "d JOIN 1|0", "a JOIN VALUE" or "s JOIN TEXT" drives one input. \r and \n stand for CR and LF.
using System;
using System.Collections.Generic;
using System.Threading;
using Crestron.Logos.SplusObjects;
using UserModule_HDMI_MATRIX_4X4_SWITCH_CN_AV;

var module = new UserModuleClass_HDMI_MATRIX_4X4_SWITCH_CN_AV("HDMI_MATRIX", "1", CrestronStringEncoding.eEncodingASCII);
module.LogosSplusInitialize();

foreach (var (join, output) in module.m_DigitalOutputList)
    output.Changed += value => Console.WriteLine($"d {join} = {value}");
foreach (var (join, output) in module.m_AnalogOutputList)
    output.Changed += value => Console.WriteLine($"a {join} = {value}");
foreach (var (join, output) in module.m_StringOutputList)
    output.Sent += text => Console.WriteLine($"s {join} = {text.Replace("\r", "\\r").Replace("\n", "\\n")}");

var main = new Thread(() => module.FunctionMain(null!));
main.Start();

string? line;
while ((line = Console.ReadLine()) != null)
{
    var parts = line.Split(' ', 3);
    try
    {
        uint join = uint.Parse(parts[1]);
        switch (parts[0])
        {
            case "d": module.m_DigitalInputList[join].Value = ushort.Parse(parts[2]); break;
            case "a": module.m_AnalogInputList[join].UshortValue = ushort.Parse(parts[2]); break;
            case "s": module.m_StringInputList[join].Append(parts[2].Replace("\\r", "\r").Replace("\\n", "\n")); break;
            default: throw new FormatException();
        }
    }
    catch (Exception e) when (e is FormatException or IndexOutOfRangeException or KeyNotFoundException or OverflowException)
    {
        Console.Error.WriteLine($"not understood: {line}");
    }
}
main.Join();
