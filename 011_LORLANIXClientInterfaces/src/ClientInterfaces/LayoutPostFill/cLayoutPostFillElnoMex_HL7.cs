using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// This class implements an event procedure that will be executed after a layout has been run for ElnoMex.
    /// </summary>
    /// <remarks>An event procedure is an optional, user-defined procedure that is automatically called by WinRecs.
    /// This enables a programmer to "extend" the regular functionality of a form to do such extra jobs as:
    /// (i) Data validation (post-edits);
    /// (ii) Copying interface fields to system fields (e.g. problem list physician to most responsible physician system value); and
    /// (iii) Completing system values for derived fields, and translating from source system values to MDS values.
    /// Event procedures are defined by the programmer, (corresponding one-to-one with events written in a software specification),
    /// and must be installed in WinRecs.dll before the application is executed.</remarks>
    internal class cLayoutPostFillElnoMex_HL7 : LayoutPostFill, ILayoutPostFill
    {
        /// <summary>
        /// Executes the ElnoMex post-edits for the specific menu item
        /// </summary>
        /// <param name="iLayout">Instance of the Collection form that initiated the fill</param>
        /// <param name="iCurrentRecord">Represents a ElnoMex record collection within which a layout was completed and the resulting record inserted or updated</param>
        /// <param name="iTransmission">Represents an HL7 transmission containing the ElnoMex data</param>
        public override void Execute(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            //Get Module for current context
            LORLANIX.ClassInterfaces.eModuleID identifiedModuleId = iLayout.ModuleId;
            // Only IRRS module ids get post-edits; all others pass through unchanged.
            switch (identifiedModuleId)
            {
                case LORLANIX.ClassInterfaces.eModuleID.CurrentIRRS_01:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2013:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2014:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2015:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2016AB:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2019ON:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2019SK:
                    this.ProcessIRRS(iLayout, iCurrentRecord, iTransmission);
                    break;
            }
        }

        /// <summary>
        /// Processes the IRRS.
        /// </summary>
        /// <param name="iLayout">The layout.</param>
        /// <param name="iCurrentRecord">The current record.</param>
        /// <param name="iTransmission">The transmission.</param>
        private void ProcessIRRS(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            // Records saved by a user are left alone; the shared IRRS post-fill does the rest.
            if (iCurrentRecord.IsSavedByUser)
            {
                return;
            }

            cLayoutPostFillLORLANIX_IRRS_HL7 irrsPostFill = new cLayoutPostFillLORLANIX_IRRS_HL7();
            irrsPostFill.Execute(iLayout, iCurrentRecord, iTransmission);  // For IRRS specific
                       
        }
    
    }//end of cLayoutPostFillElnoMex
}//end of namespace
