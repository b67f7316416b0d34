/*
 * Runs W11601 through the fiscal-year edit methods, handing over the message list, the current
 * file name and FieldEdit(1) of FK30307, FK30308, FK30305 and FK30306, in that order.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Date Patient Left ED – W11.6.01</summary>
    public class NACRS_DatePatientLeftED_W11601 : cEdit
    {
       /// <summary>
       /// Passes the module, the code "W11601" and the external-occurrence flag to cEdit.
       /// </summary>
       public NACRS_DatePatientLeftED_W11601 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11601", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {		
            // The four fields are positional, so swapping keys here changes which value the check
            // sees in each slot.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_W11601(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30307"].FieldEdit(1),
                                    Module.Fields["FK30308"].FieldEdit(1),
                                    Module.Fields["FK30305"].FieldEdit(1),
                                    Module.Fields["FK30306"].FieldEdit(1));
        }
    }
}
