/*
 * Runs rule "13 09 16", giving the fiscal-year edit methods the module ID, the record's birth date
 * and age, field FK10504's FieldEdit(1) result, and the FieldEdits() results of FK11104 and
 * FK11105.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_GlasgowComaScale_13_09_16 : cEdit
    {
        /// <summary>
        /// The code passed to the base class is "13 09 16", matching the class name.
        /// </summary>
        public DAD_GlasgowComaScale_13_09_16(IModule module, bool externalOccurrence = false) : base(module, "13 09 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The birth date is passed as the raw record setting, while the age-in-years setting
            // goes through cCommonMethods.ParseInteger first so the edit method receives an int.
            // If Create returns null, ?. skips the call and none of these values is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GlasgowComaScale_13_09_16(messages, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate], cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]), Module.Fields["FK10504"].FieldEdit(1), Module.Fields["FK11104"].FieldEdits(), Module.Fields["FK11105"].FieldEdits());
        }
    }
}
