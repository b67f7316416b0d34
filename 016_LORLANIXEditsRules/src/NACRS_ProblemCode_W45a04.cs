/*
 * Calls the fiscal-year W45a04 check with the message list, the current file name and FK30704,
 * given both as FieldEdit(1) and as its full FieldEdits() set.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Problem Code – W4.5a.04</para>
    ///   <para>Revision History:</para>
    ///   <para>UWC/FYUW 22/23 and UWC/FYUW 23/24 RELEASE - Initial Version  - Mar 02, 2023</para>  
    /// </summary>
    public class NACRS_ProblemCode_W45a04 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W45a04" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_ProblemCode_W45a04 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W45a04", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {

            // Unlike W4404, which reads the same two inputs, this call takes no occurrence number
            // and puts the messages before the file name.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_W45a04(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30704"].FieldEdit(1), 
                                    Module.Fields["FK30704"].FieldEdits()); 
        }
    }

}
