// Stand-in for the control processor's SIMPL+ runtime: the module's bounded text variable.
namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII,
    }

    public class CrestronString
    {
        internal string Text = "";
        internal readonly int MaxLength;

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner) { MaxLength = maxLength; }

        // Keeps at most the variable's length, as SIMPL+ does on assignment.
        public void UpdateValue(string text) => Text = text.Length > MaxLength ? text.Substring(0, MaxLength) : text;

        public override string ToString() => Text;
    }
}
