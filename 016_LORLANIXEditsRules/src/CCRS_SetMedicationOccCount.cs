using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    //used to calculate and save the occurrence count for the Medication fieldset
    public class CCRS_SetMedicationOccCount : cFunction
    {
        public CCRS_SetMedicationOccCount(IModule module)
            : base(module, "CCRS_SetMedicationOccCount")
        {
        }

        /// <summary>
        /// FK202403 is the same product field that the Y1 and Y3 defaults test before filling a
        /// row.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //each function sets the occurrence column count for a project field set
            cSetOccurrenceHeaderCount.Execute(Module, "FK202403", "FK202402", "FK202410");
        }
    }
}
