namespace LORLANIX.EditsRules
{
    //ROI 000001
    public class ROI_RequesterID_Edits :
    cEdits
    {
        /// <summary>
        /// Edit groups for the requester ID and request received fields. Each holds one
        /// non-external blank check: ROI 000001 and ROI 000002 respectively.
        /// </summary>
        public ROI_RequesterID_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new ROI_RequesterID_CheckBlank(module, false));
        }
    }

    //ROI 000002
    public class ROI_RequestReceived_Edits :
    cEdits
    {
        public ROI_RequestReceived_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new ROI_RequesterReceived_CheckBlank(module, false));
        }
    }

}
