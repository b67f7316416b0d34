/*
 * Registers sequence-number edits 1201 and 1202 plus number edit 1101. The registration number
 * group also includes 1101, as a separate instance.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulatoryRegistrationSequence_Edits : cEdits
    {
        public NACRS_AmbulatoryRegistrationSequence_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_AmbulatoryRegistrationNumber_1101(module, false));
            Include(new NACRS_AmbulatoryRegistrationSequenceNumber_1201(module, false));
            Include(new NACRS_AmbulatoryRegistrationSequenceNumber_1202(module, false));
        }
    }
}
