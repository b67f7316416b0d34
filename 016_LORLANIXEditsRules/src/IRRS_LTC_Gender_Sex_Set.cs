/*
 * Copies the first-occurrence system value of FK700202 into the record's Gender setting,
 * overwriting whatever the setting held before.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Gender_Sex_Set : cFunction
    {
        #region Entry Points

        public IRRS_LTC_Gender_Sex_Set(IModule module) : base(module, "IRRS_LTC_Gender_Sex_Set")
        { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = 
                Module.Fields["FK700202"].FieldElements[1][eFieldValueKey.System];
        }

        #endregion Entry Points
    }
}
