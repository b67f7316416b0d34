using LORLANIX.ClientInterfaces.Plugin;


namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// This class implements post edits for Mitator GAC layouts.
    /// </summary>
    /// <remarks>An event procedure is an optional, user-defined procedure that is automatically called by WinRecs.
    /// This enables a programmer to "extend" the regular functionality of a form to do such extra jobs as:
    /// (i) Data validation (post-edits);
    /// (ii) Copying interface fields to system fields (e.g. problem list physician to most responsible physician system value); and
    /// (iii) Completing system values for derived fields, and translating from source system values to MDS values.
    /// Event procedures are defined by the programmer, (corresponding one-to-one with events written in a software specification),
    /// and must be installed in WinRecs.dll before the application is executed.</remarks>
    internal class cLayoutPostFillMitator_BI : LayoutPostFill, ILayoutPostFill
    {
        /// <summary>
        /// Executes the Mitator post-edits for the specific layout
        /// </summary>
        /// <param name="iLayout">Instance of the Collection form that initiated the fill</param>
        /// <param name="iCurrentRecord">Represents a Mitator record collection within which a layout was completed and the resulting record inserted or updated</param>
        /// <param name="iTransmission">Represents an HL7 transmission containing the Mitator data</param>
        public override void Execute(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            // Only NACRS module ids get post-edits here; all others pass through unchanged.
            LORLANIX.ClassInterfaces.eModuleID identifiedModuleId = iLayout.ModuleId;
            switch (identifiedModuleId)
            {
                case LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS3:
                case LORLANIX.ClassInterfaces.eModuleID.NACRSv2006:
                case LORLANIX.ClassInterfaces.eModuleID.NACRSv2007:
                case LORLANIX.ClassInterfaces.eModuleID.NACRSv2019:
                    Execute_NACRS(iLayout, iCurrentRecord, iTransmission);
                    break;
            }
        }
        /// <summary>
        /// Execute Mitator post-edits for layouts based on version 2006 and higher of NACRS Discharge Abstract
        /// </summary>
        /// <param name="iLayout"></param>
        /// <param name="iCurrentRecord"></param>
        /// <param name="iTransmission"></param>
        public void Execute_NACRS(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            // Runs for ED form types, or for any form whose record id in FK30405 parses to zero.
            string formtype = iCurrentRecord.GetRecordElement(LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType);
            long recordKey = LORLANIX.Common.cCommonMethods.ParseLong(iCurrentRecord.GetSystemValue("FK30405", 1));//RecID
            if ((formtype == "ED") || (recordKey == 0))
            {
                string dateCompleted = iCurrentRecord.GetValidateValue("FK31303", 1); //ED Date Record Completed
                string eDComplete = iCurrentRecord.GetValidateValue("FK31302", 1); //Is ED Record Completed?
                // A valid completion date on a record not yet flagged complete sets the flag to
                // "Y" and returns at once, so the empty-flag default below is skipped.
                if (LORLANIX.Common.cCommonMethods.IsDate(dateCompleted) && (eDComplete != "Y"))
                {
                    iCurrentRecord.SetInterfaceInValue("FK31302", 1, "Y");    //Is ED Record Completed? 
                    return;
                }

                // An empty flag defaults to "N"; an existing "Y", "N" or other value is kept.
                if (eDComplete.Length == 0)
                {
                    iCurrentRecord.SetInterfaceInValue("FK31302", 1, "N");  //Is ED Record Completed? 
                }
            }

            

        }
    }//end of cLayoutPostFillMitator_BI
}//end of namespace
