/*
 * Runs the fiscal-year W4404 check with the file name, the messages, the occurrence number and
 * FK30704 passed twice: once as FieldEdit(1) and once as its full FieldEdits() set.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Problem Code – W4.4.4</para>
    /// </summary>
    public class NACRS_ProblemCode_W4404 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W4404" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_ProblemCode_W4404 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W4404", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {			

            // A null Create result makes ?. skip the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_W4404(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    messages, occurrenceNumber, 
                                    Module.Fields["FK30704"].FieldEdit(1), 
                                    Module.Fields["FK30704"].FieldEdits());
        }
    }

}
