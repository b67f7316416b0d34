/*
 * Delegates W45a06 to the edit methods for the record's fiscal year, passing the file name, the
 * messages, the caller's occurrence number and all FieldEdits() entries of FK30704.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Problem Code – W4.5a.06</para>
    ///   <para>Revision History:</para>
    ///   <para>UWC/FYUW 22/23 and UWC/FYUW 23/24 RELEASE - Initial Version  - Mar 16, 2023</para>  
    /// </summary>
    public class NACRS_ProblemCode_W45a06 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W45a06" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_ProblemCode_W45a06 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W45a06", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {

            // If Create returns null, ?. skips the call and nothing is checked.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_W45a06(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    messages, occurrenceNumber, 
                                    Module.Fields["FK30704"].FieldEdits()); 
        }
    }

}
