/*
 * Delegates ON41a07 to the edit methods for the record's fiscal year, passing the file name, the
 * messages, the caller's occurrence number, all FieldEdits() of FK30605 and FK30603, and FK30014
 * at FieldEdit(1).
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ontario - Provider Service – 41a.7</summary>
    public class NACRS_ON_ProviderService_41a07 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "ON41a07" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_ON_ProviderService_41a07 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "ON41a07", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {


            // The occurrence number is passed as received; a null Create result skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ON_ProviderService_41a07(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    messages, occurrenceNumber, 
                                    Module.Fields["FK30605"].FieldEdits(),
                                    Module.Fields["FK30603"].FieldEdits(),
                                    Module.Fields["FK30014"].FieldEdit(1)); 
                                    
        }
    }

}
