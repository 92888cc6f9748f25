// Stand-in for the control processor's SIMPL+ runtime: the library functions that the module
// calls. Positions are 1-based, as in SIMPL+, and 0 means "not found".
using System;
using System.Text.RegularExpressions;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) => value != 0;

        public static int BoolToInt(bool value) => value ? 1 : 0;

        public static void Delay(int hundredths) => Thread.Sleep(hundredths * 10);

        public static int GetLastModifiedArrayIndex(SignalEventArgs args) => (int)args.ArrayIndex;

        public static int FindNoCase(string match, CrestronString text) => FindNoCase(match, text, 1);

        public static int FindNoCase(string match, CrestronString text, int start)
        {
            if (start < 1 || start > text.Text.Length)
                return 0;
            return text.Text.IndexOf(match, start - 1, StringComparison.OrdinalIgnoreCase) + 1;
        }

        public static string Remove(string match, CrestronString text) => Remove(match, text, 1);

        // Cuts everything from the start of the text through the first match at or after start.
        public static string Remove(string match, CrestronString text, int start)
        {
            int found = FindNoCase(match, text, start);
            if (found == 0)
                return "";
            string removed = text.Text.Substring(0, found - 1 + match.Length);
            text.Text = text.Text.Substring(removed.Length);
            return removed;
        }

        public static string Mid(CrestronString text, int start, int length)
        {
            int from = Math.Clamp(start - 1, 0, text.Text.Length);
            return text.Text.Substring(from, Math.Clamp(length, 0, text.Text.Length - from));
        }

        public static string Left(CrestronString text, int length) => Mid(text, 1, length);

        public static string Right(CrestronString text, int length)
        {
            int count = Math.Clamp(length, 0, text.Text.Length);
            return text.Text.Substring(text.Text.Length - count);
        }

        // The value of the first run of digits in the text, 0 if there is none.
        public static int Atoi(string text)
        {
            var digits = Regex.Match(text, "[0-9]+");
            return digits.Success ? int.Parse(digits.Value) : 0;
        }

        public static int Atoi(CrestronString text) => Atoi(text.Text);
    }
}
