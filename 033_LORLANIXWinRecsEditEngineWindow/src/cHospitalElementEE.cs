/*
 * Holds one hospital profile value together with the value it was filled with. Fill sets both, so
 * IsUpdated stays false until Value changes; for example, Fill("A") followed by Value="B" makes it
 * true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cHospitalElementEE : IProfileElement
    {
        internal cHospitalElementEE()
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
