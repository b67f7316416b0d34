/*
 * Holds one hospital profile value beside the value it was loaded with, so callers can tell
 * whether it was edited after Fill.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cHospitalElement : IProfileElement
    {
        internal cHospitalElement()
        {
            Original = "";
            Value = "";
        }
        public bool IsUpdated
        {
            get
            {
                // Compares string values: this is false at construction, since both start empty,
                // and false again if Value is set back to the loaded text.
                return Value != Original;
            }
        }
        public string Value { get; set; }
        public void Fill(string value)
        {
            Original = value;
            Value = value;
        }
        private string Original { get; set; }
    }
}
