/*
 * Sets the nine group fields FK700862 to FK700870 to "0" when any of the status fields FK700871 to
 * FK700873 holds its declined or unknown code. It mirrors the Racialized_Group_Answer rule, which
 * zeroes the status fields when a group answer is present. If both conditions hold at once,
 * whichever rule runs first decides the result, since after it runs the other rule's condition no
 * longer matches.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Racialized_Group_NoAnswer : cFunction
    {
        #region Entry Points

        public IRRS_LTC_Racialized_Group_NoAnswer(IModule module) : base(module, "IRRS_LTC_Racialized_Group_NoAnswer") { }

        public override void Execute(int occurrenceNumber)
        {
            // Runs only in the CurrentIRRS_01 module; every other module returns without change.
            if (Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_01)
                return;

            // A positive occurrence is required, yet all fields are read and written at element 1.
            if (occurrenceNumber > 0)
            {
                //* If the Racialized_Group_Status is declined or unknown, clear Racialized_Group and set defaults
                if (Module.Fields["FK700871"].FieldElements[1][eFieldValueKey.System] == "asked-declined" || 
                    Module.Fields["FK700872"].FieldElements[1][eFieldValueKey.System] == "ASKU" || 
                    Module.Fields["FK700873"].FieldElements[1][eFieldValueKey.System] == "UNK")
                {
                    // All nine group fields are set together, so no group answer survives a
                    // declined or unknown status.
                    Module.Fields["FK700862"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK700863"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK700864"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK700865"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK700866"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK700867"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK700868"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK700869"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK700870"].FieldElements[1][eFieldValueKey.System] = "0";
                }
            }
        }
        #endregion Entry Points

    }
}
