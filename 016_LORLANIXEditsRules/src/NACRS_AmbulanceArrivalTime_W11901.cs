/*
 * Applies the fiscal-year version of the W11901 check: Validate gets the edit methods for the
 * record's fiscal year and calls AmbulanceArrivalTime_W11901 with the messages, the file name and
 * four fields.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ambulance Arrival Time – W11.9.1</summary>
    public class NACRS_AmbulanceArrivalTime_W11901 : cEdit
    {
          /// <summary>
          /// Hands the module, the code "W11901" and the external-occurrence flag to cEdit; no
          /// other state is kept.
          /// </summary>
          public NACRS_AmbulanceArrivalTime_W11901 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11901", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // FK30215 goes first, and the last three keys match those read by W11801.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceArrivalTime_W11901(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30215"].FieldEdit(1),
                                    Module.Fields["FK30014"].FieldEdit(1),
                                    Module.Fields["FK30202"].FieldEdit(1),
                                    Module.Fields["FK30417"].FieldEdit(1));


        }
    }
}
