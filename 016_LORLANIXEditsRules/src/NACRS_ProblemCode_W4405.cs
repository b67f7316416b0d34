/*
 * Delegates W4405 to the edit methods for the record's fiscal year, passing the current file name,
 * the messages, the caller's occurrence number and every FieldEdits() entry of FK30704.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Problem Code – W4.4.5</para>
    ///   <para>Revision History:</para>
    ///   <para>UWC/FYUW 22/23 and UWC/FYUW 23/24 RELEASE - Initial Version  - Nov 11, 2022</para>  
    /// </summary>
    public class NACRS_ProblemCode_W4405 : cEdit
    {
      
		/// <summary>
		/// Passes the module, the code "W4405" and the external-occurrence flag to cEdit.
		/// </summary>
		public NACRS_ProblemCode_W4405 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W4405", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {

            // If Create returns null, ?. skips the call and nothing is checked.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_W4405(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                        messages, occurrenceNumber, 
                                        Module.Fields["FK30704"].FieldEdits());
        }

    }

}
