/*
 * Runs the fiscal-year W11402 check with the messages, the current file name and the same four
 * fields as W11401, in the same order.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Disposition Date – W11.4.02</summary>
    public class NACRS_DispositionDate_W11402 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W11402" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_DispositionDate_W11402 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11402", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {

            // The occurrence number is not forwarded; each field is read with FieldEdit(1).
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_W11402(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                Module.Fields["FK30502"].FieldEdit(1),
                                Module.Fields["FK30503"].FieldEdit(1),
                                Module.Fields["FK30305"].FieldEdit(1),
                                Module.Fields["FK30306"].FieldEdit(1));
        }
    }
}
