namespace LORLANIX.EditsRules
{
    //ROI 000003
    public class ROI_ItemSendDate_Edits :
    cEdits
    {
        /// <summary>
        /// Edit groups for the item send date and item send fields. Each registers the ROI 000003
        /// blank-send-date check as non-external, so editing either field runs it.
        /// </summary>
        public ROI_ItemSendDate_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new ROI_SendDate_Blank(module, false));
        }
    }

    public class ROI_ItemSend_Edits :
    cEdits
    {
        public ROI_ItemSend_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new ROI_SendDate_Blank(module, false));
        }
    }

}
