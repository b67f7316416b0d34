/*
 * Delegates W47a01 to the edit methods for the record's fiscal year, passing the file name, the
 * messages, the caller's occurrence number and all FieldEdits() entries of FK30806, the same
 * inputs as W4603.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Intervention Code – W4.7a.01</para>
    ///   <para>Revision History:</para>
    ///   <para>UWC/FYUW 22/23 and UWC/FYUW 23/24 RELEASE - Initial Version  - Feb 21, 2023</para>  
    /// </summary>
    public class NACRS_InterventionCode_W47a01 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W47a01" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_InterventionCode_W47a01 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W47a01", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            
            // If Create returns null, ?. skips the call and nothing is checked.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_W47a01(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    messages, occurrenceNumber, 
                                    Module.Fields["FK30806"].FieldEdits()); 
                                    
         
        }
    }

}
