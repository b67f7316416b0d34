using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    //used to calculate and save the occurrence count for the 'CPIData' project fieldset
    public class CCRS_SetProjectOccCount : cFunction
    {
        public CCRS_SetProjectOccCount(IModule module)
            : base(module, "CCRS_SetProjectOccCount")
        {
        }

        /// <summary>
        /// Passes the project code field first, then FK203202 and FK203228. The signature and
        /// medication counts use the same argument shape.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //each function sets the occurrence column count for a project field set
            cSetOccurrenceHeaderCount.Execute(Module, "FK203203", "FK203202", "FK203228");
        }
    }
}
