/*
 * Collects four MADE_DAD states that share the module passed in and false as the second argument;
 * Elopements and LeaveCertificates also appear in MADE_DAD_PatientService_States.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AdmitCategory_States : cStates
    {
        public MADE_DAD_AdmitCategory_States(IModule module)
        {
            Include(new MADE_DAD_DateDesignatedALC(module, false));
            Include(new MADE_DAD_DateReassignedAcute(module, false));
            Include(new MADE_DAD_Elopements(module, false));
            Include(new MADE_DAD_LeaveCertificates(module, false));
        }
    }
}
