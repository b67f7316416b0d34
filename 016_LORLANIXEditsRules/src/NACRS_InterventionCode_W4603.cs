/*
 * Runs the fiscal-year W4603 check over all FieldEdits() entries of FK30806, passing the current
 * file name, the messages and the caller's occurrence number.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Intervention Code – W4.6.3</para>
    ///   <para>Revision History:</para>
    ///   <para>UWC/FYUW 22/23 and UWC/FYUW 23/24 RELEASE - Initial Version  - Feb 21, 2023</para>  
    /// </summary>
    public class NACRS_InterventionCode_W4603 : cEdit
    
    {
		/// <summary>
		/// Passes the module, the code "W4603" and the external-occurrence flag to cEdit.
		/// </summary>
		public NACRS_InterventionCode_W4603 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W4603", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
     
            // The occurrence number goes through as given, even when ExternalOccurrence is true.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_W4603(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    messages, occurrenceNumber, 
                                    Module.Fields["FK30806"].FieldEdits());
        }

    }
}
