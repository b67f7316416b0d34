/*
 * Registers the five seatbelt indicator edits, 10101 to 10105, in numeric order. 10101 is also
 * listed in the visit MIS group.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_SeatbeltIndicator_Edits : cEdits
    {
        public NACRS_SeatbeltIndicator_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_SeatbeltIndicator_10101(module, false));
            Include(new NACRS_SeatbeltIndicator_10102(module, false));
            Include(new NACRS_SeatbeltIndicator_10103(module, false));
            Include(new NACRS_SeatbeltIndicator_10104(module, false));
            Include(new NACRS_SeatbeltIndicator_10105(module, false));
        }
    }
}
