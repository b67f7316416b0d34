/*
 * Sets the record date from a field chosen by module ID, defaulting to today's local date
 * formatted yyyy/MM/dd. It then calls SetClinicSearchDate with the module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetSearchDate : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_SetSearchDate(IModule module) : base(module, "IRRS_LTC_DischAdmit_SearchDate")
        {
            Order = 99;
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
            // Today's date remains when the chosen field's system value is not a date.
            Module.ModuleElement.RecordElement.RecordDate = DateTime.Now.ToString("yyyy/MM/dd");

            // Referral uses FK700603, and CurrentIRRS_06 uses FK703402. Every other module,
            // CurrentIRRS_05 included, uses FK700113. Source values are copied as they are,
            // without reformatting.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_0R)
            {
                if (cCommonMethods.IsDate(Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.System]) == true)
                {
                    Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.System];
                }
            }
            else if (Module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_06)
            {
                if (cCommonMethods.IsDate(Module.Fields["FK703402"].FieldElements[1][eFieldValueKey.System]) == true)
                {
                    Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK703402"].FieldElements[1][eFieldValueKey.System];
                }
            }
            else if (cCommonMethods.IsDate(Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System]) == true)
            {
                Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System];
            }

            // Called only after RecordDate has its final value for this run.
            cCommonMethods.SetClinicSearchDate(Module);
        }

        #endregion
    }
}
