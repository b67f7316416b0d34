/*
 * Checks W11408 over repeated entries by calling the fiscal-year method with the file name, the
 * messages, an occurrence number, FK30305 and FK30306 at FieldEdit(1), and all FieldEdits() of
 * FK30804 and FK30805.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Disposition Date – W11.4.08</summary>
    public class NACRS_DispositionDate_W11408 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W11408" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_DispositionDate_W11408 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11408", externalOccurrence)
        {	
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // With ExternalOccurrence set, any incoming occurrence number, say 2, is sent on as 0.
            if (ExternalOccurrence) { occurrenceNumber = 0; }

            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_W11408(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    messages, occurrenceNumber, 
                                    Module.Fields["FK30305"].FieldEdit(1),
                                    Module.Fields["FK30306"].FieldEdit(1),
                                    Module.Fields["FK30804"].FieldEdits(),
                                    Module.Fields["FK30805"].FieldEdits());
        }
    }
}
