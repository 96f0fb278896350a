/*
 * Numeric up-down whose text reads, for example, "1   second" or "5   seconds".
 */
namespace WorkBench
{
    public class NumUpDownEx : System.Windows.Forms.NumericUpDown
    {
        public NumUpDownEx()
            : base()
        { }

        protected override void UpdateEditText()
        {
            this.Text = Value == 1 ? Value + "   second" : Value + "   seconds";
        }
    }
}
