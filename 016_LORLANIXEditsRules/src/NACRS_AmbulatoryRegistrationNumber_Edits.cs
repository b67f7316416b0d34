/*
 * Registers four edits for the ambulatory registration number, each with the module and false.
 * Sequence-number edit 1201 is among them, and the sequence group lists it too.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulatoryRegistrationNumber_Edits : cEdits
    {
        public NACRS_AmbulatoryRegistrationNumber_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_AmbulatoryRegistrationNumber_1101(module, false));
            Include(new NACRS_AmbulatoryRegistrationSequenceNumber_1201(module, false));
            Include(new NACRS_ON_AmbulatoryRegistrationNumber_1104(module, false));
            Include(new NACRS_AmbulatoryRegistrationNumber_Defect_0325(module, false));
        }
    }
}
