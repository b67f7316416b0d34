/*
 * Runs W11407 across repeated entries. Validate first sets the occurrence number, then calls the
 * fiscal-year method with the file name, the messages, the occurrence number, two FieldEdit(1)
 * values and the full FieldEdits() sets of FK30804 and FK30805.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Disposition Date – W11.4.07</summary>
    public class NACRS_DispositionDate_W11407 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W11407" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_DispositionDate_W11407 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11407", externalOccurrence)
        {
        }


        /// <summary>
        /// When ExternalOccurrence is true, the caller's occurrence number is replaced by 0, so a
        /// call with 3 reaches the check as 0.
        /// </summary>
        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {            if (ExternalOccurrence) { occurrenceNumber = 0; }

            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_W11407(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    messages, occurrenceNumber, 
                                    Module.Fields["FK30305"].FieldEdit(1),
                                    Module.Fields["FK30306"].FieldEdit(1),
                                    Module.Fields["FK30804"].FieldEdits(),
                                    Module.Fields["FK30805"].FieldEdits());


           
        }
    }
}
