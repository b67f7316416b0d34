/*
 * Applies the fiscal-year W11405 check to FK30305, FK30306, FK30210 and FK30211, each read with
 * FieldEdit(1), plus the message list and the current file name.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Disposition Date – W11.4.05</summary>
    public class NACRS_DispositionDate_W11405 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W11405" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_DispositionDate_W11405 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11405", externalOccurrence)
        {	
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
             // The four fields and their order match W11403 and W11406; only the called method
             // differs.
             NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_W11405(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30305"].FieldEdit(1),
                                    Module.Fields["FK30306"].FieldEdit(1),
                                    Module.Fields["FK30210"].FieldEdit(1),
                                    Module.Fields["FK30211"].FieldEdit(1));
        }
    }
}
