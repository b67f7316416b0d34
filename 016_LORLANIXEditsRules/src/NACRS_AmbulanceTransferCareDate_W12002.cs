/*
 * Runs the W12002 variant over the same four fields as W12001 by calling the fiscal-year edit
 * methods with the messages, the file name and FieldEdit(1) of FK30216, FK30217, FK30502 and
 * FK30503.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ambulance Transfer of Care Date – W12.0.2</summary>
    public class NACRS_AmbulanceTransferCareDate_W12002 : cEdit
    {
	       /// <summary>
	       /// Hands the module, the code "W12002" and the external-occurrence flag to cEdit.
	       /// </summary>
	       public NACRS_AmbulanceTransferCareDate_W12002 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W12002", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {

            // If Create returns null for this fiscal year, ?. skips the call and no check runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceTransferCareDate_W12002(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30216"].FieldEdit(1),
                                    Module.Fields["FK30217"].FieldEdit(1),
                                    Module.Fields["FK30502"].FieldEdit(1),
                                    Module.Fields["FK30503"].FieldEdit(1)); 
                                    
		}
    }
}
