/*
 * Runs W10901 through the fiscal-year edit methods. It combines the full FieldEdits() sets of
 * FK30804 and FK30805 with FieldEdit(1) of FK30210 and FK30211, plus the file name, the messages
 * and the occurrence number.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Intervention Start Date – W10.9.01</para>
    ///   <para>Revision History:</para>
    ///   <para>UWC/FYUW 22/23 and UWC/FYUW 23/24 RELEASE - Initial Version  - Feb 21, 2024</para>  
    /// </summary>
    public class NACRS_InterventionStartDate_W10901 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W10901" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_InterventionStartDate_W10901 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W10901", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The occurrence number is forwarded unchanged, with no reset for ExternalOccurrence;
            // a null Create result skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionStartDate_W10901(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                messages, occurrenceNumber, 
                                Module.Fields["FK30804"].FieldEdits(),
                                Module.Fields["FK30805"].FieldEdits(),
                                Module.Fields["FK30210"].FieldEdit(1),
                                Module.Fields["FK30211"].FieldEdit(1));
		}
    }
}
