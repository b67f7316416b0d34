/*
 * Checks W4602 over repeated entries. Validate sets the occurrence number and then passes the
 * fiscal-year method the file name, the messages, the occurrence number, FK30704 at FieldEdit(1)
 * and every FieldEdits() entry of FK30806.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Intervention Code – W4.6.2</para>
    ///   <para>Revision History:</para>
    ///   <para>UWC/FYUW 22/23 and UWC/FYUW 23/24 RELEASE - Initial Version  - Feb 21, 2023</para>  
    /// </summary>
    public class NACRS_InterventionCode_W4602 : cEdit

    
    {
		/// <summary>
		/// Passes the module, the code "W4602" and the external-occurrence flag to cEdit.
		/// </summary>
		public NACRS_InterventionCode_W4602 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W4602", externalOccurrence)
        {
        }


        /// <summary>
        /// If ExternalOccurrence is true, the occurrence number becomes 0 before the call; for
        /// example, 4 is sent as 0.
        /// </summary>
        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
		
        {	if (ExternalOccurrence) { occurrenceNumber = 0; }

            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_W4602(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    messages, occurrenceNumber, 
                                    Module.Fields["FK30704"].FieldEdit(1),
                                    Module.Fields["FK30806"].FieldEdits());
        }
    }

}
