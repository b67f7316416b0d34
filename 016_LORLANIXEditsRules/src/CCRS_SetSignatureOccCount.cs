using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    //used to calculate and save the occurrence count for the 'OtherSignatureCount' diagnosis
    public class CCRS_SetSignatureOccCount : cFunction
    {
        public CCRS_SetSignatureOccCount(IModule module)
            : base(module, "CCRS_SetSignatureOccCount ")
        {
        }

        /// <summary>
        /// Passes FK202303, FK202302 and FK202309 in the same order as the project and medication
        /// count calls.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //each function sets the occurrence column count for a project field set
            cSetOccurrenceHeaderCount.Execute(Module, "FK202303", "FK202302", "FK202309");
        }
    }
}
