/*
 * Invokes the fiscal-year version of W12004, reading FK30216, FK30217, FK30502 and FK30503 with
 * FieldEdit(1) and passing them with the message list and the current file name.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ambulance Transfer of Care Date – W12.0.4</summary>
    public class NACRS_AmbulanceTransferCareDate_W12004 : cEdit
    {
        /// <summary>
        /// Gives cEdit the module, the code "W12004" and the external-occurrence flag; the class
        /// adds no fields.
        /// </summary>
        public NACRS_AmbulanceTransferCareDate_W12004 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W12004", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {

            // Create runs on every Validate call, and when it yields null, ?. drops the call so
            // nothing is checked.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceTransferCareDate_W12004(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30216"].FieldEdit(1),
                                    Module.Fields["FK30217"].FieldEdit(1),
                                    Module.Fields["FK30502"].FieldEdit(1),
                                    Module.Fields["FK30503"].FieldEdit(1));
        }
    }
}
