/*
 * Runs the fiscal-year W11412 check on the same four fields as W11411, in the same order, together
 * with the message list and the current file name.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Disposition Date – W11.4.12</summary>
    public class NACRS_DispositionDate_W11412 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W11412" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_DispositionDate_W11412 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11412", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // No occurrence number is passed; each field is read with FieldEdit(1).
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_W11412(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30305"].FieldEdit(1),
                                    Module.Fields["FK30306"].FieldEdit(1),
                                    Module.Fields["FK30502"].FieldEdit(1),
                                    Module.Fields["FK30503"].FieldEdit(1));
        }
    }
}
