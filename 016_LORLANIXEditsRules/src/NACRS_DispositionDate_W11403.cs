/*
 * Calls the W11403 method of the record's fiscal-year edit methods with the message list, the
 * current file name and FieldEdit(1) of FK30305, FK30306, FK30210 and FK30211.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Disposition Date – W11.4.03</summary>
    public class NACRS_DispositionDate_W11403 : cEdit
    {
        /// <summary>
        /// Hands the module, the code "W11403" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_DispositionDate_W11403 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11403", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            
              // If Create returns null, ?. skips the call and this edit does not check the record.
              NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_W11403(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30305"].FieldEdit(1),
                                    Module.Fields["FK30306"].FieldEdit(1),
                                    Module.Fields["FK30210"].FieldEdit(1),
                                    Module.Fields["FK30211"].FieldEdit(1));      
        }
    }
}
