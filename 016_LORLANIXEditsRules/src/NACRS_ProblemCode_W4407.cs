/*
 * Calls the fiscal-year W4407 check with the current file name, the message list, the occurrence
 * number as received and all FieldEdits() entries of FK30704.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;



namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Problem Code – W4.4.7</para>
    ///   <para>Revision History:</para>
    ///   <para>UWC/FYUW 22/23 and UWC/FYUW 23/24 RELEASE - Initial Version  - Nov 11, 2022</para>  
    /// </summary>
    public class NACRS_ProblemCode_W4407 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W4407" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_ProblemCode_W4407 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W4407", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The inputs match W4405; only the method called differs. A null Create result skips
            // it.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_W4407(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                        messages, occurrenceNumber, 
                                        Module.Fields["FK30704"].FieldEdits());
        }
    }
}
