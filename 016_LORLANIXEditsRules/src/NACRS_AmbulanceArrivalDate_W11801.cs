/*
 * Checks one record for the fiscal year it belongs to: Validate asks NACRS_EditMethodFactory for
 * that year's edit methods and passes them the message list, the current file name and four field
 * values.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ambulance Arrival Date – W11.8.1</summary>
    public class NACRS_AmbulanceArrivalDate_W11801 : cEdit
    {
       /// <summary>
       /// Passes the module, the code "W11801" and the external-occurrence flag to cEdit.
       /// </summary>
       public NACRS_AmbulanceArrivalDate_W11801 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11801", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // If Create returns null for the fiscal year, ?. skips the call and this edit checks
            // nothing.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceArrivalDate_W11801(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30214"].FieldEdit(1),
                                    Module.Fields["FK30014"].FieldEdit(1),
                                    Module.Fields["FK30202"].FieldEdit(1),
                                    Module.Fields["FK30417"].FieldEdit(1));
        }
    }
}
