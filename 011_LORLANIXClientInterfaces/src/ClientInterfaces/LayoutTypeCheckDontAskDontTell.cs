using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Accepts every layout and transmission, with one exception for a single layout ID.
    /// </summary>
    public class LayoutTypeCheckDontAskDontTell : ILayoutTypeCheck
    {
        public bool IsMatch(ILayoutSet layout, string transmission)
        {
            return true;
        }

        public bool IsMatch(ILayoutSet layout, ITransmission transmission)
        {
            // Script-only check to not import patient records for this layout; the check is not in the database.
            if ( layout.LayoutId == 17801 )
            {
                // For layout 17801, records whose FK1016 chart value is a patient heading are
                // refused so they are not imported.
                var vDec = layout.ChartLayout.LayoutElements["FK1016"]?.GetValue(transmission).Trim();

                if (vDec != null)
                {
                    // Both spellings are compared exactly after trimming; any other casing or
                    // wording passes.
                    if (vDec.Trim() == "PATIENT" || vDec.Trim() == "Patient #")
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
