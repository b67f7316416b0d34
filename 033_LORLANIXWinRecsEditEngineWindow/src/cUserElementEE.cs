/*
 * Wraps one user profile value alongside the value it was filled with. IsUpdated compares the two,
 * so after Fill("1") it stays false until Value becomes something else.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cUserElementEE : IProfileElement
    {
        internal cUserElementEE()
        {
            Original = "";
            Value = "";
        }

        private string Original { get; set; }

        public bool IsUpdated
        {
            get
            {
                return Value != Original;
            }
        }

        public string Value { get; set; }

        public void Fill(string value)
        {
            Original = value;
            Value = value;
        }
    }
}
