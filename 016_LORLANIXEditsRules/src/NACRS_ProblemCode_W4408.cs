/*
 * Runs W4408 through the edit methods for the record's fiscal year over the full FieldEdits() set
 * of FK30704, with the file name, the messages and the occurrence number.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;



namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Problem Code – W4.4.8</para>
    ///   <para>Revision History:</para>
    ///   <para>UWC/FYUW 22/23 and UWC/FYUW 23/24 RELEASE - Initial Version  - May 28, 2023</para>  
    /// </summary>
    public class NACRS_ProblemCode_W4408 : cEdit
    {

        /// <summary>
        /// Passes the module, the code "W4408" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_ProblemCode_W4408 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W4408", externalOccurrence)
        {
        }

        
        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {

            // The occurrence number is not reset for ExternalOccurrence here; a null Create result
            // skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_W4408(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    messages, occurrenceNumber, 
                                    Module.Fields["FK30704"].FieldEdits());
        }
    }
}
