/*
 * Sets the List value of FK700111 to the integer value of eModuleID.CurrentIRRS_01 as text,
 * whichever module is running.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetInstitutionCareType : cFunction
    {
        #region Entry Points

        public IRRS_LTC_SetInstitutionCareType(IModule module) : base(module, "IRRS_LTC_SetInstCareType")
        { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields["FK700111"].FieldElements[1][eFieldValueKey.List] = 
                ((int)eModuleID.CurrentIRRS_01).ToString();
        }

        #endregion Entry Points
    }
}
