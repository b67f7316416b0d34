/*
 * Calls the fiscal-year W12005 check with the message list, the current file name and four fields.
 * Unlike W12001 to W12004, it pairs FK30216 with FK30014, FK30202 and FK30417.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ambulance Transfer of Care Date – W12.0.5</summary>
    public class NACRS_AmbulanceTransferCareDate_W12005 : cEdit
    {
		/// <summary>
		/// Passes the module, the code "W12005" and the external-occurrence flag to cEdit.
		/// </summary>
		public NACRS_AmbulanceTransferCareDate_W12005 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W12005", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {

             // With a null factory result, ?. skips this call.
             NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceTransferCareDate_W12005(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30216"].FieldEdit(1),
                                    Module.Fields["FK30014"].FieldEdit(1),
                                    Module.Fields["FK30202"].FieldEdit(1),
                                    Module.Fields["FK30417"].FieldEdit(1));
        }

    }
}
