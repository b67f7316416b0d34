/*
 * Applies the W11602 check for the record's fiscal year to the same four fields as W11601,
 * together with the message list and the current file name.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Date Patient Left ED – W11.6.02</summary>
    public class NACRS_DatePatientLeftED_W11602 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "W11602" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_DatePatientLeftED_W11602 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11602", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // A null from Create makes ?. skip the call, so nothing is checked for that fiscal
            // year.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_W11602(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30307"].FieldEdit(1),
                                    Module.Fields["FK30308"].FieldEdit(1),
                                    Module.Fields["FK30305"].FieldEdit(1),
                                    Module.Fields["FK30306"].FieldEdit(1));
        }
    }
}
