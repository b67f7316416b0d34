namespace LORLANIX.EditsRules
{
    //--------------------------------------------
    // RequestInformationType and Authorization
    //ROI 000004
    public class ROI_ExtensionNoticed_Edits :
    cEdits
    {
        /// <summary>
        /// Edit groups for the extension-noticed and extension-days fields. Both register the same
        /// ROI 000004 check as a non-external occurrence, because that check reads the two fields
        /// together.
        /// </summary>
        public ROI_ExtensionNoticed_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new ROI_ExtensionDays_Check(module, false));
        }
    }

    //ROI 000004
    public class ROI_ExtensionDays_Edits :
    cEdits
    {
        public ROI_ExtensionDays_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new ROI_ExtensionDays_Check(module, false));
        }
    }

}
