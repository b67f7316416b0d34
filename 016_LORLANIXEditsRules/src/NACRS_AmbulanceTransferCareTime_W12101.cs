/*
 * Sends the W12101 check to the edit methods for the record's fiscal year, passing the messages,
 * the current file name, FK30217, and the three fields FK30014, FK30202 and FK30417 also read by
 * W11801.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules

{
    /// <summary>Edit Name: Ambulance Transfer of Care Time – W12.1.1</summary>
    public class NACRS_AmbulanceTransferCareTime_W12101 : cEdit
    {
		   /// <summary>
		   /// Hands the module, the code "W12101" and the external-occurrence flag to cEdit.
		   /// </summary>
		   public NACRS_AmbulanceTransferCareTime_W12101 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W12101", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {


            // If Create gives null for the fiscal year, ?. skips the call and no message can be
            // added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceTransferCareTime_W12101(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30217"].FieldEdit(1),
                                    Module.Fields["FK30014"].FieldEdit(1),
                                    Module.Fields["FK30202"].FieldEdit(1),
                                    Module.Fields["FK30417"].FieldEdit(1));
        }
    }
}
