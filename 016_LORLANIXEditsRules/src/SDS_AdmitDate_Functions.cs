/*
 * Builds eight rules from the same module and passes each to the inherited Include in the listed
 * order, from SDS_DefaultInterventionDate to SDS_CalculatePreOpDays. Each is a new instance,
 * separate from the ones that other sets create.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_AdmitDate_Functions : cFunctions
    {
        public SDS_AdmitDate_Functions(IModule module)
        {
            Include(new SDS_DefaultInterventionDate(module));
            Include(new SDS_SetSearchDate(module));
            Include(new SDS_CalculateLOS(module));
            Include(new SDS_DefaultDateTimeAdmit(module));
            Include(new SDS_CalculateAdmissionAge(module));
            Include(new SDS_CalculateAgeGroup(module));
            Include(new SDS_CalculateAcuteALC(module));
            Include(new SDS_CalculatePreOpDays(module));
        }
    }

}
