using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// For a stillbirth, copies the discharge date and time back onto the admission fields, the
    /// reverse of DAD_DefaultDischargeDateStillbirth.
    /// </summary>
    public class DAD_DefaultAdmissionDateStillbirth : cFunction
    {
        public DAD_DefaultAdmissionDateStillbirth(IModule module) : base(module, "DAD_DefAdmitDate_S") { }

        public override void Execute(int occurrenceNumber)
        {
            // Unlike the discharge rule, this copy does not check UserMode.
            if (occurrenceNumber > 0 && Module.Fields["FK10306"].FieldElements[1][eFieldValueKey.System] == "S")
            {
                //admit date = discharge date (if not null or empty)
                if (cCommonMethods.IsDate(Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
                {
                    // FK10109 gets the same date, which keeps it equal to the admit date.
                    Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System];

                    //MR_150355 - 2016/05/10 - Servicing #1: NPR Update
                    //Default The metric value to match the imperial
                    Module.Fields["FK10109"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                }
                //admit time = discharge time (if not null or empty)
                if (cCommonMethods.IsTime(Module.Fields["FK10403"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
                {
                    Module.Fields["FK10303"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10403"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                }
            }
        } //Execute
    }
} // End namespace
