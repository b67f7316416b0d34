/*
 * Routes the W12001 check to the edit methods for the record's fiscal year, passing the message
 * list, the current file name and the values of FK30216, FK30217, FK30502 and FK30503.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ambulance Transfer of Care Date – W12.0.1</summary>
    public class NACRS_AmbulanceTransferCareDate_W12001 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W12001" and the external-occurrence flag to the cEdit base.
        /// </summary>
        public NACRS_AmbulanceTransferCareDate_W12001 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W12001", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
    
            // The check gets no occurrence number, only FieldEdit(1) of each field.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceTransferCareDate_W12001(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30216"].FieldEdit(1),
                                    Module.Fields["FK30217"].FieldEdit(1),
                                    Module.Fields["FK30502"].FieldEdit(1),
                                    Module.Fields["FK30503"].FieldEdit(1));
        }
    }
}
