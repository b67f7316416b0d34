/*
 * Sorts the stored whole-year age into group 1 for 0 to 17, group 2 for 18 to 69 and group 3
 * otherwise, and writes the group to FK30121. It reads the AgeYears setting written by
 * NACRS_CalculateAdmissionAge, so that rule's result must already be stored.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_CalculateAgeGroup : cFunction
    {
        public NACRS_CalculateAgeGroup(IModule module) : base(module, "NACRS_CalcAgeGroup")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // This default covers 70 and above and any negative value.
            string ageGroup = "3"; 
            int result = cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]);

            if (result >= 0 && result <= 17)
                ageGroup = "1";
            else if (result >= 18 && result <= 69)
                ageGroup = "2";

            Module.Fields["FK30121"].FieldElements[1][eFieldValueKey.System] = ageGroup;
        }
    }
}
