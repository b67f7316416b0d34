/*
 * Builds the AdmitDate cEdits group, constructing each rule with the received module. The rules
 * are named for ER arrival, ALC designation, prenatal visit, delivery, length of stay, age and
 * insurance expiry.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AdmitDate_Edits : cEdits
    {
        public MADE_DAD_AdmitDate_Edits(IModule module)
        {
            Include(new MADE_DAD_ArrivalDateER_M04_61_D(module));
            Include(new MADE_DAD_ArrivalDateER_M04_61_E(module));
            Include(new MADE_DAD_ArrivalTimeER_M04_62_D(module));
            Include(new MADE_DAD_ArrivalTimeER_M04_62_E(module));
            Include(new MADE_DAD_DateDesignatedALC_M08_63_B(module));
            Include(new MADE_DAD_DateFirstPrenatalVisit_M18_61_D(module));
            Include(new MADE_DAD_DeliveryDate_M18_79_E(module));
            // The five TotalLengthOfStay_MB variants, A to E, are the same set DischargeDate
            // lists, while AdmitTime and DischargeTime list only D and E.
            Include(new MADE_DAD_TotalLengthOfStay_MB_A(module));
            Include(new MADE_DAD_TotalLengthOfStay_MB_B(module));
            Include(new MADE_DAD_TotalLengthOfStay_MB_C(module));
            Include(new MADE_DAD_TotalLengthOfStay_MB_D(module));
            Include(new MADE_DAD_TotalLengthOfStay_MB_E(module));
            // PatientAge_MB is also the only rule in the BirthDate group.
            Include(new MADE_DAD_PatientAge_MB(module));
            Include(new MADE_DAD_HealthInsuranceExpiryDate_M03_70_B(module));
        }
    }
}
