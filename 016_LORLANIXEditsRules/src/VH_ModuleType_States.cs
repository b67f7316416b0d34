/*
 * Puts the state checks for thirty-one fields into one set, which VHST_StatesFactory returns for
 * key FK2050102. Every state here passes FK2050102's field edit to its method, so a change to that
 * key re-validates all of them together. Each is built with externalOccurrence false. The region,
 * hospital and chart number states are left out; they have single-state groups of their own.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VH_ModuleType_States : cStates
    {
        /// <summary>
        /// The module goes unchanged to every state, which reads its fields and record element only
        /// when Validate runs.
        /// </summary>
        public VH_ModuleType_States(IModule module)
        {
            // Basic Stats
            Include(new VH_VolumeNumber(module, false));
            Include(new VH_InstitutionNumber(module, false));
            Include(new VH_VisitDate(module, false));
            Include(new VH_VisitTime(module, false));
            Include(new VH_AdmissionDate(module, false));
            Include(new VH_AdmissionTime(module, false));
            Include(new VH_DischargeDate(module, false));
            Include(new VH_DischargeTime(module, false));
            Include(new VH_HealthCareNumber(module, false));
            Include(new VH_HCNVersion(module, false));
            Include(new VH_HCNProvince(module, false));
            Include(new VH_Gender(module, false));
            Include(new VH_BirthDate(module, false));
            Include(new VH_PostalCode(module, false));
            Include(new VH_LastName(module, false));
            Include(new VH_MiddleName(module, false));
            Include(new VH_FirstName(module, false));
            Include(new VH_MaidenName(module, false));

            // Custom Stats
            Include(new VH_DeathIndicator(module, false));
            Include(new VH_EncounterNumber(module, false));
            Include(new VH_EncounterSequence(module, false));
            Include(new VH_RegisterNumber(module, false));
            Include(new VH_MaternalNewbornChartNumber(module, false));
            Include(new VH_SecondChartRegisterNumber(module, false));
            Include(new VH_MISCode(module, false));
            Include(new VH_AttendingPhysician(module, false));
            Include(new VH_ReferringProvider(module, false));
            Include(new VH_VisitNurseArea(module, false));
            Include(new VH_MainDiagnosisCode(module, false));
            Include(new VH_MainInterventionCode(module, false));

            // Administration Stats
            Include(new VH_IsComplete(module, false));
        }
    }
}
